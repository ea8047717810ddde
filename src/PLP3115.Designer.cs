namespace ZALREDOR
{
    partial class PLP3115
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtQtyIn = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPartLotIn = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPartCDIn = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBoxIn = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBillIn = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPositionCDIn = new System.Windows.Forms.TextBox();
            this.cmb_TypeIn = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.BTN_CLOSE_IN = new System.Windows.Forms.Button();
            this.BTN_OK_IN = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txt_partName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPositionNameIn = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.BTN_DTL = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtQtyIn
            // 
            this.txtQtyIn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtQtyIn.Location = new System.Drawing.Point(95, 179);
            this.txtQtyIn.MaxLength = 9;
            this.txtQtyIn.Name = "txtQtyIn";
            this.txtQtyIn.Size = new System.Drawing.Size(136, 20);
            this.txtQtyIn.TabIndex = 21;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(7, 181);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 18);
            this.label6.Text = "数量";
            // 
            // txtPartLotIn
            // 
            this.txtPartLotIn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtPartLotIn.Location = new System.Drawing.Point(95, 153);
            this.txtPartLotIn.Name = "txtPartLotIn";
            this.txtPartLotIn.ReadOnly = true;
            this.txtPartLotIn.Size = new System.Drawing.Size(136, 20);
            this.txtPartLotIn.TabIndex = 20;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(7, 155);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 18);
            this.label5.Text = "部品批号";
            // 
            // txtPartCDIn
            // 
            this.txtPartCDIn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtPartCDIn.Location = new System.Drawing.Point(95, 101);
            this.txtPartCDIn.Name = "txtPartCDIn";
            this.txtPartCDIn.ReadOnly = true;
            this.txtPartCDIn.Size = new System.Drawing.Size(136, 20);
            this.txtPartCDIn.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(7, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 18);
            this.label4.Text = "材料编码";
            // 
            // txtBoxIn
            // 
            this.txtBoxIn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtBoxIn.Location = new System.Drawing.Point(95, 75);
            this.txtBoxIn.Name = "txtBoxIn";
            this.txtBoxIn.ReadOnly = true;
            this.txtBoxIn.Size = new System.Drawing.Size(136, 20);
            this.txtBoxIn.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(7, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 18);
            this.label3.Text = "箱号";
            // 
            // txtBillIn
            // 
            this.txtBillIn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtBillIn.Location = new System.Drawing.Point(95, 49);
            this.txtBillIn.Name = "txtBillIn";
            this.txtBillIn.ReadOnly = true;
            this.txtBillIn.Size = new System.Drawing.Size(136, 20);
            this.txtBillIn.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(7, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 18);
            this.label2.Text = "现品票编号";
            // 
            // txtPositionCDIn
            // 
            this.txtPositionCDIn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtPositionCDIn.Location = new System.Drawing.Point(95, 226);
            this.txtPositionCDIn.Name = "txtPositionCDIn";
            this.txtPositionCDIn.ReadOnly = true;
            this.txtPositionCDIn.Size = new System.Drawing.Size(136, 20);
            this.txtPositionCDIn.TabIndex = 16;
            this.txtPositionCDIn.Visible = false;
            // 
            // cmb_TypeIn
            // 
            this.cmb_TypeIn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.cmb_TypeIn.Location = new System.Drawing.Point(95, 208);
            this.cmb_TypeIn.Name = "cmb_TypeIn";
            this.cmb_TypeIn.Size = new System.Drawing.Size(136, 20);
            this.cmb_TypeIn.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(7, 210);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 18);
            this.label8.Text = "调整理由";
            // 
            // BTN_CLOSE_IN
            // 
            this.BTN_CLOSE_IN.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_CLOSE_IN.Location = new System.Drawing.Point(166, 252);
            this.BTN_CLOSE_IN.Name = "BTN_CLOSE_IN";
            this.BTN_CLOSE_IN.Size = new System.Drawing.Size(65, 20);
            this.BTN_CLOSE_IN.TabIndex = 25;
            this.BTN_CLOSE_IN.Text = "关闭";
            this.BTN_CLOSE_IN.Click += new System.EventHandler(this.BTN_CLOSE_IN_Click);
            // 
            // BTN_OK_IN
            // 
            this.BTN_OK_IN.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_OK_IN.Location = new System.Drawing.Point(95, 252);
            this.BTN_OK_IN.Name = "BTN_OK_IN";
            this.BTN_OK_IN.Size = new System.Drawing.Size(65, 20);
            this.BTN_OK_IN.TabIndex = 24;
            this.BTN_OK_IN.Text = "保存";
            this.BTN_OK_IN.Click += new System.EventHandler(this.BTN_OK_IN_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(16, 247);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(10, 23);
            this.textBox1.TabIndex = 29;
            this.textBox1.Visible = false;
            // 
            // txt_partName
            // 
            this.txt_partName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_partName.Location = new System.Drawing.Point(95, 127);
            this.txt_partName.Name = "txt_partName";
            this.txt_partName.ReadOnly = true;
            this.txt_partName.Size = new System.Drawing.Size(136, 20);
            this.txt_partName.TabIndex = 38;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(7, 129);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 18);
            this.label7.Text = "材料名称";
            // 
            // txtPositionNameIn
            // 
            this.txtPositionNameIn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtPositionNameIn.Location = new System.Drawing.Point(95, 23);
            this.txtPositionNameIn.Name = "txtPositionNameIn";
            this.txtPositionNameIn.ReadOnly = true;
            this.txtPositionNameIn.Size = new System.Drawing.Size(136, 20);
            this.txtPositionNameIn.TabIndex = 48;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(7, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 18);
            this.label9.Text = "货架位";
            // 
            // BTN_DTL
            // 
            this.BTN_DTL.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_DTL.Location = new System.Drawing.Point(24, 252);
            this.BTN_DTL.Name = "BTN_DTL";
            this.BTN_DTL.Size = new System.Drawing.Size(65, 20);
            this.BTN_DTL.TabIndex = 23;
            this.BTN_DTL.Text = "明细";
            this.BTN_DTL.Click += new System.EventHandler(this.BTN_DTL_Click);
            // 
            // PLP3115
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.txtPositionNameIn);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_partName);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.txtQtyIn);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPartLotIn);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPartCDIn);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtBoxIn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBillIn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPositionCDIn);
            this.Controls.Add(this.cmb_TypeIn);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.BTN_CLOSE_IN);
            this.Controls.Add(this.BTN_OK_IN);
            this.Controls.Add(this.BTN_DTL);
            this.KeyPreview = true;
            this.Name = "PLP3115";
            this.Text = "材料在库调整(PLP3115)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP3115_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtQtyIn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPartLotIn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPartCDIn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBoxIn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBillIn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPositionCDIn;
        private System.Windows.Forms.ComboBox cmb_TypeIn;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button BTN_CLOSE_IN;
        private System.Windows.Forms.Button BTN_OK_IN;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox txt_partName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPositionNameIn;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button BTN_DTL;
    }
}
