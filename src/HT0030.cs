/*
 * Drives a handheld-scanner form that records a single stock receipt against a shelf position.
 * Each scan arrives through the scanner event, and HandleData routes it by the label's first
 * field: USER sets the responsible person, ST sets the shelf, and BP fills in the part details.
 * The lookups check for a person before accepting a shelf, and for both before accepting a part,
 * so labels must be scanned in that order. The confirm button checks the inputs again and posts
 * the collected values through the shared web service proxy `sv`, whose Url HandleData assigns on
 * each scan.
 */
using System;
using System.Windows.Forms;
using Bt.ScanLib;
using Bt.LibDef;
using ZALREDOR.Common;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;

namespace ZALREDOR
{
    public class HT0030 : Form
    {
        private TextBox txt_PartLot;
        private Label label3;
        private TextBox txt_ReceiveId;
        private TextBox txt_BoxNo;
        private TextBox txt_Qty;
        private Label label5;
        private Button BTN_10;
        private Label label6;
        private TextBox txt_PartCd;
        private Label label2;
        private TextBox txt_InStockId;
        private Label label1;
        private TextBox txt_InStockName;
        private Label label10;
        private Button BTN_01;
        private TextBox textBox1;
        private ComboBox cmb_TypeIn;
        private Label label4;
        private TextBox txt_part_name;
        private Label label8;
        private TextBox txt_Name;
        private Label label9;
        private Label label11;
        /// <summary>
        /// Scanner event source: Load subscribes HT0030_OnScaned to it and the close button
        /// unsubscribes before closing.
        /// </summary>
        ScanCommon scanComm = new ScanCommon();
        /// <summary>
        /// SearchPart sets this to the raw quantity field of the last part label, while txt_Qty
        /// shows the converted text.
        /// </summary>
        string qty = string.Empty;
        //用于开户系统服务
        ZALREDOR.WebServiceNew.ws sv = new ZALREDOR.WebServiceNew.ws();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 构造
        /// </summary>
        public HT0030()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HT0030_Load(object sender, EventArgs e)
        {
            try
            {

                // The handler is attached first, so it stays attached even if a later step in Load
                // throws.
                scanComm.Scaned += new ScanCommon.ScanedEventHandler(this.HT0030_OnScaned);
                //用于开户系统服务
                ZALREDOR.WebService.ws sv1 = new ZALREDOR.WebService.ws();
                // A separate proxy (sv1) from the WebService namespace is used only for the
                // dictionary load below.
                string url = SysVariable.ServiceIp;
                sv1.Url = "http://" + url + "/WebService/ws.asmx";
                //启用/禁用条码功能
                Bt.ScanLib.Control.btScanDisable();
                // Scanning is disabled around the property change and re-enabled after both
                // buffers are freed.
                int _st = 0;
                //取消F2-F4的功能
                IntPtr bufGetfdset;
                BT_SCAN_FD_SET_PARAM _fdset;
                // The current FD_SET value is read into one unmanaged buffer, but the value
                // written back is a newly constructed BT_SCAN_FD_SET_PARAM marshalled into a
                // second buffer, which is how the F2–F4 functions are cancelled.
                bufGetfdset = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                _st = Setting.btScanGetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, bufGetfdset);
                _fdset = new BT_SCAN_FD_SET_PARAM();
                IntPtr bufSetfdset = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                Marshal.StructureToPtr(_fdset, bufSetfdset, false);
                _st = Setting.btScanSetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, bufSetfdset);
                Marshal.FreeCoTaskMem(bufGetfdset);
                Marshal.FreeCoTaskMem(bufSetfdset);
                Bt.ScanLib.Control.btScanEnable();
                //用于开户系统服务
                DataSet ds = new DataSet();
                // Dictionary list "M32" populates the entry-reason combo box that the confirm
                // button requires a selection from.
                ds = sv1.GetDictList("M32");
                CommonFunction.SetComboxNameID(ds, ref this.cmb_TypeIn, 2);
            }
            catch (Exception)
            {
                // Any failure while loading, including the scanner setup or the dictionary fetch,
                // shows only the generic message.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }

        /// <summary>
        /// 枪扫事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void HT0030_OnScaned(object sender, ScanCommon.ScanEventArgs e)
        {
            // Runs the shared scan-processing path with the raw barcode text.
            HandleData(e.readData);
        }

        /// <summary>
        /// 查询责任人
        /// </summary>
        /// <param name="strUser"></param>
        private void SearchUser(string[] strUser)
        {
            // labelInfo[1] holds the user ID. Exceptions are rethrown to HandleData, which shows
            // the generic error.
            try
            {
                //查询责任人
                DataSet ds = sv.GetUserName(strUser[1]);
                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_014);
                    return;
                }
                this.txt_Name.Text = ds.Tables[0].Rows[0]["USER_NAME"].ToString();
                // The user ID is kept in Tag because the confirm button passes Tag, not the
                // displayed name, to PLP3010.
                this.txt_Name.Tag = strUser[1];
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }


        /// <summary>
        /// 查询货架位
        /// </summary>
        /// <param name="str_ST"></param>
        private void SearchPosition(string[] str_ST)
        {
            try
            {
                // The shelf is looked up by the label's third field before the person check, so
                // the service call happens even when the scan is then rejected.
                DataSet ds = sv.PLP3010_GetStock(str_ST[2]);
                if ("".Equals(this.txt_Name.Text.Trim()))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_013);
                    return;
                }
                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_006);
                    return;
                }
                // Only positions whose STOCK_CD is M1301 are accepted; any other stock shows
                // MSG_PLP3010_007.
                if (ds.Tables[0].Rows[0]["STOCK_CD"].ToString() != "M1301")
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_007);
                    return;
                }

                // The visible box shows POSITION_NAME, while the hidden txt_InStockName keeps the
                // scanned code that PLP3010 receives. All part fields are cleared, so a part must
                // be scanned again after each shelf change.
                this.txt_InStockId.Text = ds.Tables[0].Rows[0]["POSITION_NAME"].ToString();
                this.txt_InStockName.Text = str_ST[2];
                this.txt_ReceiveId.Text = string.Empty;
                this.txt_PartCd.Text = string.Empty;
                this.txt_PartLot.Text = string.Empty;
                this.txt_BoxNo.Text = string.Empty;
                this.txt_Qty.Text = string.Empty;
                this.txt_part_name.Text = string.Empty;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// 查询材料
        /// </summary>
        /// <param name="str_part"></param>
        private void SearchPart(string[] str_part)
        {
            // Label field layout: [1] receive ID, [2] box number, [3] part code, [4] lot, [5]
            // quantity. A label with fewer fields throws, and HandleData reports that as the
            // generic error.
            try
            {
                string receive_id = string.Empty;
                string box_no = string.Empty;
                receive_id = str_part[1];
                box_no = str_part[2];

                DataSet ds;
                DataSet ds1;
                if ("".Equals(this.txt_Name.Text.Trim()))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_013);
                    return;
                }
                if ("".Equals(this.txt_InStockId.Text.Trim()))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_008);
                    return;
                }
                // Both queries use the receive ID and box number. A row in ds means the box is
                // already in stock detail, so the scan is rejected. ds1 must return a row, and
                // that row supplies the part name.
                ds = sv.PLP3115_PART_STOCK_DTL(receive_id, box_no);
                ds1 = sv.HT0030_PART_STOCK_OTHER(receive_id, box_no);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_012);
                    return;
                }
                if (ds1.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_015);
                    return;
                }
                qty = str_part[5];
                this.txt_part_name.Text = ds1.Tables[0].Rows[0]["PART_NAME"].ToString();
                this.txt_ReceiveId.Text = str_part[1];
                this.txt_PartCd.Text = str_part[3];
                this.txt_PartLot.Text = str_part[4];
                this.txt_BoxNo.Text = str_part[2];
                // The quantity is converted by strToIntTxt before display. txt_Qty is not
                // read-only, so the user may still edit it before confirming.
                this.txt_Qty.Text = CommonFunction.strToIntTxt(str_part[5]);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// 枪扫读取事件处理
        /// </summary>
        /// <param name="TheReaderData"></param>
        public void HandleData(string TheReaderData)
        {            
            try
            {
                // The wait cursor is always reset in finally, even when a lookup throws.
                Cursor.Current = Cursors.WaitCursor;
                //防止枪扫多次
                this.textBox1.Focus();
                //用于开户系统服务
                string url = SysVariable.ServiceIp;
                sv.Url = "http://" + url + "/WebService/ws.asmx";
                string[] labelInfo;
                //当条码为货架位时，读取货架位信息
                labelInfo = CommonFunction.getLableInfo(TheReaderData);
                if (labelInfo[0].Equals("USER"))
                {
                    SearchUser(labelInfo);
                }
                else if (labelInfo[0].Equals("ST"))
                {
                    SearchPosition(labelInfo);
                }
                else if (labelInfo[0].Equals("BP"))
                {
                    SearchPart(labelInfo);
                }
                else
                {
                    // For an unrecognised label only the part fields are cleared; the person and
                    // shelf are kept.
                    MessageBox.Show(SysVariable.MSG_HT0060_006);
                    this.txt_ReceiveId.Text = string.Empty;
                    this.txt_PartCd.Text = string.Empty;
                    this.txt_PartLot.Text = string.Empty;
                    this.txt_BoxNo.Text = string.Empty;
                    this.txt_Qty.Text = string.Empty;
                    this.txt_part_name.Text = string.Empty;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_10_Click(object sender, EventArgs e)
        {
            // Removing a new delegate instance works because delegates with the same target and
            // method compare equal.
            scanComm.Scaned -= new ScanCommon.ScanedEventHandler(this.HT0030_OnScaned);
            base.Close();
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_01_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Every check repeats here because the fields may have changed since the scans.
                if ("".Equals(this.txt_Name.Text.Trim()))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_013);
                    return;
                }
                // SelectedValue is compared with string.Empty, so only an empty-string value
                // triggers this message.
                if (string.Empty.Equals(this.cmb_TypeIn.SelectedValue))
                {
                    MessageBox.Show(SysVariable.MSG_HT0030_001);
                    return;
                }
                // The duplicate-box check runs again just before posting, in case the box was
                // stocked after it was scanned.
                DataSet ds = sv.PLP3115_PART_STOCK_DTL(this.txt_ReceiveId.Text.Trim(), this.txt_BoxNo.Text.Trim());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_012);
                    return;
                }
                if (this.txt_Qty.Text.Trim() == "")
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_013);
                    return;
                }
                if (Convert.ToDouble(this.txt_Qty.Text.Trim()) == 0)
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_014);
                    return;
                }
                // Arguments in order: user ID from Tag, reason code, shelf code, an empty string,
                // part code, lot, receive ID, box number, quantity text, operator ID, and the form
                // ID "HT0030". A false return shows MSG_HT0030_002.
                if (!sv.PLP3010(this.txt_Name.Tag.ToString(),
                                                          this.cmb_TypeIn.SelectedValue.ToString(),
                                                          this.txt_InStockName.Text,
                                                          "",
                                                          this.txt_PartCd.Text,
                                                          this.txt_PartLot.Text,
                                                          this.txt_ReceiveId.Text,
                                                          this.txt_BoxNo.Text,
                                                          this.txt_Qty.Text,
                                                          SysVariable.gStr_UserId,
                                                          "HT0030"))
                {
                    MessageBox.Show(SysVariable.MSG_HT0030_002);
                    return;
                }

                // The fields are not cleared after success, so the same data stays on screen.
                MessageBox.Show(SysVariable.MSG_HT0030_003);
            }
            catch (Exception)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

#region 

        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; scanComm and the proxies are not
            // released in this method.
            if ((disposing)
                        && (this.components != null)) { this.components.Dispose(); }

            base.Dispose(disposing);
        }

        // <summary>
        // 初始化
        // 注意：InitializeComponent 由窗体设计器维护。如果使用源代
        // 码编辑器修改此方法，可能会发生严重错误
        // </summary>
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
            this.txt_InStockName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.BTN_01 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.cmb_TypeIn = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_part_name = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txt_PartLot
            // 
            this.txt_PartLot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PartLot.Location = new System.Drawing.Point(81, 155);
            this.txt_PartLot.Name = "txt_PartLot";
            this.txt_PartLot.ReadOnly = true;
            this.txt_PartLot.Size = new System.Drawing.Size(140, 20);
            this.txt_PartLot.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(9, 156);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 18);
            this.label3.Text = "部品批号";
            // 
            // txt_ReceiveId
            // 
            this.txt_ReceiveId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_ReceiveId.Location = new System.Drawing.Point(81, 184);
            this.txt_ReceiveId.Name = "txt_ReceiveId";
            this.txt_ReceiveId.ReadOnly = true;
            this.txt_ReceiveId.Size = new System.Drawing.Size(87, 20);
            this.txt_ReceiveId.TabIndex = 2;
            // 
            // txt_BoxNo
            // 
            this.txt_BoxNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_BoxNo.Location = new System.Drawing.Point(192, 184);
            this.txt_BoxNo.Name = "txt_BoxNo";
            this.txt_BoxNo.ReadOnly = true;
            this.txt_BoxNo.Size = new System.Drawing.Size(29, 20);
            this.txt_BoxNo.TabIndex = 6;
            // 
            // txt_Qty
            // 
            this.txt_Qty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_Qty.Location = new System.Drawing.Point(81, 218);
            this.txt_Qty.Name = "txt_Qty";
            this.txt_Qty.Size = new System.Drawing.Size(140, 20);
            this.txt_Qty.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(8, 187);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 16);
            this.label5.Text = "现品票编号";
            // 
            // BTN_10
            // 
            this.BTN_10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_10.Location = new System.Drawing.Point(152, 259);
            this.BTN_10.Name = "BTN_10";
            this.BTN_10.Size = new System.Drawing.Size(65, 20);
            this.BTN_10.TabIndex = 10;
            this.BTN_10.Text = "关闭";
            this.BTN_10.Click += new System.EventHandler(this.BTN_10_Click);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(9, 219);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 18);
            this.label6.Text = "数量";
            // 
            // txt_PartCd
            // 
            this.txt_PartCd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PartCd.Location = new System.Drawing.Point(81, 96);
            this.txt_PartCd.Name = "txt_PartCd";
            this.txt_PartCd.ReadOnly = true;
            this.txt_PartCd.Size = new System.Drawing.Size(140, 20);
            this.txt_PartCd.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(8, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.Text = "材料编码";
            // 
            // txt_InStockId
            // 
            this.txt_InStockId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_InStockId.Location = new System.Drawing.Point(81, 63);
            this.txt_InStockId.Name = "txt_InStockId";
            this.txt_InStockId.ReadOnly = true;
            this.txt_InStockId.Size = new System.Drawing.Size(140, 20);
            this.txt_InStockId.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(9, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.Text = "货架位";
            // 
            // txt_InStockName
            // 
            this.txt_InStockName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_InStockName.Location = new System.Drawing.Point(77, 259);
            this.txt_InStockName.Name = "txt_InStockName";
            this.txt_InStockName.ReadOnly = true;
            this.txt_InStockName.Size = new System.Drawing.Size(140, 20);
            this.txt_InStockName.TabIndex = 20;
            this.txt_InStockName.Visible = false;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(-3, 268);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 20);
            this.label10.Text = "货架位";
            this.label10.Visible = false;
            // 
            // BTN_01
            // 
            this.BTN_01.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_01.Location = new System.Drawing.Point(81, 259);
            this.BTN_01.Name = "BTN_01";
            this.BTN_01.Size = new System.Drawing.Size(65, 20);
            this.BTN_01.TabIndex = 10;
            this.BTN_01.Text = "确定";
            this.BTN_01.Click += new System.EventHandler(this.BTN_01_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(8, 271);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(10, 23);
            this.textBox1.TabIndex = 30;
            this.textBox1.Visible = false;
            // 
            // cmb_TypeIn
            // 
            this.cmb_TypeIn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.cmb_TypeIn.Location = new System.Drawing.Point(81, 36);
            this.cmb_TypeIn.Name = "cmb_TypeIn";
            this.cmb_TypeIn.Size = new System.Drawing.Size(140, 20);
            this.cmb_TypeIn.TabIndex = 39;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(10, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 20);
            this.label4.Text = "入库理由";
            // 
            // txt_part_name
            // 
            this.txt_part_name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_part_name.Location = new System.Drawing.Point(81, 126);
            this.txt_part_name.Name = "txt_part_name";
            this.txt_part_name.ReadOnly = true;
            this.txt_part_name.Size = new System.Drawing.Size(140, 20);
            this.txt_part_name.TabIndex = 42;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(8, 126);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 20);
            this.label8.Text = "材料名称";
            // 
            // txt_Name
            // 
            this.txt_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_Name.Location = new System.Drawing.Point(81, 7);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.ReadOnly = true;
            this.txt_Name.Size = new System.Drawing.Size(140, 20);
            this.txt_Name.TabIndex = 45;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(10, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 20);
            this.label9.Text = "责任人";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(175, 184);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 20);
            this.label11.Text = "-";
            // 
            // HT0030
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 298);
            this.Controls.Add(this.txt_BoxNo);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txt_Name);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_part_name);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmb_TypeIn);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txt_PartLot);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_ReceiveId);
            this.Controls.Add(this.txt_Qty);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.BTN_01);
            this.Controls.Add(this.BTN_10);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_PartCd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_InStockId);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_InStockName);
            this.KeyPreview = true;
            this.Name = "HT0030";
            this.Text = "个别入库(HT0030)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.HT0030_Load);
            this.ResumeLayout(false);

        }

#endregion
    }
}
