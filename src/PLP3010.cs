/*
 * Runs a handheld stock-in screen for material boxes. All text boxes are read-only, so every input
 * arrives as a barcode scan: the scanner event hands the raw reading to HandleData, which sends it
 * to SearchUser, SearchPosition or SearchPart by the label's first field. The scans must come in
 * order: a person first, then a shelf position, then boxes. The form keeps state between scans in
 * its controls: the person's code sits in txt_Name.Tag and the position code in the hidden
 * txt_InStockName. A box scan is checked, saved and then followed by a refresh of the remaining
 * counts, all through the web service field sv.
 */
using System;
using System.Windows.Forms;
using ZALREDOR.Common;
using ZALREDOR.WebServiceNew;
using System.Data;
using Microsoft.WindowsCE.Forms;
using System.Runtime.InteropServices;  
using Bt.ScanLib;
using Bt.LibDef;
using ZALREDOR.WebService;

namespace ZALREDOR
{
    public class PLP3010 : Form
    {
        private System.Windows.Forms.TextBox txt_PartLot;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_ReceiveId;
        private System.Windows.Forms.TextBox txt_BoxNo;
        private System.Windows.Forms.TextBox txt_Qty;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button BTN_10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_PartCd;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Shows the shelf position name; SearchPart refuses boxes while this is blank.
        /// </summary>
        private System.Windows.Forms.TextBox txt_InStockId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_RemainBoxCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_RemainQty;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Hidden field that holds the scanned position code, which SearchPart sends to the save
        /// call.
        /// </summary>
        private System.Windows.Forms.TextBox txt_InStockName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_PartName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Its text gates the position and box scans, and its Tag carries the person's code into
        /// the save.
        /// </summary>
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_TextTure;
        private System.Windows.Forms.Label label12;

        private System.ComponentModel.IContainer components = null;

        // スキャンの初期データ設定プロパティ
        private const UInt32 SCAN_PROPERTY_FD_SET = 3328;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every text box is read-only, and txt_InStockName and label10 are hidden, so the scan
        /// handlers are the only writers of field values.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_PartLot = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_ReceiveId = new System.Windows.Forms.TextBox();
            this.txt_BoxNo = new System.Windows.Forms.TextBox();
            this.txt_Qty = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.BTN_10 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_PartCd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_InStockId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_RemainBoxCount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_RemainQty = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_InStockName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_PartName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_TextTure = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txt_PartLot
            // 
            this.txt_PartLot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PartLot.Location = new System.Drawing.Point(90, 118);
            this.txt_PartLot.Name = "txt_PartLot";
            this.txt_PartLot.ReadOnly = true;
            this.txt_PartLot.Size = new System.Drawing.Size(140, 20);
            this.txt_PartLot.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(9, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 18);
            this.label3.Text = "部品批号";
            // 
            // txt_ReceiveId
            // 
            this.txt_ReceiveId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_ReceiveId.Location = new System.Drawing.Point(90, 169);
            this.txt_ReceiveId.Name = "txt_ReceiveId";
            this.txt_ReceiveId.ReadOnly = true;
            this.txt_ReceiveId.Size = new System.Drawing.Size(98, 20);
            this.txt_ReceiveId.TabIndex = 2;
            // 
            // txt_BoxNo
            // 
            this.txt_BoxNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_BoxNo.Location = new System.Drawing.Point(208, 169);
            this.txt_BoxNo.Name = "txt_BoxNo";
            this.txt_BoxNo.ReadOnly = true;
            this.txt_BoxNo.Size = new System.Drawing.Size(22, 20);
            this.txt_BoxNo.TabIndex = 6;
            // 
            // txt_Qty
            // 
            this.txt_Qty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_Qty.Location = new System.Drawing.Point(90, 198);
            this.txt_Qty.Name = "txt_Qty";
            this.txt_Qty.ReadOnly = true;
            this.txt_Qty.Size = new System.Drawing.Size(140, 20);
            this.txt_Qty.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(8, 171);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 16);
            this.label5.Text = "现品票编号";
            // 
            // BTN_10
            // 
            this.BTN_10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_10.Location = new System.Drawing.Point(165, 277);
            this.BTN_10.Name = "BTN_10";
            this.BTN_10.Size = new System.Drawing.Size(65, 20);
            this.BTN_10.TabIndex = 10;
            this.BTN_10.Text = "关闭";
            this.BTN_10.Click += new System.EventHandler(this.BTN_10_Click);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(9, 199);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 18);
            this.label6.Text = "数量";
            // 
            // txt_PartCd
            // 
            this.txt_PartCd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PartCd.Location = new System.Drawing.Point(90, 66);
            this.txt_PartCd.Name = "txt_PartCd";
            this.txt_PartCd.ReadOnly = true;
            this.txt_PartCd.Size = new System.Drawing.Size(140, 20);
            this.txt_PartCd.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(8, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.Text = "材料编码";
            // 
            // txt_InStockId
            // 
            this.txt_InStockId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_InStockId.Location = new System.Drawing.Point(90, 37);
            this.txt_InStockId.Name = "txt_InStockId";
            this.txt_InStockId.ReadOnly = true;
            this.txt_InStockId.Size = new System.Drawing.Size(140, 20);
            this.txt_InStockId.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(9, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.Text = "货架位";
            // 
            // txt_RemainBoxCount
            // 
            this.txt_RemainBoxCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_RemainBoxCount.Location = new System.Drawing.Point(90, 224);
            this.txt_RemainBoxCount.Name = "txt_RemainBoxCount";
            this.txt_RemainBoxCount.ReadOnly = true;
            this.txt_RemainBoxCount.Size = new System.Drawing.Size(140, 20);
            this.txt_RemainBoxCount.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(9, 225);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 18);
            this.label8.Text = "待入库箱数";
            // 
            // txt_RemainQty
            // 
            this.txt_RemainQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_RemainQty.Location = new System.Drawing.Point(90, 250);
            this.txt_RemainQty.Name = "txt_RemainQty";
            this.txt_RemainQty.ReadOnly = true;
            this.txt_RemainQty.Size = new System.Drawing.Size(140, 20);
            this.txt_RemainQty.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(9, 251);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 18);
            this.label9.Text = "待入库数量";
            // 
            // txt_InStockName
            // 
            this.txt_InStockName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_InStockName.Location = new System.Drawing.Point(90, 269);
            this.txt_InStockName.Name = "txt_InStockName";
            this.txt_InStockName.ReadOnly = true;
            this.txt_InStockName.Size = new System.Drawing.Size(140, 20);
            this.txt_InStockName.TabIndex = 20;
            this.txt_InStockName.Visible = false;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(9, 271);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 20);
            this.label10.Text = "货架位";
            this.label10.Visible = false;
            // 
            // txt_PartName
            // 
            this.txt_PartName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PartName.Location = new System.Drawing.Point(90, 92);
            this.txt_PartName.Name = "txt_PartName";
            this.txt_PartName.ReadOnly = true;
            this.txt_PartName.Size = new System.Drawing.Size(140, 20);
            this.txt_PartName.TabIndex = 31;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(8, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 20);
            this.label4.Text = "材料名称";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(194, 169);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(15, 20);
            this.label11.Text = "-";
            // 
            // txt_Name
            // 
            this.txt_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_Name.Location = new System.Drawing.Point(90, 7);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.ReadOnly = true;
            this.txt_Name.Size = new System.Drawing.Size(140, 20);
            this.txt_Name.TabIndex = 35;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(10, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 20);
            this.label7.Text = "责任人";
            // 
            // txt_TextTure
            // 
            this.txt_TextTure.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_TextTure.Location = new System.Drawing.Point(90, 143);
            this.txt_TextTure.Name = "txt_TextTure";
            this.txt_TextTure.ReadOnly = true;
            this.txt_TextTure.Size = new System.Drawing.Size(140, 20);
            this.txt_TextTure.TabIndex = 48;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(8, 144);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 18);
            this.label12.Text = "材质";
            // 
            // PLP3010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 302);
            this.Controls.Add(this.txt_TextTure);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txt_Name);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_BoxNo);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txt_PartName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_RemainQty);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_RemainBoxCount);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_PartLot);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_ReceiveId);
            this.Controls.Add(this.txt_Qty);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.BTN_10);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_PartCd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_InStockId);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_InStockName);
            this.Controls.Add(this.label10);
            this.KeyPreview = true;
            this.Name = "PLP3010";
            this.Text = "材料入库(PLP3010)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP3010_Load);
            this.ResumeLayout(false);
        }

        public PLP3010()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Raises Scaned for each reading. The handler is attached in PLP3010_Load and detached by
        /// the close button.
        /// </summary>
        ScanCommon scanComm = new ScanCommon();
        /// <summary>
        /// Web service client used by all three Search methods. HandleData resets its Url before
        /// every scan.
        /// </summary>
        WebServiceNew.ws sv = new WebServiceNew.ws();

        /// <summary>
        /// Attaches the scan handler, then brackets the scanner setup between disable and enable.
        /// It reads the current property into one buffer, writes a default-built
        /// BT_SCAN_FD_SET_PARAM from a second buffer and frees both. Any exception here shows
        /// MSG_COM_012.
        /// </summary>
        private void PLP3010_Load(object sender, EventArgs e)
        {
            try
            {
                // ス??イベントを追加
                this.scanComm.Scaned
                    += new ScanCommon.ScanedEventHandler(PLP3010_OnScaned);

                #region [Webサービス画面init]

                WebService.ws sv = new WebService.ws();

                string url = SysVariable.ServiceIp;


                sv.Url = "http://" + url + "/WebService/ws.asmx";

                #endregion [Webサービス画面init]

                #region スキルキーを利用不可設定

                //ス??ン停止
                Bt.ScanLib.Control.btScanDisable();


                //スキャンショ??設定状態を取得
                int ret;
                // Buffer sized for BT_SCAN_FD_SET_PARAM to receive the current setting; ret is not
                // inspected.
                IntPtr ptrvalBtFdset = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                ret = Bt.ScanLib.Setting.btScanGetProperty(SCAN_PROPERTY_FD_SET, ptrvalBtFdset);

                //ス??ョ??ット設定
                BT_SCAN_FD_SET_PARAM valBtFdset = new BT_SCAN_FD_SET_PARAM();
                IntPtr ptrvalBtFdset1 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                // fDeleteOld is false because the buffer is freshly allocated and holds nothing to
                // release.
                Marshal.StructureToPtr(valBtFdset, ptrvalBtFdset1, false);
                ret = Bt.ScanLib.Setting.btScanSetProperty(SCAN_PROPERTY_FD_SET, ptrvalBtFdset1);
                Marshal.FreeCoTaskMem(ptrvalBtFdset);
                Marshal.FreeCoTaskMem(ptrvalBtFdset1);

                //スキャン許可
                Bt.ScanLib.Control.btScanEnable();
                #endregion スキルキーを利用不可設定
            }
            catch (Exception)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }

        #region [OnScanedスキャンイベント]
        /** <summary>
        * OnScanedスキャンイベント
        * </summary>
        * <param name='sender'>オブジェクト</param>
        * <param name='e'>ScanEventArgs e</param>
        */
        public void PLP3010_OnScaned(object sender, ScanCommon.ScanEventArgs e)
        {
            // Forwards the raw reading to HandleData, which does all parsing and error reporting.
            this.HandleData(e.readData);
        }
        #endregion [OnScanedスキャンイベント]

        /** <summary>
        * 责任人searchUser
        * </summary>
         * <param name='strUser'>责任人条码</param>
         */
         private void SearchUser(string[] strUser)
        {
            // Field 1 of the label is the person's code. If no user row is found, only a message
            // is shown, and any previously scanned name stays in place.
            try
            {
                DataSet ds = sv.GetUserName(strUser[1]);

                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_014);
                    return;
                }

                this.txt_Name.Text = ds.Tables[0].Rows[0]["USER_NAME"].ToString();
                // The code is kept in Tag because SearchPart passes Tag.ToString() as the first
                // argument of the save.
                this.txt_Name.Tag = strUser[1];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /** <summary>
        * 货架位searchPosition
        * </summary>
         * <param name='str_ST'>货架位条码</param>
         */
         private void SearchPosition(string[] str_ST)
        {
            try
            {
                // A position scan is refused until a person has been scanned.
                if (String.Empty.Equals(this.txt_Name.Text.Trim()))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_013);
                    return;
                }
                // Field 2 of the label is the position code.
                DataSet ds = sv.PLP3010_GetStock(str_ST[2]);

                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_006);
                    return;
                }
                else if (ds.Tables[0].Rows[0]["STOCK_CD"].ToString() != "M1301")
                {

                    // Only positions whose STOCK_CD equals "M1301" are accepted.
                    MessageBox.Show(SysVariable.MSG_PLP3010_007);
                    return;
                }

                // A new position clears every box field, so the details and remaining counts of
                // the previous box are not shown under the new position.
                this.txt_InStockId.Text = ds.Tables[0].Rows[0]["POSITION_NAME"].ToString();
                this.txt_InStockName.Text = str_ST[2];
                this.txt_ReceiveId.Text = string.Empty;
                this.txt_PartCd.Text = string.Empty;
                this.txt_PartLot.Text = string.Empty;
                this.txt_BoxNo.Text = string.Empty;
                this.txt_Qty.Text = string.Empty;
                this.txt_RemainBoxCount.Text = string.Empty;
                this.txt_RemainQty.Text = string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /** <summary>
        * 材料searchPart
        * </summary>
         * <param name='str_part'>材料箱条码</param>
         */
         private void SearchPart(string[] str_part)
        {
            try
            {
                string receiveId = string.Empty;
                string boxNo = string.Empty;
                string partType = string.Empty;

                // Field 1 is the receive ID and field 2 the box number; both key every service
                // call below.
                receiveId = str_part[1];
                boxNo = str_part[2];

                #region [条件判断]

                if (String.Empty.Equals(this.txt_Name.Text.Trim()))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_013);
                    return;
                }
                if (String.Empty.Equals(this.txt_InStockId.Text.Trim()))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_008);
                    return;
                }
                // If any stock detail row already exists for this receive ID and box, the scan is
                // rejected, so the same box is not saved again.
                DataSet stockDs = sv.PLP3115_PART_STOCK_DTL(receiveId, boxNo);
                if (stockDs.Tables[0].Rows.Count > 0)
                {

                    MessageBox.Show(SysVariable.MSG_PLP3010_012);
                    return;
                }
                #endregion [条件判断]
                
                #region 获取材料的详细信息

                // Checks run in this order: no receive row, IQC_STATUS equal to "M0702", then
                // INSTOCK_FLG not equal to "M0902". Each failure shows its own message and stops
                // before anything is saved.
                DataSet ds = sv.PLP3010_GetPART_RECEIVE_DTL(receiveId, boxNo);

                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_009);
                    return;
                }
                else if (ds.Tables[0].Rows[0]["IQC_STATUS"].ToString().Equals("M0702"))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_010);
                    return;
                }
                else if (!ds.Tables[0].Rows[0]["INSTOCK_FLG"].ToString().Equals("M0902"))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_011);
                    return;
                }
                else
                {
                    partType = ds.Tables[0].Rows[0]["TYPE_CD"].ToString();
                    this.txt_PartName.Text = ds.Tables[0].Rows[0]["PART_NAME"].ToString();
                    // Blank NG_QTY or QTY counts as 0. The shown quantity is QTY minus NG_QTY, so
                    // QTY 100 and NG_QTY 5 give 95, which is passed through strToIntTxt.
                    double ng_qty = (ds.Tables[0].Rows[0]["NG_QTY"].ToString().Trim() == "" ? 0 : Convert.ToDouble(ds.Tables[0].Rows[0]["NG_QTY"].ToString().Trim()));
                    double qty = (ds.Tables[0].Rows[0]["QTY"].ToString().Trim() == "" ? 0 : Convert.ToDouble(ds.Tables[0].Rows[0]["QTY"].ToString().Trim()));
                    this.txt_ReceiveId.Text = ds.Tables[0].Rows[0]["RECEIVE_ID"].ToString();
                    this.txt_PartCd.Text = ds.Tables[0].Rows[0]["PART_CD"].ToString();
                    this.txt_PartLot.Text = ds.Tables[0].Rows[0]["PART_LOT"].ToString();
                    this.txt_BoxNo.Text = ds.Tables[0].Rows[0]["BOX_NO"].ToString();
                    this.txt_TextTure.Text = ds.Tables[0].Rows[0]["TEXTURE"].ToString();
                    this.txt_Qty.Text = CommonFunction.strToIntTxt((qty - ng_qty).ToString());
                }
                #endregion 获取材料的详细信息

                #region 保存材料的入库信息
                // Saves using values just written to the form: the person code, an empty string,
                // the position code, the part type, the part fields and the computed quantity,
                // then the logged-in user and the screen ID.
                bool saved = sv.PLP3010(this.txt_Name.Tag.ToString()
                                        , ""
                                        , this.txt_InStockName.Text
                                        , partType
                                        , this.txt_PartCd.Text
                                        , this.txt_PartLot.Text
                                        , this.txt_ReceiveId.Text
                                        , this.txt_BoxNo.Text
                                        , this.txt_Qty.Text
                                        ,SysVariable.gStr_UserId
                                        ,"PLP3010");
                #endregion 保存材料的入库信息
                // On a failed save the box details stay on screen, but the remaining counts keep
                // their earlier values.
                if (!saved)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3100_003);
                    return;
                }

                #region 获取剩余箱数和数量
                string md_qty = string.Empty;
                string md_box = string.Empty;
                string stockin_qty = string.Empty;
                string sum_box = string.Empty;
                // Totals are queried per receive ID, not per box. Each is shown as done/total, so
                // COUNT_BOX 3 and BOX_NO 10 display "3/10".
                DataSet dataSet = sv.PLP3010_GetCount_QTY(str_part[1]);
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    md_qty = dataSet.Tables[0].Rows[0]["QTY"].ToString();
                    md_box = dataSet.Tables[0].Rows[0]["BOX_NO"].ToString();
                    stockin_qty = dataSet.Tables[0].Rows[0]["STOCKIN_QTY"].ToString();
                    sum_box = dataSet.Tables[0].Rows[0]["COUNT_BOX"].ToString();
                    this.txt_RemainBoxCount.Text = CommonFunction.strToIntTxt(sum_box) + "/" + CommonFunction.strToIntTxt(md_box);
                    this.txt_RemainQty.Text = CommonFunction.strToIntTxt(stockin_qty) + "/" + CommonFunction.strToIntTxt(md_qty);
                }
                else
                {
                    // With no total row, both counters are blanked rather than keeping stale
                    // values.
                    this.txt_RemainBoxCount.Text = string.Empty;
                    this.txt_RemainQty.Text = string.Empty;
                }

                #endregion 获取剩余箱数和数量
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Shows a wait cursor, points sv at SysVariable.ServiceIp on every scan so a changed
        /// address takes effect, and splits the reading into label fields whose first entry names
        /// the label type.
        /// </summary>
        public void HandleData(string TheReaderData)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string url = SysVariable.ServiceIp;


                sv.Url = "http://" + url + "/WebService/ws.asmx";
                string[] labelInfo = CommonFunction.getLableInfo(TheReaderData);

                // The prefixes USER, ST and BP select the person, position and box handlers.
                if (labelInfo[0].Equals("USER"))//责任人
                {
                    SearchUser(labelInfo);
                }
                else if (labelInfo[0].Equals("ST"))//货架位
                {
                    SearchPosition(labelInfo);
                }
                else if (labelInfo[0].Equals("BP"))//材料箱条码
                {
                    SearchPart(labelInfo);
                }
                else
                {
                    // An unknown label clears only the box fields; the person and position stay
                    // set, so scanning can continue.
                    MessageBox.Show(SysVariable.MSG_HT0060_006);
                    this.txt_ReceiveId.Text = string.Empty;
                    this.txt_PartCd.Text = string.Empty;
                    this.txt_PartLot.Text = string.Empty;
                    this.txt_BoxNo.Text = string.Empty;
                    this.txt_Qty.Text = string.Empty;
                    this.txt_RemainBoxCount.Text = string.Empty;
                    this.txt_RemainQty.Text = string.Empty;
                }

            }
            catch (Exception)
            {
                // Exceptions rethrown by the Search methods end here as the generic MSG_COM_012
                // message.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                // Restores the cursor on every path, including after an exception.
                Cursor.Current = Cursors.Default;
            }
        }

        /** <summary>
        * 关闭按钮
        * </summary>
         * <param name='sender'>オブジェクト</param>
         * <param name='e'>EventArgs e</param>
         */
         private void BTN_10_Click(object sender, EventArgs e)
        {
            // 删??イベントを追加
            this.scanComm.Scaned
                -= new ScanCommon.ScanedEventHandler(PLP3010_OnScaned);

            // The handler is detached just above, before closing, so later scan events no longer
            // reach this form.
            this.Close();
        }
    }
}
