/*
 * Shows the stock for a part when a code is scanned. Load subscribes HandleData to the scan event
 * of scanComm and rewrites one scanner property while scanning is off. Each scan is split into
 * fields. A six-field record whose first field is "B" sends its third field to the web service.
 * The returned rows fill the total box and the grid. The close button unsubscribes and disposes
 * scanComm before closing the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZALREDOR.Common;

namespace ZALREDOR
{
    public class PLP3116 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.TextBox txtPartCD;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGrid dgrid;
        private System.Windows.Forms.Button BTN_CLOSE_IN;
        private System.Windows.Forms.TextBox txtTotalQty;
        private System.Windows.Forms.Label label1;
		/// <summary>
		/// Source of the Scaned events. Load subscribes to it, and only BTN_CLOSE_IN_Click
		/// unsubscribes and disposes it.
		/// </summary>
		private ScanCommon scanComm = new ScanCommon();
        private System.ComponentModel.IContainer components = null;

        public PLP3116()
        {
            // Windows フォーム デザイナ サポートに必要です。
            InitializeComponent();
        }

        private void PLP3116_Load(object sender, System.EventArgs e)
        {
            try
            {
                scanComm.Scaned += new ScanCommon.ScanedEventHandler(PLP3116_OnScaned);
                //扫描功能关闭
                Bt.ScanLib.Control.btScanDisable();
                int iRet;        //执行结果
                // Unmanaged buffers are sized with Marshal.SizeOf of the parameter struct, so the
                // native call receives a buffer of the exact layout.
                IntPtr pCurrentFdSet = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(Bt.LibDef.BT_SCAN_FD_SET_PARAM)));
                iRet = Bt.ScanLib.Setting.btScanGetProperty((uint)Bt.LibDef.BT_SCAN_ID.BT_SCAN_FD_SET, pCurrentFdSet);       //获取FD选项
                Bt.LibDef.BT_SCAN_FD_SET_PARAM fdSetParam;
                fdSetParam = default(Bt.LibDef.BT_SCAN_FD_SET_PARAM);
                IntPtr pNewFdSet = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(Bt.LibDef.BT_SCAN_FD_SET_PARAM)));
                // The default-initialized struct is copied into the unmanaged buffer, because
                // btScanSetProperty takes a pointer and not the managed struct.
                System.Runtime.InteropServices.Marshal.StructureToPtr(fdSetParam, pNewFdSet, false);
                iRet = Bt.ScanLib.Setting.btScanSetProperty((uint)Bt.LibDef.BT_SCAN_ID.BT_SCAN_FD_SET, pNewFdSet);     //设置FD选项
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pCurrentFdSet);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pNewFdSet);
                //扫描功能开启
                Bt.ScanLib.Control.btScanEnable();
            }
            catch
            {
                // Any failure during setup shows the shared error message, and the form stays
                // open.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }

        public void PLP3116_OnScaned(object sender, ScanCommon.ScanEventArgs e)
        {
            this.HandleData(e.readData);
        }

        /// <summary>
        /// 根据读取的数据，进行业务处理
        /// </summary>
        /// <param name="TheReaderData">读取的数据</param>
        public void HandleData(string TheReaderData)
        {
            try
            {
                // The wait cursor covers the web call. The finally block restores it on every
                // path.
                Cursor.Current = Cursors.WaitCursor;
                WebService.ws ws_service = new WebService.ws();

                string strServiceIp = SysVariable.ServiceIp;
                // The service address is rebuilt from SysVariable.ServiceIp on every scan, so a
                // changed IP takes effect on the next scan.
                ws_service.Url = "http://" + strServiceIp + "/WebService/ws.asmx";

                //QR数据解析
                string[] partInfoSplit = CommonFunction.getPartInfo(TheReaderData);

                // Example: if getPartInfo returns six fields starting with "B", field [2] becomes
                // the part code. Any other scan, such as five fields or a first field of "A", does
                // nothing and leaves the screen as it was.
                if (partInfoSplit.Length == 6 && partInfoSplit[0].Equals("B"))
                {
                    string partCD = string.Empty;
                    partCD = partInfoSplit[2];


                    //***WEB Service***
                    ws_service.Url = "http://" + strServiceIp + "/WebService/ws.asmx";

                    this.txtPartCD.Text = partCD;

                    System.Windows.Forms.DataGridTableStyle TabStyle;
                    DataSet ds = new DataSet();
                    DataTable dt = new DataTable();
                    TabStyle = new DataGridTableStyle();
                    // The mapping name "Assign" must equal the table name set below. If they
                    // differ, the style does not apply, and grdStyleSet's lookups in
                    // TableStyles[0] fail.
                    TabStyle.MappingName = "Assign";
                    dgrid.TableStyles.Clear();
                    dgrid.TableStyles.Add(TabStyle);
                    ds = ws_service.PLP3116_GetPartStockInfo(partCD);
                    // With no rows the total shows "0". Otherwise TOTAL_QTY is read from the first
                    // row only.
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        this.txtTotalQty.Text = "0";
                    }
                    else
                    {
                        this.txtTotalQty.Text = CommonFunction.strToIntTxt(ds.Tables[0].Rows[0]["TOTAL_QTY"].ToString());
                    }
                    dt = ds.Tables[0];
                    dt.TableName = "Assign";
                    dgrid.DataSource = dt;
                    grdStyleSet();
                }
            }
            catch (System.Exception)
            {

                // Web service errors and missing columns both end here with the same message.
                MessageBox.Show(SysVariable.MSG_COM_012);

            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// DataGridStyle的设定
        /// </summary>
        private void grdStyleSet()
        {
            dgrid.GridLineStyle = System.Windows.Forms.DataGridLineStyle.Solid;
            // Each column is found by its name in the returned table, so renaming a column in the
            // service result breaks this method.
            dgrid.TableStyles[0].GridColumnStyles["POSITION_CD"].Width = 45;
            dgrid.TableStyles[0].GridColumnStyles["POSITION_CD"].HeaderText = "棚扎";
            dgrid.TableStyles[0].GridColumnStyles["QTY"].Width = 40;
            dgrid.TableStyles[0].GridColumnStyles["QTY"].HeaderText = "数量";
            dgrid.TableStyles[0].GridColumnStyles["RECEIVE_ID"].Width = 65;
            dgrid.TableStyles[0].GridColumnStyles["RECEIVE_ID"].HeaderText = "现品票编号";
            dgrid.TableStyles[0].GridColumnStyles["BOX_NO"].Width = 30;
            dgrid.TableStyles[0].GridColumnStyles["BOX_NO"].HeaderText = "箱号";
            dgrid.TableStyles[0].GridColumnStyles["PART_LOT"].Width = 50;
            dgrid.TableStyles[0].GridColumnStyles["PART_LOT"].HeaderText = "批号";
            // A width of 0 hides TOTAL_QTY in the grid, because its value is already shown in
            // txtTotalQty.
            dgrid.TableStyles[0].GridColumnStyles["TOTAL_QTY"].Width = 0;
            dgrid.TableStyles[0].GridColumnStyles["TOTAL_QTY"].HeaderText = "总数";
        }

        private void BTN_CLOSE_IN_Click(object sender, System.EventArgs e)
        {
            // Removing works with a new delegate, since delegates compare equal by target and
            // method.
            this.scanComm.Scaned -= new ScanCommon.ScanedEventHandler(PLP3116_OnScaned);
            this.scanComm.Dispose();
            this.Close();
        }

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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.txtPartCD = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dgrid = new System.Windows.Forms.DataGrid();
            this.BTN_CLOSE_IN = new System.Windows.Forms.Button();
            this.txtTotalQty = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtPartCD
            // 
            this.txtPartCD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtPartCD.Location = new System.Drawing.Point(68, 3);
            this.txtPartCD.Name = "txtPartCD";
            this.txtPartCD.ReadOnly = true;
            this.txtPartCD.Size = new System.Drawing.Size(167, 20);
            this.txtPartCD.TabIndex = 40;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(3, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 18);
            this.label4.Text = "部品品番";
            // 
            // dgrid
            // 
            this.dgrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgrid.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.dgrid.GridLineColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dgrid.Location = new System.Drawing.Point(3, 48);
            this.dgrid.Name = "dgrid";
            this.dgrid.Size = new System.Drawing.Size(232, 214);
            this.dgrid.TabIndex = 42;
            // 
            // BTN_CLOSE_IN
            // 
            this.BTN_CLOSE_IN.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.BTN_CLOSE_IN.Location = new System.Drawing.Point(170, 268);
            this.BTN_CLOSE_IN.Name = "BTN_CLOSE_IN";
            this.BTN_CLOSE_IN.Size = new System.Drawing.Size(65, 20);
            this.BTN_CLOSE_IN.TabIndex = 43;
            this.BTN_CLOSE_IN.Text = "关闭";
            this.BTN_CLOSE_IN.Click += new System.EventHandler(this.BTN_CLOSE_IN_Click);
            // 
            // txtTotalQty
            // 
            this.txtTotalQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtTotalQty.Location = new System.Drawing.Point(68, 26);
            this.txtTotalQty.Name = "txtTotalQty";
            this.txtTotalQty.ReadOnly = true;
            this.txtTotalQty.Size = new System.Drawing.Size(167, 20);
            this.txtTotalQty.TabIndex = 46;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(3, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 18);
            this.label1.Text = "在库总数";
            // 
            // PLP3116
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.txtTotalQty);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BTN_CLOSE_IN);
            this.Controls.Add(this.dgrid);
            this.Controls.Add(this.txtPartCD);
            this.Controls.Add(this.label4);
            this.KeyPreview = true;
            this.Name = "PLP3116";
            this.Text = "可出库在库(PLP3116)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP3116_Load);
            this.ResumeLayout(false);

        }
    }
}
