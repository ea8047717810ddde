/*
 * Runs a scanner-driven form that records one part on a production schedule being swapped for an
 * "OR" part. Load subscribes to scan events, fills the schedule fields from sScheduleId and the
 * web service, and enables BTN_OK only if the user's role rows allow it. Each scan goes through
 * HandleData: the first part label fills the part fields, later part labels fill the OR part
 * fields, and any other scan is checked as a user id. BTN_OK sends the four values to the service.
 * The radio buttons rewrite the scanner's decode settings. A service proxy is rebuilt from
 * SysVariable.ServiceIp in each call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ZALREDOR.Common;
using Bt.ScanLib;
using Bt.LibDef;
using System.Runtime.InteropServices;

namespace ZALREDOR
{
    public class PLP4021 : System.Windows.Forms.Form
    {

        #region 变量定义

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the role rows returned by F_H000_GetRoleList; Role_Check reads only its first
        /// table.
        /// </summary>
        private DataSet ds_Role = new DataSet();
        //公共类
        ScanCommon scanComm = new ScanCommon();

        private System.Windows.Forms.TextBox txtSchedule;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSMTSchedule;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPartCD;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPartName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtOrPartName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtOrPartCD;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button BTN_CLOSE;
        private System.Windows.Forms.Button BTN_OK;
        private System.Windows.Forms.RadioButton rdBtn1;
        private System.Windows.Forms.RadioButton rdBtn2;

        /// <summary>
        /// Set by the caller before the form loads; Load copies it to txtSchedule and uses it to
        /// look up the SMT schedule. The public field and the property share this one value.
        /// </summary>
        public string sScheduleId;
        public string ScheduleId
        {
            get { return sScheduleId; }
            set { sScheduleId = value; }
        }

        #endregion

        #region 原有方法
        public PLP4021()
        {
            InitializeComponent();
        }

        #endregion

        #region 自定义方法


        #region 画面加载，关闭
        private void PLP4021_Load(object sender, EventArgs e)
        {
            try
            {
                //注册扫描枪事件
                scanComm.Scaned += new ScanCommon.ScanedEventHandler(PLP4021_OnScaned);
                // The designer leaves both radio buttons unchecked, so this assignment raises
                // rdBtn1_CheckedChanged and resets the scanner settings every time the form loads.
                this.rdBtn1.Checked = true;
                //分配计划设定
                this.txtSchedule.Text = sScheduleId;

                //Initialize Web Service
                ZALREDOR.WebService.ws theWs = new ZALREDOR.WebService.ws();
                string sIP = SysVariable.ServiceIp;
                // The same URL pattern is rebuilt in HandleData and BTN_OK_Click, so all three
                // calls reach the host in SysVariable.ServiceIp.
                theWs.Url = "http://" + sIP + "/WebService/ws.asmx";

                //取得当前用户权限
                //权限取得之前按钮不可用
                BTN_OK.Enabled = false;
                // BTN_OK was disabled just above, so a failure here jumps to the catch and leaves
                // the button disabled.
                ds_Role = theWs.F_H000_GetRoleList(SysVariable.gStr_UserId);



                //设定画面按钮权限
                Role_Check();
                // The SMT schedule is looked up from sScheduleId, not from txtSchedule. If
                // Role_Check throws, this line and the clearing below are skipped.
                this.txtSMTSchedule.Text = theWs.PLP4022_GetSMTScheduleId(sScheduleId);
                this.txtUserId.Text = string.Empty;
                this.txtPartCD.Text = string.Empty;
                this.txtPartName.Text = string.Empty;
                this.txtOrPartCD.Text = string.Empty;
                this.txtOrPartName.Text = string.Empty;
            }
            catch (Exception exp)
            {

                // Any load failure, including service errors and the rethrow from Role_Check, ends
                // up here. The form stays open.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }

        }
        /// <summary>
        /// 设定画面按钮权限
        /// </summary>
        private void Role_Check()
        {

            //设定画面按钮权限
            if (ds_Role.Tables[0].Rows.Count > 0)
            {
                try
                {
                    // Any row for this form and function enables the button. No matching row, or
                    // an empty first table, disables it. A DataSet with no tables fails on
                    // Tables[0] before the try.
                    DataRow[] drSel = ds_Role.Tables[0].Select("FORM_ID = 'PLP4021' AND FUNC_ID= 'BTN_OK'");
                    if (drSel.Length > 0)
                    {
                        BTN_OK.Enabled = true;
                    }
                    else
                    {
                        BTN_OK.Enabled = false;
                    }
                }
                catch (Exception exp)
                {
                    // Passes the exception up to PLP4021_Load's catch, which shows the generic
                    // message.
                    throw exp;
                }
            }
            else
            {
                BTN_OK.Enabled = false;
            }
        }

        #endregion

        #region " 扫描枪模拟键盘触发事件处理 "

        public void PLP4021_OnScaned(object sender, ScanCommon.ScanEventArgs e)
        {
            // The raw scanned text goes unchanged to HandleData, which can also be called directly
            // with text.
            HandleData(e.readData);
        }
        public void HandleData(string TheReaderData)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                //Initialize Web Service
                ZALREDOR.WebService.ws theWs = new ZALREDOR.WebService.ws();
                string sIP = SysVariable.ServiceIp;
                theWs.Url = "http://" + sIP + "/WebService/ws.asmx";

                // getSmtPartInfo splits the scan. Exactly two fields are treated as a part label;
                // any other count is treated as a user id.
                string[] info = CommonFunction.getSmtPartInfo(TheReaderData);
                if (info.Length == 2)
                {
                    //获取需插入的部品编号和名称
                    string partCD = string.Empty;
                    string partName = string.Empty;
                    // The field that is 7 characters long is skipped and the other one becomes the
                    // part code. For fields of lengths 7 and 10, the 10-character one is used. If
                    // both are 7, info[1] wins. If neither is 7, partCD and partName stay empty
                    // and still flow into the checks below.
                    if (info[0].Length == 7)
                    {
                        partCD = info[1];
                        partName = theWs.PLP4022_GetSMTPartName(partCD);
                    }
                    else if (info[1].Length == 7)
                    {
                        partCD = info[0];
                        partName = theWs.PLP4022_GetSMTPartName(partCD);
                    }

                    // Only the first part scan needs PLP4021_IsBomPart to return 1. Once txtPartCD
                    // is filled, each later part scan overwrites the OR part without that check.
                    // The part fields are cleared only after a successful BTN_OK.
                    if (this.txtPartCD.Text.Trim().Length == 0)
                    {
                        //部品在Bom中存在于计划中
                        if (theWs.PLP4021_IsBomPart(this.txtSchedule.Text, partCD) == 1)
                        {
                            this.txtPartCD.Text = partCD;
                            this.txtPartName.Text = partName;
                        }
                        else
                        {
                            MessageBox.Show(SysVariable.MSG_PLP4021_001);
                        }
                    }
                    else
                    {
                        this.txtOrPartCD.Text = partCD;
                        this.txtOrPartName.Text = partName;

                    }
                }
                else
                {
                    //存在返回true。
                    if (theWs.PLP4020_IsUserExists(TheReaderData))
                    {
                        this.txtUserId.Text = TheReaderData;
                    }
                    else
                    {
                        MessageBox.Show(SysVariable.MSG_PLP4022_004);
                    }
                }
                // The finally block also resets the cursor, so this reset matters only on the
                // normal path.
                Cursor.Current = Cursors.Default;

            }
            catch
            {
                // Scan-parsing and service failures both show the same generic message. The fields
                // keep their previous values.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
       
        #endregion
        #region  " 扫描枪track1,2功能 "
        private void rdBtn1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.rdBtn1.Checked == true)
                {
                    // Scanning is disabled while the decode property changes and re-enabled at the
                    // end. An exception in between skips btScanEnable.
                    Bt.ScanLib.Control.btScanDisable();
                    int ret;
                    IntPtr rPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                    ret = Setting.btScanGetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, rPtr);
                    BT_SCAN_FD_SET_PARAM param;
                    param = new BT_SCAN_FD_SET_PARAM();
                    IntPtr mPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                    Marshal.StructureToPtr(param, mPtr, false);
                    // Writes a newly constructed BT_SCAN_FD_SET_PARAM as the FD set, replacing the
                    // block that rdBtn2 installs.
                    ret = Setting.btScanSetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, mPtr);
                    Marshal.FreeCoTaskMem(rPtr);
                    Marshal.FreeCoTaskMem(mPtr);
                    Bt.ScanLib.Control.btScanEnable();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void rdBtn2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.rdBtn2.Checked == true)
                {
                    Bt.ScanLib.Control.btScanDisable();
                    Int32 ret;
                    // The data method value is copied into an unmanaged Int32 buffer because
                    // btScanSetProperty takes a pointer.
                    Int32 param_int = (Int32)BT_SCAN_DATA_METHOD.BT_OEMCONV_ALTERNATE;
                    //改变track数据传输的方式
                    IntPtr pParam = Marshal.AllocCoTaskMem(Marshal.SizeOf(param_int));
                    Marshal.WriteInt32(pParam, param_int);
                    ret = Setting.btScanSetProperty((uint)BT_SCAN_ATTR.BT_SCAN_OEMDATA_OPTION, pParam);
                    Marshal.FreeCoTaskMem(pParam);
                    //track2终止标记
                    Int32 end_mark2 = System.Convert.ToInt32("0x2C", 16);
                    IntPtr pEnd_Mark2 = Marshal.AllocCoTaskMem(Marshal.SizeOf(end_mark2));
                    Marshal.WriteInt32(pEnd_Mark2, end_mark2);
                    ret = Setting.btScanSetProperty((uint)BT_SCAN_ATTR.BT_SCAN_TRACK2_OEMEND_CHAR, pEnd_Mark2);
                    Marshal.FreeCoTaskMem(pEnd_Mark2);
                    IntPtr rPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                    ret = Setting.btScanGetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, rPtr);
                    //记录
                    BT_SCAN_FD_SET_PARAM fdparam = (BT_SCAN_FD_SET_PARAM)Marshal.PtrToStructure(rPtr, typeof(BT_SCAN_FD_SET_PARAM));
                    // Defines one OEM code set with two segments, each 1 to 20 characters long.
                    // The third and fourth segments are zeroed.
                    fdparam.typecount = 1;
                    fdparam.rsv1 = 0;
                    fdparam.codeset[0].type = (Byte)BT_SCAN_FD_CODE.BT_SCAN_OEM_CODE;
                    fdparam.codeset[0].codecount = 2;
                    fdparam.codeset[0].min1 = 1;
                    fdparam.codeset[0].min2 = 1;
                    fdparam.codeset[0].min3 = 0;
                    fdparam.codeset[0].min4 = 0;
                    fdparam.codeset[0].max1 = 20;
                    fdparam.codeset[0].max2 = 20;
                    fdparam.codeset[0].max3 = 0;
                    fdparam.codeset[0].max4 = 0;

                    IntPtr mPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                    Marshal.StructureToPtr(fdparam, mPtr, false);
                    // Writes the edited block back from a second buffer; both buffers are freed
                    // only after this call.
                    ret = Setting.btScanSetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, mPtr);

                    Marshal.FreeCoTaskMem(rPtr);
                    Marshal.FreeCoTaskMem(mPtr);
                    Bt.ScanLib.Control.btScanEnable();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        #endregion


        private void BTN_CLOSE_Click(object sender, EventArgs e)
        {
            // A new delegate on the same instance and method equals the one added in Load, so this
            // removes the subscription before closing.
            scanComm.Scaned -= new ScanCommon.ScanedEventHandler(PLP4021_OnScaned);
            this.Close();
        }

        /// <summary>
        /// Validation runs in a fixed order: user, then part, then OR part. Only the first missing
        /// value is reported.
        /// </summary>
        private void BTN_OK_Click(object sender, EventArgs e)
        {
            //扫描人不能为空
            if (this.txtUserId.Text.Trim().Length == 0)
            {
                MessageBox.Show(SysVariable.MSG_PLP4022_001);
                return;
            }

            //扫描的部品为空
            if (this.txtPartCD.Text.Trim().Length == 0)
            {
                MessageBox.Show(SysVariable.MSG_PLP4021_004);
                return;
            }

            //扫描的OR部品为空
            if (this.txtOrPartCD.Text.Trim().Length == 0)
            {
                MessageBox.Show(SysVariable.MSG_PLP4021_005);
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                //Initialize Web Service
                ZALREDOR.WebService.ws theWs = new ZALREDOR.WebService.ws();
                string sIP = SysVariable.ServiceIp;
                theWs.Url = "http://" + sIP + "/WebService/ws.asmx";

                // The arguments are passed untrimmed, although the checks above trimmed them.
                string msg = theWs.F_PLP4021(txtSchedule.Text, txtPartCD.Text, txtOrPartCD.Text, txtUserId.Text);

                // Only the exact string "ERROR" counts as failure; any other return, including
                // empty, counts as success.
                if (msg != "ERROR")
                {
                    MessageBox.Show(SysVariable.MSG_PLP4021_003);
                    //初始化
                    this.txtPartCD.Text = string.Empty;
                    this.txtPartName.Text = string.Empty;
                    this.txtOrPartCD.Text = string.Empty;
                    this.txtOrPartName.Text = string.Empty;
                }
                else
                {
                    MessageBox.Show(SysVariable.MSG_PLP4021_002);
                }
            }
            catch (Exception exp)
            {

                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void BTN_OK_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on a focused button runs the same handler as a click, with the form as sender.
            if (e.KeyChar == '\r')
            {
                BTN_OK_Click(this, e);
            }
        }

        private void BTN_CLOSE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                BTN_CLOSE_Click(this, e);
            }
        }
        #endregion

        #region " Windows 窗体设计器生成的代码 "

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the scan subscription is removed in
            // BTN_CLOSE_Click instead.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSchedule = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSMTSchedule = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPartCD = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPartName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtOrPartName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtOrPartCD = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.BTN_CLOSE = new System.Windows.Forms.Button();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.rdBtn1 = new System.Windows.Forms.RadioButton();
            this.rdBtn2 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // txtSchedule
            // 
            this.txtSchedule.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtSchedule.Location = new System.Drawing.Point(74, 5);
            this.txtSchedule.Name = "txtSchedule";
            this.txtSchedule.ReadOnly = true;
            this.txtSchedule.Size = new System.Drawing.Size(157, 22);
            this.txtSchedule.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.Text = "生产计划";
            // 
            // txtSMTSchedule
            // 
            this.txtSMTSchedule.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtSMTSchedule.Location = new System.Drawing.Point(74, 35);
            this.txtSMTSchedule.Name = "txtSMTSchedule";
            this.txtSMTSchedule.ReadOnly = true;
            this.txtSMTSchedule.Size = new System.Drawing.Size(157, 22);
            this.txtSMTSchedule.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(10, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 20);
            this.label2.Text = "SMT计划号";
            // 
            // txtUserId
            // 
            this.txtUserId.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtUserId.Location = new System.Drawing.Point(74, 65);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.ReadOnly = true;
            this.txtUserId.Size = new System.Drawing.Size(157, 22);
            this.txtUserId.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(10, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 20);
            this.label3.Text = "操作担当";
            // 
            // txtPartCD
            // 
            this.txtPartCD.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtPartCD.Location = new System.Drawing.Point(74, 95);
            this.txtPartCD.Name = "txtPartCD";
            this.txtPartCD.ReadOnly = true;
            this.txtPartCD.Size = new System.Drawing.Size(157, 22);
            this.txtPartCD.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(10, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 16);
            this.label4.Text = "部品编号";
            // 
            // txtPartName
            // 
            this.txtPartName.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtPartName.Location = new System.Drawing.Point(74, 125);
            this.txtPartName.Name = "txtPartName";
            this.txtPartName.ReadOnly = true;
            this.txtPartName.Size = new System.Drawing.Size(157, 22);
            this.txtPartName.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(10, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 16);
            this.label5.Text = "部品名称";
            // 
            // txtOrPartName
            // 
            this.txtOrPartName.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtOrPartName.Location = new System.Drawing.Point(86, 185);
            this.txtOrPartName.Name = "txtOrPartName";
            this.txtOrPartName.ReadOnly = true;
            this.txtOrPartName.Size = new System.Drawing.Size(145, 22);
            this.txtOrPartName.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(9, 191);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(103, 18);
            this.label6.Text = "OR部品名称";
            // 
            // txtOrPartCD
            // 
            this.txtOrPartCD.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtOrPartCD.Location = new System.Drawing.Point(86, 155);
            this.txtOrPartCD.Name = "txtOrPartCD";
            this.txtOrPartCD.ReadOnly = true;
            this.txtOrPartCD.Size = new System.Drawing.Size(145, 22);
            this.txtOrPartCD.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(10, 161);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 18);
            this.label7.Text = "OR部品编号";
            // 
            // BTN_CLOSE
            // 
            this.BTN_CLOSE.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_CLOSE.Location = new System.Drawing.Point(166, 262);
            this.BTN_CLOSE.Name = "BTN_CLOSE";
            this.BTN_CLOSE.Size = new System.Drawing.Size(65, 20);
            this.BTN_CLOSE.TabIndex = 10;
            this.BTN_CLOSE.Text = "关闭";
            this.BTN_CLOSE.Click += new System.EventHandler(this.BTN_CLOSE_Click);
            // 
            // BTN_OK
            // 
            this.BTN_OK.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_OK.Location = new System.Drawing.Point(95, 262);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(65, 20);
            this.BTN_OK.TabIndex = 9;
            this.BTN_OK.Text = "替换";
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // rdBtn1
            // 
            this.rdBtn1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.rdBtn1.Location = new System.Drawing.Point(9, 219);
            this.rdBtn1.Name = "rdBtn1";
            this.rdBtn1.Size = new System.Drawing.Size(100, 20);
            this.rdBtn1.TabIndex = 7;
            this.rdBtn1.Text = "1段读取";
            this.rdBtn1.CheckedChanged += new System.EventHandler(this.rdBtn1_CheckedChanged);
            // 
            // rdBtn2
            // 
            this.rdBtn2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.rdBtn2.Location = new System.Drawing.Point(9, 243);
            this.rdBtn2.Name = "rdBtn2";
            this.rdBtn2.Size = new System.Drawing.Size(100, 20);
            this.rdBtn2.TabIndex = 8;
            this.rdBtn2.Text = "2段读取";
            this.rdBtn2.CheckedChanged += new System.EventHandler(this.rdBtn2_CheckedChanged);
            // 
            // PLP4021
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.rdBtn2);
            this.Controls.Add(this.rdBtn1);
            this.Controls.Add(this.BTN_CLOSE);
            this.Controls.Add(this.txtOrPartName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtOrPartCD);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPartName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPartCD);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSMTSchedule);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSchedule);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.Name = "PLP4021";
            this.Text = "SMT生产部材替换(PLP4021)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP4021_Load);
            this.ResumeLayout(false);

        }



        #endregion
    }
}
