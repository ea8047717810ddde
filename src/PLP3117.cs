/*
 * Runs a handheld form for a temporary stock outbound: the user scans a box label, the box's stock
 * is looked up through the web service, then an outbound quantity and a remark are entered and
 * saved. On load the form subscribes to scanner events and fetches the user's role rows; the save
 * and detail buttons are enabled only when matching rows exist. Each scan reaches HandleData,
 * which fills the read-only fields from the first returned row. Saving checks these fields and the
 * quantity, calls the service, and clears the fields on success. The scan handler is detached
 * while the detail dialog is open and before the form closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CommonFunction = ZALREDOR.Common.CommonFunction;
using syslib = ZALREDOR.Common;






namespace ZALREDOR
{
    public class PLP3117 : System.Windows.Forms.Form
    {
        #region 属性
        public string sFormId;
        public string sDept;
        #endregion

        #region 属性赋值

        /// <summary>
        /// Wraps the public field sFormId, so setting either the property or the field changes the
        /// same value.
        /// </summary>
        public string FormId
        {
            get
            {
                return sFormId;
            }
            set
            {
                sFormId = value;
            }
        }
        public string Dept
        {
            get
            {
                return sDept;
            }
            set
            {
                sDept = value;
            }
        }

        #endregion

        #region 字段
        private System.Windows.Forms.Button BTN_DTL;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtQtyOut;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtPositionCDOut;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtStockQty;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtPartLotOut;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtPartCDOut;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtBoxOut;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtBillOut;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button BTN_CLOSE_OUT;
        private System.Windows.Forms.Button BTN_OK_OUT;
        private System.Windows.Forms.ComboBox cmbRemark;
        /// <summary>
        /// Replaced on load by the service's role list; Role_Check reads only its first table.
        /// </summary>
        private DataSet ds_Role = new DataSet();

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Scanner source whose Scaned event drives HandleData; it is disposed when the form
        /// closes.
        /// </summary>
        private ZALREDOR.Common.ScanCommon scanComm = new ZALREDOR.Common.ScanCommon();

        #endregion

        #region 初期处理

        #endregion
        public PLP3117()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }        

        private void PLP3117_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Subscribed before the role check, so scans are handled even if the role fetch
                // below throws.
                scanComm.Scaned += new ZALREDOR.Common.ScanCommon.ScanedEventHandler(this.PLP3117_OnScaned);

                ZALREDOR.WebService.ws ws = new ZALREDOR.WebService.ws();
                string ServiceIp = ZALREDOR.Common.SysVariable.ServiceIp;
                // The service address is rebuilt from the configured host on each use, so a
                // changed ServiceIp takes effect on the next call.
                ws.Url = "http://" + ServiceIp + "/WebService/ws.asmx";

                //权限取得之前按钮不可用
                BTN_OK_OUT.Enabled = false;
                // Both buttons start disabled, so if the role fetch throws they stay disabled and
                // the user cannot save or open details.
                BTN_DTL.Enabled = false;
                ds_Role = ws.F_H000_GetRoleList(syslib.SysVariable.gStr_UserId);
                Role_Check();
            }
            catch
            {

                MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_COM_012);
            }
        }
        private void Role_Check()
        {
            // An empty role table disables both buttons without querying.
            if (ds_Role.Tables[0].Rows.Count > 0)
            {
                try
                {
                    // Each button is enabled only if a row matches both this form id and that
                    // button's function id.
                    DataRow[] dr = ds_Role.Tables[0].Select(@"FORM_ID = 'PLP3117' AND FUNC_ID= 'BTN_OK_OUT'");
                    if (dr.Length > 0)
                    {
                        BTN_OK_OUT.Enabled = true;
                    }
                    else
                    {
                        BTN_OK_OUT.Enabled = false;
                    }
                    dr = ds_Role.Tables[0].Select(@"FORM_ID = 'PLP3117' AND FUNC_ID= 'BTN_DTL'");
                    if (dr.Length > 0)
                    {
                        BTN_DTL.Enabled = true;
                    }
                    else
                    {
                        BTN_DTL.Enabled = false;
                    }
                }
                catch
                {

                    MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_COM_012);
                }
            }
            else
            {
                BTN_OK_OUT.Enabled = false;
                BTN_DTL.Enabled = false;
            }

        }

        public void PLP3117_OnScaned(object sender, ZALREDOR.Common.ScanCommon.ScanEventArgs e)
        {
            // Forwards the raw scanned string unchanged; all parsing happens in HandleData.
            HandleData(e.readData);
        }

        private void BTN_CLOSE_IN_Click(object sender, System.EventArgs e)
        {
            // Removing a newly built delegate works because delegate equality compares target and
            // method, so this detaches the handler added on load.
            scanComm.Scaned -= new ZALREDOR.Common.ScanCommon.ScanedEventHandler(this.PLP3117_OnScaned);
            scanComm.Dispose();
            this.Close();//关闭当前窗口
        }
        private void BTN_CLOSE_IN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 13 is carriage return, so pressing Enter on the button acts like a click.
            if (e.KeyChar == 13)
            {
                BTN_CLOSE_IN_Click(this, e);
            }
        }
        private void BTN_DTL_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                BTN_DTL_Click(this, e);


            }
        }        
        private void BTN_OK_OUT_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                BTN_OK_OUT_Click(this, e);
            }
        }

        private void BTN_CLOSE_OUT_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                BTN_CLOSE_OUT_Click(this, e);
            }
        }

        /// <summary>
        /// 从扫描到的数据字符串分离出条码数据各个字段，并赋值到相应文本框
        /// </summary>
        /// <param name="TheReaderData"></param>
        #region 从扫描到的数据字符串分离出条码数据各个字段，并赋值到相应文本框
        public void HandleData(string TheReaderData)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                ZALREDOR.WebService.ws ws = new ZALREDOR.WebService.ws();
                string ServiceIp = ZALREDOR.Common.SysVariable.ServiceIp;
                ws.Url = "http://" + ServiceIp + "/WebService/ws.asmx";

                // Only a label that splits into exactly six parts with "B" first is accepted; part
                // 1 is passed as the receive id and part 4 as the box number.
                string[] strLinePartInfo =  CommonFunction.getPartInfo(TheReaderData);

                //箱条码
                if (strLinePartInfo.Length == 6 && strLinePartInfo[0].Equals("B"))
                {
                    string receiveId = string.Empty;
                    string boxNo = string.Empty;
                    receiveId = strLinePartInfo[1];
                    boxNo = strLinePartInfo[4];
                    DataSet ds = ws.PLP3115_GetScanBoxInfo(receiveId, boxNo);

                    // An empty result shows the not-found message and leaves the previously shown
                    // fields as they were; finally still resets the cursor.
                    if (ds.Tables[0].Rows.Count < 1)
                    {
                        MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3115_007);
                        return;
                    }

                    // Only the first row is used even if the lookup returns several.
                    txtPartCDOut.Text = ds.Tables[0].Rows[0]["PART_CD"].ToString();
                    txtBillOut.Text = ds.Tables[0].Rows[0]["RECEIVE_ID"].ToString();
                    txtPartLotOut.Text = ds.Tables[0].Rows[0]["PART_LOT"].ToString();
                    txtBoxOut.Text = ds.Tables[0].Rows[0]["BOX_NO"].ToString();
                    txtStockQty.Text = CommonFunction.strToIntTxt(ds.Tables[0].Rows[0]["CURR_QTY"].ToString());
                    txtPositionCDOut.Text = ds.Tables[0].Rows[0]["POSITION_CD"].ToString();

                }
                //非法标签扫描
                else
                {
                  // Any other label shape, including a five- or seven-part label starting with
                  // "B", is rejected here.
                  MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3115_003);
                  return;  
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        private void cmbPlan_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Clears every displayed field, including the entered quantity, but not the remark.
            txtBillOut.Text = "";
            txtBoxOut.Text = "";
            txtPartCDOut.Text = "";
            txtPartLotOut.Text = "";
            txtStockQty.Text = "";
            txtPositionCDOut.Text = "";
            txtQtyOut.Text = "";
        }

        private void BTN_DTL_Click(object sender, System.EventArgs e)
        {

            // Detached while the modal dialog is open so scans made there do not fill this form;
            // re-attached after the dialog is disposed.
            scanComm.Scaned -= new ZALREDOR.Common.ScanCommon.ScanedEventHandler(this.PLP3117_OnScaned);

            PLP3116 PLP3116 = new PLP3116();
            PLP3116.ShowDialog();
            PLP3116.Dispose();

            scanComm.Scaned += new ZALREDOR.Common.ScanCommon.ScanedEventHandler(this.PLP3117_OnScaned);

        }

        private void BTN_OK_OUT_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                #region 画面check
                // An empty bill field means no box has been scanned, so nothing can be saved.
                if (string.Empty.Equals(this.txtBillOut.Text.Trim()))
                {
                    MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3115_001);
                    return;
                }

                if (string.Empty.Equals(txtQtyOut.Text.Trim()))
                {
                    MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3115_018);
                    return;
                }

                // Accepts a whole number with no leading zero, or 0, optionally followed by one or
                // two decimals whose last digit is not zero: "12.5" and "0.05" match, while
                // "12.50", "01" and ".5" do not.
                System.Text.RegularExpressions.Regex Reg = new System.Text.RegularExpressions.Regex(@"^([1-9][0-9]{0,15}|0)(\.[0-9]{0,1}[1-9])?$");
                if (!Reg.IsMatch(txtQtyOut.Text.Trim()) || double.Parse(txtQtyOut.Text.Trim()) < 0)
                {
                    MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3115_018);
                    this.txtQtyOut.Text = "";
                    return;
                }
                // Outbound may not exceed the stock shown from the scan; for example, a stock of
                // 10 and a quantity of 12 shows the over-stock message.
                if (double.Parse(txtQtyOut.Text.Trim()) > double.Parse(txtStockQty.Text.Trim()))
                {
                    MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3115_019);
                    return;
                }
                // The remark is a combo box, so typed text is accepted as well as the three listed
                // choices; only blank text is rejected.
                if (this.cmbRemark.Text.Trim().Length == 0)
                {
                    MessageBox.Show(string.Format(ZALREDOR.Common.SysVariable.MSG_PLP5041_002, "备注"));
                    return;
                }

                #endregion

                ZALREDOR.WebService.ws ws = new ZALREDOR.WebService.ws();
                string ServiceIp = ZALREDOR.Common.SysVariable.ServiceIp;
                ws.Url = "http://" + ServiceIp + "/WebService/ws.asmx";

                string hidFlg = string.Empty;


                // Sent as "0" on every save from this form.
                hidFlg = "0";

                // Sends the scanned fields, the quantity as a float, the remark and the current
                // user id; the reply is a status string.
                string rtFlg = ws.F_PLP3117(this.txtBillOut.Text.Trim(), txtBoxOut.Text.Trim(), txtPartCDOut.Text.Trim(), txtPartLotOut.Text.Trim(), txtPositionCDOut.Text.Trim(), float.Parse(this.txtQtyOut.Text.Trim()), cmbRemark.Text, hidFlg, syslib.SysVariable.gStr_UserId);


                //数据库处理错误
                if (rtFlg.Equals("ERROR"))
                {
                    MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3115_008);
                    return;
                }

                // On "OK" the fields and quantity are cleared, but the remark stays selected for
                // the next box.
                if (rtFlg.Equals("OK"))
                {
                    MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3115_009);
                    this.txtBillOut.Text = "";
                    txtBoxOut.Text = "";
                    txtPartCDOut.Text = "";
                    txtPartLotOut.Text = "";
                    txtPositionCDOut.Text = "";
                    txtQtyOut.Text = "";
                    txtStockQty.Text = "";
                    return;
                }
                // Any other reply is treated as a message code and shown as its looked-up text.
                MessageBox.Show(ZALREDOR.Common.SysVariable.GetMSG(rtFlg));
                return;
            }
            catch (Exception)
            {
                // Any exception, including a failed parse or service call, shows the generic error
                // and leaves the fields as they are.
                MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        private void BTN_CLOSE_OUT_Click(object sender, System.EventArgs e)
        {
            // Detaches and disposes the scanner before closing, which is the only way out because
            // the form has no control box.
            scanComm.Scaned -= new ZALREDOR.Common.ScanCommon.ScanedEventHandler(this.PLP3117_OnScaned);
            scanComm.Dispose();
            this.Close();
        }

        private void cmb_CheckDetail_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees only the designer container; the scanner is disposed in the close handlers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the fixed layout: read-only fields for the scanned data, a quantity box limited
        /// to nine characters, a remark combo box preloaded with three choices, and a topmost
        /// window without a control box, with key preview turned on.
        /// </summary>
        private void InitializeComponent()
        {
            this.BTN_DTL = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.txtQtyOut = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtPositionCDOut = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtStockQty = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPartLotOut = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPartCDOut = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtBoxOut = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtBillOut = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.BTN_CLOSE_OUT = new System.Windows.Forms.Button();
            this.BTN_OK_OUT = new System.Windows.Forms.Button();
            this.cmbRemark = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // BTN_DTL
            // 
            this.BTN_DTL.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_DTL.Location = new System.Drawing.Point(11, 270);
            this.BTN_DTL.Name = "BTN_DTL";
            this.BTN_DTL.Size = new System.Drawing.Size(82, 20);
            this.BTN_DTL.TabIndex = 28;
            this.BTN_DTL.Text = "可出库在库";
            this.BTN_DTL.Click += new System.EventHandler(this.BTN_DTL_Click);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label18.Location = new System.Drawing.Point(9, 171);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(40, 18);
            this.label18.Text = "备注";
            // 
            // txtQtyOut
            // 
            this.txtQtyOut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtQtyOut.Location = new System.Drawing.Point(88, 148);
            this.txtQtyOut.MaxLength = 9;
            this.txtQtyOut.Name = "txtQtyOut";
            this.txtQtyOut.Size = new System.Drawing.Size(136, 20);
            this.txtQtyOut.TabIndex = 26;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label17.Location = new System.Drawing.Point(9, 150);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(82, 18);
            this.label17.Text = "出库数量";
            // 
            // txtPositionCDOut
            // 
            this.txtPositionCDOut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtPositionCDOut.Location = new System.Drawing.Point(88, 126);
            this.txtPositionCDOut.Name = "txtPositionCDOut";
            this.txtPositionCDOut.ReadOnly = true;
            this.txtPositionCDOut.Size = new System.Drawing.Size(136, 20);
            this.txtPositionCDOut.TabIndex = 25;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label11.Location = new System.Drawing.Point(9, 128);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 18);
            this.label11.Text = "存储仓位";
            // 
            // txtStockQty
            // 
            this.txtStockQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtStockQty.Location = new System.Drawing.Point(88, 104);
            this.txtStockQty.Name = "txtStockQty";
            this.txtStockQty.ReadOnly = true;
            this.txtStockQty.Size = new System.Drawing.Size(136, 20);
            this.txtStockQty.TabIndex = 24;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(9, 106);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 18);
            this.label12.Text = "在库数量";
            // 
            // txtPartLotOut
            // 
            this.txtPartLotOut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtPartLotOut.Location = new System.Drawing.Point(88, 82);
            this.txtPartLotOut.Name = "txtPartLotOut";
            this.txtPartLotOut.ReadOnly = true;
            this.txtPartLotOut.Size = new System.Drawing.Size(136, 20);
            this.txtPartLotOut.TabIndex = 23;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(9, 84);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(74, 18);
            this.label13.Text = "部品批号";
            // 
            // txtPartCDOut
            // 
            this.txtPartCDOut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtPartCDOut.Location = new System.Drawing.Point(88, 60);
            this.txtPartCDOut.Name = "txtPartCDOut";
            this.txtPartCDOut.ReadOnly = true;
            this.txtPartCDOut.Size = new System.Drawing.Size(136, 20);
            this.txtPartCDOut.TabIndex = 22;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label14.Location = new System.Drawing.Point(9, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 18);
            this.label14.Text = "部品品番";
            // 
            // txtBoxOut
            // 
            this.txtBoxOut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtBoxOut.Location = new System.Drawing.Point(88, 38);
            this.txtBoxOut.Name = "txtBoxOut";
            this.txtBoxOut.ReadOnly = true;
            this.txtBoxOut.Size = new System.Drawing.Size(136, 20);
            this.txtBoxOut.TabIndex = 21;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label15.Location = new System.Drawing.Point(9, 40);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(74, 18);
            this.label15.Text = "箱号";
            // 
            // txtBillOut
            // 
            this.txtBillOut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtBillOut.Location = new System.Drawing.Point(88, 16);
            this.txtBillOut.Name = "txtBillOut";
            this.txtBillOut.ReadOnly = true;
            this.txtBillOut.Size = new System.Drawing.Size(136, 20);
            this.txtBillOut.TabIndex = 20;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label16.Location = new System.Drawing.Point(9, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(74, 18);
            this.label16.Text = "现品票编号";
            // 
            // BTN_CLOSE_OUT
            // 
            this.BTN_CLOSE_OUT.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_CLOSE_OUT.Location = new System.Drawing.Point(170, 270);
            this.BTN_CLOSE_OUT.Name = "BTN_CLOSE_OUT";
            this.BTN_CLOSE_OUT.Size = new System.Drawing.Size(65, 20);
            this.BTN_CLOSE_OUT.TabIndex = 32;
            this.BTN_CLOSE_OUT.Text = "关闭";
            this.BTN_CLOSE_OUT.Click += new System.EventHandler(this.BTN_CLOSE_OUT_Click);
            // 
            // BTN_OK_OUT
            // 
            this.BTN_OK_OUT.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_OK_OUT.Location = new System.Drawing.Point(99, 270);
            this.BTN_OK_OUT.Name = "BTN_OK_OUT";
            this.BTN_OK_OUT.Size = new System.Drawing.Size(65, 20);
            this.BTN_OK_OUT.TabIndex = 30;
            this.BTN_OK_OUT.Text = "保存";
            this.BTN_OK_OUT.Click += new System.EventHandler(this.BTN_OK_OUT_Click);
            // 
            // cmbRemark
            // 
            this.cmbRemark.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.cmbRemark.Items.Add("欠品出库");
            this.cmbRemark.Items.Add("在库订正");
            this.cmbRemark.Items.Add("不良品退库");
            this.cmbRemark.Location = new System.Drawing.Point(88, 171);
            this.cmbRemark.Name = "cmbRemark";
            this.cmbRemark.Size = new System.Drawing.Size(136, 20);
            this.cmbRemark.TabIndex = 37;
            // 
            // PLP3117
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.cmbRemark);
            this.Controls.Add(this.BTN_DTL);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtQtyOut);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtPositionCDOut);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtStockQty);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtPartLotOut);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtPartCDOut);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtBoxOut);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtBillOut);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.BTN_CLOSE_OUT);
            this.Controls.Add(this.BTN_OK_OUT);
            this.KeyPreview = true;
            this.Name = "PLP3117";
            this.Text = "临时出库(PLP3117)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP3117_Load);
            this.ResumeLayout(false);
        }
    }
}
