namespace ZALREDOR
{
    partial class PLP4020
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtSchedule = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSMTSchedule = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPartCD = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPartLot = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.BTN_CLOSE = new System.Windows.Forms.Button();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.rdBtn1 = new System.Windows.Forms.RadioButton();
            this.rdBtn2 = new System.Windows.Forms.RadioButton();
            this.txtPosition = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtLane = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.BTN_CLEAR = new System.Windows.Forms.Button();
            this.txtSEQ = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtSchedule
            // 
            this.txtSchedule.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtSchedule.Location = new System.Drawing.Point(74, 38);
            this.txtSchedule.Name = "txtSchedule";
            this.txtSchedule.ReadOnly = true;
            this.txtSchedule.Size = new System.Drawing.Size(157, 22);
            this.txtSchedule.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(10, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.Text = "生产计划";
            // 
            // txtSMTSchedule
            // 
            this.txtSMTSchedule.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtSMTSchedule.Location = new System.Drawing.Point(74, 68);
            this.txtSMTSchedule.Name = "txtSMTSchedule";
            this.txtSMTSchedule.ReadOnly = true;
            this.txtSMTSchedule.Size = new System.Drawing.Size(157, 22);
            this.txtSMTSchedule.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(10, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 20);
            this.label2.Text = "SMT计划号";
            // 
            // txtUserId
            // 
            this.txtUserId.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtUserId.Location = new System.Drawing.Point(74, 98);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.ReadOnly = true;
            this.txtUserId.Size = new System.Drawing.Size(157, 22);
            this.txtUserId.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(10, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 20);
            this.label3.Text = "操作担当";
            // 
            // txtPartCD
            // 
            this.txtPartCD.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtPartCD.Location = new System.Drawing.Point(74, 128);
            this.txtPartCD.Name = "txtPartCD";
            this.txtPartCD.ReadOnly = true;
            this.txtPartCD.Size = new System.Drawing.Size(157, 22);
            this.txtPartCD.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(10, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 16);
            this.label4.Text = "部品编号";
            // 
            // txtPartLot
            // 
            this.txtPartLot.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtPartLot.Location = new System.Drawing.Point(74, 158);
            this.txtPartLot.Name = "txtPartLot";
            this.txtPartLot.ReadOnly = true;
            this.txtPartLot.Size = new System.Drawing.Size(157, 22);
            this.txtPartLot.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(10, 164);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 16);
            this.label5.Text = "部品批号";
            // 
            // BTN_CLOSE
            // 
            this.BTN_CLOSE.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_CLOSE.Location = new System.Drawing.Point(166, 262);
            this.BTN_CLOSE.Name = "BTN_CLOSE";
            this.BTN_CLOSE.Size = new System.Drawing.Size(65, 20);
            this.BTN_CLOSE.TabIndex = 10;
            this.BTN_CLOSE.Text = "关闭";
            this.BTN_CLOSE.Click += new System.EventHandler(this.BTN_CLOSE_Click);
            // 
            // BTN_OK
            // 
            this.BTN_OK.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_OK.Location = new System.Drawing.Point(95, 262);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(65, 20);
            this.BTN_OK.TabIndex = 9;
            this.BTN_OK.Text = "配料照合";
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // rdBtn1
            // 
            this.rdBtn1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.rdBtn1.Location = new System.Drawing.Point(9, 230);
            this.rdBtn1.Name = "rdBtn1";
            this.rdBtn1.Size = new System.Drawing.Size(100, 20);
            this.rdBtn1.TabIndex = 7;
            this.rdBtn1.Text = "1段读取";
            this.rdBtn1.CheckedChanged += new System.EventHandler(this.rdBtn1_CheckedChanged);
            // 
            // rdBtn2
            // 
            this.rdBtn2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.rdBtn2.Location = new System.Drawing.Point(115, 231);
            this.rdBtn2.Name = "rdBtn2";
            this.rdBtn2.Size = new System.Drawing.Size(100, 20);
            this.rdBtn2.TabIndex = 8;
            this.rdBtn2.Text = "2段读取";
            this.rdBtn2.CheckedChanged += new System.EventHandler(this.rdBtn2_CheckedChanged);
            // 
            // txtPosition
            // 
            this.txtPosition.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtPosition.Location = new System.Drawing.Point(74, 7);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.ReadOnly = true;
            this.txtPosition.Size = new System.Drawing.Size(157, 22);
            this.txtPosition.TabIndex = 19;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(10, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 16);
            this.label6.Text = "部门";
            // 
            // txtLane
            // 
            this.txtLane.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtLane.Location = new System.Drawing.Point(74, 187);
            this.txtLane.Name = "txtLane";
            this.txtLane.ReadOnly = true;
            this.txtLane.Size = new System.Drawing.Size(157, 22);
            this.txtLane.TabIndex = 22;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(10, 193);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 16);
            this.label7.Text = "格板号";
            // 
            // BTN_CLEAR
            // 
            this.BTN_CLEAR.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_CLEAR.Location = new System.Drawing.Point(10, 262);
            this.BTN_CLEAR.Name = "BTN_CLEAR";
            this.BTN_CLEAR.Size = new System.Drawing.Size(79, 20);
            this.BTN_CLEAR.TabIndex = 24;
            this.BTN_CLEAR.Text = "清空配料照合";
            this.BTN_CLEAR.Click += new System.EventHandler(this.BTN_CLEAR_Click);
            // 
            // txtSEQ
            // 
            this.txtSEQ.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.txtSEQ.Location = new System.Drawing.Point(130, 215);
            this.txtSEQ.Name = "txtSEQ";
            this.txtSEQ.ReadOnly = true;
            this.txtSEQ.Size = new System.Drawing.Size(101, 22);
            this.txtSEQ.TabIndex = 26;
            this.txtSEQ.Visible = false;
            // 
            // PLP4020
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.BTN_CLEAR);
            this.Controls.Add(this.txtLane);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.rdBtn2);
            this.Controls.Add(this.rdBtn1);
            this.Controls.Add(this.BTN_CLOSE);
            this.Controls.Add(this.txtPartLot);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPartCD);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSMTSchedule);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSchedule);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSEQ);
            this.KeyPreview = true;
            this.Name = "PLP4020";
            this.Text = "SMT配料照合(PLP4020)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP4020_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtSchedule;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSMTSchedule;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPartCD;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPartLot;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button BTN_CLOSE;
        private System.Windows.Forms.Button BTN_OK;
        private System.Windows.Forms.RadioButton rdBtn1;
        private System.Windows.Forms.RadioButton rdBtn2;
        private System.Windows.Forms.TextBox txtPosition;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtLane;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button BTN_CLEAR;
        private System.Windows.Forms.TextBox txtSEQ;
    }
}
