/*
 * Yes/No confirmation dialog whose message and title come from the constructor. The caller shows
 * it modally and reads DialogResult, which the two buttons set to Yes or No. The control box is
 * hidden, so the window has no close button of its own.
 */
using System;
using System.Windows.Forms;

namespace ZALREDOR
{
    /// <summary>
    /// 确认信息界面（是／否）
    /// </summary>
    public class PLP3056 : System.Windows.Forms.Form
    {
        #region 画面部品
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button BTN_YES;
        private System.Windows.Forms.Button BTN_NO;
        #endregion

        #region 成员变量
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="message">确认信息</param>
        /// <param name="caption">标题</param>
        public PLP3056(string message, string caption)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            //显示确认信息和标题
            this.lblMessage.Text = message;
            // Replaces the designer's default title with the caption argument.
            this.Text = caption;
        }
        #endregion

        #region event
        /// <summary>
        /// 是按键处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void BTN_YES_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult ends a modal ShowDialog; the Close call also closes the form
            // when it was opened with Show.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// 否按键处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void BTN_NO_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.No;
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
        /// Places a large message label above the two buttons, so long message text wraps inside
        /// its 219 by 220 area.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.BTN_YES = new System.Windows.Forms.Button();
            this.BTN_NO = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.lblMessage.Location = new System.Drawing.Point(8, 16);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(219, 220);
            // 
            // BTN_YES
            // 
            this.BTN_YES.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_YES.Location = new System.Drawing.Point(91, 255);
            this.BTN_YES.Name = "BTN_YES";
            this.BTN_YES.Size = new System.Drawing.Size(65, 20);
            this.BTN_YES.TabIndex = 1;
            this.BTN_YES.Text = "是";
            this.BTN_YES.Click += new System.EventHandler(this.BTN_YES_Click);
            // 
            // BTN_NO
            // 
            this.BTN_NO.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_NO.Location = new System.Drawing.Point(162, 255);
            this.BTN_NO.Name = "BTN_NO";
            this.BTN_NO.Size = new System.Drawing.Size(65, 20);
            this.BTN_NO.TabIndex = 2;
            this.BTN_NO.Text = "否";
            this.BTN_NO.Click += new System.EventHandler(this.BTN_NO_Click);
            // 
            // PLP3056
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.BTN_NO);
            this.Controls.Add(this.BTN_YES);
            this.Controls.Add(this.lblMessage);
            this.Name = "PLP3056";
            this.Text = "确认信息:";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
