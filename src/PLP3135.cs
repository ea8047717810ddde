/*
 * Windows Forms screen for a handheld scanner that records a stock count (盘点) for one scanned
 * label against a chosen count schedule. On load it fetches the user's role list to decide whether
 * saving is allowed, sets the date picker to the server date, and reconfigures and re-enables the
 * barcode scanner. Changing the date reloads the schedule list, and picking a schedule shows its
 * count target. Each scan goes from the ScanCommon event through HandleData, which splits the
 * label, asks the web service for that box's current stock and fills the read-only fields. Saving
 * validates the schedule, the scanned ID and the quantity, sends them through the web service,
 * then clears the fields for the next scan; every handler builds its own ws proxy from
 * SysVariable.ServiceIp.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using ZALREDOR.WebServiceNew;
using ZALREDOR.Common;

namespace ZALREDOR
{
    /// <summary>
    /// PLP3135 物料盘点
    /// </summary>
    public class PLP3135 : System.Windows.Forms.Form
    {

        #region 变量部份  ====================================================================================

        // 检索出来的权限一览
        private DataSet ds_Role = new DataSet();

        //扫描CommonClass
        private ScanCommon scanComm = new ScanCommon();

        //加载完成
        private bool isLoaded = false;

        #endregion

        #region 窗体设计部分 ================================================================================

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblPosition;
        /// <summary>
        /// Close button; with ControlBox set to false this is the form's visible way to close, and
        /// its handler also detaches the scan event.
        /// </summary>
        private System.Windows.Forms.Button BTN_05;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblReceiveId;
        private System.Windows.Forms.Label lblBoxNo;
        /// <summary>
        /// Save button; it stays disabled unless Role_Check finds a matching permission row.
        /// </summary>
        private System.Windows.Forms.Button BTN_OK;
        private System.Windows.Forms.ComboBox cmbSchedule;
        /// <summary>
        /// The only editable data field: the counted quantity, prefilled from stock by a scan and
        /// checked by BTN_OK_Click before saving.
        /// </summary>
        private System.Windows.Forms.TextBox txtQty;
        /// <summary>
        /// Read-only, like box number, part code and position; these are filled only by HandleData,
        /// so an empty value here means no label has been scanned since the last clear.
        /// </summary>
        private System.Windows.Forms.TextBox txtReceiveId;
        private System.Windows.Forms.TextBox txtBoxNo;
        private System.Windows.Forms.TextBox txtPosition;
        private DateTimePicker dtpCheckDt;
        private TextBox txtPartCD;
        private Label label4;
        /// <summary>
        /// Hidden, read-only holder for the lot taken from the fifth label part and passed on to
        /// the save call.
        /// </summary>
        private TextBox txtPartLot;
        private TextBox txt_ScheduleFor;

        System.ComponentModel.IContainer components = null;
        public PLP3135()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }
        #endregion

        #region 标准窗体事件 ================================================================================


        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PLP3135_Load(object sender, System.EventArgs e)
        {
            // A failure at any step shows one generic message and skips the remaining steps, so
            // later work such as the scanner setup does not run.
            try
            {
                // Subscribed here and removed in BTN_05_Click; from now on each scan reaches
                // HandleData.
                scanComm.Scaned += new ScanCommon.ScanedEventHandler(PLP3135_OnScaned);

                #region 权限的检索

                ws service = new ws();
                string ip = SysVariable.ServiceIp;
                service.Url = @"http://" + ip + "/WebService/ws.asmx";
                //权限取得之前按钮不可用
                BTN_OK.Enabled = false;
                // If this call throws, the catch below leaves BTN_OK disabled, so saving needs a
                // successful role fetch.
                ds_Role = service.F_H000_GetRoleList(SysVariable.gStr_UserId);
                // 权限的设定
                Role_Check();

                // 系统检索
                string strSystemdt = service.GetSystemDT();
                // Assigning a date that differs from the picker's current value raises
                // dtpCheckDt_ValueChanged, which loads the schedule list for that date; an equal
                // value raises no event and loads nothing.
                dtpCheckDt.Value = DateTime.Parse(strSystemdt);

                #endregion

                //停止扫描
                Bt.ScanLib.Control.btScanDisable();
                //扫描设定
                int apiRet;
                // The scanner is disabled while its FD_SET property is changed: the current
                // setting is read into one unmanaged buffer, a newly constructed
                // BT_SCAN_FD_SET_PARAM is marshalled into a second buffer and written back, and
                // both buffers are freed before scanning is enabled again.
                IntPtr pBtScanFdOpt = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(Bt.LibDef.BT_SCAN_FD_SET_PARAM)));
                apiRet = Bt.ScanLib.Setting.btScanGetProperty((uint)Bt.LibDef.BT_SCAN_ID.BT_SCAN_FD_SET, pBtScanFdOpt);
                Bt.LibDef.BT_SCAN_FD_SET_PARAM fd = new Bt.LibDef.BT_SCAN_FD_SET_PARAM();

                IntPtr pBTScn_FdSet = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(Bt.LibDef.BT_SCAN_FD_SET_PARAM)));
                System.Runtime.InteropServices.Marshal.StructureToPtr(fd, pBTScn_FdSet, false);
                apiRet = Bt.ScanLib.Setting.btScanSetProperty((uint)Bt.LibDef.BT_SCAN_ID.BT_SCAN_FD_SET, pBTScn_FdSet);

                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pBtScanFdOpt);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pBTScn_FdSet);

                //开始扫描
                Bt.ScanLib.Control.btScanEnable();


                isLoaded = true;

            }
            catch (Exception)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }


        #endregion

        #region 业务逻辑处理部分 ============================================================================


        //权限的设定
        private void Role_Check()
        {
            // Tables[0] must exist; a table with no rows grants no permissions, so saving stays
            // off.
            if (ds_Role.Tables[0].Rows.Count > 0)
            {

                try
                {
                    // 保存按钮
                    DataRow[] drs = ds_Role.Tables[0].Select("FORM_ID = 'PLP3135' AND FUNC_ID= 'BTN_OK'");
                    // Permission needs at least one row that matches both this form ID and the
                    // save button's function ID; all other rows are ignored.
                    if (drs.Length > 0)
                    {
                        BTN_OK.Enabled = true;
                    }
                    else
                    {
                        BTN_OK.Enabled = false;
                    }

                }
                catch
                {
                    MessageBox.Show(SysVariable.MSG_COM_012);  // 检索权限错误
                }
            }
            else
            {
                BTN_OK.Enabled = false;
            }
        }


        /// <summary>
        /// A new count date makes the current schedule invalid, so the scan fields are cleared and
        /// the schedule combo is refilled from the web service for that date, sent as yyyy-MM-dd.
        /// </summary>
        private void dtpCheckDt_ValueChanged(object sender, EventArgs e)
        {
            txtReceiveId.Text = string.Empty;
            this.txtQty.Text = string.Empty;
            this.txtPosition.Text = string.Empty;
            this.txtBoxNo.Text = string.Empty;

            try
            {
                ws service = null;
                string ip = "";
                service = new ws();
                ip = SysVariable.ServiceIp;
                service.Url = @"http://" + ip + "/WebService/ws.asmx";

                // 获取可盘点计划
                DataSet dsTmp = service.PLP3135_GetCheckScheduleList(
                    this.dtpCheckDt.Value.ToString("yyyy-MM-dd"));

                CommonFunction.SetComboxNameID(dsTmp, ref cmbSchedule, 2);
            }
            catch (Exception)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }


            // Cleared again after the refill, this time including part code and lot, so all
            // scan-derived fields end up empty whether or not the fetch succeeded.
            txtReceiveId.Text = string.Empty;
            txtBoxNo.Text = string.Empty;
            txtPartCD.Text = string.Empty;
            this.txtPosition.Text = string.Empty;
            this.txtQty.Text = string.Empty;
            this.txtPartLot.Text = string.Empty;
        }

        /// <summary>
        /// 扫描完成后进行的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PLP3135_OnScaned(object sender, ScanCommon.ScanEventArgs e)
        {

            HandleData(e.readData);
        }

        /// <summary>
        /// Turns one scanned label into screen values. A schedule must be chosen first; index 0
        /// counts as none, the same as -1. CommonFunction.getLableInfo must split the text into at
        /// least five parts with "BP" first, followed by receive ID, box number, part code and lot.
        /// Fewer parts make the indexing throw, which ends in the generic error message.
        /// </summary>
        public void HandleData(string TheReaderData)
        {
            try
            {
                this.txtPartLot.Focus();
                // The finally block restores the cursor on every exit, including the early
                // returns.
                Cursor.Current = Cursors.WaitCursor;
                if (cmbSchedule.SelectedIndex <= 0)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3135_006);
                    return;
                }

                ws service = null;
                string ip = "";
                service = new ws();
                ip = SysVariable.ServiceIp;
                service.Url = @"http://" + ip + "/WebService/ws.asmx";

                DataSet ds = new DataSet();

                string[] labelInfo = CommonFunction.getLableInfo(TheReaderData);
                if (labelInfo[0].Equals("BP"))
                {
                    // 获取值
                    string receive_id = string.Empty;
                    string box_no = string.Empty;
                    string part_cd = string.Empty;

                    receive_id = labelInfo[1] ;
                    box_no = labelInfo[2];
                    part_cd = labelInfo[3];

                    
                    
                    //是否在盘点中
                    ds = service.PLP3135_isInPartStock(receive_id, box_no);

                    // Label values are shown before the stock result is checked, so a scan with no
                    // stock row still fills ID, box, part and lot.
                    this.txtReceiveId.Text = receive_id;
                    this.txtBoxNo.Text = box_no;
                    txtPartCD.Text = part_cd;

                    this.txtPartLot.Text = labelInfo[4];

                    // With no stock row for this receive ID and box, the position is empty and the
                    // quantity starts at 0; otherwise the first row's position and current
                    // quantity are used.
                    if (ds.Tables[0].Rows.Count <= 0)
                    {
                        this.txtPosition.Text = "";
                        this.txtQty.Text = "0";
                    }
                    else
                    {
                        this.txtPosition.Text = ds.Tables[0].Rows[0]["POSITION_CD"].ToString();
                        // Commas are stripped because the save-time regex rejects them; for
                        // example, a formatted "1,789" would become "1789".
                        this.txtQty.Text = CommonFunction.strToIntTxt(ds.Tables[0].Rows[0]["CURR_QTY"].ToString()).Replace(",", "");
                    }
                }
                else
                {
                    // Any other label type is rejected and leaves the fields as they were.
                    MessageBox.Show(SysVariable.MSG_PLP3135_003);
                    return;
                }
                Cursor.Current = Cursors.Default;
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



        #endregion

        #region 工具类操作    ================================================================================

        // 关闭
        private void BTN_05_Click(object sender, System.EventArgs e)
        {
            // A new delegate with the same target and method removes the one added in
            // PLP3135_Load, so the closed form no longer receives scans.
            scanComm.Scaned -= new ScanCommon.ScanedEventHandler(PLP3135_OnScaned);
            this.Close();
        }



        // 保存按钮
        private void BTN_OK_Click(object sender, System.EventArgs e)
        {

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Checks run in this order and stop at the first failure: schedule chosen, label
                // scanned, quantity present, quantity numeric.
                if (cmbSchedule.SelectedIndex <= 0)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3135_006);
                    return;
                }

                if (txtReceiveId.Text.Trim().Length == 0)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3135_007);
                    return;
                }

                if (txtQty.Text.Trim().Length == 0)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3135_009);
                    return;
                }

                // Accepts an optional sign and a plain decimal: "12", "-3.5", ".5" and "7." pass,
                // while "1,789", "1e3" and "12a" fail.
                if (!Regex.IsMatch(txtQty.Text.Trim(), @"^[+-]?(\d+[.]?\d*|[.]\d+)$"))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3135_010);
                    return; 
                }

                ws service = new ws();
                string ip = SysVariable.ServiceIp;
                service.Url = @"http://" + ip + "/WebService/ws.asmx";

                // Receive ID and box number are sent untrimmed, part code and lot trimmed; the
                // quantity goes as a decimal together with the current user ID.
                string strErr = service.F_PLP3135_1(cmbSchedule.SelectedValue.ToString(), txtReceiveId.Text, txtBoxNo.Text, txtPartCD.Text.Trim(), txtPartLot.Text.Trim(),
                    Convert.ToDecimal(txtQty.Text), SysVariable.gStr_UserId);

                // Only the exact reply "ERROR" counts as a failure, and it keeps the fields so the
                // user can retry; any other reply counts as success.
                if (strErr == "ERROR")
                {
                    MessageBox.Show(SysVariable.MSG_PLP3135_012);
                    return;
                }

                // After a save the scan fields are emptied and focus returns to the receive ID
                // box, ready for the next label.
                txtReceiveId.Text = string.Empty;
                txtBoxNo.Text = string.Empty;
                txtPartCD.Text = string.Empty;
                this.txtPosition.Text = string.Empty;
                this.txtQty.Text = string.Empty;
                this.txtPartLot.Text = string.Empty;
                txtReceiveId.Focus();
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
        /// Feeds HandleData a fixed multi-line label text as if it had been scanned, without using
        /// the scanner; button1_Click_1 differs only in the fifth line.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string strMsg = "B\r\n";
            
            strMsg += "1609060259\r\n";
            strMsg += "PXQT1025ZA/P1\r\n";
            strMsg += "20160906\r\n";
            strMsg += "2\r\n";

            strMsg += "1789.0000";

            HandleData(strMsg);
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            string strMsg = "B\r\n";

            strMsg += "1609060259\r\n";
            strMsg += "PXQT1025ZA/P1\r\n";
            strMsg += "20160906\r\n";
            strMsg += "1\r\n";
            strMsg += "1789.0000";

            HandleData(strMsg);
        }

        #endregion

        /// <summary>
        /// Choosing a schedule clears the scan fields and the target name, then shows
        /// CHECK_FOR_NAME from the first row the web service returns for the selected value; with
        /// no rows the target stays empty.
        /// </summary>
        private void cmbSchedule_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtReceiveId.Text = string.Empty;
            this.txtQty.Text = string.Empty;
            this.txtPosition.Text = string.Empty;
            this.txtBoxNo.Text = string.Empty;
            this.txt_ScheduleFor.Text = string.Empty;

            ws service = null;
            string ip = "";
            service = new ws();
            ip = SysVariable.ServiceIp;
            service.Url = @"http://" + ip + "/WebService/ws.asmx";

            // 获取盘点对象
            DataSet dsTmp = service.PLP3135_GetCheckScheduleFor(cmbSchedule.SelectedValue.ToString());
            if (dsTmp.Tables[0].Rows.Count > 0)
            {
                txt_ScheduleFor.Text= dsTmp.Tables[0].Rows[0]["CHECK_FOR_NAME"].ToString();
            }

            txtReceiveId.Text = string.Empty;
            txtBoxNo.Text = string.Empty;
            txtPartCD.Text = string.Empty;
            this.txtPosition.Text = string.Empty;
            this.txtQty.Text = string.Empty;
            this.txtPartLot.Text = string.Empty;
        }


        #region 	Windows 窗体設計工具で生成されたコード

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not when the
            // finalizer runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }







        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblPosition = new System.Windows.Forms.Label();
            this.BTN_05 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lblReceiveId = new System.Windows.Forms.Label();
            this.lblBoxNo = new System.Windows.Forms.Label();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.cmbSchedule = new System.Windows.Forms.ComboBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.txtReceiveId = new System.Windows.Forms.TextBox();
            this.txtBoxNo = new System.Windows.Forms.TextBox();
            this.txtPosition = new System.Windows.Forms.TextBox();
            this.dtpCheckDt = new System.Windows.Forms.DateTimePicker();
            this.txtPartCD = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPartLot = new System.Windows.Forms.TextBox();
            this.txt_ScheduleFor = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(6, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.Text = "盘点对象";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(6, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.Text = "盘点日期";
            // 
            // lblQty
            // 
            this.lblQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.lblQty.ForeColor = System.Drawing.Color.Red;
            this.lblQty.Location = new System.Drawing.Point(5, 213);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(75, 18);
            this.lblQty.Text = "数量";
            // 
            // lblPosition
            // 
            this.lblPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.lblPosition.Location = new System.Drawing.Point(6, 186);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(74, 18);
            this.lblPosition.Text = "货架位";
            // 
            // BTN_05
            // 
            this.BTN_05.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_05.Location = new System.Drawing.Point(165, 265);
            this.BTN_05.Name = "BTN_05";
            this.BTN_05.Size = new System.Drawing.Size(65, 20);
            this.BTN_05.TabIndex = 10;
            this.BTN_05.Text = "关闭";
            this.BTN_05.Click += new System.EventHandler(this.BTN_05_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(5, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 18);
            this.label3.Text = "盘点计划";
            // 
            // lblReceiveId
            // 
            this.lblReceiveId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.lblReceiveId.Location = new System.Drawing.Point(5, 108);
            this.lblReceiveId.Name = "lblReceiveId";
            this.lblReceiveId.Size = new System.Drawing.Size(74, 18);
            this.lblReceiveId.Text = "现品票编号";
            // 
            // lblBoxNo
            // 
            this.lblBoxNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.lblBoxNo.Location = new System.Drawing.Point(5, 135);
            this.lblBoxNo.Name = "lblBoxNo";
            this.lblBoxNo.Size = new System.Drawing.Size(74, 18);
            this.lblBoxNo.Text = "箱号";
            // 
            // BTN_OK
            // 
            this.BTN_OK.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_OK.Location = new System.Drawing.Point(94, 265);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(65, 20);
            this.BTN_OK.TabIndex = 57;
            this.BTN_OK.Text = "保存";
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // cmbSchedule
            // 
            this.cmbSchedule.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.cmbSchedule.Location = new System.Drawing.Point(73, 32);
            this.cmbSchedule.Name = "cmbSchedule";
            this.cmbSchedule.Size = new System.Drawing.Size(157, 22);
            this.cmbSchedule.TabIndex = 61;
            this.cmbSchedule.SelectedIndexChanged += new System.EventHandler(this.cmbSchedule_SelectedIndexChanged);
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtQty.Location = new System.Drawing.Point(73, 210);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(157, 20);
            this.txtQty.TabIndex = 65;
            // 
            // txtReceiveId
            // 
            this.txtReceiveId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtReceiveId.Location = new System.Drawing.Point(73, 106);
            this.txtReceiveId.Name = "txtReceiveId";
            this.txtReceiveId.ReadOnly = true;
            this.txtReceiveId.Size = new System.Drawing.Size(157, 20);
            this.txtReceiveId.TabIndex = 62;
            // 
            // txtBoxNo
            // 
            this.txtBoxNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtBoxNo.Location = new System.Drawing.Point(73, 132);
            this.txtBoxNo.Name = "txtBoxNo";
            this.txtBoxNo.ReadOnly = true;
            this.txtBoxNo.Size = new System.Drawing.Size(157, 20);
            this.txtBoxNo.TabIndex = 64;
            // 
            // txtPosition
            // 
            this.txtPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtPosition.Location = new System.Drawing.Point(73, 184);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.ReadOnly = true;
            this.txtPosition.Size = new System.Drawing.Size(157, 20);
            this.txtPosition.TabIndex = 63;
            // 
            // dtpCheckDt
            // 
            this.dtpCheckDt.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.dtpCheckDt.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpCheckDt.Location = new System.Drawing.Point(74, 3);
            this.dtpCheckDt.Name = "dtpCheckDt";
            this.dtpCheckDt.ShowUpDown = true;
            this.dtpCheckDt.Size = new System.Drawing.Size(156, 23);
            this.dtpCheckDt.TabIndex = 75;
            this.dtpCheckDt.Value = new System.DateTime(2014, 12, 4, 0, 0, 0, 0);
            this.dtpCheckDt.ValueChanged += new System.EventHandler(this.dtpCheckDt_ValueChanged);
            // 
            // txtPartCD
            // 
            this.txtPartCD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtPartCD.Location = new System.Drawing.Point(73, 158);
            this.txtPartCD.Name = "txtPartCD";
            this.txtPartCD.ReadOnly = true;
            this.txtPartCD.Size = new System.Drawing.Size(157, 20);
            this.txtPartCD.TabIndex = 96;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(5, 161);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 18);
            this.label4.Text = "材料品番";
            // 
            // txtPartLot
            // 
            this.txtPartLot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtPartLot.Location = new System.Drawing.Point(152, 236);
            this.txtPartLot.Name = "txtPartLot";
            this.txtPartLot.ReadOnly = true;
            this.txtPartLot.Size = new System.Drawing.Size(38, 20);
            this.txtPartLot.TabIndex = 107;
            this.txtPartLot.Visible = false;
            // 
            // txt_ScheduleFor
            // 
            this.txt_ScheduleFor.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_ScheduleFor.Location = new System.Drawing.Point(73, 60);
            this.txt_ScheduleFor.Name = "txt_ScheduleFor";
            this.txt_ScheduleFor.ReadOnly = true;
            this.txt_ScheduleFor.Size = new System.Drawing.Size(157, 20);
            this.txt_ScheduleFor.TabIndex = 62;
            // 
            // PLP3135
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.txtPartLot);
            this.Controls.Add(this.txtPartCD);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dtpCheckDt);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.txt_ScheduleFor);
            this.Controls.Add(this.txtReceiveId);
            this.Controls.Add(this.txtBoxNo);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.cmbSchedule);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.lblReceiveId);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.BTN_05);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblBoxNo);
            this.KeyPreview = true;
            this.Name = "PLP3135";
            this.Text = "物料盘点(PLP3135)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP3135_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
