/*
 * Modal quantity-entry dialog. The caller fills sOrderQty and sStockQty before showing it, and the
 * Load handler copies them into two read-only boxes. The OK handler validates the typed quantity
 * against both limits before writing it back to sOutQty. The caller reads DialogResult to tell a
 * confirmed quantity from a cancel, and should read sOutQty only after OK, because nothing else
 * assigns it.
 */
using System;
using System.Windows.Forms;
using ZALREDOR.Common;

namespace ZALREDOR
{
    /// <summary>
    /// 出库数量输入界面
    /// </summary>
    public class PLP3052 : System.Windows.Forms.Form
    {
        #region 画面部品
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOrderQty;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtStockQty;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtOutQty;
        private System.Windows.Forms.Button BTN_OK;
        private System.Windows.Forms.Button BTN_CLOSE;
        #endregion

        #region 成员变量
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 待出库数量（调用画面设定）
        /// </summary>
        public string sOrderQty;

        /// <summary>
        /// 库存数量（调用画面设定）
        /// </summary>
        public string sStockQty;
        /// <summary>
        /// Alias for sStockQty: both names read and write the same field, so either can be set
        /// before Load.
        /// </summary>
        public string StockQty
        {
            get { return sStockQty; }
            set { sStockQty = value; }
        }

        /// <summary>
        /// 出库数量（确定后返回调用画面）
        /// </summary>
        public string sOutQty;
        #endregion

        #region 构造方法
        public PLP3052()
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
        private void PLP3052_Load(object sender, System.EventArgs e)
        {
            //显示待出库数量和库存数量
            txtOrderQty.Text = sOrderQty;
            txtStockQty.Text = sStockQty;
            txtOutQty.Text = string.Empty;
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
            // Trimmed so that input made only of spaces counts as empty instead of reaching the
            // integer parse.
            string strOutQty = txtOutQty.Text.Trim();

            //出库数量未输入时
            if (strOutQty.Equals(string.Empty))
            {
                MessageBox.Show(SysVariable.MSG_PLP3052_001);
                txtOutQty.Focus();
                return;
            }

            //出库数量不是整数时
            int intOutQty = 0;
            try
            {
                // Parses as a 32-bit integer: 12 passes, while 12.5 or abc throw and land in the
                // catch. MaxLength 9 caps typed input at 999999999, which is inside the Int32
                // range.
                intOutQty = Convert.ToInt32(strOutQty);
            }
            catch
            {
                MessageBox.Show(SysVariable.MSG_PLP3052_002);
                txtOutQty.Focus();
                return;
            }

            //出库数量不大于0时
            if (intOutQty <= 0)
            {
                // Zero and negatives such as -5 parse without error and are rejected here with the
                // same message as non-numeric input.
                MessageBox.Show(SysVariable.MSG_PLP3052_002);
                txtOutQty.Focus();
                return;
            }

            //出库数量超过待出库数量时
            if (intOutQty > Convert.ToDecimal(sOrderQty))
            {
                // The order quantity is compared as a decimal, so with sOrderQty 10.5 an entry of
                // 11 is rejected and 10 is accepted.
                MessageBox.Show(SysVariable.MSG_PLP3052_003);
                txtOutQty.Focus();
                return;
            }

            //出库数量超过库存数量时
            if (intOutQty > Convert.ToDecimal(sStockQty))
            {
                // Checked after the order limit, so when both limits are exceeded the
                // order-quantity message is the one shown.
                MessageBox.Show(SysVariable.MSG_PLP3052_004);
                txtOutQty.Focus();
                return;
            }

            //返回出库数量
            sOutQty = intOutQty.ToString();
            // sOutQty now holds the parsed value rather than the raw text, so an entry of 007
            // comes back as 7; the OK result tells the caller to read it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 取消按键处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs</param>
        /// <returns>无</returns>
        private void BTN_CLOSE_Click(object sender, System.EventArgs e)
        {
            // Cancel leaves sOutQty untouched, so a caller must check DialogResult before using
            // it.
            this.DialogResult = DialogResult.Cancel;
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtOrderQty = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtStockQty = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOutQty = new System.Windows.Forms.TextBox();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.BTN_CLOSE = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.Text = "待出库数";
            // 
            // txtOrderQty
            // 
            this.txtOrderQty.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtOrderQty.Location = new System.Drawing.Point(90, 15);
            this.txtOrderQty.Name = "txtOrderQty";
            this.txtOrderQty.ReadOnly = true;
            this.txtOrderQty.Size = new System.Drawing.Size(137, 23);
            this.txtOrderQty.TabIndex = 4;
            this.txtOrderQty.TabStop = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(8, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 20);
            this.label2.Text = "库存数量";
            // 
            // txtStockQty
            // 
            this.txtStockQty.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtStockQty.Location = new System.Drawing.Point(90, 49);
            this.txtStockQty.Name = "txtStockQty";
            this.txtStockQty.ReadOnly = true;
            this.txtStockQty.Size = new System.Drawing.Size(137, 23);
            this.txtStockQty.TabIndex = 5;
            this.txtStockQty.TabStop = false;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(8, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 20);
            this.label3.Text = "出库数量";
            // 
            // txtOutQty
            // 
            this.txtOutQty.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtOutQty.Location = new System.Drawing.Point(90, 83);
            this.txtOutQty.MaxLength = 9;
            this.txtOutQty.Name = "txtOutQty";
            this.txtOutQty.Size = new System.Drawing.Size(137, 23);
            this.txtOutQty.TabIndex = 1;
            // 
            // BTN_OK
            // 
            this.BTN_OK.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_OK.Location = new System.Drawing.Point(91, 255);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(65, 20);
            this.BTN_OK.TabIndex = 2;
            this.BTN_OK.Text = "确定";
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // BTN_CLOSE
            // 
            this.BTN_CLOSE.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_CLOSE.Location = new System.Drawing.Point(162, 255);
            this.BTN_CLOSE.Name = "BTN_CLOSE";
            this.BTN_CLOSE.Size = new System.Drawing.Size(65, 20);
            this.BTN_CLOSE.TabIndex = 3;
            this.BTN_CLOSE.Text = "取消";
            this.BTN_CLOSE.Click += new System.EventHandler(this.BTN_CLOSE_Click);
            // 
            // PLP3052
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.BTN_CLOSE);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.txtOutQty);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtStockQty);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtOrderQty);
            this.Controls.Add(this.label1);
            this.Name = "PLP3052";
            this.Text = "出库数量(PLP3052)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP3052_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
