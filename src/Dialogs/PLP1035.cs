/*
 * Defines a fixed 238 by 295 pixel topmost window with a title and no controls or event handlers,
 * so creating and showing it displays only the empty form.
 */
using System;
using System.Windows.Forms;

namespace ZALREDOR
{
    /// <summary>
    /// 栈板绑定界面
    /// </summary>
    public class PLP1035 : System.Windows.Forms.Form
    {
        #region 成员变量
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造方法
        public PLP1035()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        #endregion

        #region 画面描画
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only during explicit disposal, then lets the base
            // form free its own window resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PLP1035
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.Name = "PLP1035";
            this.Text = "PLP1035-栈板绑定";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
