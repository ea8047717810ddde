/*
 * Main menu form for a stock application. On load it shows the version, calls a SOAP web service
 * for stock data, the user's role list and the user's name, and then enables buttons based on
 * those roles. The stock data set goes into the shared SysVariable.ds_M_STOCK, where other forms
 * can read it. The role list stays in ds_Role and only Role_Check reads it. Each menu button opens
 * another form modally with ShowDialog, and some buttons reuse one form class with a FormId, an
 * sDept or a constructor argument that picks its mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZALREDOR.Common;
using System.Web.Services;
using System.Data;

namespace ZALREDOR
{
    /// <summary>
    /// PLPH000 的摘要说明。
    /// </summary>
    public class PLPH000 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Close button; its click ends the whole application, not just this menu.
        /// </summary>
        private System.Windows.Forms.Button BTN_10;
        private System.Windows.Forms.Button BTN_PLP3100;
        private System.Windows.Forms.Button BTN_PLP3010;
        private System.Windows.Forms.Button BTN_PLP3060;
        private System.Windows.Forms.Button BTN_PLP3115;
        private System.Windows.Forms.Button BTN_PLP3050;
        private System.Windows.Forms.Button BTN_PLP3020;
        private System.Windows.Forms.Button BTN_PLP3116;
        private System.Windows.Forms.Button BTN_PLP3117;
        /// <summary>
        /// BTN_PLP60021 and BTN_PLP60022 both open PLP6002 and differ only in the constructor
        /// argument they pass.
        /// </summary>
        private System.Windows.Forms.Button BTN_PLP60021;
        private System.Windows.Forms.Button BTN_PLP60022;
        private System.Windows.Forms.Button BTN_PLP3135;
        /// <summary>
        /// Both labels are public, so code outside this form can set them; lblVersion starts with
        /// the designer text "Version:", which Load appends to.
        /// </summary>
        public System.Windows.Forms.Label lblVersion;
        public System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button BTN_HT0010;
        private System.Windows.Forms.Button BTN_HT0020;
        private System.Windows.Forms.Button BTN_HT0030;
        private System.Windows.Forms.Button BTN_HT0060;
        private System.Windows.Forms.Button BTN_HT0070;
        private System.Windows.Forms.Button BTN_PLP3055_1;
        private System.Windows.Forms.Button BTN_PLP3055_2;
        private System.Windows.Forms.Button BTN_PLP4020_1;
        private System.Windows.Forms.Button BTN_PLP4020_2;
        private System.Windows.Forms.Button BTN_PLP4021;
        private System.Windows.Forms.Button BTN_PLP4022;
        private System.Windows.Forms.Button BTN_PLP4035;
        private System.Windows.Forms.Button BTN_MIDATO001;
        /// <summary>
        /// Starts as an empty DataSet with no tables, so Role_Check treats "never fetched" the same
        /// as "no roles" and disables every gated button; Load replaces it with the service result.
        /// </summary>
        private System.Data.DataSet ds_Role = new System.Data.DataSet();

        //使用界面相关变量
        private System.ComponentModel.IContainer components = null;

        public PLPH000()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        #region  初始化数据库
        /// <summary>
        /// 窗口载入处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PLPH000_Load(object sender, System.EventArgs e)
        {
            // 设定版本名称显示
            if (!SysVariable.gVersion.Equals(string.Empty)) {
                // Appends to the designer text rather than replacing it, so a gVersion of "1.2"
                // shows "Version:1.2"; an empty version hides the label instead.
                this.lblVersion.Text += SysVariable.gVersion;
                this.lblVersion.Visible = true;
            }
            else {
                this.lblVersion.Visible = false;
            }
                
            String ip = SysVariable.ServiceIp;
            
            try {
                // The three service calls run one after another inside the Load handler, so the
                // menu waits for each reply; an exception from any of them jumps to the catch.
                WebService.ws ws = new WebService.ws();
                ws.Url = "http://" + ip + "/WebService/ws.asmx";

                // 取得抛光油数据
                SysVariable.ds_M_STOCK = ws.F_H000_1();
                // Roles are fetched for the logged-in user id and must be stored before Role_Check
                // runs, because Role_Check reads only ds_Role.
                ds_Role = ws.F_H000_GetRoleList(SysVariable.gStr_UserId);
                Role_Check();

                // Only the NAME column of the first row is used; zero rows leaves lblName blank,
                // since the designer gives it no text.
                DataSet ds = ws.F_H000_GetUserName(SysVariable.gStr_UserId);
                if (ds.Tables [ 0 ].Rows.Count > 0)
                {
                    this.lblName.Text = ds.Tables[0].Rows[0]["NAME"].ToString();
                }
            }
            catch
            {
                // 权限没取到则全部禁用
                Role_Check();
                // If the role fetch never finished, ds_Role is still the empty initial set and all
                // gated buttons have just been disabled. If only the name lookup failed,
                // Role_Check repeated its earlier result. In both cases the message appears and
                // the menu stays open.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }
        #endregion

        #region 权限检查
        /// <summary>
        /// Sets exactly ten buttons, enabling each only when the first table of ds_Role has a row
        /// whose FORM_ID equals that button's form id. Buttons not listed here (HT*, PLP3055,
        /// PLP4020 to PLP4035, PLP3116, MIDATO001 and close) are never touched and keep their
        /// designer state. Only Enabled is changed, so the buttons the designer made invisible stay
        /// hidden even when enabled.
        /// </summary>
        private void Role_Check()
        {
            DataRow[] rows;

            // Tables.Count is checked first so that Tables[0] is never read on a set with no
            // tables; an empty first table also disables all ten buttons.
            if (ds_Role.Tables.Count == 0 || ds_Role.Tables[0].Rows.Count <= 0) {
                // 权限为空则全部禁用
                BTN_PLP3010.Enabled = false;
                BTN_PLP3020.Enabled = false;
                BTN_PLP3100.Enabled = false;
                BTN_PLP3050.Enabled = false;
                BTN_PLP3115.Enabled = false;
                BTN_PLP3060.Enabled = false;
                BTN_PLP3117.Enabled = false;
                BTN_PLP60021.Enabled = false;
                BTN_PLP60022.Enabled = false;
                BTN_PLP3135.Enabled = false;
                return;
            }

            try {
                // Select takes a DataTable filter expression. Duplicate FORM_ID rows still just
                // give a Length above zero, while a missing FORM_ID column makes Select throw and
                // lands in the catch.
                rows = ds_Role.Tables[0].Select("FORM_ID= 'PLP3010'");
                if (rows.Length > 0) {
                    BTN_PLP3010.Enabled = true;
                }
                else{
                    BTN_PLP3010.Enabled = false;
                }

                // The id checked here is 'PLP3020_1', not the button's own name suffix.
                rows = ds_Role.Tables[0].Select("FORM_ID= 'PLP3020_1'");
                if (rows.Length > 0) {
                    BTN_PLP3020.Enabled = true;
                }
                else{
                    BTN_PLP3020.Enabled = false;
                }

                rows = ds_Role.Tables[0].Select("FORM_ID= 'PLP3100'");
                if (rows.Length > 0) {
                    BTN_PLP3100.Enabled = true;
                }
                else
                {
                    BTN_PLP3100.Enabled = false;
                }

                // BTN_PLP3050 is gated by 'PLP6000', which matches its click handler, since that
                // handler opens PLP6000.
                rows = ds_Role.Tables[0].Select("FORM_ID= 'PLP6000'");
                if (rows.Length > 0) {
                    BTN_PLP3050.Enabled = true;
                }
                else
                {
                    BTN_PLP3050.Enabled = false;
                }

                rows = ds_Role.Tables[0].Select("FORM_ID= 'PLP3115'");
                if (rows.Length > 0) {
                    BTN_PLP3115.Enabled = true;
                }
                else
                {
                    BTN_PLP3115.Enabled = false;
                }

                rows = ds_Role.Tables[0].Select("FORM_ID= 'PLP3060'");
                if (rows.Length > 0) {
                    BTN_PLP3060.Enabled = true;
                }
                else {
                    BTN_PLP3060.Enabled = false;
                }

                rows = ds_Role.Tables[0].Select("FORM_ID= 'PLP3117'");
                if (rows.Length > 0) {
                    BTN_PLP3117.Enabled = true;
                }
                else {
                    BTN_PLP3117.Enabled = false;
                }
                rows = ds_Role.Tables[0].Select("FORM_ID= 'PLP60021'");
                if (rows.Length > 0) {
                    BTN_PLP60021.Enabled = true;
                }
                else {
                    BTN_PLP60021.Enabled = false;
                }
                rows = ds_Role.Tables[0].Select("FORM_ID= 'PLP60022'");
                if (rows.Length > 0) {
                    BTN_PLP60022.Enabled = true;
                }
                else {
                    BTN_PLP60022.Enabled = false;
                }
                rows = ds_Role.Tables[0].Select("FORM_ID= 'PLP3135'");
                if (rows.Length > 0) {
                    BTN_PLP3135.Enabled = true;
                }
                else {
                    BTN_PLP3135.Enabled = false;
                }
            }
            catch
            {
                // A Select that throws stops the remaining checks, so the buttons not yet reached
                // keep whatever Enabled state they already had.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }
        #endregion

        #region 退出
        /// <summary>
        /// 退出系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_10_Click(object sender, System.EventArgs e)
        {
            //执行垃圾收集
            System.GC.Collect();
            // Close is followed by Application.Exit, which ends the message loop and closes every
            // open form, not only this one.
            this.Close();
            //退出程序
            System.Windows.Forms.Application.Exit();
        }

        private void BTN_10_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Key character 13 is the carriage return produced by Enter, so pressing Enter on the
            // close button acts like a click.
            if (e.KeyChar == 13)
            {
                BTN_10_Click(this, e);
            }
        }
        #endregion


        #region 各种功能
        /// <summary>
        /// 棧板绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP1035_Click(object sender, System.EventArgs e)
        {
            PLP1035 frmnwpop = new PLP1035();
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 材料入库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP3010_Click(object sender, System.EventArgs e)
        {
            PLP3010 frmnwpop = new PLP3010();
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 材料仓库移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP3100_Click(object sender, System.EventArgs e)
        {
            PLP3100 frmnwpop = new PLP3100();
            frmnwpop.ShowDialog();
        }
        
        /// <summary>
        /// 部品出库
        /// 品保领料移库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP3050_Click(object sender, System.EventArgs e)
        {
            PLP6000 frmnwpop = new PLP6000();
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 部品仓库退料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP3060_Click(object sender, System.EventArgs e)
        {
            PLP3060 frmnwpop = new PLP3060();
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 仓库钼库存调整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP3115_Click (object sender, System.EventArgs e)
        {
            PLP3115 frmnwpop = new PLP3115();
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 各制程领用单
        /// sDept = 仓库，点击【在库检索】打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP4020_1_Click(object sender, EventArgs e)
        {
            // PLP4025 serves several menu entries. FormId and sDept are set before ShowDialog,
            // which does not return until the dialog closes, so the dialog already has both values
            // when it opens.
            PLP4025 frmnwpop = new PLP4025();
            frmnwpop.FormId = "PLP4020";
            frmnwpop.sDept = "仓库";
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 各制程领用单
        /// sDept = 产线，点击【部品单退库】打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP4020_2_Click(object sender, EventArgs e)
        {
            // Uses the same FormId as the warehouse entry above; only sDept differs, so PLP4025
            // tells the two apart by the department text.
            PLP4025 frmnwpop = new PLP4025();
            frmnwpop.FormId = "PLP4020";
            frmnwpop.sDept = "产线";
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 研磨/CMP/油墨/洗板领用单查询（产线）
        /// 点击【产线交接核对】打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP4022_Click(object sender, EventArgs e)
        {
            // Unlike the PLP4020 entries, this one leaves sDept unset and passes only FormId.
            PLP4025 frmnwpop = new PLP4025();
            frmnwpop.FormId = "PLP4022";
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 出库交接单查询
        /// 点击【仓库出库核对】打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP4021_Click(object sender, EventArgs e)
        {
            PLP4025 frmnwpop = new PLP4025();
            frmnwpop.FormId = "PLP4021";
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 备线解除锁定（抛光油）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP3055_1_Click(object sender, EventArgs e)
        {
            // Both PLP3055 entries open PLP3051 and pass their variant through FormId alone.
            PLP3051 frmnwpop = new PLP3051();
            frmnwpop.FormId = "PLP3055_1";
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 备线解除锁定（堆料）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP3055_2_Click(object sender, EventArgs e)
        {
            PLP3051 frmnwpop = new PLP3051();
            frmnwpop.FormId = "PLP3055_2";
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 部品在库检索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP3020_Click(object sender, EventArgs e)
        {
            PLP3020 frmnwpop = new PLP3020();
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 各制程领用交接
        /// PLP4035->仓库，点击【仓库核对】打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP4035_Click(object sender, EventArgs e)
        {
            // Uses FormId "PLP4035" with the warehouse department value, the same sDept as the
            // first PLP4020 entry.
            PLP4025 frmnwpop = new PLP4025();
            frmnwpop.FormId = "PLP4035";
            frmnwpop.sDept = "仓库";
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 成品仓库菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_MIDATO001_Click(object sender, EventArgs e)
        {
            // Opens a separate menu form modally, so this menu stays underneath until that form
            // closes.
            PMCBH001 frmnwpop = new PMCBH001();
            frmnwpop.ShowDialog();
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 堆料退库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP3116_Click(object sender, EventArgs e)
        {
            PLP3116 frmnwpop = new PLP3116();
            frmnwpop.ShowDialog();
        }
        /// <summary>
        /// 临时领用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP3117_Click(object sender, EventArgs e)
        {
            PLP3117 frmnwpop = new PLP3117();
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 仓库出库核对
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP60021_Click(object sender, EventArgs e)
        {
            // "1" and "2" are the only arguments this form passes to PLP6002, one for each of the
            // two buttons.
            PLP6002 frmnwpop = new PLP6002("1");
            frmnwpop.ShowDialog();
        }
        
        /// <summary>
        /// 产线交接核对
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP60022_Click(object sender, EventArgs e)
        {
            PLP6002 frmnwpop = new PLP6002("2");
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 盘点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_PLP3135_Click(object sender, EventArgs e)
        {
            PLP3135 frmnwpop = new PLP3135();
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// The HT buttons are not gated by Role_Check, so they stay enabled whatever roles the user
        /// has.
        /// </summary>
        private void BTN_HT0010_Click(object sender, EventArgs e)
        {
            HT0010 frmnwpop = new HT0010();
            frmnwpop.ShowDialog();
        }

        private void BTN_HT0020_Click(object sender, EventArgs e)
        {
            HT0020 frmnwpop = new HT0020();
            frmnwpop.ShowDialog();
        }

        private void BTN_HT0030_Click(object sender, EventArgs e)
        {
            HT0030 frmnwpop = new HT0030();
            frmnwpop.ShowDialog();
        }

        private void BTN_HT0060_Click(object sender, EventArgs e)
        {
            HT0060 frmnwpop = new HT0060();
            frmnwpop.ShowDialog();
        }

        private void BTN_HT0070_Click(object sender, EventArgs e)
        {
            HT0070 frmnwpop = new HT0070();
            frmnwpop.ShowDialog();
        }

        /// <summary>
        /// 清理任何正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned components, which is
            // why it is checked. base.Dispose runs in every case and disposes the form together
            // with its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.BTN_10 = new System.Windows.Forms.Button();
            this.BTN_PLP3100 = new System.Windows.Forms.Button();
            this.BTN_PLP3010 = new System.Windows.Forms.Button();
            this.BTN_PLP3060 = new System.Windows.Forms.Button();
            this.BTN_PLP3115 = new System.Windows.Forms.Button();
            this.BTN_PLP3050 = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.BTN_PLP3020 = new System.Windows.Forms.Button();
            this.BTN_PLP3116 = new System.Windows.Forms.Button();
            this.BTN_PLP3117 = new System.Windows.Forms.Button();
            this.BTN_PLP60021 = new System.Windows.Forms.Button();
            this.BTN_PLP60022 = new System.Windows.Forms.Button();
            this.BTN_PLP3135 = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.BTN_HT0010 = new System.Windows.Forms.Button();
            this.BTN_HT0020 = new System.Windows.Forms.Button();
            this.BTN_HT0030 = new System.Windows.Forms.Button();
            this.BTN_HT0060 = new System.Windows.Forms.Button();
            this.BTN_HT0070 = new System.Windows.Forms.Button();
            this.BTN_PLP3055_1 = new System.Windows.Forms.Button();
            this.BTN_PLP3055_2 = new System.Windows.Forms.Button();
            this.BTN_PLP4020_1 = new System.Windows.Forms.Button();
            this.BTN_PLP4020_2 = new System.Windows.Forms.Button();
            this.BTN_PLP4021 = new System.Windows.Forms.Button();
            this.BTN_PLP4022 = new System.Windows.Forms.Button();
            this.BTN_PLP4035 = new System.Windows.Forms.Button();
            this.BTN_MIDATO001 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BTN_10
            // 
            this.BTN_10.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_10.Location = new System.Drawing.Point(165, 257);
            this.BTN_10.Name = "BTN_10";
            this.BTN_10.Size = new System.Drawing.Size(65, 20);
            this.BTN_10.TabIndex = 99;
            this.BTN_10.Text = "关闭";
            this.BTN_10.Click += new System.EventHandler(this.BTN_10_Click);
            // 
            // BTN_PLP3100
            // 
            this.BTN_PLP3100.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP3100.Location = new System.Drawing.Point(10, 109);
            this.BTN_PLP3100.Name = "BTN_PLP3100";
            this.BTN_PLP3100.Size = new System.Drawing.Size(107, 25);
            this.BTN_PLP3100.TabIndex = 3;
            this.BTN_PLP3100.Text = "材料在库移动";
            this.BTN_PLP3100.Click += new System.EventHandler(this.BTN_PLP3100_Click);
            // 
            // BTN_PLP3010
            // 
            this.BTN_PLP3010.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP3010.Location = new System.Drawing.Point(10, 15);
            this.BTN_PLP3010.Name = "BTN_PLP3010";
            this.BTN_PLP3010.Size = new System.Drawing.Size(107, 25);
            this.BTN_PLP3010.TabIndex = 2;
            this.BTN_PLP3010.Text = "材料入库";
            this.BTN_PLP3010.Click += new System.EventHandler(this.BTN_PLP3010_Click);
            // 
            // BTN_PLP3060
            // 
            this.BTN_PLP3060.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP3060.Location = new System.Drawing.Point(123, 140);
            this.BTN_PLP3060.Name = "BTN_PLP3060";
            this.BTN_PLP3060.Size = new System.Drawing.Size(107, 25);
            this.BTN_PLP3060.TabIndex = 8;
            this.BTN_PLP3060.Text = "部品仓库退料";
            this.BTN_PLP3060.Visible = false;
            this.BTN_PLP3060.Click += new System.EventHandler(this.BTN_PLP3060_Click);
            // 
            // BTN_PLP3115
            // 
            this.BTN_PLP3115.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP3115.Location = new System.Drawing.Point(123, 109);
            this.BTN_PLP3115.Name = "BTN_PLP3115";
            this.BTN_PLP3115.Size = new System.Drawing.Size(107, 25);
            this.BTN_PLP3115.TabIndex = 5;
            this.BTN_PLP3115.Text = "材料在库调整";
            this.BTN_PLP3115.Click += new System.EventHandler(this.BTN_PLP3115_Click);
            // 
            // BTN_PLP3050
            // 
            this.BTN_PLP3050.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP3050.Location = new System.Drawing.Point(10, 171);
            this.BTN_PLP3050.Name = "BTN_PLP3050";
            this.BTN_PLP3050.Size = new System.Drawing.Size(107, 25);
            this.BTN_PLP3050.TabIndex = 4;
            this.BTN_PLP3050.Text = "部品出库";
            this.BTN_PLP3050.Visible = false;
            this.BTN_PLP3050.Click += new System.EventHandler(this.BTN_PLP3050_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(10, 277);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(100, 15);
            this.lblVersion.Text = "Version:";
            // 
            // BTN_PLP3020
            // 
            this.BTN_PLP3020.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP3020.Location = new System.Drawing.Point(123, 171);
            this.BTN_PLP3020.Name = "BTN_PLP3020";
            this.BTN_PLP3020.Size = new System.Drawing.Size(107, 25);
            this.BTN_PLP3020.TabIndex = 14;
            this.BTN_PLP3020.Text = "部品在库检索";
            this.BTN_PLP3020.Visible = false;
            this.BTN_PLP3020.Click += new System.EventHandler(this.BTN_PLP3020_Click);
            // 
            // BTN_PLP3116
            // 
            this.BTN_PLP3116.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP3116.Location = new System.Drawing.Point(123, 231);
            this.BTN_PLP3116.Name = "BTN_PLP3116";
            this.BTN_PLP3116.Size = new System.Drawing.Size(107, 25);
            this.BTN_PLP3116.TabIndex = 100;
            this.BTN_PLP3116.Text = "库存查询";
            this.BTN_PLP3116.Visible = false;
            this.BTN_PLP3116.Click += new System.EventHandler(this.BTN_PLP3116_Click);
            // 
            // BTN_PLP3117
            // 
            this.BTN_PLP3117.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP3117.Location = new System.Drawing.Point(123, 200);
            this.BTN_PLP3117.Name = "BTN_PLP3117";
            this.BTN_PLP3117.Size = new System.Drawing.Size(107, 25);
            this.BTN_PLP3117.TabIndex = 102;
            this.BTN_PLP3117.Text = "临时出库";
            this.BTN_PLP3117.Visible = false;
            this.BTN_PLP3117.Click += new System.EventHandler(this.BTN_PLP3117_Click);
            // 
            // BTN_PLP60021
            // 
            this.BTN_PLP60021.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP60021.Location = new System.Drawing.Point(10, 200);
            this.BTN_PLP60021.Name = "BTN_PLP60021";
            this.BTN_PLP60021.Size = new System.Drawing.Size(107, 25);
            this.BTN_PLP60021.TabIndex = 104;
            this.BTN_PLP60021.Text = "仓库出库核对";
            this.BTN_PLP60021.Visible = false;
            this.BTN_PLP60021.Click += new System.EventHandler(this.BTN_PLP60021_Click);
            // 
            // BTN_PLP60022
            // 
            this.BTN_PLP60022.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP60022.Location = new System.Drawing.Point(10, 231);
            this.BTN_PLP60022.Name = "BTN_PLP60022";
            this.BTN_PLP60022.Size = new System.Drawing.Size(107, 25);
            this.BTN_PLP60022.TabIndex = 105;
            this.BTN_PLP60022.Text = "产线交接核对";
            this.BTN_PLP60022.Visible = false;
            this.BTN_PLP60022.Click += new System.EventHandler(this.BTN_PLP60022_Click);
            // 
            // BTN_PLP3135
            // 
            this.BTN_PLP3135.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP3135.Location = new System.Drawing.Point(10, 140);
            this.BTN_PLP3135.Name = "BTN_PLP3135";
            this.BTN_PLP3135.Size = new System.Drawing.Size(107, 25);
            this.BTN_PLP3135.TabIndex = 107;
            this.BTN_PLP3135.Text = "盘点";
            this.BTN_PLP3135.Click += new System.EventHandler(this.BTN_PLP3135_Click);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(10, 262);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 15);
            // 
            // BTN_HT0010
            // 
            this.BTN_HT0010.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_HT0010.Location = new System.Drawing.Point(123, 15);
            this.BTN_HT0010.Name = "BTN_HT0010";
            this.BTN_HT0010.Size = new System.Drawing.Size(107, 25);
            this.BTN_HT0010.TabIndex = 4;
            this.BTN_HT0010.Text = "附件出库";
            this.BTN_HT0010.Click += new System.EventHandler(this.BTN_HT0010_Click);
            // 
            // BTN_HT0020
            // 
            this.BTN_HT0020.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_HT0020.Location = new System.Drawing.Point(123, 47);
            this.BTN_HT0020.Name = "BTN_HT0020";
            this.BTN_HT0020.Size = new System.Drawing.Size(107, 25);
            this.BTN_HT0020.TabIndex = 2;
            this.BTN_HT0020.Text = "个别出库";
            this.BTN_HT0020.Click += new System.EventHandler(this.BTN_HT0020_Click);
            // 
            // BTN_HT0030
            // 
            this.BTN_HT0030.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_HT0030.Location = new System.Drawing.Point(10, 46);
            this.BTN_HT0030.Name = "BTN_HT0030";
            this.BTN_HT0030.Size = new System.Drawing.Size(107, 25);
            this.BTN_HT0030.TabIndex = 2;
            this.BTN_HT0030.Text = "个别入库";
            this.BTN_HT0030.Click += new System.EventHandler(this.BTN_HT0030_Click);
            // 
            // BTN_HT0060
            // 
            this.BTN_HT0060.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_HT0060.Location = new System.Drawing.Point(10, 78);
            this.BTN_HT0060.Name = "BTN_HT0060";
            this.BTN_HT0060.Size = new System.Drawing.Size(107, 25);
            this.BTN_HT0060.TabIndex = 2;
            this.BTN_HT0060.Text = "成品入库";
            this.BTN_HT0060.Click += new System.EventHandler(this.BTN_HT0060_Click);
            // 
            // BTN_HT0070
            // 
            this.BTN_HT0070.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_HT0070.Location = new System.Drawing.Point(123, 78);
            this.BTN_HT0070.Name = "BTN_HT0070";
            this.BTN_HT0070.Size = new System.Drawing.Size(107, 25);
            this.BTN_HT0070.TabIndex = 2;
            this.BTN_HT0070.Text = "成品出库";
            this.BTN_HT0070.Click += new System.EventHandler(this.BTN_HT0070_Click);
            // 
            // BTN_PLP3055_1
            // 
            this.BTN_PLP3055_1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP3055_1.Location = new System.Drawing.Point(10, 300);
            this.BTN_PLP3055_1.Name = "BTN_PLP3055_1";
            this.BTN_PLP3055_1.Size = new System.Drawing.Size(220, 25);
            this.BTN_PLP3055_1.TabIndex = 108;
            this.BTN_PLP3055_1.Text = "备线解除锁定（抛光油）";
            this.BTN_PLP3055_1.Click += new System.EventHandler(this.BTN_PLP3055_1_Click);
            // 
            // BTN_PLP3055_2
            // 
            this.BTN_PLP3055_2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP3055_2.Location = new System.Drawing.Point(10, 331);
            this.BTN_PLP3055_2.Name = "BTN_PLP3055_2";
            this.BTN_PLP3055_2.Size = new System.Drawing.Size(220, 25);
            this.BTN_PLP3055_2.TabIndex = 109;
            this.BTN_PLP3055_2.Text = "备线解除锁定（堆料）";
            this.BTN_PLP3055_2.Click += new System.EventHandler(this.BTN_PLP3055_2_Click);
            // 
            // BTN_PLP4020_1
            // 
            this.BTN_PLP4020_1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP4020_1.Location = new System.Drawing.Point(10, 362);
            this.BTN_PLP4020_1.Name = "BTN_PLP4020_1";
            this.BTN_PLP4020_1.Size = new System.Drawing.Size(220, 25);
            this.BTN_PLP4020_1.TabIndex = 110;
            this.BTN_PLP4020_1.Text = "SMT配料照合（仓库）";
            this.BTN_PLP4020_1.Click += new System.EventHandler(this.BTN_PLP4020_1_Click);
            // 
            // BTN_PLP4020_2
            // 
            this.BTN_PLP4020_2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP4020_2.Location = new System.Drawing.Point(10, 393);
            this.BTN_PLP4020_2.Name = "BTN_PLP4020_2";
            this.BTN_PLP4020_2.Size = new System.Drawing.Size(220, 25);
            this.BTN_PLP4020_2.TabIndex = 111;
            this.BTN_PLP4020_2.Text = "SMT配料照合（产线）";
            this.BTN_PLP4020_2.Click += new System.EventHandler(this.BTN_PLP4020_2_Click);
            // 
            // BTN_PLP4021
            // 
            this.BTN_PLP4021.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP4021.Location = new System.Drawing.Point(10, 424);
            this.BTN_PLP4021.Name = "BTN_PLP4021";
            this.BTN_PLP4021.Size = new System.Drawing.Size(220, 25);
            this.BTN_PLP4021.TabIndex = 112;
            this.BTN_PLP4021.Text = "SMT部材替换";
            this.BTN_PLP4021.Click += new System.EventHandler(this.BTN_PLP4021_Click);
            // 
            // BTN_PLP4022
            // 
            this.BTN_PLP4022.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP4022.Location = new System.Drawing.Point(10, 455);
            this.BTN_PLP4022.Name = "BTN_PLP4022";
            this.BTN_PLP4022.Size = new System.Drawing.Size(220, 25);
            this.BTN_PLP4022.TabIndex = 113;
            this.BTN_PLP4022.Text = "SMT部材续料";
            this.BTN_PLP4022.Click += new System.EventHandler(this.BTN_PLP4022_Click);
            // 
            // BTN_PLP4035
            // 
            this.BTN_PLP4035.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_PLP4035.Location = new System.Drawing.Point(10, 486);
            this.BTN_PLP4035.Name = "BTN_PLP4035";
            this.BTN_PLP4035.Size = new System.Drawing.Size(220, 25);
            this.BTN_PLP4035.TabIndex = 114;
            this.BTN_PLP4035.Text = "SMT备料格板位置";
            this.BTN_PLP4035.Click += new System.EventHandler(this.BTN_PLP4035_Click);
            // 
            // BTN_MIDATO001
            // 
            this.BTN_MIDATO001.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_MIDATO001.Location = new System.Drawing.Point(10, 517);
            this.BTN_MIDATO001.Name = "BTN_MIDATO001";
            this.BTN_MIDATO001.Size = new System.Drawing.Size(220, 25);
            this.BTN_MIDATO001.TabIndex = 115;
            this.BTN_MIDATO001.Text = "成品仓库菜单";
            this.BTN_MIDATO001.Click += new System.EventHandler(this.BTN_MIDATO001_Click);
            // 
            // PLPH000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.BTN_PLP3055_1);
            this.Controls.Add(this.BTN_PLP3055_2);
            this.Controls.Add(this.BTN_PLP4020_1);
            this.Controls.Add(this.BTN_PLP4020_2);
            this.Controls.Add(this.BTN_PLP4021);
            this.Controls.Add(this.BTN_PLP4022);
            this.Controls.Add(this.BTN_PLP4035);
            this.Controls.Add(this.BTN_MIDATO001);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.BTN_PLP3135);
            this.Controls.Add(this.BTN_PLP60022);
            this.Controls.Add(this.BTN_PLP60021);
            this.Controls.Add(this.BTN_PLP3117);
            this.Controls.Add(this.BTN_PLP3116);
            this.Controls.Add(this.BTN_PLP3020);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.BTN_HT0010);
            this.Controls.Add(this.BTN_PLP3050);
            this.Controls.Add(this.BTN_PLP3115);
            this.Controls.Add(this.BTN_PLP3060);
            this.Controls.Add(this.BTN_HT0070);
            this.Controls.Add(this.BTN_HT0060);
            this.Controls.Add(this.BTN_HT0030);
            this.Controls.Add(this.BTN_HT0020);
            this.Controls.Add(this.BTN_PLP3010);
            this.Controls.Add(this.BTN_PLP3100);
            this.Controls.Add(this.BTN_10);
            this.KeyPreview = true;
            this.Name = "PLPH000";
            this.Text = "PLPH000-菜单";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLPH000_Load);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
