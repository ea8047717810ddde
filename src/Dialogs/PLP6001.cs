/*
 * Override dialog for stock issue. The caller may replace the prompt text and the form and
 * function IDs before showing it. Load puts the prompt on screen, and OK sends the typed user
 * name, password and both IDs to PLP6001_CheckUser on the web service proxy. The outcome is
 * reported only through mFlag: "1" when the service approves and "0" otherwise. DialogResult is
 * never set, so callers must read mFlag after the dialog closes.
 */
using System;
using System.Windows.Forms;
using ZALREDOR.Common;

namespace ZALREDOR
{
    /// <summary>
    /// 越权出库用户确认界面（用户名，密码）
    /// </summary>
    public class PLP6001 : System.Windows.Forms.Form
    {
        #region 画面部品
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button BTN_OK;
        private System.Windows.Forms.Button BTN_CLOSE;
        #endregion

        #region 成员变量
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 提示信息（调用画面设定，初期值为“先进先出”）
        /// </summary>
        public string initVal_LblText = "不满足“先进先出”原则，要继续出库，请输入用户名，密码。";

        /// <summary>
        /// 权限判定用画面ID
        /// </summary>
        public string initVal_FORM_ID = "PLP6000";

        /// <summary>
        /// 权限判定用功能ID（BTN_10:先进先出 BTN_11:非工单材料 BTN_12:超出有效期）
        /// </summary>
        public string initVal_FUNC_ID = "BTN_10";

        /// <summary>
        /// 判定结果（"0":不允许或取消 "1":允许继续出库）
        /// </summary>
        public string mFlag = "0";
        #endregion

        #region 构造方法
        public PLP6001()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        #endregion

        #region load
        /// <summary>
        /// 界面初期表示处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void PLP6001_Load(object sender, System.EventArgs e)
        {
            //显示提示信息
            lblText.Text = initVal_LblText;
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
            // Starts false so that only a true returned by the service counts as approval.
            bool ok = false;
            try
            {
                //webservice对象声明初始化
                ZALREDOR.WebService.ws sv = new ZALREDOR.WebService.ws();
                //用户名，密码及权限判定
                ok = sv.PLP6001_CheckUser(txtUserId.Text.Trim(), txtPassword.Text, initVal_FORM_ID, initVal_FUNC_ID);
            }
            catch
            {
                //画面出错时显示"系统异常"
                MessageBox.Show(SysVariable.MSG_COM_012);
                // On a network or service failure the dialog stays open with mFlag unchanged, so
                // the user can retry.
                return;
            }

            if (ok)
            {
                //允许继续出库
                mFlag = "1";
                // Closes without setting DialogResult; mFlag "1" is the only sign of approval.
                this.Close();
            }
            else
            {
                //用户名，密码错误或没有权限时
                MessageBox.Show(SysVariable.MSG_204);
                // Only the password is cleared, so the user can retype it. The user name, which is
                // sent trimmed, is kept.
                txtPassword.Text = string.Empty;
                txtPassword.Focus();
            }
        }

        /// <summary>
        /// 取消按键处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void BTN_CLOSE_Click(object sender, System.EventArgs e)
        {
            // Cancel writes "0" so that neither a preset value nor an earlier approval on a reused
            // instance is reported.
            mFlag = "0";
            this.Close();
        }
        #endregion

        #region 画面描画
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The password box masks input with asterisks, and both text boxes stop at 20 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblText = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.BTN_CLOSE = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.lblText.ForeColor = System.Drawing.Color.Red;
            this.lblText.Location = new System.Drawing.Point(8, 16);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(219, 60);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(8, 92);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.Text = "用户名";
            // 
            // txtUserId
            // 
            this.txtUserId.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtUserId.Location = new System.Drawing.Point(70, 91);
            this.txtUserId.MaxLength = 20;
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(157, 23);
            this.txtUserId.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(8, 126);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 20);
            this.label2.Text = "密码";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtPassword.Location = new System.Drawing.Point(70, 125);
            this.txtPassword.MaxLength = 20;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(157, 23);
            this.txtPassword.TabIndex = 2;
            // 
            // BTN_OK
            // 
            this.BTN_OK.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_OK.Location = new System.Drawing.Point(91, 255);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(65, 20);
            this.BTN_OK.TabIndex = 3;
            this.BTN_OK.Text = "确定";
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // BTN_CLOSE
            // 
            this.BTN_CLOSE.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_CLOSE.Location = new System.Drawing.Point(162, 255);
            this.BTN_CLOSE.Name = "BTN_CLOSE";
            this.BTN_CLOSE.Size = new System.Drawing.Size(65, 20);
            this.BTN_CLOSE.TabIndex = 4;
            this.BTN_CLOSE.Text = "取消";
            this.BTN_CLOSE.Click += new System.EventHandler(this.BTN_CLOSE_Click);
            // 
            // PLP6001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.BTN_CLOSE);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblText);
            this.Name = "PLP6001";
            this.Text = "用户确认(PLP6001)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP6001_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
