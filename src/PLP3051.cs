/*
 * Lets the user pick a process, production date, optional line and shift, a cmbFCode entry and a
 * reservation schedule, then opens a detail dialog for that schedule. The combo boxes cascade.
 * Choosing a process loads its lines, and a change of process, date, line or shift reloads
 * cmbFCode through BindProduct. Choosing a cmbFCode entry reloads schedules through BindSchedule,
 * and choosing a schedule reloads the reservation times. Every lookup builds a new ws proxy aimed
 * at SysVariable.ServiceIp and shows MSG_COM_012 if the call fails, while FormId decides which
 * controls appear and which dialog BTN_OK opens.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZALREDOR.Common;

using ZALREDOR.WebService;

namespace ZALREDOR
{
    /// <summary>
    /// 预约计划界面
    /// </summary>
    public class PLP3051 : System.Windows.Forms.Form
    {
        /// <summary>
        /// label1, label2, label3 and label6 are drawn in red in InitializeComponent; they mark the
        /// four fields BTN_OK_Click refuses to go on without: process, date, cmbFCode and schedule.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Load resets it to today at midnight, replacing the fixed design-time value; each change
        /// can reload cmbFCode.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpProductDt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Filled only by BindProduct. As in every combo on this form, index 0 counts as no choice,
        /// so a selection is real only when SelectedIndex is at least 1.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbFCode;
        /// <summary>
        /// Line list depends on the chosen process and is emptied when no process is chosen; an
        /// unchosen line reaches the service as an empty string.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbLineId;
        /// <summary>
        /// Shift list is loaded once in Load from dictionary key "L01" and is never cleared; like
        /// the line, it is an optional filter.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbShift;
        /// <summary>
        /// Reloaded by BindSchedule whenever cmbFCode has a real choice, and again after each
        /// detail dialog closes.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSchedule;
        private System.Windows.Forms.Button BTN_OK;
        private System.Windows.Forms.Button BTN_CLOSE;
        /// <summary>
        /// Loaded in Load from dictionary key "01"; its codes "0102", "0103" and "0104" change
        /// behaviour in cmbSchedule_SelectedIndexChanged and BTN_OK_Click.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbProcess;
        /// <summary>
        /// Reservation times for the chosen schedule; visible only in PLP3050 mode and has no
        /// change handler of its own.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbOrderTime;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Screen mode compared in Load and BTN_OK_Click against "PLP3050", "PLP3055_1" and
        /// "PLP3055_2"; it must be set before the form is shown, since Load calls Equals on it.
        /// </summary>
        public string sFormId;
        public string FormId
        {
            get { return sFormId; }
            set { sFormId = value; }
        }
        public string sDept;
        public string Dept
        {
            get { return sDept; }
            set { sDept = value; }
        }
        /// <summary>
        /// Shares the y=220 row with label7 and cmbOrderTime; Load shows either the checkbox or
        /// that pair, so it appears only outside PLP3050 mode.
        /// </summary>
        private System.Windows.Forms.CheckBox chkNextOut;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 消息转换公共类。
        /// </summary>
        private ScanCommon scanComm = new ScanCommon();

        /// <summary>
        /// Only builds the controls; list loading waits for the Load event, after the caller has
        /// set FormId.
        /// </summary>
        public PLP3051()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
      
        #region load
        /// <summary>
        /// 界面初期表示处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void PLP3051_Load(object sender, System.EventArgs e)
        {
            // Process and shift lists are bound before the date is set, so the ValueChanged
            // handler the date assignment can raise already sees the process combo. The date step
            // turns, for example, 14:35 today into 00:00 today. A failed web call skips all
            // remaining steps and shows MSG_COM_012.
            try
            {
                //webservice对象声明初始化
                ws webService = new ws();
                //关联webservice对象
                webService.Url = "http://" + SysVariable.ServiceIp + "/WebService/ws.asmx";

                //取得工程下拉列表数据
                DataSet dsProcess = webService.PLP3051_GetDictList("01");
                //绑定工程下拉列表
                CommonFunction.SetComboxNameID(dsProcess, ref cmbProcess, 2);

                //初期生产日期设置
                dtpProductDt.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));

                //取得班次下拉列表数据
                DataSet dsShift = webService.PLP3051_GetDictList("L01");
                //绑定班次下拉列表
                CommonFunction.SetComboxNameID(dsShift, ref cmbShift, 2);

                //预约出库时，显示预约时间，隐藏跨月出库
                if (sFormId.Equals("PLP3050"))
                {
                    // PLP3050 mode: the shared row shows the reservation-time label and combo.
                    label7.Visible = true;
                    cmbOrderTime.Visible = true;
                    chkNextOut.Visible = false;
                }
                else
                {
                    // Other modes: the shared row shows the cross-month checkbox instead.
                    label7.Visible = false;
                    cmbOrderTime.Visible = false;
                    chkNextOut.Visible = true;
                    //收货出库成品时，工程固定为0103
                    if (sFormId.Equals("PLP3055_1"))
                    {
                        // Setting SelectedValue raises cmbProcess_SelectedIndexChanged, which
                        // loads lines and cmbFCode for 0103; disabling the combo keeps that
                        // process fixed.
                        cmbProcess.SelectedValue = "0103";
                        cmbProcess.Enabled = false;
                    }
                }
            }
            catch
            {
                //画面出错时显示"系统异常"
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        } 
        #endregion

        #region event

        /// <summary>
        /// 确定按键处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void BTN_OK_Click(object sender, System.EventArgs e)
        {            
            //工程未选中时
            if (cmbProcess.SelectedIndex < 1)
            {
                // Checks follow the red-labelled fields in screen order and stop at the first one
                // missing, each with its own message.
                MessageBox.Show(SysVariable.MSG_PLP3051_001);
                return;
            }
            //生产日期未选中时
            if (dtpProductDt.Value.ToString().Equals(string.Empty))
            {
                MessageBox.Show(SysVariable.MSG_PLP3051_002);
                return;
            }
            //机种未选中时
            if (cmbFCode.SelectedIndex < 1)
            {
                MessageBox.Show(SysVariable.MSG_PLP3051_003);
                return;
            }
            //预约计划未选中时
            if (cmbSchedule.SelectedIndex < 1)
            {
                MessageBox.Show(SysVariable.MSG_PLP3051_004);
                return;
            }
            //工程为0103或者0104时：预约时间不能是空
            if (sFormId.Equals("PLP3050"))
            {
                // A reservation time is required only in PLP3050 mode with process 0103 or 0104;
                // otherwise an unchosen time is passed on as an empty Seq.
                if (cmbProcess.SelectedValue.Equals("0103") || cmbProcess.SelectedValue.Equals("0104"))
                {
                    if (cmbOrderTime.SelectedIndex < 1)
                    {
                        MessageBox.Show(SysVariable.MSG_PLP3051_005);
                        return;
                    }
                }

            }
            // Sent to PLP3055 as a string, "1" when the cross-month box is ticked and "0"
            // otherwise; PLP3050 does not receive it.
            string sNextOutFlag = string.Empty;
            if (chkNextOut.Checked == true)
            {
                sNextOutFlag = "1";
            }
            else
            {
                sNextOutFlag = "0";
            }
            //若预约出库，进入预约出库详细页面
            if (sFormId.Equals("PLP3050"))
            {
                // The detail form is shown modally and disposed once it closes.
                PLP3050 PLP3050 = new PLP3050();
                //取得当前预约计划ID
                PLP3050.ScheduleId = cmbSchedule.SelectedValue.ToString();
                // With no time chosen (index 0, or -1 on an empty list), Seq is passed as an empty
                // string, as happens for process 0102.
                if (cmbOrderTime.SelectedIndex > 0)
                {
                    //取得选中预约时间
                    PLP3050.Seq = cmbOrderTime.SelectedValue.ToString();
                }
                else
                {
                    PLP3050.Seq = string.Empty;
                }
                PLP3050.ShowDialog();
                PLP3050.Dispose();
            }
            else if (sFormId.Equals("PLP3055_1"))
            {
                //若收货出库成品，进入收货出库详细页面
                PLP3055 PLP3055 = new PLP3055();
                //出库类型(收货出库)
                PLP3055.ScheduleId = cmbSchedule.SelectedValue.ToString();
                // Both PLP3055 modes open the same dialog and differ only in OutType: "L4502" for
                // PLP3055_1 and "L4503" for PLP3055_2.
                PLP3055.OutType = "L4502";
                PLP3055.NextOutFlg = sNextOutFlag;                
                PLP3055.ShowDialog();
                PLP3055.Dispose();
            }
            else if (sFormId.Equals("PLP3055_2"))
            {
                //若收货出库半成品，进入收货出库详细页面
                PLP3055 PLP3055 = new PLP3055();
                //出库类型(收货出库)
                PLP3055.ScheduleId = cmbSchedule.SelectedValue.ToString();
                PLP3055.OutType = "L4503";
                PLP3055.NextOutFlg = sNextOutFlag;
                PLP3055.ShowDialog();
                PLP3055.Dispose();
            }
            // Runs after the dialog closes, and also when FormId matches none of the three modes,
            // to refresh schedules with the current filters. Rebinding can in turn reload the
            // reservation times.
            BindSchedule();
        }

        /// <summary>
        /// 关闭按键处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void BTN_CLOSE_Click(object sender, System.EventArgs e)
        {
            // The form has no control box, so this button is the way to close it.
            this.Close();
        }

        /// <summary>
        /// 确定按键回车处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void BTN_OK_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // On Enter, reuses the click handler, passing the KeyPressEventArgs as plain
            // EventArgs.
            if (e.KeyChar == (char)Keys.Enter)
            {
                //执行确定按键处理
                this.BTN_OK_Click(this, e);
            }
        }

        /// <summary>
        /// 关闭按键回车处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void BTN_CLOSE_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                //执行关闭按键处理
                BTN_CLOSE_Click(this, e);
            }
        }

        /// <summary>
        /// 工程下拉列表选中处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void cmbProcess_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 means no process, so the line list is emptied rather than queried.
            if (cmbProcess.SelectedIndex > 0)
            {
                // Rebinding cmbLineId can raise cmbLineId_SelectedIndexChanged, which calls
                // BindProduct, so cmbFCode may load more than once for one process change.
                try
                {
                    //webservice对象声明初始化
                    ws webService = new ws();
                    //关联webservice对象
                    webService.Url = "http://" + SysVariable.ServiceIp + "/WebService/ws.asmx";
                    //取得产线下拉列表数据
                    DataSet dsLine = webService.PLP3051_GetLineList(cmbProcess.SelectedValue.ToString());
                    //绑定产线下拉列表
                    CommonFunction.SetComboxNameID(dsLine, ref cmbLineId, 2);
                }
                catch
                {
                    //画面出错时显示"系统异常"
                    MessageBox.Show(SysVariable.MSG_COM_012);
                }
            }
            else
            {
                //工程的下拉列表未被选中时，产线列表清空
                cmbLineId.DataSource = null;
            }

            // Rebuilds cmbFCode for the new process, or drops the stale list when no process is
            // chosen.
            if (cmbProcess.SelectedIndex > 0 && !dtpProductDt.Value.ToString().Equals(string.Empty))
            {
                //生产工程、产线STATION CONTROL、班次的查询条件
                BindProduct();
            }
            else
            {
                cmbFCode.DataSource = null;
            }

            
        }

        /// <summary>
        /// 生产日期选中值变更处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void dtpProductDt_ValueChanged(object sender, System.EventArgs e)
        {
            // Same rule as the process handler: a date change rebuilds cmbFCode only while a
            // process is chosen.
            if (cmbProcess.SelectedIndex > 0 && !dtpProductDt.Value.ToString().Equals(string.Empty))
            {
                //生产工程、产线STATION CONTROL、班次的查询条件
                BindProduct();
            }
            else
            {
                cmbFCode.DataSource = null;
            }
        }

        /// <summary>
        /// 机种下拉列表选中处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void cmbFCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {            
            //工程，机种被选中值不为空时，根据生产工程、产线STATION CONTROL、班次绑定生产计划
            if (cmbProcess.SelectedIndex > 0 && !dtpProductDt.Value.ToString().Equals(string.Empty) && cmbFCode.SelectedIndex > 0)
            {
                // Reached only with both a process and a cmbFCode entry chosen; otherwise the
                // schedule list is emptied.
                BindSchedule();
            }
            else
            {
                cmbSchedule.DataSource = null;
            }
            
        }

        /// <summary>
        /// 产线下拉列表选中处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void cmbLineId_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Line is an optional filter, so changing it re-queries cmbFCode only while a process
            // is chosen.
            if (cmbProcess.SelectedIndex > 0 && !dtpProductDt.Value.ToString().Equals(string.Empty))
            {
                //生产工程、产线STATION CONTROL、班次的查询条件
                BindProduct();
            }
            else
            {
                cmbFCode.DataSource = null;
            }
        }

        /// <summary>
        /// 班次下拉列表选中处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void cmbShift_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same condition as the line handler; an unchosen shift reaches the service as an
            // empty string.
            if (cmbProcess.SelectedIndex > 0 && !dtpProductDt.Value.ToString().Equals(string.Empty))
            {
                //生产工程、产线STATION CONTROL、班次的查询条件
                BindProduct();
            }
            else
            {
                cmbFCode.DataSource = null;
            }
        }

        /// <summary>
        /// 查询生产计划相关数据（工程、工段、生产日期、班次下拉选中值不为空时）
        /// </summary>
        /// <returns>无</returns>
        private void BindProduct()
        {
            // Each filter falls back to an empty string when its combo is at index 0 or empty. For
            // example, process 0103 with no line or shift chosen sends ("0103", date, "", ""). The
            // returned DataSet replaces the cmbFCode list.
            try
            {
                //生产工程（初期值设为空白）
                string sProcess = string.Empty;
                //产线（初期值设为空白）
                string sLineId = string.Empty;
                //班次（初期值设为空白）
                string sShift = string.Empty;

                //生产工程下拉列表值不为初期表示时
                if (cmbProcess.SelectedIndex > 0)
                {
                    sProcess = cmbProcess.SelectedValue.ToString();
                }
                //产线下拉列表值不为初期表示时
                if (cmbLineId.SelectedIndex > 0)
                {
                    sLineId = cmbLineId.SelectedValue.ToString();
                }
                //班次下拉列表值不为初期表示时
                if (cmbShift.SelectedIndex > 0)
                {
                    sShift = cmbShift.SelectedValue.ToString();
                }

                //webservice对象声明初始化
                ws webService = new ws();
                //关联webservice对象
                webService.Url = "http://" + SysVariable.ServiceIp + "/WebService/ws.asmx";

                //取得机种下拉列表数据
                DataSet dsFCode = webService.PLP3051_GetFCodeList(sProcess, dtpProductDt.Value, sLineId, sShift);

                // Rebinding resets the cmbFCode choice, which can reload or clear schedules
                // through cmbFCode_SelectedIndexChanged.
                CommonFunction.SetComboxNameID(dsFCode, ref cmbFCode, 2);
            }
            catch
            {
                //画面出错时显示"系统异常"
                MessageBox.Show(SysVariable.MSG_COM_012);
            }

        }

        /// <summary>
        /// 绑定预约计划
        /// </summary>
        /// <returns>无</returns>
        private void BindSchedule()
        {
            // Filters start empty and are filled only from combos past index 0, so an unchosen
            // line or shift widens the query instead of blocking it.
            string sProcess = string.Empty;
            string sFCode = string.Empty;
            string sLineId = string.Empty;
            string sShift = string.Empty;
            try
            {
                //生产工程下拉列表值不为初期表示时
                if (cmbProcess.SelectedIndex > 0)
                {
                    sProcess = cmbProcess.SelectedValue.ToString();
                }
                //机种下拉列表值不为初期表示时
                if (cmbFCode.SelectedIndex > 0)
                {
                    sFCode = cmbFCode.SelectedValue.ToString();
                }
                //产线下拉列表值不为初期表示时
                if (cmbLineId.SelectedIndex > 0)
                {
                    sLineId = cmbLineId.SelectedValue.ToString();
                }
                //班次下拉列表值不为初期表示时
                if (cmbShift.SelectedIndex > 0)
                {
                    sShift = cmbShift.SelectedValue.ToString();
                }

                //webservice对象声明初始化
                ws webService = new ws();
                //关联webservice对象
                webService.Url = "http://" + SysVariable.ServiceIp + "/WebService/ws.asmx";

                //取得预约计划下拉列表数据
                DataSet dsSchedule = webService.PLP3051_GetScheduleList(sProcess, dtpProductDt.Value, sFCode, sLineId, sShift);
                // The combo returned by SetComboxNameID is stored back into the cmbSchedule field.
                cmbSchedule = CommonFunction.SetComboxNameID(dsSchedule, ref cmbSchedule, 2);

            }
            catch
            {
                //画面出错时显示"系统异常"
                MessageBox.Show(SysVariable.MSG_COM_012);
            }

        }

        /// <summary>
        /// 预约计划下拉列表选中处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void cmbSchedule_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A real schedule choice loads its reservation times, except for process 0102, which
            // takes none; index 0 or an empty list clears the times.
            if (cmbSchedule.SelectedIndex > 0)
            {
                //若工程为0102时，不需要选择预约时间
                if (cmbProcess.SelectedValue.Equals("0102"))
                {
                    cmbOrderTime.DataSource = null;
                }
                else
                {
                    //计划ID
                    string sScheduleId = cmbSchedule.SelectedValue.ToString();

                    try
                    {
                        //webservice对象声明初始化
                        ws webService = new ws();
                        //关联webservice对象
                        webService.Url = "http://" + SysVariable.ServiceIp + "/WebService/ws.asmx";

                        //根据预约计划ID绑定选中预约时间下拉列表
                        //取得预约时间下拉列表数据
                        DataSet dsOrderTime = webService.PLP3051_GetOrderTimeList(sScheduleId);
                        // Stores the returned combo back into cmbOrderTime, as BindSchedule does
                        // for cmbSchedule.
                        cmbOrderTime = CommonFunction.SetComboxNameID(dsOrderTime, ref cmbOrderTime, 2);

                    }
                    catch
                    {
                        //画面出错时显示"系统异常"
                        MessageBox.Show(SysVariable.MSG_COM_012);
                    }
                }
            }
            else
            {
                cmbOrderTime.DataSource = null;
            }
        }
        #endregion
        #region 画面描画
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources and is released only on an explicit
            // Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 238x295 window without a control box, kept on top, with KeyPreview
        /// on. Labels sit at x=8 and inputs at x=70, one row every 34 pixels from y=15, and the
        /// last row is shared by chkNextOut, label7 and cmbOrderTime. Every combo except
        /// cmbOrderTime has a SelectedIndexChanged handler, and tab order runs from process (1) to
        /// close (9).
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpProductDt = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbFCode = new System.Windows.Forms.ComboBox();
            this.cmbLineId = new System.Windows.Forms.ComboBox();
            this.cmbShift = new System.Windows.Forms.ComboBox();
            this.cmbSchedule = new System.Windows.Forms.ComboBox();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.BTN_CLOSE = new System.Windows.Forms.Button();
            this.cmbProcess = new System.Windows.Forms.ComboBox();
            this.cmbOrderTime = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkNextOut = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.Text = "工程";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(8, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 20);
            this.label2.Text = "生产日期";
            // 
            // dtpProductDt
            // 
            this.dtpProductDt.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.dtpProductDt.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpProductDt.Location = new System.Drawing.Point(70, 49);
            this.dtpProductDt.Name = "dtpProductDt";
            this.dtpProductDt.ShowUpDown = true;
            this.dtpProductDt.Size = new System.Drawing.Size(157, 23);
            this.dtpProductDt.TabIndex = 2;
            this.dtpProductDt.Value = new System.DateTime(2014, 12, 1, 0, 0, 0, 0);
            this.dtpProductDt.ValueChanged += new System.EventHandler(this.dtpProductDt_ValueChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(8, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 20);
            this.label3.Text = "机种";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(8, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 20);
            this.label4.Text = "产线";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(8, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 20);
            this.label5.Text = "班次";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(8, 186);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 20);
            this.label6.Text = "预约计划";
            // 
            // cmbFCode
            // 
            this.cmbFCode.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.cmbFCode.Location = new System.Drawing.Point(70, 151);
            this.cmbFCode.Name = "cmbFCode";
            this.cmbFCode.Size = new System.Drawing.Size(157, 22);
            this.cmbFCode.TabIndex = 5;
            this.cmbFCode.SelectedIndexChanged += new System.EventHandler(this.cmbFCode_SelectedIndexChanged);
            // 
            // cmbLineId
            // 
            this.cmbLineId.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.cmbLineId.Location = new System.Drawing.Point(70, 83);
            this.cmbLineId.Name = "cmbLineId";
            this.cmbLineId.Size = new System.Drawing.Size(157, 22);
            this.cmbLineId.TabIndex = 3;
            this.cmbLineId.SelectedIndexChanged += new System.EventHandler(this.cmbLineId_SelectedIndexChanged);
            // 
            // cmbShift
            // 
            this.cmbShift.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.cmbShift.Location = new System.Drawing.Point(70, 117);
            this.cmbShift.Name = "cmbShift";
            this.cmbShift.Size = new System.Drawing.Size(157, 22);
            this.cmbShift.TabIndex = 4;
            this.cmbShift.SelectedIndexChanged += new System.EventHandler(this.cmbShift_SelectedIndexChanged);
            // 
            // cmbSchedule
            // 
            this.cmbSchedule.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.cmbSchedule.Location = new System.Drawing.Point(70, 185);
            this.cmbSchedule.Name = "cmbSchedule";
            this.cmbSchedule.Size = new System.Drawing.Size(157, 22);
            this.cmbSchedule.TabIndex = 6;
            this.cmbSchedule.SelectedIndexChanged += new System.EventHandler(this.cmbSchedule_SelectedIndexChanged);
            // 
            // BTN_OK
            // 
            this.BTN_OK.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_OK.Location = new System.Drawing.Point(91, 255);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(65, 20);
            this.BTN_OK.TabIndex = 8;
            this.BTN_OK.Text = "确定";
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // BTN_CLOSE
            // 
            this.BTN_CLOSE.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_CLOSE.Location = new System.Drawing.Point(162, 255);
            this.BTN_CLOSE.Name = "BTN_CLOSE";
            this.BTN_CLOSE.Size = new System.Drawing.Size(65, 20);
            this.BTN_CLOSE.TabIndex = 9;
            this.BTN_CLOSE.Text = "关闭";
            this.BTN_CLOSE.Click += new System.EventHandler(this.BTN_CLOSE_Click);
            // 
            // cmbProcess
            // 
            this.cmbProcess.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.cmbProcess.Location = new System.Drawing.Point(70, 15);
            this.cmbProcess.Name = "cmbProcess";
            this.cmbProcess.Size = new System.Drawing.Size(157, 22);
            this.cmbProcess.TabIndex = 1;
            this.cmbProcess.SelectedIndexChanged += new System.EventHandler(this.cmbProcess_SelectedIndexChanged);
            // 
            // cmbOrderTime
            // 
            this.cmbOrderTime.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.cmbOrderTime.Location = new System.Drawing.Point(70, 219);
            this.cmbOrderTime.Name = "cmbOrderTime";
            this.cmbOrderTime.Size = new System.Drawing.Size(157, 22);
            this.cmbOrderTime.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(8, 220);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 20);
            this.label7.Text = "预约时间";
            // 
            // chkNextOut
            // 
            this.chkNextOut.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.chkNextOut.Location = new System.Drawing.Point(8, 220);
            this.chkNextOut.Name = "chkNextOut";
            this.chkNextOut.Size = new System.Drawing.Size(82, 20);
            this.chkNextOut.TabIndex = 23;
            this.chkNextOut.Text = "跨月出库";
            // 
            // PLP3051
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.chkNextOut);
            this.Controls.Add(this.cmbOrderTime);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbProcess);
            this.Controls.Add(this.BTN_CLOSE);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.cmbSchedule);
            this.Controls.Add(this.cmbShift);
            this.Controls.Add(this.cmbLineId);
            this.Controls.Add(this.cmbFCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpProductDt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.Name = "PLP3051";
            this.Text = "预约计划选择(PLP3051)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP3051_Load);
            this.ResumeLayout(false);

        }

        #endregion

        
       
    }
}
