namespace ZALREDOR
{
    partial class PLP5051
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.stockOutNoLabel = new System.Windows.Forms.Label();
            this.txt_stockOutNo = new System.Windows.Forms.TextBox();
            this.txt_fcode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbFcode = new System.Windows.Forms.ComboBox();
            this.txt_productSno = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Qty = new System.Windows.Forms.TextBox();
            this.qtySumLabel = new System.Windows.Forms.Label();
            this.txt_position = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_qtyCount = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.BTN_01 = new System.Windows.Forms.Button();
            this.BTN_10 = new System.Windows.Forms.Button();
            this.txt_qtyTotal = new System.Windows.Forms.TextBox();
            this.qtyTotalLabel = new System.Windows.Forms.Label();
            this.txt_qtySum = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // stockOutNoLabel
            // 
            this.stockOutNoLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.stockOutNoLabel.Location = new System.Drawing.Point(10, 9);
            this.stockOutNoLabel.Name = "stockOutNoLabel";
            this.stockOutNoLabel.Size = new System.Drawing.Size(74, 20);
            this.stockOutNoLabel.Text = "入库单号";
            // 
            // txt_stockOutNo
            // 
            this.txt_stockOutNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_stockOutNo.Location = new System.Drawing.Point(72, 7);
            this.txt_stockOutNo.Name = "txt_stockOutNo";
            this.txt_stockOutNo.Size = new System.Drawing.Size(154, 20);
            this.txt_stockOutNo.TabIndex = 0;
            this.txt_stockOutNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_stockOutNo_KeyPress);
            // 
            // txt_fcode
            // 
            this.txt_fcode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_fcode.Location = new System.Drawing.Point(72, 34);
            this.txt_fcode.Name = "txt_fcode";
            this.txt_fcode.Size = new System.Drawing.Size(154, 20);
            this.txt_fcode.TabIndex = 2;
            this.txt_fcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_fcode_KeyPress);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(10, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 20);
            this.label3.Text = "实际品番";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(10, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 20);
            this.label4.Text = "SAP品番";
            // 
            // cmbFcode
            // 
            this.cmbFcode.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.cmbFcode.Location = new System.Drawing.Point(72, 60);
            this.cmbFcode.Name = "cmbFcode";
            this.cmbFcode.Size = new System.Drawing.Size(154, 22);
            this.cmbFcode.TabIndex = 3;
            this.cmbFcode.SelectedIndexChanged += new System.EventHandler(this.cmbFcode_SelectedIndexChanged);
            // 
            // txt_productSno
            // 
            this.txt_productSno.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_productSno.Location = new System.Drawing.Point(72, 146);
            this.txt_productSno.Name = "txt_productSno";
            this.txt_productSno.Size = new System.Drawing.Size(154, 20);
            this.txt_productSno.TabIndex = 4;
            this.txt_productSno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_productSno_KeyPress);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(10, 149);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 20);
            this.label5.Text = "成品SN";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(10, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 20);
            this.label6.Text = "数量";
            // 
            // txt_Qty
            // 
            this.txt_Qty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_Qty.Location = new System.Drawing.Point(72, 176);
            this.txt_Qty.Name = "txt_Qty";
            this.txt_Qty.Size = new System.Drawing.Size(154, 20);
            this.txt_Qty.TabIndex = 5;
            // 
            // qtySumLabel
            // 
            this.qtySumLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.qtySumLabel.Location = new System.Drawing.Point(10, 119);
            this.qtySumLabel.Name = "qtySumLabel";
            this.qtySumLabel.Size = new System.Drawing.Size(59, 26);
            this.qtySumLabel.Text = "已出数量";
            // 
            // txt_position
            // 
            this.txt_position.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_position.Location = new System.Drawing.Point(72, 205);
            this.txt_position.Name = "txt_position";
            this.txt_position.Size = new System.Drawing.Size(154, 20);
            this.txt_position.TabIndex = 7;
            this.txt_position.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_position_KeyPress);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(10, 209);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 20);
            this.label8.Text = "库位";
            // 
            // txt_qtyCount
            // 
            this.txt_qtyCount.Enabled = false;
            this.txt_qtyCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_qtyCount.Location = new System.Drawing.Point(72, 233);
            this.txt_qtyCount.Name = "txt_qtyCount";
            this.txt_qtyCount.Size = new System.Drawing.Size(154, 20);
            this.txt_qtyCount.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(10, 235);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 18);
            this.label9.Text = "累计数量";
            // 
            // BTN_01
            // 
            this.BTN_01.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_01.Location = new System.Drawing.Point(88, 263);
            this.BTN_01.Name = "BTN_01";
            this.BTN_01.Size = new System.Drawing.Size(65, 20);
            this.BTN_01.TabIndex = 9;
            this.BTN_01.Text = "出库";
            this.BTN_01.Click += new System.EventHandler(this.BTN_01_Click);
            // 
            // BTN_10
            // 
            this.BTN_10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_10.Location = new System.Drawing.Point(159, 263);
            this.BTN_10.Name = "BTN_10";
            this.BTN_10.Size = new System.Drawing.Size(65, 20);
            this.BTN_10.TabIndex = 10;
            this.BTN_10.Text = "关闭";
            this.BTN_10.Click += new System.EventHandler(this.BTN_10_Click);
            // 
            // txt_qtyTotal
            // 
            this.txt_qtyTotal.Enabled = false;
            this.txt_qtyTotal.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_qtyTotal.Location = new System.Drawing.Point(72, 88);
            this.txt_qtyTotal.Name = "txt_qtyTotal";
            this.txt_qtyTotal.Size = new System.Drawing.Size(154, 20);
            this.txt_qtyTotal.TabIndex = 0;
            this.txt_qtyTotal.TabStop = false;
            // 
            // qtyTotalLabel
            // 
            this.qtyTotalLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.qtyTotalLabel.Location = new System.Drawing.Point(10, 90);
            this.qtyTotalLabel.Name = "qtyTotalLabel";
            this.qtyTotalLabel.Size = new System.Drawing.Size(74, 20);
            this.qtyTotalLabel.Text = "应出数量";
            // 
            // txt_qtySum
            // 
            this.txt_qtySum.Enabled = false;
            this.txt_qtySum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_qtySum.Location = new System.Drawing.Point(72, 116);
            this.txt_qtySum.Name = "txt_qtySum";
            this.txt_qtySum.Size = new System.Drawing.Size(154, 20);
            this.txt_qtySum.TabIndex = 0;
            this.txt_qtySum.TabStop = false;
            // 
            // PLP5051
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.txt_qtySum);
            this.Controls.Add(this.BTN_01);
            this.Controls.Add(this.BTN_10);
            this.Controls.Add(this.txt_qtyCount);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_position);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.qtySumLabel);
            this.Controls.Add(this.txt_Qty);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_productSno);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbFcode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_fcode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_qtyTotal);
            this.Controls.Add(this.qtyTotalLabel);
            this.Controls.Add(this.txt_stockOutNo);
            this.Controls.Add(this.stockOutNoLabel);
            this.KeyPreview = true;
            this.Name = "PLP5051";
            this.Text = "PLP5051";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP5051_Load);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Label stockOutNoLabel;
        private System.Windows.Forms.TextBox txt_stockOutNo;
        private System.Windows.Forms.TextBox txt_fcode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbFcode;
        private System.Windows.Forms.TextBox txt_productSno;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_Qty;
        private System.Windows.Forms.Label qtySumLabel;
        private System.Windows.Forms.TextBox txt_position;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_qtyCount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button BTN_01;
        private System.Windows.Forms.Button BTN_10;
        private System.Windows.Forms.TextBox txt_qtyTotal;
        private System.Windows.Forms.Label qtyTotalLabel;
        private System.Windows.Forms.TextBox txt_qtySum;
    }
}
