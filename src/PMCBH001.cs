/*
 * A menu form that loads stock data and the current user's role list from a web service, then
 * enables each of its six function buttons only if that list grants it. The load handler fills
 * ds_Role before calling Role_Check, which reads it. Any failure while fetching or checking
 * disables every function button and shows the common error message. Each function button opens a
 * child form modally, sometimes passing a code, and disposes it once it closes; the close button
 * ends the menu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZALREDOR.Common;
using System.Data;

namespace ZALREDOR
{
    public class PMCBH001 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button BTN_10;
        private System.Windows.Forms.Button BTN_01;
        private System.Windows.Forms.Button BTN_PLP5090;
        private System.Windows.Forms.Button BTN_02;
        private System.Windows.Forms.Button BTN_PLP5080;
        private System.Windows.Forms.Button BTN_03;
        private System.Windows.Forms.Button BTN_04;

        private System.ComponentModel.IContainer components1 = null;
        /// <summary>
        /// Starts with no tables; the load handler replaces it with the user's role list before
        /// Role_Check reads its first table.
        /// </summary>
        DataSet ds_Role = new DataSet();

        public PMCBH001()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components1 != null))
            {
                components1.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            BTN_10 = new System.Windows.Forms.Button();
            BTN_01 = new System.Windows.Forms.Button();
            BTN_PLP5090 = new System.Windows.Forms.Button();
            BTN_02 = new System.Windows.Forms.Button();
            BTN_PLP5080 = new System.Windows.Forms.Button();
            BTN_03 = new System.Windows.Forms.Button();
            BTN_04 = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // BTN_10
            // 
            BTN_10.Font = new System.Drawing.Font("宋体", 10F);
            BTN_10.Location = new System.Drawing.Point(165, 262);
            BTN_10.Name = "BTN_10";
            BTN_10.Size = new System.Drawing.Size(65, 20);
            BTN_10.TabIndex = 99;
            BTN_10.Text = "关闭";
            BTN_10.Click += new System.EventHandler(BTN_10_Click);
            // 
            // BTN_01
            // 
            BTN_01.Font = new System.Drawing.Font("宋体", 10F);
            BTN_01.Location = new System.Drawing.Point(10, 14);
            BTN_01.Name = "BTN_01";
            BTN_01.Size = new System.Drawing.Size(107, 25);
            BTN_01.TabIndex = 1;
            BTN_01.Text = "成品入库";
            BTN_01.Click += new System.EventHandler(BTN_PLP5041_1_Click);
            // 
            // BTN_PLP5090
            // 
            BTN_PLP5090.Font = new System.Drawing.Font("宋体", 10F);
            BTN_PLP5090.Location = new System.Drawing.Point(10, 107);
            BTN_PLP5090.Name = "BTN_PLP5090";
            BTN_PLP5090.Size = new System.Drawing.Size(107, 25);
            BTN_PLP5090.TabIndex = 6;
            BTN_PLP5090.Text = "成品库位查询";
            BTN_PLP5090.Click += new System.EventHandler(BTN_PLP5090_Click);
            // 
            // BTN_02
            // 
            BTN_02.BackColor = System.Drawing.Color.LightGreen;
            BTN_02.Font = new System.Drawing.Font("宋体", 10F);
            BTN_02.Location = new System.Drawing.Point(123, 14);
            BTN_02.Name = "BTN_02";
            BTN_02.Size = new System.Drawing.Size(107, 25);
            BTN_02.TabIndex = 2;
            BTN_02.Text = "个别入库";
            BTN_02.Click += new System.EventHandler(BTN_PLP5041_2_Click);
            // 
            // BTN_PLP5080
            // 
            BTN_PLP5080.Font = new System.Drawing.Font("宋体", 10F);
            BTN_PLP5080.Location = new System.Drawing.Point(10, 76);
            BTN_PLP5080.Name = "BTN_PLP5080";
            BTN_PLP5080.Size = new System.Drawing.Size(107, 25);
            BTN_PLP5080.TabIndex = 5;
            BTN_PLP5080.Text = "成品库位调整";
            BTN_PLP5080.Click += new System.EventHandler(BTN_PLP5080_Click);
            // 
            // BTN_03
            // 
            BTN_03.Font = new System.Drawing.Font("宋体", 10F);
            BTN_03.Location = new System.Drawing.Point(10, 45);
            BTN_03.Name = "BTN_03";
            BTN_03.Size = new System.Drawing.Size(107, 25);
            BTN_03.TabIndex = 3;
            BTN_03.Text = "成品出库";
            BTN_03.Click += new System.EventHandler(BTN_PLP5051_1_Click);
            // 
            // BTN_04
            // 
            BTN_04.BackColor = System.Drawing.Color.LightGreen;
            BTN_04.Font = new System.Drawing.Font("宋体", 10F);
            BTN_04.Location = new System.Drawing.Point(123, 45);
            BTN_04.Name = "BTN_04";
            BTN_04.Size = new System.Drawing.Size(107, 25);
            BTN_04.TabIndex = 4;
            BTN_04.Text = "个别出库";
            BTN_04.Click += new System.EventHandler(BTN_PLP5051_2_Click);
            // 
            // PMCBH001
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            ClientSize = new System.Drawing.Size(238, 295);
            ControlBox = false;
            Controls.Add(BTN_04);
            Controls.Add(BTN_03);
            Controls.Add(BTN_PLP5080);
            Controls.Add(BTN_02);
            Controls.Add(BTN_PLP5090);
            Controls.Add(BTN_01);
            Controls.Add(BTN_10);
            KeyPreview = true;
            Name = "PMCBH001";
            Text = "PLPH001-MENU";
            TopMost = true;
            Load += new System.EventHandler(PMCBH001_Load);
            ResumeLayout(false);
        }

        /// <summary>
        /// Stores the stock data in the shared SysVariable.ds_M_STOCK, then applies roles. The
        /// catch also receives errors Role_Check raises outside its own try, such as a role result
        /// with no tables.
        /// </summary>
        private void PMCBH001_Load(object sender, EventArgs e)
        {
            string sIpAddress = SysVariable.ServiceIp;
            try
            {
                WebService.ws F0_webservice = new WebService.ws();
                // The endpoint is rebuilt on every load from the configured service host, so
                // changing SysVariable.ServiceIp before the form opens redirects both calls.
                F0_webservice.Url = "http://" + sIpAddress + "/WebService/ws.asmx";
                SysVariable.ds_M_STOCK = F0_webservice.F_H000_1();
                ds_Role = F0_webservice.F_H000_GetRoleList(SysVariable.gStr_UserId);

                Role_Check();
            }
            catch
            {
                DisableFunctionButtons();
                MessageBox.Show(SysVariable.MSG_COM_012);
            }

        }

        /// <summary>
        /// Shared by three paths: a failed load, a failed role lookup and an empty role table.
        /// </summary>
        private void DisableFunctionButtons()
        {
            BTN_01.Enabled = false;
            BTN_02.Enabled = false;
            BTN_03.Enabled = false;
            BTN_04.Enabled = false;
            BTN_PLP5080.Enabled = false;
            BTN_PLP5090.Enabled = false;
        }

        private void Role_Check()
        {
            DataRow[] ldr;
            // An empty role table disables all buttons with no message. Indexing Tables[0] sits
            // outside the inner try, so a missing table throws to the load handler instead.
            if (ds_Role.Tables[0].Rows.Count > 0)
            {
                try
                {
                    // A button is enabled when at least one row matches form id PMCBH001_2 and its
                    // FUNC_ID, so duplicate rows still count as granted. Each button is set
                    // explicitly either way, so the result does not depend on designer defaults.
                    ldr = ds_Role.Tables[0].Select("FORM_ID='PMCBH001_2' AND FUNC_ID='BTN_01'");
                    if (ldr.Length > 0)
                    {
                        BTN_01.Enabled = true;
                    }
                    else
                    {
                        BTN_01.Enabled = false;
                    }

                    ldr = ds_Role.Tables[0].Select("FORM_ID='PMCBH001_2' AND FUNC_ID='BTN_02'");
                    if (ldr.Length > 0)
                    {
                        BTN_02.Enabled = true;
                    }
                    else
                    {
                        BTN_02.Enabled = false;
                    }

                    ldr = ds_Role.Tables[0].Select("FORM_ID='PMCBH001_2' AND FUNC_ID='BTN_03'");
                    if (ldr.Length > 0)
                    {
                        BTN_03.Enabled = true;
                    }
                    else
                    {
                        BTN_03.Enabled = false;
                    }

                    ldr = ds_Role.Tables[0].Select("FORM_ID='PMCBH001_2' AND FUNC_ID='BTN_04'");
                    if (ldr.Length > 0)
                    {
                        BTN_04.Enabled = true;
                    }
                    else
                    {
                        BTN_04.Enabled = false;
                    }

                    ldr = ds_Role.Tables[0].Select("FORM_ID='PMCBH001_2' AND FUNC_ID='BTN_PLP5080'");
                    if (ldr.Length > 0)
                    {
                        BTN_PLP5080.Enabled = true;
                    }
                    else
                    {
                        BTN_PLP5080.Enabled = false;
                    }

                    ldr = ds_Role.Tables[0].Select("FORM_ID='PMCBH001_2' AND FUNC_ID='BTN_PLP5090'");
                    if (ldr.Length > 0)
                    {
                        BTN_PLP5090.Enabled = true;
                    }
                    else
                    {
                        BTN_PLP5090.Enabled = false;
                    }                    
                }
                catch
                {
                    // If a Select fails partway, buttons enabled by earlier checks are switched
                    // off again, leaving no function available.
                    DisableFunctionButtons();
                    MessageBox.Show(SysVariable.MSG_COM_012);
                }

            }
            else
            {
                DisableFunctionButtons();
            }
        }


        #region 关闭
        private void BTN_10_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BTN_10_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, so pressing it runs the same close path as a click.
            if (e.KeyChar == 13)
            {
                BTN_10_Click(this, e);
            }
        }
        #endregion


        #region 成品入库页面跳转

        /// <summary>
        /// ShowDialog blocks the menu until the child closes. A form shown this way is not disposed
        /// on close, so Dispose releases it here.
        /// </summary>
        private void BTN_PLP5041_1_Click(object sender, EventArgs e)
        {
            PLP5041 myform = new PLP5041("P0101");
            myform.ShowDialog();
            myform.Dispose();
        }

        #endregion


        #region 个别入库页面跳转

        /// <summary>
        /// Opens the same PLP5041 form as the button above, but with the code P0102 instead of
        /// P0101.
        /// </summary>
        private void BTN_PLP5041_2_Click(object sender, EventArgs e)
        {
            PLP5041 myform = new PLP5041("P0102");
            myform.ShowDialog();
            myform.Dispose();
        }

        #endregion


        #region 成品出库页面跳转

        /// <summary>
        /// PLP5051 serves both outbound buttons; this one passes P0103 and the next passes P0104.
        /// </summary>
        private void BTN_PLP5051_1_Click(object sender, EventArgs e)
        {
            PLP5051 myform = new PLP5051("P0103");
            myform.ShowDialog();
            myform.Dispose();
        }

        #endregion


        #region 个别出库页面跳转

        private void BTN_PLP5051_2_Click(object sender, EventArgs e)
        {
            PLP5051 myform = new PLP5051("P0104");
            myform.ShowDialog();
            myform.Dispose();
        }

        #endregion



        #region 成品库位调整页面跳转

        /// <summary>
        /// Unlike the four forms above, this one takes no code argument. The query form below takes
        /// none either.
        /// </summary>
        private void BTN_PLP5080_Click(object sender, EventArgs e)
        {
            PLP5080 myform = new PLP5080();
            myform.ShowDialog();
            myform.Dispose();
        }

        #endregion

        #region 成品库位查询页面跳转
        private void BTN_PLP5090_Click(object sender, EventArgs e)
        {
            PLP5090 myform = new PLP5090();
            myform.ShowDialog();
            myform.Dispose();
        }
        #endregion
    }
}
