/*
 * Shows one production schedule's details and, for each scanned part barcode, that part's code,
 * name and the lanes it belongs to under the schedule. On load, the form subscribes to the scan
 * event, reads the plan from a web service at an address built from SysVariable.ServiceIp, and
 * then reconfigures the scanner in a fixed order: disable, set properties, enable. Each scan goes
 * from PLP4035_OnScaned to HandleData. HandleData splits the barcode, queries the part name and
 * lanes, and joins the lanes into txtLanes. sScheduleId must be set before the form loads, and the
 * close button removes the scan handler again.
 */
#region ===================引用===================

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Bt.LibDef;
using Bt.ScanLib;
using System.Runtime.InteropServices;
using ZALREDOR.Common;
using System.Net;

#endregion

namespace ZALREDOR
{
    public class PLP4035 : Form
    {
        #region ===================变量声明===================

        /// <summary>
        /// 扫描相关函数调用类
        /// </summary>
        ZALREDOR.Common.ScanCommon scanComm = new ZALREDOR.Common.ScanCommon();
        /// <summary>
        /// Schedule id read once in the load handler. Set it, directly or through ScheduleId,
        /// before the form is shown, or the plan lookup runs with null.
        /// </summary>
        public string sScheduleId;

        public string ScheduleId
        {
            get { return sScheduleId; }
            set { sScheduleId = value; }
        }

        #endregion

        #region ===================自定义函数===================

        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="sender">事 件 源</param>
        /// <param name="e">事件参数</param>
        private void PLP4035_Load(object sender, EventArgs e)
        {
            // An exception from the web call or any scanner setup step skips every remaining step
            // and ends in one generic message box.
            try
            {
                //启动扫描服务
                //以下为扫描的条码的程序调用
                scanComm.Scaned += new ZALREDOR.Common.ScanCommon.ScanedEventHandler(PLP4035_OnScaned);

                // lblPlan.Text keeps the schedule id, and HandleData later reads it back for the
                // lane query.
                lblPlan.Text = sScheduleId;
                //生产计划检查
                WebService.ws ws = new WebService.ws();
                String IPAddress = SysVariable.ServiceIp;
                ws.Url = "http://" + IPAddress + "/WebService/ws.asmx";
                DataSet dsPlan = ws.PLP4030_GetPlanInfo(sScheduleId);
                // Only the first row of the first table is used. With no rows, the labels keep
                // their designer placeholder texts.
                if (dsPlan.Tables[0].Rows.Count > 0)
                {
                    lblDate.Text = dsPlan.Tables[0].Rows[0]["PRODUCT_DATE"].ToString();
                    lblLine.Text = dsPlan.Tables[0].Rows[0]["LINE_ID"].ToString();
                    lblAB.Text = dsPlan.Tables[0].Rows[0]["AB"].ToString();
                    lblF_CODE.Text = dsPlan.Tables[0].Rows[0]["F_CODE"].ToString();
                    lblF_CODENAME.Text = dsPlan.Tables[0].Rows[0]["F_CODENAME"].ToString();
                }
                // Part labels are cleared so the designer placeholders do not show before the
                // first scan.
                lblPartCD.Text = string.Empty;
                lblPartName.Text = string.Empty;
                #region ===================收到扫描开始信息 以下为扫描的条码的程序调用===================
                ///禁止扫描及关闭扫描
                Bt.ScanLib.Control.btScanDisable();

                ///设定输出代码
                int iResult;
                // btScanSetProperty takes a pointer, so the value is copied into unmanaged memory
                // and freed right after the call.
                int iOemConv = (int)BT_SCAN_DATA_METHOD.BT_OEMCONV_ALTERNATE;

                IntPtr pOemConv = Marshal.AllocCoTaskMem(Marshal.SizeOf(iOemConv));
                Marshal.WriteInt32(pOemConv, iOemConv);
                iResult = Bt.ScanLib.Setting.btScanSetProperty((uint)BT_SCAN_ATTR.BT_SCAN_OEMDATA_OPTION, pOemConv);
                Marshal.FreeCoTaskMem(pOemConv);

                // Convert.ToInt32 with base 16 accepts the "0x" prefix, so this yields 44.
                int iEndMark = Convert.ToInt32("0x2C", 16);

                IntPtr pEndMark = Marshal.AllocCoTaskMem(Marshal.SizeOf(iEndMark));
                Marshal.WriteInt32(pEndMark, iEndMark);
                iResult = Bt.ScanLib.Setting.btScanSetProperty((uint)BT_SCAN_ATTR.BT_SCAN_TRACK2_OEMEND_CHAR, pEndMark);
                Marshal.FreeCoTaskMem(pEndMark);

                // Get Decoder Parameters
                IntPtr iFdset = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                // Reads the current decoder settings first so that every field not overwritten
                // below is written back unchanged.
                iResult = Bt.ScanLib.Setting.btScanGetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, iFdset);
                BT_SCAN_FD_SET_PARAM FdSetParam = (BT_SCAN_FD_SET_PARAM)Marshal.PtrToStructure(iFdset, typeof(BT_SCAN_FD_SET_PARAM));

                // Limits the decoder set to one code type entry. codeset[0] gets a code count of
                // 2, with the first two lengths ranging 1 to 20 and the last two set to zero.
                FdSetParam.typecount = 1;
                FdSetParam.rsv1 = 0;
                FdSetParam.codeset[0].type = (Byte)BT_SCAN_FD_CODE.BT_SCAN_OEM_CODE;
                FdSetParam.codeset[0].codecount = 2;
                FdSetParam.codeset[0].min1 = 1;
                FdSetParam.codeset[0].min2 = 1;
                FdSetParam.codeset[0].min3 = 0;
                FdSetParam.codeset[0].min4 = 0;
                FdSetParam.codeset[0].max1 = 20;
                FdSetParam.codeset[0].max2 = 20;
                FdSetParam.codeset[0].max3 = 0;
                FdSetParam.codeset[0].max4 = 0;

                // A second buffer holds the edited structure for the set call. Both buffers are
                // freed only after the set call returns.
                IntPtr iFdset1 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                Marshal.StructureToPtr(FdSetParam, iFdset1, false);
                iResult = Bt.ScanLib.Setting.btScanSetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, iFdset1);
                Marshal.FreeCoTaskMem(iFdset);
                Marshal.FreeCoTaskMem(iFdset1);
                //设定完成后的一些处理
                Bt.ScanLib.Control.btScanEnable();

                #endregion
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }

        /// <summary>
        /// 扫描请求
        /// </summary>
        /// <param name="sender">事 件 源</param>
        /// <param name="e">事件参数</param>
        public void PLP4035_OnScaned(object sender, ZALREDOR.Common.ScanCommon.ScanEventArgs e)
        {
            HandleData(e.readData);
        }

        /// <summary>
        /// 处理扫描数据
        /// </summary>
        /// <param name="TheReaderData">条码</param>
        public void HandleData(string TheReaderData)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                WebService.ws ws = new WebService.ws();
                String IPAddress = SysVariable.ServiceIp;
                ws.Url = "http://" + IPAddress + "/WebService/ws.asmx";

                // Only a two-element result is handled. Any other count shows MSG_PLP4022_004 and
                // leaves the labels and txtLanes as they were.
                String[] sPartInfo = CommonFunction.getSmtPartInfo(TheReaderData);
                if (sPartInfo.Length == 2)
                {
                    string sPartCD = string.Empty;
                    string sPartName = string.Empty;
                    // The element with exactly 7 characters is skipped, and the other one is taken
                    // as the part code. For example, ["1234567","AB-01"] gives "AB-01". If both
                    // have 7 characters, the first branch wins and element 1 is used. If neither
                    // does, the code stays empty, both labels are cleared, and the lane query
                    // still runs with an empty code.
                    if (sPartInfo[0].Length == 7)
                    {
                        sPartCD = sPartInfo[1];
                        sPartName = ws.PLP4022_GetSMTPartName(sPartCD);
                    }
                    else if (sPartInfo[1].Length == 7)
                    {
                        sPartCD = sPartInfo[0];
                        sPartName = ws.PLP4022_GetSMTPartName(sPartCD);
                    }
                    lblPartCD.Text = sPartCD;
                    lblPartName.Text = sPartName;
                    //部品所属Lane检查
                    DataSet dsLane = ws.PLP4030_GetSMTMaterialLane(lblPlan.Text, sPartCD);
                    if (dsLane.Tables[0].Rows.Count == 0)
                    {
                        txtLanes.Text = "数据不存在！";
                        txtLanes.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        string sLane = "";
                        // Rows are joined in returned order with "/" between them. For example,
                        // lanes "A1", "B2", "C3" become "A1/B2/C3".
                        for (int i = 0; i < dsLane.Tables[0].Rows.Count; i++)
                        {
                            if (sLane.Equals(""))
                            {
                                sLane = dsLane.Tables[0].Rows[i]["LANE"].ToString();
                            }
                            else
                            {
                                sLane = sLane + "/" + dsLane.Tables[0].Rows[i]["LANE"].ToString();
                            }
                        }
                        txtLanes.Text = sLane;
                        txtLanes.ForeColor = System.Drawing.Color.Black;
                    }

                }
                else
                {
                    MessageBox.Show(SysVariable.MSG_PLP4022_004);
                }

                // The cursor is reset here for the normal path, and the finally block resets it
                // again when an exception skips this line.
                Cursor.Current = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                // Only the lane text is cleared on failure. Part labels keep whatever was set
                // before the exception.
                txtLanes.Text = string.Empty;
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region ===================构造函数===================
        public PLP4035()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        #endregion   
     
        #region ===================关闭===================

        private void BTN_CLOSE_Click(object sender, EventArgs e)
        {
            // Removing a new delegate for the same target and method detaches the existing
            // handler, so scans no longer reach this closed form.
            scanComm.Scaned -= new ZALREDOR.Common.ScanCommon.ScanedEventHandler(PLP4035_OnScaned);
            this.Close();
        }

        #endregion

        #region     ===================回车事件===================
        private void BTN_CLOSE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) on the close button closes the form the same way a click does.
            if (e.KeyChar == 13)
            {
                BTN_CLOSE_Click(this, e);
            }
        }


        #endregion

        #region ===================界面设计生成的代码===================

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only the base disposal does
            // work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ===================Windows 窗体设计器生成的代码===================

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.BTN_CLOSE = new System.Windows.Forms.Button();
            this.lblPlan = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblAB = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblF_CODE = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblF_CODENAME = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblPartCD = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblPartName = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtLanes = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();

            this.SuspendLayout();

            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.Text = "生产计划:";

            // BTN_CLOSE
            // 
            this.BTN_CLOSE.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_CLOSE.Location = new System.Drawing.Point(166, 262);
            this.BTN_CLOSE.Name = "BTN_CLOSE";
            this.BTN_CLOSE.Size = new System.Drawing.Size(65, 20);
            this.BTN_CLOSE.TabIndex = 10;
            this.BTN_CLOSE.Text = "关闭";
            this.BTN_CLOSE.Click += new System.EventHandler(this.BTN_CLOSE_Click);

            // lblPlan
            // 
            this.lblPlan.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.lblPlan.Location = new System.Drawing.Point(74, 9);
            this.lblPlan.Name = "lblPlan";
            this.lblPlan.Size = new System.Drawing.Size(157, 20);
            this.lblPlan.Text = "B-1510090044";

            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.lblDate.Location = new System.Drawing.Point(74, 29);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(157, 20);
            this.lblDate.Text = "2016-12-12";

            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(10, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.Text = "生产日期:";

            // lblLine
            // 
            this.lblLine.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.lblLine.Location = new System.Drawing.Point(74, 49);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(61, 20);
            this.lblLine.Text = "VANDAL2";

            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(10, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 20);
            this.label7.Text = "产线:";

            // lblAB
            // 
            this.lblAB.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.lblAB.Location = new System.Drawing.Point(188, 49);
            this.lblAB.Name = "lblAB";
            this.lblAB.Size = new System.Drawing.Size(43, 20);
            this.lblAB.Text = "AB面";

            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(141, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 20);
            this.label8.Text = "AB面:";

            // lblF_CODE
            // 
            this.lblF_CODE.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.lblF_CODE.Location = new System.Drawing.Point(74, 69);
            this.lblF_CODE.Name = "lblF_CODE";
            this.lblF_CODE.Size = new System.Drawing.Size(157, 20);
            this.lblF_CODE.Text = "1200B/G=>1200B/CH";

            // label9
            // 
            this.label9.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(10, 69);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 20);
            this.label9.Text = "机种:";

            // lblF_CODENAME
            // 
            this.lblF_CODENAME.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.lblF_CODENAME.Location = new System.Drawing.Point(74, 89);
            this.lblF_CODENAME.Name = "lblF_CODENAME";
            this.lblF_CODENAME.Size = new System.Drawing.Size(157, 20);
            this.lblF_CODENAME.Text = "1200B/G=>1200B/CH";

            // label10
            // 
            this.label10.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(10, 89);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.Text = "机种名称:";

            // lblPartCD
            // 
            this.lblPartCD.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.lblPartCD.Location = new System.Drawing.Point(74, 109);
            this.lblPartCD.Name = "lblPartCD";
            this.lblPartCD.Size = new System.Drawing.Size(157, 20);
            this.lblPartCD.Text = "1200B/G=>1200B/CH";

            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(10, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.Text = "部品编号:";

            // lblPartName
            // 
            this.lblPartName.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.lblPartName.Location = new System.Drawing.Point(74, 129);
            this.lblPartName.Name = "lblPartName";
            this.lblPartName.Size = new System.Drawing.Size(157, 20);
            this.lblPartName.Text = "1200B/G=>1200B/CH";

            // label11
            // 
            this.label11.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label11.Location = new System.Drawing.Point(10, 129);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 20);
            this.label11.Text = "部品名称:";

            // txtLanes
            // 
            this.txtLanes.Location = new System.Drawing.Point(10, 165);
            this.txtLanes.Multiline = true;
            this.txtLanes.Name = "txtLanes";
            this.txtLanes.Size = new System.Drawing.Size(221, 91);
            this.txtLanes.TabIndex = 48;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(10, 149);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 21);
            this.label4.Text = "格板位置:";
            // 
            // PLP4035
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.txtLanes);
            this.Controls.Add(this.lblPartName);
            this.Controls.Add(this.lblPartCD);
            this.Controls.Add(this.lblF_CODENAME);
            this.Controls.Add(this.lblF_CODE);
            this.Controls.Add(this.lblAB);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblPlan);
            this.Controls.Add(this.BTN_CLOSE);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.KeyPreview = true;
            this.Name = "PLP4035";
            this.Text = "SMT备料格板位置(PLP4035)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP4035_Load);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The labelN fields are fixed captions. The lbl fields and txtLanes are the only controls
        /// rewritten at run time, by the load handler and HandleData.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BTN_CLOSE;
        private System.Windows.Forms.Label lblPlan;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblAB;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblF_CODE;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblF_CODENAME;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblPartCD;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblPartName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtLanes;
        private System.Windows.Forms.Label label4;

        #endregion      
    }
}
