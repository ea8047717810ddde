/*
 * A Windows Forms dialog for choosing an SMT production schedule. It narrows the schedule list by
 * production date, line, A/B face and model code, and opens the form named by FormId with the
 * chosen schedule. On load it fills the line, face and schedule lists. A change of date, line or
 * face reloads both the model-code list and the schedule list, while a model-code change reloads
 * only the schedules. Every handler builds its own web service proxy, whose URL comes from
 * SysVariable.ServiceIp, so no connection state is shared. The caller must set FormId before OK is
 * pressed, and also Dept when FormId is PLP4020.
 */
using System; 
using System.Drawing; 
using System.Windows.Forms; 
using System.Data; 
using ZALREDOR.Common; 


namespace ZALREDOR
{
	/// <summary>
	/// The caller creates this dialog and sets FormId (and Dept for the PLP4020 path) before
	/// showing it. OK validates the selections and opens the matching form modally on top of this
	/// one.
	/// </summary>
	public class PLP4025 : System.Windows.Forms.Form
	{
        private Label label1;
        private TextBox txtProcess;
        private Label label2;
        private DateTimePicker dtpProductDt;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private ComboBox cmbFCode;
        private ComboBox cmbLineId;
        private ComboBox cmbABFace;
        private ComboBox cmbSchedule;
        private Button BTN_OK;
        private Button BTN_CLOSE;


        #region 装入 关闭 Dispose
        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, then lets the
        /// base form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing ) 
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Designer layout. It wires the date picker and the line, face and model-code combo boxes
        /// to the reload handlers below. The schedule combo gets no handler, so picking a schedule
        /// triggers nothing until OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtProcess = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpProductDt = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbFCode = new System.Windows.Forms.ComboBox();
            this.cmbLineId = new System.Windows.Forms.ComboBox();
            this.cmbABFace = new System.Windows.Forms.ComboBox();
            this.cmbSchedule = new System.Windows.Forms.ComboBox();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.BTN_CLOSE = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.Text = "工程";
            // 
            // txtProcess
            // 
            this.txtProcess.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtProcess.Location = new System.Drawing.Point(70, 6);
            this.txtProcess.Name = "txtProcess";
            this.txtProcess.ReadOnly = true;
            this.txtProcess.Size = new System.Drawing.Size(157, 22);
            this.txtProcess.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(8, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 20);
            this.label2.Text = "生产日期";
            // 
            // dtpProductDt
            // 
            this.dtpProductDt.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.dtpProductDt.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpProductDt.Location = new System.Drawing.Point(70, 40);
            this.dtpProductDt.Name = "dtpProductDt";
            this.dtpProductDt.ShowUpDown = true;
            this.dtpProductDt.Size = new System.Drawing.Size(157, 23);
            this.dtpProductDt.TabIndex = 9;
            this.dtpProductDt.Value = new System.DateTime(2014, 12, 3, 14, 43, 6, 0);
            this.dtpProductDt.ValueChanged += new System.EventHandler(this.dtpProductDt_ValueChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(8, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 20);
            this.label3.Text = "机种";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(8, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 20);
            this.label4.Text = "产线";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(8, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 20);
            this.label5.Text = "AB面";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(8, 181);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 20);
            this.label6.Text = "生产计划";
            // 
            // cmbFCode
            // 
            this.cmbFCode.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.cmbFCode.Location = new System.Drawing.Point(70, 143);
            this.cmbFCode.Name = "cmbFCode";
            this.cmbFCode.Size = new System.Drawing.Size(157, 22);
            this.cmbFCode.TabIndex = 18;
            this.cmbFCode.SelectedIndexChanged += new System.EventHandler(this.cmbFCode_SelectedIndexChanged);
            // 
            // cmbLineId
            // 
            this.cmbLineId.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.cmbLineId.Location = new System.Drawing.Point(70, 75);
            this.cmbLineId.Name = "cmbLineId";
            this.cmbLineId.Size = new System.Drawing.Size(157, 22);
            this.cmbLineId.TabIndex = 19;
            this.cmbLineId.SelectedIndexChanged += new System.EventHandler(this.cmbLineId_SelectedIndexChanged);
            // 
            // cmbABFace
            // 
            this.cmbABFace.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.cmbABFace.Location = new System.Drawing.Point(70, 109);
            this.cmbABFace.Name = "cmbABFace";
            this.cmbABFace.Size = new System.Drawing.Size(157, 22);
            this.cmbABFace.TabIndex = 20;
            this.cmbABFace.SelectedIndexChanged += new System.EventHandler(this.cmbABFace_SelectedIndexChanged);
            // 
            // cmbSchedule
            // 
            this.cmbSchedule.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.cmbSchedule.Location = new System.Drawing.Point(70, 177);
            this.cmbSchedule.Name = "cmbSchedule";
            this.cmbSchedule.Size = new System.Drawing.Size(157, 22);
            this.cmbSchedule.TabIndex = 21;
            // 
            // BTN_OK
            // 
            this.BTN_OK.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_OK.Location = new System.Drawing.Point(91, 255);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(65, 20);
            this.BTN_OK.TabIndex = 22;
            this.BTN_OK.Text = "确定";
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // BTN_CLOSE
            // 
            this.BTN_CLOSE.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_CLOSE.Location = new System.Drawing.Point(162, 255);
            this.BTN_CLOSE.Name = "BTN_CLOSE";
            this.BTN_CLOSE.Size = new System.Drawing.Size(65, 20);
            this.BTN_CLOSE.TabIndex = 23;
            this.BTN_CLOSE.Text = "关闭";
            this.BTN_CLOSE.Click += new System.EventHandler(this.BTN_CLOSE_Click);
            // 
            // PLP4025
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.BTN_CLOSE);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.cmbSchedule);
            this.Controls.Add(this.cmbABFace);
            this.Controls.Add(this.cmbLineId);
            this.Controls.Add(this.cmbFCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpProductDt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtProcess);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.Name = "PLP4025";
            this.Text = "SMT生产计划选择(PLP4025)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP4025_Load);
            this.ResumeLayout(false);

        }
		#endregion





        #region 全局变量
        /// <summary>
        /// Backing field for FormId. BTN_OK_Click compares it by exact, case-sensitive string
        /// against four form ids.
        /// </summary>
        public string sFormId;
        /// <summary>
        /// Backing field for Dept. It is read only in the PLP4020 path, where it selects the
        /// line-department check and is passed on as PartName.
        /// </summary>
        public string sDept;
        #endregion


        #region 公共属性
        public string FormId
        {
            get { return this.sFormId; }
            set { this.sFormId = value; }
        }

        public string Dept
        {
            get { return this.sDept; }
            set { this.sDept = value; }
        }
        #endregion


        #region 全局私有变量
        private System.ComponentModel.IContainer components = null;
        private ScanCommon scanComm = new ScanCommon();
        #endregion




        #region CONSTRUCTOR
        public PLP4025()
        {
            InitializeComponent();

        }
        #endregion


        #region OnLoad
        /// <summary>
        /// Fills the initial lists. Any exception from the service or the binding stops the
        /// remaining steps and shows one generic message.
        /// </summary>
        private void PLP4025_Load(object sender, System.EventArgs e)
        {

            try
            {
                // The service address is rebuilt from the configured host on every call, so a
                // change to ServiceIp takes effect on the next handler.
                WebService.ws ws = new WebService.ws();
                string sServiceIp = Common.SysVariable.ServiceIp;
                ws.Url = "http://" + sServiceIp + "/WebService/ws.asmx";
                this.txtProcess.Text = "SMT";
                // The new value differs from the designer value, so this raises
                // dtpProductDt_ValueChanged before the line and face lists exist. That first
                // model-code load therefore runs with empty line and face filters.
                this.dtpProductDt.Value = DateTime.Now;


                DataSet dsLineId = ws.PLP4025_GetLineList();
                CommonFunction.SetComboxNameID(dsLineId, ref this.cmbLineId, 2);

                DataSet dsABFace = ws.PLP4025_GetDictList();
                CommonFunction.SetComboxNameID(dsABFace, ref this.cmbABFace, 2);

                // The first schedule load uses only today's date, with empty model, line and face
                // filters.
                DataSet dsSchedule = ws.PLP4025_GetScheduleList(this.dtpProductDt.Value, string.Empty, string.Empty, string.Empty);
                CommonFunction.SetComboxNameID(dsSchedule, ref this.cmbSchedule, 2);

            }
            catch
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }

        }
        #endregion

        #region Key PRESS


        #endregion


        #region OnKeyClear

        /// <summary>
        /// Reloads model codes and schedules for the new date, keeping whatever line, face and
        /// model selections exist at that moment.
        /// </summary>
        private void dtpProductDt_ValueChanged(object sender, System.EventArgs e)
        {
            string sLineId = string.Empty;
            string sFCode = string.Empty;
            string sABFace = string.Empty;

            try
            {

                WebService.ws ws = new WebService.ws();
                string sServiceIp = Common.SysVariable.ServiceIp;
                ws.Url = "http://" + sServiceIp + "/WebService/ws.asmx";


                // Index 0 counts as "no selection", so that filter stays an empty string and is
                // sent as such to the service.
                if (this.cmbFCode.SelectedIndex > 0)
                {
                    sFCode = this.cmbFCode.SelectedValue.ToString();
                }
                if (this.cmbLineId.SelectedIndex > 0)
                {
                    sLineId = this.cmbLineId.SelectedValue.ToString();
                }

                if (this.cmbABFace.SelectedIndex > 0)
                {
                    sABFace = this.cmbABFace.SelectedValue.ToString();
                }


                // The model-code query gets the date as a yyyy-MM-dd string, while the schedule
                // query below gets the DateTime itself.
                DataSet dsFCode = ws.PLP4025_GetFCodeList(this.dtpProductDt.Value.ToString("yyyy-MM-dd"), sLineId, sABFace);
                // The model-code list is rebuilt here, but sFCode was read before the rebuild. The
                // schedule query therefore filters by the model code selected before this reload.
                CommonFunction.SetComboxNameID(dsFCode, ref this.cmbFCode, 2);

                DataSet dsSchedule = ws.PLP4025_GetScheduleList(this.dtpProductDt.Value, sFCode, sLineId, sABFace);
                // The returned combo box is assigned back to the field, so the field refers to
                // whatever SetComboxNameID returns.
                this.cmbSchedule = CommonFunction.SetComboxNameID(dsSchedule, ref this.cmbSchedule, 2);

            }
            catch
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }


        /// <summary>
        /// A model-code change does not affect which model codes are offered, so only the schedule
        /// list is reloaded.
        /// </summary>
        private void cmbFCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string sFCode = string.Empty;
            string sLineId = string.Empty;
            string sABFace = string.Empty;

            try
            {
                if (this.cmbFCode.SelectedIndex > 0)
                {
                    sFCode = this.cmbFCode.SelectedValue.ToString();
                }
                if (this.cmbLineId.SelectedIndex > 0)
                {
                    sLineId = this.cmbLineId.SelectedValue.ToString();
                }

                if (this.cmbABFace.SelectedIndex > 0)
                {
                    sABFace = this.cmbABFace.SelectedValue.ToString();
                }



                WebService.ws ws = new WebService.ws();
                string sServiceIp = Common.SysVariable.ServiceIp;
                ws.Url = "http://" + sServiceIp + "/WebService/ws.asmx";

                DataSet dsSchedule = ws.PLP4025_GetScheduleList(this.dtpProductDt.Value, sFCode, sLineId, sABFace);
                this.cmbSchedule = CommonFunction.SetComboxNameID(dsSchedule, ref this.cmbSchedule, 2);

            }
            catch
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }


        /// <summary>
        /// Same reload as for a date change. The new line filters the model codes, and the
        /// previously read model code still filters the schedules.
        /// </summary>
        private void cmbLineId_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string sFCode = string.Empty;
            string sLineId = string.Empty;
            string sABFace = string.Empty;

            try
            {
                if (this.cmbFCode.SelectedIndex > 0)
                {
                    sFCode = this.cmbFCode.SelectedValue.ToString();
                }

                if (this.cmbLineId.SelectedIndex > 0)
                {
                    sLineId = this.cmbLineId.SelectedValue.ToString();
                }

                if (this.cmbABFace.SelectedIndex > 0)
                {
                    sABFace = this.cmbABFace.SelectedValue.ToString();
                }



                WebService.ws ws = new WebService.ws();
                string sServiceIp = Common.SysVariable.ServiceIp;
                ws.Url = "http://" + sServiceIp + "/WebService/ws.asmx";


                DataSet dsFCode = ws.PLP4025_GetFCodeList(this.dtpProductDt.Value.ToString("yyyy-MM-dd"), sLineId, sABFace);
                CommonFunction.SetComboxNameID(dsFCode, ref this.cmbFCode, 2);

                DataSet dsSchedule = ws.PLP4025_GetScheduleList(this.dtpProductDt.Value, sFCode, sLineId, sABFace);
                this.cmbSchedule = CommonFunction.SetComboxNameID(dsSchedule, ref this.cmbSchedule, 2);



            }
            catch
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }

        /// <summary>
        /// Same reload as for a line change, here driven by the A/B face filter.
        /// </summary>
        private void cmbABFace_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string sABFace = string.Empty;
            string sFCode = string.Empty;
            string sLineId = string.Empty;

            try
            {
                if (this.cmbFCode.SelectedIndex > 0)
                {
                    sFCode = this.cmbFCode.SelectedValue.ToString();
                }

                if (this.cmbLineId.SelectedIndex > 0)
                {
                    sLineId = this.cmbLineId.SelectedValue.ToString();
                }

                if (this.cmbABFace.SelectedIndex > 0)
                {
                    sABFace = this.cmbABFace.SelectedValue.ToString();
                }



                WebService.ws ws = new WebService.ws();
                string sServiceIp = Common.SysVariable.ServiceIp;
                ws.Url = "http://" + sServiceIp + "/WebService/ws.asmx";
                DataSet dsFCode = ws.PLP4025_GetFCodeList(this.dtpProductDt.Value.ToString("yyyy-MM-dd"), sLineId, sABFace);
                CommonFunction.SetComboxNameID(dsFCode, ref this.cmbFCode, 2);

                DataSet dsSchedule = ws.PLP4025_GetScheduleList(this.dtpProductDt.Value, sFCode, sLineId, sABFace);
                this.cmbSchedule = CommonFunction.SetComboxNameID(dsSchedule, ref this.cmbSchedule, 2);

            }
            catch
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }



        #endregion



        #region OnButtonConfirm
        /// <summary>
        /// Opens the target form for the chosen schedule. If FormId matches none of the four ids,
        /// nothing happens after the schedule check.
        /// </summary>
        private void BTN_OK_Click(object sender, System.EventArgs e)
        {

            // A schedule must be chosen. Index 0 is treated as nothing selected, for example when
            // the list has just been rebuilt.
            if (this.cmbSchedule.SelectedIndex <= 0)
            {
                MessageBox.Show(Common.SysVariable.MSG_PLP4025_001);
                return;
            }

            // The checks are separate if statements rather than else-if, but exact string matching
            // means at most one of them runs.
            if ("PLP4022".Equals(this.sFormId))
            {
                PLP4022 PLP4022 = new PLP4022();
                PLP4022.ScheduleId = this.cmbSchedule.SelectedValue.ToString();
                // ShowDialog blocks until the child closes, and only then is the child disposed.
                // This dialog stays open afterwards, so another schedule can be picked.
                PLP4022.ShowDialog();
                PLP4022.Dispose();
                
            }

            if ("PLP4021".Equals(this.sFormId))
            {
                PLP4021 PLP4021 = new PLP4021();
                PLP4021.ScheduleId = this.cmbSchedule.SelectedValue.ToString();
                PLP4021.ShowDialog();
                PLP4021.Dispose();
            
            }



            if ("PLP4035".Equals(this.sFormId))
            {
                PLP4035 PLP4035 = new PLP4035();
                PLP4035.ScheduleId = this.cmbSchedule.SelectedValue.ToString();
                PLP4035.ShowDialog();
                PLP4035.Dispose();

            }



            // PLP4020 additionally needs a line and a model code, because both are passed to it.
            if ("PLP4020".Equals(this.sFormId))
            {

                if (this.cmbLineId.SelectedIndex <= 0)
                {
                    MessageBox.Show(Common.SysVariable.MSG_PLP4025_002);
                    return;
                }

                if (this.cmbFCode.SelectedIndex <= 0)
                {
                    MessageBox.Show(Common.SysVariable.MSG_PLP4025_003);
                    return;
                }

                // The extra confirmation applies only when Dept is exactly "产线". Other departments
                // open PLP4020 directly.
                if (this.sDept.Equals("产线"))
                {
                    WebService.ws ws = new WebService.ws();
                    string sServiceIp = Common.SysVariable.ServiceIp;
                    ws.Url = "http://" + sServiceIp + "/WebService/ws.asmx";

                   try
                   {
                       // If the service reports this schedule as already checked, the user must
                       // confirm. Choosing No cancels opening the form.
                       if (ws.PLP4020_IsChanXianChecked(this.cmbSchedule.SelectedValue.ToString()))
                       {
                           DialogResult result = MessageBox.Show(Common.SysVariable.MSG_PLP4020_013, "确认信息:",
                                         MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                           if (result == DialogResult.No)
                           {
                               return;
                           }
                       
                       }
                   }
                   catch
                   {
                       MessageBox.Show(Common.SysVariable.MSG_COM_012);
                       return;
                   }
               
                }


                // Hands PLP4020 the schedule id, the department as PartName, and the selected line
                // and model-code values.
                PLP4020 PLP4020 = new PLP4020();
                PLP4020.ScheduleId = this.cmbSchedule.SelectedValue.ToString();
                PLP4020.PartName = this.sDept;
                PLP4020.LineId = this.cmbLineId.SelectedValue.ToString();
                PLP4020.FCode = this.cmbFCode.SelectedValue.ToString();
                PLP4020.ShowDialog();
                PLP4020.Dispose();
            }

        }
        #endregion


        #region OnButtonClose
        /// <summary>
        /// Closes the dialog. Because ControlBox is false, this button and any code calling Close
        /// are the ways the form closes.
        /// </summary>
        private void BTN_CLOSE_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion


        #region OnKeyPress
        /// <summary>
        /// Treats the Enter key (character 13) as a click on OK and runs the same validation and
        /// form-opening path.
        /// </summary>
        private void BTN_OK_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                BTN_OK_Click(this, e);
            }
        }

        /// <summary>
        /// Treats the Enter key as a click on Close.
        /// </summary>
        private void BTN_CLOSE_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                BTN_CLOSE_Click(this, e);
            }
        }



        #endregion



    }
}
