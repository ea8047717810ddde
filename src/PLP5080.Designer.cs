namespace ZALREDOR
{
    partial class PLP5080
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

        private void InitializeComponent()
        {
            this.txt_TransNo = new System.Windows.Forms.TextBox();
            this.lbl_TransNo = new System.Windows.Forms.Label();
            this.txt_PositionFr = new System.Windows.Forms.TextBox();
            this.lbl_PositionFr = new System.Windows.Forms.Label();
            this.txt_RealCode = new System.Windows.Forms.TextBox();
            this.lbl_RealCode = new System.Windows.Forms.Label();
            this.lbl_SapCode = new System.Windows.Forms.Label();
            this.BTN_05 = new System.Windows.Forms.Button();
            this.lbl_QtyAtPosition = new System.Windows.Forms.Label();
            this.txt_QtyAtPosition = new System.Windows.Forms.TextBox();
            this.lbl_ProductSn = new System.Windows.Forms.Label();
            this.txt_ProductSn = new System.Windows.Forms.TextBox();
            this.lbl_QtyInput = new System.Windows.Forms.Label();
            this.txt_QtyInput = new System.Windows.Forms.TextBox();
            this.lbl_TotalAdjQty = new System.Windows.Forms.Label();
            this.txt_TotalAdjQty = new System.Windows.Forms.TextBox();
            this.lbl_PositionTo = new System.Windows.Forms.Label();
            this.txt_PositionTo = new System.Windows.Forms.TextBox();
            this.BTN_01 = new System.Windows.Forms.Button();
            this.cmb_SapCode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // txt_TransNo
            // 
            this.txt_TransNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_TransNo.Location = new System.Drawing.Point(86, 10);
            this.txt_TransNo.Name = "txt_TransNo";
            this.txt_TransNo.Size = new System.Drawing.Size(140, 20);
            this.txt_TransNo.TabIndex = 0;
            this.txt_TransNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TransNo_KeyPress);
            // 
            // lbl_TransNo
            // 
            this.lbl_TransNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.lbl_TransNo.Location = new System.Drawing.Point(6, 15);
            this.lbl_TransNo.Name = "lbl_TransNo";
            this.lbl_TransNo.Size = new System.Drawing.Size(80, 15);
            this.lbl_TransNo.Text = "移库单号";
            // 
            // txt_PositionFr
            // 
            this.txt_PositionFr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PositionFr.Location = new System.Drawing.Point(86, 45);
            this.txt_PositionFr.Name = "txt_PositionFr";
            this.txt_PositionFr.Size = new System.Drawing.Size(140, 20);
            this.txt_PositionFr.TabIndex = 1;
            // 
            // lbl_PositionFr
            // 
            this.lbl_PositionFr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.lbl_PositionFr.Location = new System.Drawing.Point(6, 50);
            this.lbl_PositionFr.Name = "lbl_PositionFr";
            this.lbl_PositionFr.Size = new System.Drawing.Size(80, 15);
            this.lbl_PositionFr.Text = "库位From";
            // 
            // txt_RealCode
            // 
            this.txt_RealCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_RealCode.Location = new System.Drawing.Point(86, 71);
            this.txt_RealCode.Name = "txt_RealCode";
            this.txt_RealCode.Size = new System.Drawing.Size(140, 20);
            this.txt_RealCode.TabIndex = 2;
            this.txt_RealCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_RealCode_KeyPress);
            // 
            // lbl_RealCode
            // 
            this.lbl_RealCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.lbl_RealCode.Location = new System.Drawing.Point(6, 77);
            this.lbl_RealCode.Name = "lbl_RealCode";
            this.lbl_RealCode.Size = new System.Drawing.Size(80, 15);
            this.lbl_RealCode.Text = "实际品番";
            // 
            // lbl_SapCode
            // 
            this.lbl_SapCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.lbl_SapCode.Location = new System.Drawing.Point(6, 103);
            this.lbl_SapCode.Name = "lbl_SapCode";
            this.lbl_SapCode.Size = new System.Drawing.Size(80, 15);
            this.lbl_SapCode.Text = "SAP品番";
            // 
            // BTN_05
            // 
            this.BTN_05.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_05.Location = new System.Drawing.Point(158, 269);
            this.BTN_05.Name = "BTN_05";
            this.BTN_05.Size = new System.Drawing.Size(65, 20);
            this.BTN_05.TabIndex = 8;
            this.BTN_05.Text = "关闭";
            this.BTN_05.Click += new System.EventHandler(this.BTN_05_Click);
            // 
            // lbl_QtyAtPosition
            // 
            this.lbl_QtyAtPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.lbl_QtyAtPosition.Location = new System.Drawing.Point(6, 129);
            this.lbl_QtyAtPosition.Name = "lbl_QtyAtPosition";
            this.lbl_QtyAtPosition.Size = new System.Drawing.Size(80, 15);
            this.lbl_QtyAtPosition.Text = "库位现有数量";
            // 
            // txt_QtyAtPosition
            // 
            this.txt_QtyAtPosition.Enabled = false;
            this.txt_QtyAtPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_QtyAtPosition.Location = new System.Drawing.Point(86, 126);
            this.txt_QtyAtPosition.Name = "txt_QtyAtPosition";
            this.txt_QtyAtPosition.Size = new System.Drawing.Size(140, 20);
            this.txt_QtyAtPosition.TabIndex = 0;
            this.txt_QtyAtPosition.TabStop = false;
            // 
            // lbl_ProductSn
            // 
            this.lbl_ProductSn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.lbl_ProductSn.Location = new System.Drawing.Point(6, 155);
            this.lbl_ProductSn.Name = "lbl_ProductSn";
            this.lbl_ProductSn.Size = new System.Drawing.Size(80, 15);
            this.lbl_ProductSn.Text = "成品SN";
            // 
            // txt_ProductSn
            // 
            this.txt_ProductSn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_ProductSn.Location = new System.Drawing.Point(86, 152);
            this.txt_ProductSn.Name = "txt_ProductSn";
            this.txt_ProductSn.Size = new System.Drawing.Size(140, 20);
            this.txt_ProductSn.TabIndex = 4;
            this.txt_ProductSn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_ProductSn_KeyPress);
            // 
            // lbl_QtyInput
            // 
            this.lbl_QtyInput.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.lbl_QtyInput.Location = new System.Drawing.Point(6, 181);
            this.lbl_QtyInput.Name = "lbl_QtyInput";
            this.lbl_QtyInput.Size = new System.Drawing.Size(80, 15);
            this.lbl_QtyInput.Text = "数量";
            // 
            // txt_QtyInput
            // 
            this.txt_QtyInput.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_QtyInput.Location = new System.Drawing.Point(86, 178);
            this.txt_QtyInput.Name = "txt_QtyInput";
            this.txt_QtyInput.Size = new System.Drawing.Size(140, 20);
            this.txt_QtyInput.TabIndex = 5;
            this.txt_QtyInput.TextChanged += new System.EventHandler(this.txt_QtyInput_TextChanged);
            // 
            // lbl_TotalAdjQty
            // 
            this.lbl_TotalAdjQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.lbl_TotalAdjQty.Location = new System.Drawing.Point(6, 207);
            this.lbl_TotalAdjQty.Name = "lbl_TotalAdjQty";
            this.lbl_TotalAdjQty.Size = new System.Drawing.Size(80, 15);
            this.lbl_TotalAdjQty.Text = "累计调整数量";
            // 
            // txt_TotalAdjQty
            // 
            this.txt_TotalAdjQty.Enabled = false;
            this.txt_TotalAdjQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_TotalAdjQty.Location = new System.Drawing.Point(86, 204);
            this.txt_TotalAdjQty.Name = "txt_TotalAdjQty";
            this.txt_TotalAdjQty.Size = new System.Drawing.Size(140, 20);
            this.txt_TotalAdjQty.TabIndex = 0;
            this.txt_TotalAdjQty.TabStop = false;
            // 
            // lbl_PositionTo
            // 
            this.lbl_PositionTo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.lbl_PositionTo.Location = new System.Drawing.Point(6, 243);
            this.lbl_PositionTo.Name = "lbl_PositionTo";
            this.lbl_PositionTo.Size = new System.Drawing.Size(80, 15);
            this.lbl_PositionTo.Text = "库位To";
            // 
            // txt_PositionTo
            // 
            this.txt_PositionTo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PositionTo.Location = new System.Drawing.Point(86, 238);
            this.txt_PositionTo.Name = "txt_PositionTo";
            this.txt_PositionTo.Size = new System.Drawing.Size(140, 20);
            this.txt_PositionTo.TabIndex = 6;
            this.txt_PositionTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_PositionTo_KeyPress);
            // 
            // BTN_01
            // 
            this.BTN_01.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_01.Location = new System.Drawing.Point(89, 269);
            this.BTN_01.Name = "BTN_01";
            this.BTN_01.Size = new System.Drawing.Size(65, 20);
            this.BTN_01.TabIndex = 7;
            this.BTN_01.Text = "移库";
            this.BTN_01.Click += new System.EventHandler(this.BTN_01_Click);
            // 
            // cmb_SapCode
            // 
            this.cmb_SapCode.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.cmb_SapCode.Location = new System.Drawing.Point(86, 98);
            this.cmb_SapCode.Name = "cmb_SapCode";
            this.cmb_SapCode.Size = new System.Drawing.Size(140, 22);
            this.cmb_SapCode.TabIndex = 3;
            this.cmb_SapCode.SelectedIndexChanged += new System.EventHandler(this.cmb_SapCode_SelectedIndexChanged);
            // 
            // PLP5080
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.cmb_SapCode);
            this.Controls.Add(this.txt_TotalAdjQty);
            this.Controls.Add(this.txt_QtyAtPosition);
            this.Controls.Add(this.txt_ProductSn);
            this.Controls.Add(this.txt_RealCode);
            this.Controls.Add(this.lbl_TotalAdjQty);
            this.Controls.Add(this.lbl_SapCode);
            this.Controls.Add(this.lbl_QtyAtPosition);
            this.Controls.Add(this.BTN_01);
            this.Controls.Add(this.BTN_05);
            this.Controls.Add(this.lbl_ProductSn);
            this.Controls.Add(this.lbl_RealCode);
            this.Controls.Add(this.txt_PositionTo);
            this.Controls.Add(this.lbl_PositionTo);
            this.Controls.Add(this.txt_PositionFr);
            this.Controls.Add(this.lbl_PositionFr);
            this.Controls.Add(this.txt_QtyInput);
            this.Controls.Add(this.lbl_QtyInput);
            this.Controls.Add(this.txt_TransNo);
            this.Controls.Add(this.lbl_TransNo);
            this.KeyPreview = true;
            this.Name = "PLP5080";
            this.Text = "成品库位调整(PLP5080)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP5080_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox txt_TransNo;
        private System.Windows.Forms.Label lbl_TransNo;
        private System.Windows.Forms.TextBox txt_PositionFr;
        private System.Windows.Forms.Label lbl_PositionFr;
        private System.Windows.Forms.TextBox txt_RealCode;
        private System.Windows.Forms.Label lbl_RealCode;
        private System.Windows.Forms.Label lbl_SapCode;
        private System.Windows.Forms.Button BTN_05;
        private System.Windows.Forms.Label lbl_QtyAtPosition;
        private System.Windows.Forms.TextBox txt_QtyAtPosition;
        private System.Windows.Forms.Label lbl_ProductSn;
        private System.Windows.Forms.TextBox txt_ProductSn;
        private System.Windows.Forms.Label lbl_QtyInput;
        private System.Windows.Forms.TextBox txt_QtyInput;
        private System.Windows.Forms.Label lbl_TotalAdjQty;
        private System.Windows.Forms.TextBox txt_TotalAdjQty;
        private System.Windows.Forms.Label lbl_PositionTo;
        private System.Windows.Forms.TextBox txt_PositionTo;
        private System.Windows.Forms.Button BTN_01;
        private System.Windows.Forms.ComboBox cmb_SapCode;
    }
}
