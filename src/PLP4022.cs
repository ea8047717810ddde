/*
 * Runs a handheld-scanner form that records a material splice against a production schedule. On
 * load it subscribes to scan events and sets the scanner's read mode. It then enables the confirm
 * button only when the user's role list allows it, and fills in the SMT schedule number. Every
 * scan goes through HandleData, which sorts it into an operator ID, the part being replaced or the
 * replacing part, checking each with the web service. The confirm button validates these fields
 * and the typed quantity, then submits them in one service call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Bt.ScanLib;
using Bt.SysLib;
using Bt.LibDef;


namespace ZALREDOR
{
	/// <summary>
	/// All workflow state lives in the text boxes. An empty txtBPartCD is what tells HandleData
	/// that the next part scan is the part being replaced.
	/// </summary>
	public class PLP4022 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtSchedule;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSMTSchedule;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBPartCD;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBPartLot;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtAPartLot;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAPartCD;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button BTN_CLOSE;
        private System.Windows.Forms.Button BTN_OK;
        private System.Windows.Forms.RadioButton rdBtn1;
        private System.Windows.Forms.RadioButton rdBtn2;
        
        /// <summary>
        /// Schedule ID supplied by the caller. Load copies it into txtSchedule and uses it to query
        /// the SMT schedule, so it must be set before the form loads.
        /// </summary>
        public string sScheduleId;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts as an empty DataSet and is replaced in Load. Only Role_Check reads it.
        /// </summary>
        private System.Data.DataSet ds_Role = new System.Data.DataSet();

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is never assigned in InitializeComponent, so this guard is what keeps
				// Dispose from calling through null.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        private void InitializeComponent()
        {
            this.txtSchedule = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSMTSchedule = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBPartCD = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBPartLot = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAPartLot = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAPartCD = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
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
            this.label3.Location = new System.Drawing.Point(10, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 20);
            this.label3.Text = "操作担当";
            // 
            // txtBPartCD
            // 
            this.txtBPartCD.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtBPartCD.Location = new System.Drawing.Point(105, 95);
            this.txtBPartCD.Name = "txtBPartCD";
            this.txtBPartCD.ReadOnly = true;
            this.txtBPartCD.Size = new System.Drawing.Size(126, 22);
            this.txtBPartCD.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(10, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 16);
            this.label4.Text = "续料前品番";
            // 
            // txtBPartLot
            // 
            this.txtBPartLot.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtBPartLot.Location = new System.Drawing.Point(105, 125);
            this.txtBPartLot.Name = "txtBPartLot";
            this.txtBPartLot.ReadOnly = true;
            this.txtBPartLot.Size = new System.Drawing.Size(126, 22);
            this.txtBPartLot.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(10, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 16);
            this.label5.Text = "续料前部品ID";
            // 
            // txtAPartLot
            // 
            this.txtAPartLot.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtAPartLot.Location = new System.Drawing.Point(105, 185);
            this.txtAPartLot.Name = "txtAPartLot";
            this.txtAPartLot.ReadOnly = true;
            this.txtAPartLot.Size = new System.Drawing.Size(126, 22);
            this.txtAPartLot.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(9, 191);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(103, 18);
            this.label6.Text = "续料后部品ID";
            // 
            // txtAPartCD
            // 
            this.txtAPartCD.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtAPartCD.Location = new System.Drawing.Point(105, 155);
            this.txtAPartCD.Name = "txtAPartCD";
            this.txtAPartCD.ReadOnly = true;
            this.txtAPartCD.Size = new System.Drawing.Size(126, 22);
            this.txtAPartCD.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(10, 161);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 18);
            this.label7.Text = "续料后品番";
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtQty.Location = new System.Drawing.Point(105, 215);
            this.txtQty.MaxLength = 8;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(126, 22);
            this.txtQty.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(10, 221);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 16);
            this.label8.Text = "当前生产数量";
            // 
            // BTN_CLOSE
            // 
            this.BTN_CLOSE.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_CLOSE.Location = new System.Drawing.Point(166, 262);
            this.BTN_CLOSE.Name = "BTN_CLOSE";
            this.BTN_CLOSE.Size = new System.Drawing.Size(65, 20);
            this.BTN_CLOSE.TabIndex = 11;
            this.BTN_CLOSE.Text = "关闭";
            this.BTN_CLOSE.Click += new System.EventHandler(this.BTN_CLOSE_Click);
            // 
            // BTN_OK
            // 
            this.BTN_OK.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_OK.Location = new System.Drawing.Point(95, 262);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(65, 20);
            this.BTN_OK.TabIndex = 10;
            this.BTN_OK.Text = "续料";
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // rdBtn1
            // 
            this.rdBtn1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.rdBtn1.Location = new System.Drawing.Point(10, 241);
            this.rdBtn1.Name = "rdBtn1";
            this.rdBtn1.Size = new System.Drawing.Size(100, 20);
            this.rdBtn1.TabIndex = 8;
            this.rdBtn1.Text = "1段读取";
            this.rdBtn1.CheckedChanged += new System.EventHandler(this.rdBtn1_CheckedChanged);
            // 
            // rdBtn2
            // 
            this.rdBtn2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.rdBtn2.Location = new System.Drawing.Point(10, 263);
            this.rdBtn2.Name = "rdBtn2";
            this.rdBtn2.Size = new System.Drawing.Size(100, 20);
            this.rdBtn2.TabIndex = 9;
            this.rdBtn2.Text = "2段读取";
            this.rdBtn2.CheckedChanged += new System.EventHandler(this.rdBtn2_CheckedChanged);
            // 
            // PLP4022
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
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtAPartLot);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtAPartCD);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtBPartLot);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtBPartCD);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSMTSchedule);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSchedule);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.Name = "PLP4022";
            this.Text = "SMT生产部材续料(PLP4022)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP4022_Load);
            this.ResumeLayout(false);
        }
        #region 泛型参数
        /// <summary>
        /// Property access to the same public field as sScheduleId; either route works as long as
        /// it is used before Load.
        /// </summary>
        public string ScheduleId
        {
            get { return sScheduleId; }
            set { sScheduleId = value; }
        }
		#endregion


        #region 窗体成员回调事件
        public PLP4022()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
		#endregion

        #region 窗体页面loading
        private void PLP4022_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The matching removal is in BTN_CLOSE_Click. Setting rdBtn1.Checked next raises
                // rdBtn1_CheckedChanged, which applies the one-segment scanner setup.
                scanComm.Scaned += new ZALREDOR.Common.ScanCommon.ScanedEventHandler(PLP4022_OnScaned);

                //初始化读取模式，设置1段码制
                rdBtn1.Checked = true;

                // 流程访问的计划编号
                txtSchedule.Text = sScheduleId;

                //WEB服务
                WebService.ws ws = new WebService.ws();
                string sServiceIp = Common.SysVariable.ServiceIp;
                // The endpoint is rebuilt from ServiceIp in each handler rather than stored, so a
                // changed ServiceIp is picked up on the next call.
                ws.Url = "http://" + sServiceIp + "/WebService/ws.asmx";
                //权限取得之前按钮不可用
                BTN_OK.Enabled = false;
                // BTN_OK was disabled just before this call, so if fetching the roles throws, the
                // catch leaves it disabled.
                ds_Role = ws.F_H000_GetRoleList(Common.SysVariable.gStr_UserId);

                // 权限检测
                Role_Check();

                //SMT计划号取得
                txtSMTSchedule.Text = ws.PLP4022_GetSMTScheduleId(sScheduleId);

                //其他值初始化
                txtUserId.Text = string.Empty;
                txtBPartCD.Text = string.Empty;
                txtBPartLot.Text = string.Empty;
                txtAPartCD.Text = string.Empty;
                txtAPartLot.Text = string.Empty;
                // Scan fields start empty, so the first part scan is treated as the part being
                // replaced.
                txtQty.Text = string.Empty;
            }
            catch (Exception ex)
            {
                // A failure at any step skips the remaining ones; a failed role fetch, for
                // example, also leaves the SMT schedule number unset.
                MessageBox.Show(Common.SysVariable.MSG_COM_012);
            }
        }
        #endregion

        #region 权限设定
        /// <summary>检测权限设定
        /// </summary>
        private void Role_Check()
        {
            // BTN_OK is enabled only when the first table has a row with FORM_ID PLP4022 and
            // FUNC_ID BTN_OK. An empty table or no matching row disables it.
            if (ds_Role.Tables[0].Rows.Count > 0)
            {
                try
                {
                    DataRow[] drw_work;
                    drw_work = ds_Role.Tables[0].Select("FORM_ID = 'PLP4022' AND FUNC_ID= 'BTN_OK'");
                    if (drw_work.Length > 0)
                    {
                        BTN_OK.Enabled = true;
                    }
                    else
                    {
                        BTN_OK.Enabled = false;
                    }
                }
                catch (Exception err)
                {
                    // Rethrows to Load's catch, which shows the common error message.
                    throw (err);
                }
            }
            else
            {
                BTN_OK.Enabled = false;
            }
        }
        #endregion
      
		#region 扫描获取数据
        /// <summary>
        /// Created by a field initializer, so it exists before the constructor runs and before Load
        /// subscribes to it.
        /// </summary>
        ZALREDOR.Common.ScanCommon scanComm = new ZALREDOR.Common.ScanCommon();

		public void PLP4022_OnScaned(object sender, ZALREDOR.Common.ScanCommon.ScanEventArgs e)
        {
            HandleData(e.readData);             
        }
        #endregion

        #region 共通逻辑实现
        /// <summary>
        /// 读取条码数据
        /// </summary>
        /// <param name="TheReaderData"></param>
        public void HandleData(string TheReaderData)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                WebService.ws ws = new WebService.ws();
                string sServiceIp = Common.SysVariable.ServiceIp;
                ws.Url = "http://" + sServiceIp + "/WebService/ws.asmx";

                // getSmtPartInfo decides how the read is split. Only a two-element result is
                // handled as a part barcode; anything else is handled as an operator ID.
                string[] bcPart = Common.CommonFunction.getSmtPartInfo(TheReaderData);

                if (bcPart.Length == 2)
                {
                    string partCD = string.Empty;
                    string partLot = string.Empty;

                    // The element that is exactly seven characters is taken as the lot and the
                    // other as the part code; {"PN-100", "L123456"} gives partCD PN-100 and
                    // partLot L123456. If neither element has seven characters, both stay empty
                    // and reach the checks below as empty strings.
                    if (bcPart[0].Length == 7)
                    {
                        partLot = bcPart[0];
                        partCD = bcPart[1];
                    }
                    else if (bcPart[1].Length == 7)
                    {
                        partLot = bcPart[1];
                        partCD = bcPart[0];
                    }

                    // First part scan: it is recorded as the part being replaced only when the
                    // service returns 1 for it within this schedule.
                    if (txtBPartCD.Text.Trim().Length == 0)
                    {
                        if (ws.PLP4022_IsInSchedule(txtSchedule.Text, partCD, partLot) == 1)
                        {
                            txtBPartCD.Text = partCD;
                            txtBPartLot.Text = partLot;
                        }
                        else
                        {
                            MessageBox.Show(Common.SysVariable.MSG_PLP4022_002);
                        }
                    }
                    else if (partCD.Equals(txtBPartCD.Text))
                    {
                        // A part code equal to the one being replaced needs no service check. The
                        // after fields are overwritten on every later scan until a submit clears
                        // them.
                        txtAPartCD.Text = partCD;
                        txtAPartLot.Text = partLot;
                    }
                    else
                    {
                        // A different part code is accepted only when the service returns 1 for it
                        // as an alternative to the replaced part within this schedule.
                        if (ws.PLP4022_IsOrPartCD(txtSchedule.Text, txtBPartCD.Text, partCD) == 1)
                        {
                            txtAPartCD.Text = partCD;
                            txtAPartLot.Text = partLot;
                        }
                        else
                        {
                            MessageBox.Show(Common.SysVariable.MSG_PLP4022_003);
                        }
                    }
                }
                else
                {
                    // Reads that are not part barcodes are checked as user IDs through the PLP4020
                    // service method.
                    if(ws.PLP4020_IsUserExists(TheReaderData))
                    {
                        txtUserId.Text = TheReaderData;
                    }
                    else
                    {
                        MessageBox.Show(Common.SysVariable.MSG_PLP4022_004);
                    }
                }
                // The finally block also resets the cursor, which covers the exception path as
                // well.
                Cursor.Current = Cursors.Default;
            }
            catch(Exception ex)
            {
                MessageBox.Show(Common.SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// Raised on both check and uncheck; only the check branch acts. Scanning is disabled
        /// before the settings change and re-enabled after it.
        /// </summary>
        private void rdBtn1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdBtn1.Checked)
                {
                    //停止读取
                    Bt.ScanLib.Control.btScanDisable();

                    int iRet = 0;

                    IntPtr param;

                    //获取条码.读芯属性设定信息
                    param = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                    iRet = Bt.ScanLib.Setting.btScanGetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, param);

                    //依据读取模式设置码制信息
                    BT_SCAN_FD_SET_PARAM pramfset;
                    // A newly constructed BT_SCAN_FD_SET_PARAM is marshalled into its own block
                    // and applied as the code-type setting for one-segment reading.
                    pramfset = new BT_SCAN_FD_SET_PARAM();
                    IntPtr si = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                    // fDeleteOld is false because the block was just allocated and holds no
                    // earlier structure to release.
                    System.Runtime.InteropServices.Marshal.StructureToPtr(pramfset, si, false);

                    iRet = Bt.ScanLib.Setting.btScanSetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, si);
                    
                    //释放相关联的资源                
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(param);
                    // Both blocks come from AllocCoTaskMem, so they are released with
                    // FreeCoTaskMem once the set call has used them.
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(si);

                    //启动读取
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
                if (rdBtn2.Checked)
                {
                    //停止读取
                    Bt.ScanLib.Control.btScanDisable();

                    int iRet = 0;
                    
                    #region 设定读取模式
                    //设置读取模式
                    int iOemConv = (int)BT_SCAN_DATA_METHOD.BT_OEMCONV_ALTERNATE;
                    // Integer properties are passed by pointer: allocate a block the size of an
                    // int, write the value, set the property, then free the block.
                    IntPtr pOemConv = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(iOemConv));
                    System.Runtime.InteropServices.Marshal.WriteInt32(pOemConv, iOemConv);
                    // The OEM data option is set to the alternate conversion method before the
                    // code-type settings below are applied.
                    iRet = Bt.ScanLib.Setting.btScanSetProperty((uint)BT_SCAN_ATTR.BT_SCAN_OEMDATA_OPTION, pOemConv);
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pOemConv);

                    //设置track2终止标记
                    int iEndMark = Convert.ToInt32("0x2C", 16);
                    // The track 2 end mark is parsed from a base-16 string and passed by pointer
                    // in the same way as the OEM option.
                    IntPtr pEndMark = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(iEndMark));
                    System.Runtime.InteropServices.Marshal.WriteInt32(pEndMark, iEndMark);
                    iRet = Bt.ScanLib.Setting.btScanSetProperty((uint)BT_SCAN_ATTR.BT_SCAN_TRACK2_OEMEND_CHAR, pEndMark);
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pEndMark);
                    #endregion

                    #region 设定码制
                    IntPtr param;

                    //获取条码.读芯属性设定信息
                    param = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                    iRet = Bt.ScanLib.Setting.btScanGetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, param);

                    // The current settings are read back into the struct, so only the fields
                    // assigned below change and the others keep their present values.
                    BT_SCAN_FD_SET_PARAM pramfset = (BT_SCAN_FD_SET_PARAM)System.Runtime.InteropServices.Marshal.PtrToStructure(param, typeof(BT_SCAN_FD_SET_PARAM));

                    //依据读取模式设置码制信息
                    //设定自动模式下的码制
                    pramfset.typecount = 1;
                    pramfset.rsv1 = 0;
                    // One code type is configured with a codecount of 2. The first two min/max
                    // pairs are set to 1 and 20 and the last two to 0, matching the two-segment
                    // read this button selects.
                    pramfset.codeset[0].type = (Byte)BT_SCAN_FD_CODE.BT_SCAN_OEM_CODE;
                    pramfset.codeset[0].codecount = 2;
                    pramfset.codeset[0].min1 = 1;
                    pramfset.codeset[0].min2 = 1;
                    pramfset.codeset[0].min3 = 0;
                    pramfset.codeset[0].min4 = 0;
                    pramfset.codeset[0].max1 = 20;
                    pramfset.codeset[0].max2 = 20;
                    pramfset.codeset[0].max3 = 0;
                    pramfset.codeset[0].max4 = 0;
                    IntPtr si = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                    System.Runtime.InteropServices.Marshal.StructureToPtr(pramfset, si, false);

                    iRet = Bt.ScanLib.Setting.btScanSetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, si);

                    //释放相关联的资源                
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(param);
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(si);
                    #endregion

                    //启动读取
                    Bt.ScanLib.Control.btScanEnable();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void BTN_CLOSE_Click(object sender, EventArgs e)
        {
            // A new delegate with the same target and method compares equal to the one added in
            // Load, so this removal works although it is a different instance.
            scanComm.Scaned -= new ZALREDOR.Common.ScanCommon.ScanedEventHandler(PLP4022_OnScaned);
            this.Close();
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            try
            {

                #region 必须项的check
                // Checks run in this order and stop at the first failure: operator, replaced part,
                // replacing part, distinct lots, quantity present, quantity numeric.
                if (this.txtUserId.Text.Trim().Length == 0)
                {
                    MessageBox.Show(Common.SysVariable.MSG_PLP4022_001);
                    return;
                }
                if (this.txtBPartCD.Text.Trim().Length == 0)
                {
                    MessageBox.Show(Common.SysVariable.MSG_PLP4022_005);
                    return;
                }
                if (this.txtAPartCD.Text.Trim().Length == 0)
                {
                    MessageBox.Show(Common.SysVariable.MSG_PLP4022_006);
                    return;
                }
                // Equal lots are rejected only when both are non-empty; lots L123456 and L123456
                // give MSG_PLP4022_011.
                if(this.txtBPartLot.Text.Trim().Length>0
                    && this.txtAPartLot.Text.Trim().Length > 0
                    && this.txtBPartLot.Text.Trim().Equals(this.txtAPartLot.Text.Trim()))
                {
                    MessageBox.Show(Common.SysVariable.MSG_PLP4022_011);
                    return;
                }

                if (this.txtQty.Text.Trim().Length == 0)
                {
                    MessageBox.Show(Common.SysVariable.MSG_PLP4022_007);
                    return;
                }
                if (!Common.CommonFunction.isNumber(this.txtQty.Text))
                {
                    MessageBox.Show(Common.SysVariable.MSG_PLP4022_007);
                    return;
                }
                #endregion
                Cursor.Current = Cursors.WaitCursor;
                WebService.ws ws = new WebService.ws();
                string sServiceIp = Common.SysVariable.ServiceIp;
                ws.Url = "http://" + sServiceIp + "/WebService/ws.asmx";

                // Only the replacing part's code and lot are sent, along with schedule, operator
                // and quantity. The 8-character MaxLength keeps a digit-only entry at or below
                // 99,999,999, inside int range; if int.Parse throws, the catch shows MSG_COM_012.
                string sRet = ws.F_PLP4022(this.txtSchedule.Text, this.txtAPartCD.Text, this.txtAPartLot.Text
                    , this.txtUserId.Text, int.Parse(this.txtQty.Text));

                // Failure is signalled only by the literal string ERROR; any other return,
                // including null, is treated as success.
                if (sRet == "ERROR")
                {
                    MessageBox.Show(Common.SysVariable.MSG_PLP4022_009);
                    return;
                }
                else
                {
                    MessageBox.Show(Common.SysVariable.MSG_PLP4022_010);
                    // Operator and schedule are kept for the next splice. Clearing txtBPartCD
                    // makes the next part scan count as the part being replaced again.
                    this.txtBPartCD.Text = string.Empty;
                    this.txtBPartLot.Text = string.Empty;
                    this.txtAPartCD.Text = string.Empty;
                    this.txtAPartLot.Text = string.Empty;
                    this.txtQty.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Common.SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
