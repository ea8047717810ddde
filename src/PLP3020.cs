/*
 * Shows the stock record for one scanned part label in a read-only form. On load the form attaches
 * PLP3020_OnScaned to the scan helper's Scaned event. Between disabling and re-enabling the
 * scanner, it also writes a default-initialized BT_SCAN_FD_SET_PARAM to the scanner's
 * BT_SCAN_FD_SET property. Each scan goes to HandleData, which splits the label, asks the web
 * service for the matching stock row and copies its columns into the six text boxes. The close
 * button detaches the scan handler before closing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ZALREDOR.Common;

namespace ZALREDOR
{   
    /// <summary>
    /// 部品在库检索画面。
    /// </summary>
    public class PLP3020 : System.Windows.Forms.Form
    {
        #region 
        private System.Windows.Forms.TextBox txt_PartLot;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_ReceiveId;
        private System.Windows.Forms.TextBox txt_BoxNo;
        private System.Windows.Forms.TextBox txt_PositonCd;
        private System.Windows.Forms.TextBox txt_Qty;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button BTN_10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_PartCd;
        private System.Windows.Forms.Label label1;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 
        /// <summary>
        /// Source of the Scaned event; the handler attached in PLP3020_Load is detached again in
        /// BTN_10_Click before the form closes.
        /// </summary>
        private ZALREDOR.Common.ScanCommon scanComm = new ZALREDOR.Common.ScanCommon();
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public PLP3020()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        #endregion

        #region 虚构函数
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                {
                    components.Dispose();
                }
            base.Dispose(disposing);
        }
        #endregion

        #region 窗体代码
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_PartLot = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_ReceiveId = new System.Windows.Forms.TextBox();
            this.txt_BoxNo = new System.Windows.Forms.TextBox();
            this.txt_PositonCd = new System.Windows.Forms.TextBox();
            this.txt_Qty = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.BTN_10 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_PartCd = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txt_PartLot
            // 
            this.txt_PartLot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PartLot.Location = new System.Drawing.Point(89, 82);
            this.txt_PartLot.Name = "txt_PartLot";
            this.txt_PartLot.ReadOnly = true;
            this.txt_PartLot.Size = new System.Drawing.Size(140, 20);
            this.txt_PartLot.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(11, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 18);
            this.label3.Text = "部品批号";
            // 
            // txt_ReceiveId
            // 
            this.txt_ReceiveId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_ReceiveId.Location = new System.Drawing.Point(89, 12);
            this.txt_ReceiveId.Name = "txt_ReceiveId";
            this.txt_ReceiveId.ReadOnly = true;
            this.txt_ReceiveId.Size = new System.Drawing.Size(140, 20);
            this.txt_ReceiveId.TabIndex = 2;
            // 
            // txt_BoxNo
            // 
            this.txt_BoxNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_BoxNo.Location = new System.Drawing.Point(89, 117);
            this.txt_BoxNo.Name = "txt_BoxNo";
            this.txt_BoxNo.ReadOnly = true;
            this.txt_BoxNo.Size = new System.Drawing.Size(140, 20);
            this.txt_BoxNo.TabIndex = 6;
            // 
            // txt_PositonCd
            // 
            this.txt_PositonCd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PositonCd.Location = new System.Drawing.Point(89, 188);
            this.txt_PositonCd.Name = "txt_PositonCd";
            this.txt_PositonCd.ReadOnly = true;
            this.txt_PositonCd.Size = new System.Drawing.Size(140, 20);
            this.txt_PositonCd.TabIndex = 4;
            // 
            // txt_Qty
            // 
            this.txt_Qty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_Qty.Location = new System.Drawing.Point(89, 152);
            this.txt_Qty.Name = "txt_Qty";
            this.txt_Qty.ReadOnly = true;
            this.txt_Qty.Size = new System.Drawing.Size(140, 20);
            this.txt_Qty.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(11, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 16);
            this.label5.Text = "现品票编号";
            // 
            // BTN_10
            // 
            this.BTN_10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_10.Location = new System.Drawing.Point(164, 262);
            this.BTN_10.Name = "BTN_10";
            this.BTN_10.Size = new System.Drawing.Size(65, 20);
            this.BTN_10.TabIndex = 10;
            this.BTN_10.Text = "关闭";
            this.BTN_10.Click += new System.EventHandler(this.BTN_10_Click);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(11, 154);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 18);
            this.label6.Text = "数量";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(11, 119);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 18);
            this.label7.Text = "箱号";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(11, 189);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 19);
            this.label4.Text = "棚扎";
            // 
            // txt_PartCd
            // 
            this.txt_PartCd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PartCd.Location = new System.Drawing.Point(89, 48);
            this.txt_PartCd.Name = "txt_PartCd";
            this.txt_PartCd.ReadOnly = true;
            this.txt_PartCd.Size = new System.Drawing.Size(140, 20);
            this.txt_PartCd.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(11, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.Text = "部品品番";
            // 
            // PLP3020
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.txt_PartCd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_PartLot);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_ReceiveId);
            this.Controls.Add(this.txt_BoxNo);
            this.Controls.Add(this.txt_PositonCd);
            this.Controls.Add(this.txt_Qty);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.BTN_10);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.KeyPreview = true;
            this.Name = "PLP3020";
            this.Text = "部品在库检索(PLP3020)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP3020_Load);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        private void PLP3020_Load(object sender, EventArgs e)
        {            
            try
            {
                //扫描
                scanComm.Scaned += new ScanCommon.ScanedEventHandler(PLP3020_OnScaned);
                //部品在库检索
                WebService.ws ws = new ZALREDOR.WebService.ws();
                //获取Web服务器地址
                string ServiceIP = Common.SysVariable.ServiceIp;             
                ws.Url = @"http://" + ServiceIP + "/WebService/ws.asmx";
                //禁止扫描
                Bt.ScanLib.Control.btScanDisable();
                //设置扫描器属性
                int val; 

                //将现有设置保存到Scan_fd_set_point中
                IntPtr Scan_fd_set_point = System.Runtime.InteropServices.Marshal.AllocCoTaskMem
                (System.Runtime.InteropServices.Marshal.SizeOf(typeof(Bt.LibDef.BT_SCAN_FD_SET_PARAM)));
                // Reads the scanner's current BT_SCAN_FD_SET setting into the block allocated
                // above, which is sized to one BT_SCAN_FD_SET_PARAM.
                val = Bt.ScanLib.Setting.btScanGetProperty((uint)Bt.LibDef.BT_SCAN_ID.BT_SCAN_FD_SET, Scan_fd_set_point);

                //设置前缀符号等为空
                Bt.LibDef.BT_SCAN_FD_SET_PARAM Scan_fd_set = new Bt.LibDef.BT_SCAN_FD_SET_PARAM();
                // A second unmanaged block holds the default-initialized struct, because
                // btScanSetProperty takes a pointer rather than the managed value.
                IntPtr ScanPoint=System.Runtime.InteropServices.Marshal.AllocCoTaskMem
                                        (System.Runtime.InteropServices.Marshal.SizeOf(typeof(Bt.LibDef.BT_SCAN_FD_SET_PARAM)));
                // fDeleteOld is false because the block comes straight from AllocCoTaskMem and
                // holds no earlier structure whose owned memory would need freeing.
                System.Runtime.InteropServices.Marshal.StructureToPtr(Scan_fd_set, ScanPoint, false);
                val = Bt.ScanLib.Setting.btScanSetProperty((uint)Bt.LibDef.BT_SCAN_ID.BT_SCAN_FD_SET, ScanPoint);

                //释放内存
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(Scan_fd_set_point);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ScanPoint);

                //启动扫描
                Bt.ScanLib.Control.btScanEnable();                
            }
            catch (System.Exception ex)
            {
                // Any failure during setup, including the scanner calls, ends in this same generic
                // message; the scan handler is attached first, so it may already be active when
                // this runs.
                MessageBox.Show(Common.SysVariable.MSG_COM_012);
            }
        }

       /// <summary>
       /// 扫描后事件
       /// </summary>
        public void PLP3020_OnScaned(object sender, ZALREDOR.Common.ScanCommon.ScanEventArgs e)
        {
            // Only the decoded text is passed on, so HandleData can also be called directly with a
            // label string.
            HandleData(e.readData);            
        }

        /// <summary>
        /// 扫描数据处理
        /// </summary>
        /// <param name="TheReaderData">扫描数据</param>
        public void HandleData(string TheReaderData)
        {
            try
            {
                //设置等待游标
                Cursor.Current = Cursors.WaitCursor;

                //部品在库检索
                WebService.ws ws = new ZALREDOR.WebService.ws();
                //获取Web服务器地址
                string ServiceIP = Common.SysVariable.ServiceIp;
                // A new proxy is built for every scan and takes its address from
                // SysVariable.ServiceIp at that moment, so a changed server address applies from
                // the next scan.
                ws.Url = @"http://" + ServiceIP + "/WebService/ws.asmx";

                //提取扫描标签部品信息
                string[] partInfo = Common.CommonFunction.getPartInfo(TheReaderData);
                // A label is accepted only when it splits into exactly six fields with the literal
                // B first. For such a label, field 1 becomes the receive ID and field 4 the box
                // number. Five fields, or a different first field, go to the else branch.
                if (partInfo.Length == 6 && partInfo[0].Equals("B"))
                {
                    //获取扫描内容
                    string receiveId = string.Empty;
                    string boxNo = string.Empty;                    
                    receiveId = partInfo[1];
                    boxNo = partInfo[4];

                    //根据扫描卷标检索部品信息
                    DataSet ds = ws.PLP3020_GetPartStockInfo(receiveId, boxNo);
                    // An empty first table means no stock for this receive ID and box, so every
                    // field is cleared before the message. This keeps values from an earlier scan
                    // from being mistaken for this one.
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        this.txt_ReceiveId.Text = string.Empty;
                        this.txt_PartCd.Text = string.Empty;
                        this.txt_PositonCd.Text = string.Empty;
                        this.txt_PartLot.Text = string.Empty;
                        this.txt_BoxNo.Text = string.Empty;
                        this.txt_Qty.Text = string.Empty;

                        MessageBox.Show(Common.SysVariable.MSG_PLP3020_001);
                        return;
                    }
                    else
                    {
                        // Only the first row is shown, even if the service returns several.
                        this.txt_ReceiveId.Text = ds.Tables[0].Rows[0]["RECEIVE_ID"].ToString();
                        this.txt_PartCd.Text = ds.Tables[0].Rows[0]["PART_CD"].ToString();
                        this.txt_PositonCd.Text = ds.Tables[0].Rows[0]["POSITION_CD"].ToString();
                        this.txt_PartLot.Text = ds.Tables[0].Rows[0]["PART_LOT"].ToString();
                        this.txt_BoxNo.Text = ds.Tables[0].Rows[0]["BOX_NO"].ToString();
                        // The quantity is passed through strToIntTxt rather than being shown as
                        // the raw column text.
                        this.txt_Qty.Text = Common.CommonFunction.strToIntTxt(ds.Tables[0].Rows[0]["CURR_QTY"].ToString());
                    }
                }
                else
                {
                    // A label of the wrong shape leaves the previous result on screen, unlike the
                    // not-found case above.
                    MessageBox.Show(Common.SysVariable.MSG_PLP3100_005);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                // Errors from parsing, the web call or a missing column all show the generic
                // message, and the finally block still restores the cursor.
                MessageBox.Show(Common.SysVariable.MSG_COM_012);
            }
            finally
            {
                //还原成默认游标
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void BTN_10_Click(object sender, EventArgs e)
        {
            // A new delegate for the same method and instance compares equal, so this removes the
            // one added in PLP3020_Load.
            scanComm.Scaned -= new ScanCommon.ScanedEventHandler(PLP3020_OnScaned);//退出前注销准备好的事件
            this.Close();
        }
    }
}
