/*
 * Runs a stock-in screen driven by barcode scans, which must come in a fixed order: a location
 * label starting "ST", then a box label starting "CB", then any number of item labels starting
 * "CT". Load subscribes HT0060_OnScaned to scanComm's Scaned event, and the close button removes
 * it. Each scan is passed to HandleData, which checks it against the web service before filling
 * fields. State between scans lives only in the read-only text boxes. The location and box fields
 * gate the later scans, and each earlier scan clears the fields that depend on it.
 */
namespace ZALREDOR
{
    using Bt.LibDef;
    using Bt.ScanLib;
    using ZALREDOR.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// All state between scans sits in the text boxes; the form has no other data fields.
    /// </summary>
    public class HT0060 : Form
    {
        private Button BTN_10;
        private IContainer components = null;
        private Label label1;
        private Label label10;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        /// <summary>
        /// Source of the Scaned events; the subscription is added in HT0060_Load and removed in
        /// BTN_10_Click.
        /// </summary>
        private ScanCommon scanComm = new ScanCommon();
        private TextBox txt_BOARD_ID;
        /// <summary>
        /// Filled by a CB scan; a CT scan is refused while this is blank.
        /// </summary>
        private TextBox txt_CB_ID;
        /// <summary>
        /// Shows POSITION_NAME from the stock lookup; a blank value blocks CB and CT scans.
        /// </summary>
        private TextBox txt_InStockId;
        /// <summary>
        /// Hidden; holds the raw location value from the ST label, and this value is what
        /// HT0060_004 receives.
        /// </summary>
        private TextBox txt_InStockName;
        private TextBox txt_ORDER;
        private TextBox txt_PAPER_ID;
        private TextBox txt_PRODUCT_ID;
        private TextBox txt_Qty;
        /// <summary>
        /// Shows the remaining quantity and the total as "remaining/total".
        /// </summary>
        private TextBox txt_RemainBoxCount;

        public HT0060()
        {
            this.InitializeComponent();
        }

        private void BTN_10_Click(object sender, EventArgs e)
        {
            // Detaching first means a scan after closing no longer reaches HandleData on the
            // closed form.
            this.scanComm.Scaned -= new ScanCommon.ScanedEventHandler(this.HT0060_OnScaned);
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Dispatches on labelInfo[0] and reads later elements by position: ST uses [2], CB uses
        /// [1], and CT uses [1]. A short array, an empty table, a missing column or a service
        /// failure all throw, and the catch shows MSG_COM_012.
        /// </summary>
        public void HandleData(string TheReaderData)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // A new service proxy is built on every scan from the current
                // SysVariable.ServiceIp.
                ZALREDOR.WebServiceNew.ws service = new ZALREDOR.WebServiceNew.ws
                {
                    Url = "http://" + SysVariable.ServiceIp + "/WebService/ws.asmx"
                };
                string[] labelInfo = CommonFunction.getLableInfo(TheReaderData);
                // A location is accepted only if the stock lookup returns a row whose STOCK_CD is
                // exactly "M1303"; only the first row is checked.
                if (labelInfo[0].Equals("ST"))
                {
                    DataSet stockSet = service.PLP3010_GetStock(labelInfo[2]);
                    if (stockSet.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show(SysVariable.MSG_PLP3010_006);
                    }
                    else if (stockSet.Tables[0].Rows[0]["STOCK_CD"].ToString() != "M1303")
                    {
                        MessageBox.Show(SysVariable.MSG_HT0060_001);
                    }
                    else
                    {
                        // Accepting a new location clears the box and item fields, so a CB scan is
                        // needed again before the next CT scan.
                        this.txt_InStockId.Text = stockSet.Tables[0].Rows[0]["POSITION_NAME"].ToString();
                        this.txt_InStockName.Text = labelInfo[2];
                        this.txt_CB_ID.Text = string.Empty;
                        this.txt_PAPER_ID.Text = string.Empty;
                        this.txt_ORDER.Text = string.Empty;
                        this.txt_BOARD_ID.Text = string.Empty;
                        this.txt_PRODUCT_ID.Text = string.Empty;
                        this.txt_Qty.Text = string.Empty;
                        this.txt_RemainBoxCount.Text = string.Empty;
                    }
                }
                else if (labelInfo[0].Equals("CB"))
                {
                    // A CB scan before any accepted location is rejected with MSG_PLP3010_008.
                    if (string.Empty.Equals(this.txt_InStockId.Text.Trim()))
                    {
                        MessageBox.Show(SysVariable.MSG_PLP3010_008);
                    }
                    else
                    {
                        DataSet boxSet = service.HT0060_005(labelInfo[1]);
                        if (boxSet.Tables[0].Rows.Count == 0)
                        {
                            MessageBox.Show(SysVariable.MSG_HT0060_008);
                        }
                        else
                        {
                            // A new box keeps the location but clears the item fields of the
                            // previous box.
                            this.txt_CB_ID.Text = boxSet.Tables[0].Rows[0]["T_PRODUCT_BOX_NAME"].ToString();
                            this.txt_PAPER_ID.Text = string.Empty;
                            this.txt_ORDER.Text = string.Empty;
                            this.txt_BOARD_ID.Text = string.Empty;
                            this.txt_PRODUCT_ID.Text = string.Empty;
                            this.txt_Qty.Text = string.Empty;
                            this.txt_RemainBoxCount.Text = string.Empty;
                        }
                    }
                }
                else
                {
                    if (labelInfo[0].Equals("CT"))
                    {
                        string labelId = string.Empty;
                        string str2 = string.Empty;
                        if (string.Empty.Equals(this.txt_InStockId.Text.Trim()))
                        {
                            MessageBox.Show(SysVariable.MSG_PLP3010_008);
                        }
                        else if (string.Empty.Equals(this.txt_CB_ID.Text.Trim()))
                        {
                            MessageBox.Show(SysVariable.MSG_HT0060_007);
                        }
                        else
                        {
                            labelId = labelInfo[1];
                            str2 = labelInfo[2];
                            // Both lookups run before any check. The HT0070_001 test comes first,
                            // so a label found there is rejected with MSG_HT0060_005 even when
                            // HT0060_001 has a row for it.
                            DataSet labelSet = service.HT0060_001(labelId);
                            DataSet shippedSet = service.HT0070_001(labelId);
                            if (shippedSet.Tables[0].Rows.Count > 0)
                            {
                                MessageBox.Show(SysVariable.MSG_HT0060_005);
                            }
                            else if (labelSet.Tables[0].Rows.Count <= 0)
                            {
                                MessageBox.Show(SysVariable.MSG_HT0060_002);
                            }
                            else
                            {
                                string productId = labelSet.Tables[0].Rows[0]["PRODUCT_ID"].ToString();
                                // A third rejection follows, after the shipped and not-found
                                // checks: any row from HT0060_002 for this label stops the scan
                                // with MSG_HT0060_003.
                                if (service.HT0060_002(labelId).Tables[0].Rows.Count > 0)
                                {
                                    MessageBox.Show(SysVariable.MSG_HT0060_003);
                                }
                                else
                                {
                                    // The label row's POSITION_CD is passed to HT0060_004 as the
                                    // from-position; the item fields are filled before the call
                                    // and stay filled if it fails.
                                    string fromPositionCd = labelSet.Tables[0].Rows[0]["POSITION_CD"].ToString();
                                    this.txt_ORDER.Text = labelSet.Tables[0].Rows[0]["ORDER_ID"].ToString();
                                    this.txt_BOARD_ID.Text = labelSet.Tables[0].Rows[0]["BOARD_ID"].ToString();
                                    this.txt_PAPER_ID.Text = labelSet.Tables[0].Rows[0]["PAPER_ID"].ToString();
                                    this.txt_PRODUCT_ID.Text = labelSet.Tables[0].Rows[0]["PRODUCT_ID"].ToString();
                                    this.txt_Qty.Text = CommonFunction.strToIntTxt(labelSet.Tables[0].Rows[0]["QTY"].ToString());
                                    // labelId is passed twice. The other arguments are the box
                                    // name, the fixed code "M1701", the current user, the hidden
                                    // location value and the trimmed order, product and quantity.
                                    // A false result shows MSG_HT0060_004 and skips the count
                                    // refresh.
                                    if (!service.HT0060_004(labelId, this.txt_CB_ID.Text, "M1701", SysVariable.gStr_UserId, fromPositionCd, this.txt_InStockName.Text.Trim(), this.txt_ORDER.Text.Trim(), this.txt_PRODUCT_ID.Text.Trim(), labelId, this.txt_Qty.Text.Trim()))
                                    {
                                        MessageBox.Show(SysVariable.MSG_HT0060_004);
                                    }
                                    else
                                    {
                                        string totalQty = string.Empty;
                                        string remainQty = string.Empty;
                                        // productId comes from the label row, which is the same
                                        // value shown in txt_PRODUCT_ID. For example, QTY 3 and
                                        // SUM_QTY 10 show "3/10" after strToIntTxt; no row clears
                                        // the field.
                                        DataSet orderQtySet = service.HT0060_003(this.txt_ORDER.Text.Trim(), productId);
                                        if (orderQtySet.Tables[0].Rows.Count > 0)
                                        {
                                            totalQty = orderQtySet.Tables[0].Rows[0]["SUM_QTY"].ToString();
                                            remainQty = orderQtySet.Tables[0].Rows[0]["QTY"].ToString();
                                            this.txt_RemainBoxCount.Text = CommonFunction.strToIntTxt(remainQty) + "/" + CommonFunction.strToIntTxt(totalQty);
                                        }
                                        else
                                        {
                                            this.txt_RemainBoxCount.Text = string.Empty;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any prefix other than ST, CB or CT gets MSG_HT0060_006.
                        MessageBox.Show(SysVariable.MSG_HT0060_006);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                // Runs on every path, including the message-box returns, so the wait cursor never
                // stays set.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Subscribes to scans, then reconfigures the scanner while it is disabled. It reads the
        /// current BT_SCAN_FD_SET property into one buffer and writes a default-constructed
        /// BT_SCAN_FD_SET_PARAM from a second buffer. Both buffers are freed before the scanner is
        /// enabled again; any exception shows MSG_COM_012.
        /// </summary>
        private void HT0060_Load(object sender, EventArgs e)
        {
            try
            {
                this.scanComm.Scaned += new ScanCommon.ScanedEventHandler(this.HT0060_OnScaned);
                ZALREDOR.WebService.ws service = new ZALREDOR.WebService.ws
                {
                    Url = "http://" + SysVariable.ServiceIp + "/WebService/ws.asmx"
                };
                Bt.ScanLib.Control.btScanDisable();
                // Both unmanaged buffers are sized with Marshal.SizeOf of the struct, which the
                // native get and set calls write into and read from.
                IntPtr pCurrentFdSet = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                Setting.btScanGetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, pCurrentFdSet);
                BT_SCAN_FD_SET_PARAM fdSetParam = new BT_SCAN_FD_SET_PARAM();
                IntPtr pNewFdSet = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                Marshal.StructureToPtr(fdSetParam, pNewFdSet, false);
                Setting.btScanSetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, pNewFdSet);
                Marshal.FreeCoTaskMem(pCurrentFdSet);
                Marshal.FreeCoTaskMem(pNewFdSet);
                Bt.ScanLib.Control.btScanEnable();
            }
            catch (Exception)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }

        /// <summary>
        /// Every text box is ReadOnly, so values only come from scans. txt_InStockName and label10
        /// are hidden, and Load is wired here, which is why HT0060_Load runs when the form is
        /// shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_BOARD_ID = new TextBox();
            this.label3 = new Label();
            this.txt_PAPER_ID = new TextBox();
            this.txt_PRODUCT_ID = new TextBox();
            this.txt_Qty = new TextBox();
            this.label5 = new Label();
            this.BTN_10 = new Button();
            this.label6 = new Label();
            this.label7 = new Label();
            this.txt_ORDER = new TextBox();
            this.label2 = new Label();
            this.txt_InStockId = new TextBox();
            this.label1 = new Label();
            this.txt_RemainBoxCount = new TextBox();
            this.label8 = new Label();
            this.txt_InStockName = new TextBox();
            this.label10 = new Label();
            this.txt_CB_ID = new TextBox();
            this.label4 = new Label();
            base.SuspendLayout();
            this.txt_BOARD_ID.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.txt_BOARD_ID.Location = new Point(90, 92);
            this.txt_BOARD_ID.Name = "txt_BOARD_ID";
            this.txt_BOARD_ID.ReadOnly = true;
            this.txt_BOARD_ID.Size = new Size(140, 20);
            this.txt_BOARD_ID.TabIndex = 5;
            this.label3.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.label3.Location = new Point(9, 93);
            this.label3.Name = "label3";
            this.label3.Size = new Size(74, 18);
            this.label3.Text = "船号";
            this.txt_PAPER_ID.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.txt_PAPER_ID.Location = new Point(90, 118);
            this.txt_PAPER_ID.Name = "txt_PAPER_ID";
            this.txt_PAPER_ID.ReadOnly = true;
            this.txt_PAPER_ID.Size = new Size(140, 20);
            this.txt_PAPER_ID.TabIndex = 2;
            this.txt_PRODUCT_ID.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.txt_PRODUCT_ID.Location = new Point(90, 144);
            this.txt_PRODUCT_ID.Name = "txt_PRODUCT_ID";
            this.txt_PRODUCT_ID.ReadOnly = true;
            this.txt_PRODUCT_ID.Size = new Size(140, 20);
            this.txt_PRODUCT_ID.TabIndex = 6;
            this.txt_Qty.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.txt_Qty.Location = new Point(90, 171);
            this.txt_Qty.Name = "txt_Qty";
            this.txt_Qty.ReadOnly = true;
            this.txt_Qty.Size = new Size(140, 20);
            this.txt_Qty.TabIndex = 7;
            this.label5.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.label5.Location = new Point(10, 120);
            this.label5.Name = "label5";
            this.label5.Size = new Size(73, 16);
            this.label5.Text = "图纸号";
            this.BTN_10.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.BTN_10.Location = new Point(165, 269);
            this.BTN_10.Name = "BTN_10";
            this.BTN_10.Size = new Size(65, 20);
            this.BTN_10.TabIndex = 10;
            this.BTN_10.Text = "关闭";
            this.BTN_10.Click += new EventHandler(this.BTN_10_Click);
            this.label6.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.label6.Location = new Point(9, 171);
            this.label6.Name = "label6";
            this.label6.Size = new Size(75, 18);
            this.label6.Text = "入库数量";
            this.label7.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.label7.Location = new Point(9, 145);
            this.label7.Name = "label7";
            this.label7.Size = new Size(74, 18);
            this.label7.Text = "部品符号";
            this.txt_ORDER.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.txt_ORDER.Location = new Point(90, 66);
            this.txt_ORDER.Name = "txt_ORDER";
            this.txt_ORDER.ReadOnly = true;
            this.txt_ORDER.Size = new Size(140, 20);
            this.txt_ORDER.TabIndex = 3;
            this.label2.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.label2.Location = new Point(8, 66);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 20);
            this.label2.Text = "订单号";
            this.txt_InStockId.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.txt_InStockId.Location = new Point(90, 13);
            this.txt_InStockId.Name = "txt_InStockId";
            this.txt_InStockId.ReadOnly = true;
            this.txt_InStockId.Size = new Size(140, 20);
            this.txt_InStockId.TabIndex = 1;
            this.label1.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.label1.Location = new Point(9, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(74, 20);
            this.label1.Text = "货架位";
            this.txt_RemainBoxCount.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.txt_RemainBoxCount.Location = new Point(90, 196);
            this.txt_RemainBoxCount.Name = "txt_RemainBoxCount";
            this.txt_RemainBoxCount.ReadOnly = true;
            this.txt_RemainBoxCount.Size = new Size(140, 20);
            this.txt_RemainBoxCount.TabIndex = 8;
            this.label8.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.label8.Location = new Point(9, 197);
            this.label8.Name = "label8";
            this.label8.Size = new Size(75, 18);
            this.label8.Text = "待/总数量";
            this.txt_InStockName.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.txt_InStockName.Location = new Point(90, 226);
            this.txt_InStockName.Name = "txt_InStockName";
            this.txt_InStockName.ReadOnly = true;
            this.txt_InStockName.Size = new Size(140, 20);
            this.txt_InStockName.TabIndex = 20;
            this.txt_InStockName.Visible = false;
            this.label10.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.label10.Location = new Point(9, 228);
            this.label10.Name = "label10";
            this.label10.Size = new Size(74, 20);
            this.label10.Text = "货架位";
            this.label10.Visible = false;
            this.txt_CB_ID.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.txt_CB_ID.Location = new Point(90, 39);
            this.txt_CB_ID.Name = "txt_CB_ID";
            this.txt_CB_ID.ReadOnly = true;
            this.txt_CB_ID.Size = new Size(140, 20);
            this.txt_CB_ID.TabIndex = 30;
            this.label4.Font = new Font("宋体", 9f, FontStyle.Regular);
            this.label4.Location = new Point(9, 39);
            this.label4.Name = "label4";
            this.label4.Size = new Size(74, 20);
            this.label4.Text = "铲托号";
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            this.BackColor = SystemColors.ActiveCaptionText;
            base.ClientSize = new Size(238, 295);
            base.Controls.Add(this.txt_CB_ID);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.txt_InStockName);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.txt_RemainBoxCount);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.txt_BOARD_ID);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txt_PAPER_ID);
            base.Controls.Add(this.txt_PRODUCT_ID);
            base.Controls.Add(this.txt_Qty);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.BTN_10);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.txt_ORDER);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txt_InStockId);
            base.Controls.Add(this.label1);
            base.KeyPreview = true;
            base.Name = "HT0060";
            this.Text = "成品入库(HT0060)";
            base.TopMost = true;
            base.Load += new EventHandler(this.HT0060_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Passes only readData through; all validation and display happen in HandleData.
        /// </summary>
        public void HT0060_OnScaned(object sender, ScanCommon.ScanEventArgs e)
        {
            this.HandleData(e.readData);
        }
    }
}
