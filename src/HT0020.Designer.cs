namespace ZALREDOR
{
    partial class HT0020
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_ReceiveId = new System.Windows.Forms.TextBox();
            this.txt_BoxNo = new System.Windows.Forms.TextBox();
            this.txt_PartCd = new System.Windows.Forms.TextBox();
            this.txt_PartName = new System.Windows.Forms.TextBox();
            this.txt_PartLot = new System.Windows.Forms.TextBox();
            this.txt_Qty = new System.Windows.Forms.TextBox();
            this.BTN_01 = new System.Windows.Forms.Button();
            this.BTN_02 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_TypeIn = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_TP = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(13, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 20);
            this.label2.Text = "现品票编号";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(13, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 20);
            this.label3.Text = "箱号";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(13, 150);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 20);
            this.label4.Text = "材料编码";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(13, 181);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 20);
            this.label5.Text = "材料名称";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(13, 212);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 20);
            this.label6.Text = "部品批号";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(13, 241);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 20);
            this.label7.Text = "数量";
            // 
            // txt_ReceiveId
            // 
            this.txt_ReceiveId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_ReceiveId.Location = new System.Drawing.Point(85, 88);
            this.txt_ReceiveId.Name = "txt_ReceiveId";
            this.txt_ReceiveId.ReadOnly = true;
            this.txt_ReceiveId.Size = new System.Drawing.Size(136, 20);
            this.txt_ReceiveId.TabIndex = 7;
            // 
            // txt_BoxNo
            // 
            this.txt_BoxNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_BoxNo.Location = new System.Drawing.Point(85, 119);
            this.txt_BoxNo.Name = "txt_BoxNo";
            this.txt_BoxNo.ReadOnly = true;
            this.txt_BoxNo.Size = new System.Drawing.Size(136, 20);
            this.txt_BoxNo.TabIndex = 7;
            // 
            // txt_PartCd
            // 
            this.txt_PartCd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PartCd.Location = new System.Drawing.Point(85, 147);
            this.txt_PartCd.Name = "txt_PartCd";
            this.txt_PartCd.ReadOnly = true;
            this.txt_PartCd.Size = new System.Drawing.Size(136, 20);
            this.txt_PartCd.TabIndex = 7;
            // 
            // txt_PartName
            // 
            this.txt_PartName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PartName.Location = new System.Drawing.Point(85, 178);
            this.txt_PartName.Name = "txt_PartName";
            this.txt_PartName.ReadOnly = true;
            this.txt_PartName.Size = new System.Drawing.Size(136, 20);
            this.txt_PartName.TabIndex = 7;
            // 
            // txt_PartLot
            // 
            this.txt_PartLot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PartLot.Location = new System.Drawing.Point(85, 209);
            this.txt_PartLot.Name = "txt_PartLot";
            this.txt_PartLot.ReadOnly = true;
            this.txt_PartLot.Size = new System.Drawing.Size(136, 20);
            this.txt_PartLot.TabIndex = 7;
            // 
            // txt_Qty
            // 
            this.txt_Qty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_Qty.Location = new System.Drawing.Point(85, 238);
            this.txt_Qty.Name = "txt_Qty";
            this.txt_Qty.Size = new System.Drawing.Size(136, 20);
            this.txt_Qty.TabIndex = 7;
            // 
            // BTN_01
            // 
            this.BTN_01.Location = new System.Drawing.Point(86, 270);
            this.BTN_01.Name = "BTN_01";
            this.BTN_01.Size = new System.Drawing.Size(65, 20);
            this.BTN_01.TabIndex = 8;
            this.BTN_01.Text = "出库";
            this.BTN_01.Click += new System.EventHandler(this.BTN_01_Click);
            // 
            // BTN_02
            // 
            this.BTN_02.Location = new System.Drawing.Point(156, 270);
            this.BTN_02.Name = "BTN_02";
            this.BTN_02.Size = new System.Drawing.Size(65, 20);
            this.BTN_02.TabIndex = 8;
            this.BTN_02.Text = "关闭";
            this.BTN_02.Click += new System.EventHandler(this.BTN_02_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(13, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.Text = "出库理由";
            // 
            // cmb_TypeIn
            // 
            this.cmb_TypeIn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.cmb_TypeIn.Location = new System.Drawing.Point(85, 33);
            this.cmb_TypeIn.Name = "cmb_TypeIn";
            this.cmb_TypeIn.Size = new System.Drawing.Size(136, 20);
            this.cmb_TypeIn.TabIndex = 16;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(13, 264);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(10, 23);
            this.textBox1.TabIndex = 17;
            this.textBox1.Visible = false;
            // 
            // txt_Name
            // 
            this.txt_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_Name.Location = new System.Drawing.Point(85, 6);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.ReadOnly = true;
            this.txt_Name.Size = new System.Drawing.Size(136, 20);
            this.txt_Name.TabIndex = 29;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(14, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 20);
            this.label8.Text = "责任人";
            // 
            // txt_TP
            // 
            this.txt_TP.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_TP.Location = new System.Drawing.Point(85, 59);
            this.txt_TP.Name = "txt_TP";
            this.txt_TP.ReadOnly = true;
            this.txt_TP.Size = new System.Drawing.Size(136, 20);
            this.txt_TP.TabIndex = 39;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(13, 62);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 20);
            this.label9.Text = "托盘号";
            // 
            // HT0020
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 310);
            this.Controls.Add(this.txt_TP);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_Name);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.cmb_TypeIn);
            this.Controls.Add(this.BTN_02);
            this.Controls.Add(this.BTN_01);
            this.Controls.Add(this.txt_Qty);
            this.Controls.Add(this.txt_PartLot);
            this.Controls.Add(this.txt_PartName);
            this.Controls.Add(this.txt_PartCd);
            this.Controls.Add(this.txt_BoxNo);
            this.Controls.Add(this.txt_ReceiveId);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = "HT0020";
            this.Text = "HT0020(个别出库)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.HT0020_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_ReceiveId;
        private System.Windows.Forms.TextBox txt_BoxNo;
        private System.Windows.Forms.TextBox txt_PartCd;
        private System.Windows.Forms.TextBox txt_PartName;
        private System.Windows.Forms.TextBox txt_PartLot;
        private System.Windows.Forms.TextBox txt_Qty;
        private System.Windows.Forms.Button BTN_01;
        private System.Windows.Forms.Button BTN_02;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_TypeIn;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_TP;
        private System.Windows.Forms.Label label9;
    }
}
