/*
 * Records warehouse stock-in on a handheld scanner and submits the result to the web service at
 * SysVariable.ServiceIp. Scans arrive through ScanCommon or as Enter presses in text boxes, and
 * HandleData routes them by prefix. The handlers for pallet, part code and serial fill the
 * controls and the pending list snList. position_Handle then validates everything and appends to
 * two in-memory tables: stockTable holds one line per SAP part code, position and SAP location,
 * and stockSubTable holds one row per serial. BTN_01 sends both tables, and initForm rebuilds
 * them. PLP5041_Load must run first, because it hooks the scanner, applies the role check, sets
 * the stock-in number and fills the location combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZALREDOR.Common;
using ZALREDOR.WebService;
using System.Runtime.InteropServices;
using Bt.LibDef;
using Bt.ScanLib;
using System.Data;


namespace ZALREDOR
{
    public class PLP5041 : Form
    {
        #region 字段定义
        //扫描FD设定属性
        private const uint SCAN_PROPERTY_FD_SET = (uint)BT_SCAN_ID.BT_SCAN_FD_SET;

        //角色权限Table
        DataSet ds_Role = new DataSet();

        //扫描接口
        ZALREDOR.Common.ScanCommon scanComm = new ZALREDOR.Common.ScanCommon();

        /// <summary>
        /// Serials waiting to be added as a line. pallet_Handle fills it with every serial on a
        /// pallet, and productSno_Handle adds one serial per scan. position_Handle turns the list
        /// into stockSubTable rows and then clears it.
        /// </summary>
        private List<string> snList = new List<string>();

        /// <summary>
        /// Running total shown in txt_qtyCount. clearText resets it, stockInNoText_Handle may seed
        /// it from the server, and position_Handle adds each new line's quantity to it.
        /// </summary>
        private int currentCount = 0;

        string str_Url = SysVariable.ServiceIp;

        /// <summary>
        /// Stock-in lines. Rows are keyed by F_CODE, POSITION_ID and SAP_LOCATION and carry
        /// STOCK_IN_QTY. initTable replaces this object, so until PLP5041_Load calls initForm it
        /// has no columns.
        /// </summary>
        DataTable stockTable = new DataTable();

        /// <summary>
        /// One row per serial added, holding the same code, position and location as its line in
        /// stockTable.
        /// </summary>
        DataTable stockSubTable = new DataTable();

        /// <summary>
        /// Chosen by the caller. "P0101" and "P0102" set the title and the number prefix in
        /// PLP5041_Load. The value is also written into each stockTable row and passed to the
        /// quantity-sum query.
        /// </summary>
        private string stockInType;

        #endregion

        /// <summary>
        /// The stock-in type is only stored here; it is used when the form loads.
        /// </summary>
        public PLP5041(string stockInType)
        {
            InitializeComponent();

            this.stockInType = stockInType;
        }

        /// <summary>
        /// 入库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_01_Click(object sender, System.EventArgs e)
        {
            // The catch reports any failure, the service call included, with MSG_COM_012. The
            // finally restores the cursor on every path.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                /*添加处理*/
                if (checkInput())
                {
                    // A new proxy is created for each click and pointed at the configured host.
                    ws sv = new ws();
                    sv.Url = "http://" + str_Url + "/WebService/ws.asmx";

                    //需要传入WebService的参数

                    /*此处添加需要提交的处理*/
                    bool isSuccess = sv.PLP5041_SaveStockInList(SysVariable.gStr_UserId, stockTable, stockSubTable);

                    // On success, initForm drops all lines and serials and clears the inputs, so
                    // the next batch starts empty. txt_stockInNo is not cleared, so the same
                    // stock-in number stays on screen.
                    if (isSuccess)
                    {
                        MessageBox.Show(SysVariable.MSG_PLP5041_009);
                        initForm();
                    }
                    else
                    {
                        // On failure the tables are kept, so pressing the button again resends the
                        // same lines.
                        MessageBox.Show(SysVariable.MSG_PLP5041_010);
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 验证
        /// </summary>
        private bool checkInput()
        {
            //SAP品番
            string fcode = cmbFcode.SelectedItem as string;

            string qtyStr = txt_Qty.Text.Trim();

            // An empty quantity box leaves qty at 0. Text that Convert.ToInt32 cannot parse shows
            // MSG_PLP5041_011 and stops the submit.
            int qty = 0;
            try 
            {
                if (!string.IsNullOrEmpty(qtyStr))
                {
                    qty = Convert.ToInt32(qtyStr);
                }
            }
            catch
            {
                MessageBox.Show(SysVariable.MSG_PLP5041_011);
                return false;
            }

            // Input still on screen is added as a line before submitting. This needs a selected
            // SAP code, a quantity above zero, and, when serial entry is enabled, a pending serial
            // or text in the serial box. Example: code selected, quantity 5, serial box disabled,
            // so position_Handle runs and adds 5.
            if (!string.IsNullOrEmpty(fcode) && qty > 0
                    && !(txt_productSno.Enabled && snList.Count <= 0 && txt_productSno.Text == ""))
            {
                if (!position_Handle(true))
                {
                    return false;
                }
            }
            // With no lines at all, position_Handle runs so that its messages tell the user which
            // field is missing; the submit only goes ahead once a line exists. If the branch above
            // already added a line, the count is no longer zero and this step is skipped.
            if (stockTable.Rows.Count == 0)
            {
                if (!position_Handle(true))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_10_Click(object sender, System.EventArgs e)
        {
            // The handler is removed before closing, so scans no longer reach this form.
            this.scanComm.Scaned -= new ScanCommon.ScanedEventHandler(this.PLP5041_OnScaned);
            this.Close();
        }

        private void PLP5041_Load(object sender, System.EventArgs e)
        {
            try
            {
                //扫描事件挂接
                this.scanComm.Scaned += new ScanCommon.ScanedEventHandler(this.PLP5041_OnScaned);
                //前台权限控制
                ws sv = new ws();
                sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
                //使用扫枪输入
                Bt.ScanLib.Control.btScanDisable();
                IntPtr sParam = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                Bt.ScanLib.Setting.btScanGetProperty(SCAN_PROPERTY_FD_SET, sParam);
                BT_SCAN_FD_SET_PARAM fdSetParam = new BT_SCAN_FD_SET_PARAM();
                IntPtr sParam1 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                Marshal.StructureToPtr(fdSetParam, sParam1, false);
                Bt.ScanLib.Setting.btScanSetProperty(SCAN_PROPERTY_FD_SET, sParam1);
                if (sParam != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(sParam);
                }
                if (sParam1 != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(sParam1);
                }
                Bt.ScanLib.Control.btScanEnable();

                //权限取得之前按钮不可用
                BTN_01.Enabled = false;
                ds_Role = sv.F_H000_GetRoleList(SysVariable.gStr_UserId);
                Role_Check();

                // Any type other than P0101 or P0102 keeps the default title and an empty prefix,
                // so the stock-in number is just the timestamp.
                string stockInNoPrefix = string.Empty;
                if ("P0101".Equals(stockInType))
                {
                    this.Text = "成品入库(PLP5041)";
                    stockInNoPrefix = "PSI";

                }
                else if ("P0102".Equals(stockInType))
                {
                    this.Text = "个别入库(PLP5041)";
                    this.BackColor = Color.LightGreen; //个别入库调色
                    stockInNoPrefix = "SSI";
                }

                //成品入库单号
                string timeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                this.txt_stockInNo.Text = stockInNoPrefix + timeStamp;

                initCombox(sv);

                // initForm builds the table columns; position_Handle's Select filters and row
                // writes depend on them.
                initForm();
            }
            catch (Exception)
            {
                // Any failure here, including a role or location service error, is reported with
                // MSG_COM_012, and loading stops at that point.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }

        private void Role_Check()
        {
            // Tables[0] must exist. An empty role table disables the stock-in button.
            if (ds_Role.Tables[0].Rows.Count > 0)
            {
                try
                {
                    DataRow[] dr;
                    // The button is enabled only when a row grants BTN_01 on form PLP5041.
                    dr = ds_Role.Tables[0].Select("FORM_ID = 'PLP5041' AND FUNC_ID= 'BTN_01'");
                    if (dr.Length > 0)
                    {
                        BTN_01.Enabled = true;
                    }
                    else
                    {
                        BTN_01.Enabled = false;
                    }

                }
                catch (Exception exx)
                {
                    // The exception is rethrown to the caller; PLP5041_Load's catch then shows
                    // MSG_COM_012.
                    throw exx;
                }
            }
            else
            {
                BTN_01.Enabled = false;
            }
        }

        /// <summary>
        /// 托盘锁定
        /// </summary>
        private void Pallet_Lock()
        {
            // Called once a pallet number is entered: the pallet lookup supplies the code, serials
            // and quantity, so manual entry is locked.
            this.txt_fcode.Enabled = false;
            this.cmbFcode.Enabled = false;
            this.txt_productSno.Enabled = false;
            this.txt_Qty.Enabled = false;
        }

        /// <summary>
        /// 托盘清除
        /// </summary>
        private void Pallet_clear()
        {
            // Clears and unlocks only the pallet-derived inputs. txt_pallet, the position and the
            // SAP location keep their values.
            this.cmbFcode.Items.Clear();
            this.txt_fcode.Text = "";
            this.txt_productSno.Text = "";
            this.txt_Qty.Text = "";
            snList.Clear();

            this.txt_fcode.Enabled = true;
            this.cmbFcode.Enabled = true;
            this.txt_productSno.Enabled = true;
            this.txt_Qty.Enabled = true;
        }

        #region 私有方法


        /// <summary>
        /// 扫描输入完成后自动转入读取条码处理
        /// </summary>
        /// <param name="Parameter">object</param>
        /// <param name="e">Component.ScanEventArgs</param>
        public void PLP5041_OnScaned(object sender, ScanCommon.ScanEventArgs e)
        {
            // Focus is on BTN_01 while the scan is handled and again afterwards; HandleData writes
            // the scanned value into the right box itself.
            this.BTN_01.Focus();
            HandleData(e.readData);
            this.BTN_01.Focus();
        }
        /// <summary>
        /// 条码数据处理
        /// </summary>
        /// <param name="TheReaderData">string</param>
        public void HandleData(string TheReaderData)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The raw scan is only trimmed here. The "%" branch uses it without
                // SysVariable.filterText, while every other branch filters it first.
                TheReaderData = TheReaderData.Trim();


                string palletText = this.txt_pallet.Text.Trim();

                bool palletEmpty = false;
                if (string.IsNullOrEmpty(palletText))
                {
                    palletEmpty = true;
                }
                // A "%" prefix marks a serial, which is accepted only when no pallet is entered.
                // Example: "%S001" puts "S001" in the serial box and validates it at once.
                if (TheReaderData.StartsWith("%"))
                {
                    if (palletEmpty)
                    {
                        string sno = TheReaderData.Substring("%".Length);
                        this.txt_productSno.Text = sno;
                        this.productSno_Handle(true);
                    }
                }
                else
                {
                    TheReaderData = SysVariable.filterText(TheReaderData);
                    // Scans are routed by prefix: "T-" is a pallet, "ZP-" is a position, and
                    // anything else is a real part code when no pallet is entered. Example:
                    // "ZP-A01" sets position "A01" and immediately tries to add a line.
                    if (TheReaderData.StartsWith("T-"))
                    {
                        string pallet = TheReaderData.Substring("T-".Length);
                        this.txt_pallet.Text = pallet;
                        pallet_Handle(true);
                    }
                    else if (TheReaderData.StartsWith("ZP-"))
                    {
                        string position = TheReaderData.Substring("ZP-".Length);
                        this.txt_position.Text = position;
                        position_Handle(true);
                    }
                    else if (palletEmpty)
                    {
                        string fcode = TheReaderData;
                        this.txt_fcode.Text = fcode;
                        fCodeText_Handle();
                    }
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        /// <summary>
        /// 笼条码回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_pallet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    pallet_Handle(true);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception)
                {
                    MessageBox.Show(SysVariable.MSG_COM_012);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void pallet_Handle(bool showMsg)
        {
            string pallet = SysVariable.filterText(txt_pallet.Text);
            // The filtered value is written back so later reads of txt_pallet see the same text.
            txt_pallet.Text = pallet;

            // Clearing the pallet number unlocks manual entry and returns without calling the
            // service.
            if (string.IsNullOrEmpty(pallet))
            {
                this.Pallet_clear();
                return;
            }
            // Inputs are locked before the lookup; if the lookup finds nothing, the not-found path
            // unlocks them again through Pallet_clear.
            this.Pallet_Lock();

            DataSet ds = new DataSet();
            ws sv = new ws();
            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            ds = sv.PLP5041_GetFcodeListByPallet(pallet);

            // No table or no rows means the pallet is unknown: the user sees MSG_PLP5041_001 and
            // the inputs are reset.
            if (ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
            {
                MessageBox.Show(SysVariable.MSG_PLP5041_001);
                Pallet_clear();
                return;
            }
            // One row: its serial becomes the only pending serial and is also shown in the serial
            // box.
            if (ds.Tables[0].Rows.Count == 1)
            {
                this.snList = new List<string>();
                this.snList.Add(ds.Tables[0].Rows[0]["PRODUCT_SNO"].ToString());

                List<string> fcodes = new List<string>();
                fcodes.Add(ds.Tables[0].Rows[0]["F_CODE"].ToString());
                this.txt_fcode.Text = ds.Tables[0].Rows[0]["F_CODE"].ToString();
                this.FCombox_Load(fcodes);
                this.cmbFcode.SelectedIndex = 0;
                this.txt_productSno.Text = ds.Tables[0].Rows[0]["PRODUCT_SNO"].ToString();

            }
            else
            {
                // Several rows: only the first row's F_CODE fills the code box and combo, while
                // every row's PRODUCT_SNO is collected and the serial box is left blank.
                List<string> fcodes = new List<string>();
                fcodes.Add(ds.Tables[0].Rows[0]["F_CODE"].ToString());
                this.txt_fcode.Text = ds.Tables[0].Rows[0]["F_CODE"].ToString();
                this.FCombox_Load(fcodes);
                this.cmbFcode.SelectedIndex = 0;


                this.snList = new List<string>();
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    this.snList.Add(row["PRODUCT_SNO"].ToString());
                }
                this.txt_productSno.Text = "";
            }
            // The quantity is the number of serials collected, for example 12 rows gives "12".
            // This runs after SelectedIndex = 0, whose change handler resets txt_Qty to "0", so
            // the count is kept.
            this.txt_Qty.Text = snList.Count.ToString();
        }

        /// <summary>
        /// 库位
        /// </summary>
        /// <param name="showMsg"></param>
        private bool position_Handle(bool showMsg)
        {
            // Validates the screen and merges it into the tables. It returns false after showing a
            // message on the first failed check and true once a line is added or merged.
            string position = SysVariable.filterText(this.txt_position.Text);
            this.txt_position.Text = position;

            string stockInNo = this.txt_stockInNo.Text.Trim();
            string pallet = this.txt_pallet.Text.Trim();
            string fcode = txt_fcode.Text.Trim(); //实际品番
            string stockInFcode = cmbFcode.SelectedItem as string; //SAP品番
            string qtyStr = txt_Qty.Text.Trim();
            string location = cmbLocation.SelectedValue as string;

            int qty = 0;
            List<string> snoList = new List<string>();//成品sn
            bool isNewLine = true;
            DataRow foundRow = null;

            // A SAP code is required unless a pallet is entered.
            if (string.IsNullOrEmpty(stockInFcode) && string.IsNullOrEmpty(pallet))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_002, "SAP品番"));
                return false;
            }
            // A serial typed but not yet confirmed, and without a pallet, is validated and added
            // to snList through productSno_Handle first. If that fails, nothing is added.
            if (!string.IsNullOrEmpty(this.txt_productSno.Text.Trim())
                    && string.IsNullOrEmpty(pallet))
            {
                if (!snList.Contains(this.txt_productSno.Text.Trim()))
                {
                    if (!productSno_Handle(showMsg))
                    {
                        return false;
                    }
                }
            }
            // In serial mode without a pallet, at least one pending serial is required.
            if (snList.Count == 0 && this.txt_productSno.Enabled && string.IsNullOrEmpty(pallet))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "成品SN"));
                return false;
            }
            // The quantity box is parsed only while it is enabled. Otherwise qty stays 0, and the
            // line quantity comes from the snList count.
            if (this.txt_Qty.Enabled)
            {
                if (!string.IsNullOrEmpty(qtyStr))
                {
                    try
                    {
                        qty = Convert.ToInt32(qtyStr);
                    }
                    catch
                    {
                        MessageBox.Show(SysVariable.MSG_PLP5041_011);
                        return false;
                    }
                }
            }
            // A typed quantity must be above zero when no pallet is entered.
            if (this.txt_Qty.Enabled && string.IsNullOrEmpty(pallet) && qty <= 0)
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "数量"));
                return false;
            }
            if (string.IsNullOrEmpty(location))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_002, "SAP库位"));
                return false;
            }
            if (string.IsNullOrEmpty(position))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "库位"));
                return false;
            }

            // Each serial is combined with the code for the stock check, for example code "X100"
            // and serial "S1" give "X100_S1".
            if (snList.Count > 0)
            {
                foreach (string sno in snList)
                {
                    snoList.Add(stockInFcode + "_" + sno);
                }
            }

            ws sv = new ws();
            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            //检查库位是否存在
            if (!check_Postion(sv, position))
            {
                MessageBox.Show(String.Format(SysVariable.MSG_PLP5041_004, "库位"));
                return false;
            }
            // The code is checked against the server only while the combo is enabled; a pallet
            // locks the combo, so pallet codes skip this check.
            if (this.cmbFcode.Enabled)
            {
                if (!check_Fcode(sv, stockInFcode))
                {
                    System.Windows.Forms.MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_004, "SAP品番"));
                    return false;
                }
            }
            // The server checks for OQC records, OQC result and serials already in stock run only
            // in serial mode. Pallet_Lock disables the serial box, so pallet serials skip these
            // checks. Each check reports only the first serial that fails.
            if (this.snList.Count > 0 && snoList.Count > 0 && this.txt_productSno.Enabled)
            {
                //检查品番是否存OQC
                List<string> noOqcSnoList = check_OQC_exists(sv, snList);
                if (noOqcSnoList.Count > 0)
                {
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_005, noOqcSnoList[0]));
                    return false;
                }
                //检查品番是否OQC OK
                List<string> oqcFailList = check_OQC_OK(sv, snList);
                if (oqcFailList.Count > 0)
                {
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_006, oqcFailList[0]));
                    return false;
                }
                //检查是否重复的序列号
                string stockedSno = check_SNO_exists(sv, snoList);
                if (!string.IsNullOrEmpty(stockedSno))
                {
                    MessageBox.Show(String.Format(SysVariable.MSG_PLP5041_007, stockedSno));
                    return false;
                }
            }

            //检查系列化的sn是否已经扫描过
            if (snList.Count > 0 && stockSubTable.Rows.Count > 0)
            {
                foreach (string sno in snList)
                {
                    DataRow[] resultsub = stockSubTable.Select("PRODUCT_SNO='"
                        + EscapeFilterValue(sno) + "' and F_CODE='" + EscapeFilterValue(stockInFcode) + "'");
                    if (resultsub != null && resultsub.Length > 0)
                    {
                        MessageBox.Show(String.Format(SysVariable.MSG_PLP5041_008, sno));
                        return false;
                    }
                }
            }
            //检查品番是否是已经扫描过
            if(stockTable.Rows.Count > 0)
            {
                DataRow[] result = stockTable.Select("F_CODE='" + EscapeFilterValue(stockInFcode) 
                    + "' AND POSITION_ID='" + EscapeFilterValue(position) + "' AND SAP_LOCATION='" + EscapeFilterValue(location) + "'");
                if (result != null && result.Length > 0)
                {
                    isNewLine = false;
                    foundRow = result[0];
                }
            }
            
            // An empty stock-in number is stored as a single space.
            if (string.IsNullOrEmpty(stockInNo))
            {
                stockInNo = " ";
            }
            if (isNewLine)
            {
                DataRow drnew = stockTable.NewRow();
                drnew["STOCK_IN_NO"] = stockInNo;
                drnew["STOCK_IN_TYPE"] = stockInType;
                drnew["F_CODE"] = stockInFcode;
                drnew["POSITION_ID"] = position;
                drnew["SAP_LOCATION"] = location;

                // Serial lines take their quantity from the number of serials; lines without
                // serials use the typed quantity.
                if (snList.Count > 0)
                {
                    foreach (string sno in snList)
                    {
                        DataRow drSubnew = stockSubTable.NewRow();
                        drSubnew["STOCK_IN_NO"] = stockInNo;
                        drSubnew["F_CODE"] = stockInFcode;
                        drSubnew["PRODUCT_SNO"] = sno;
                        drSubnew["POSITION_ID"] = position;
                        drSubnew["SAP_LOCATION"] = location;

                        stockSubTable.Rows.Add(drSubnew);
                    }
                    drnew["STOCK_IN_QTY"] = snList.Count;
                    currentCount += snList.Count;
                }
                else
                {
                    drnew["STOCK_IN_QTY"] = qty;
                    currentCount += qty;
                }

                stockTable.Rows.Add(drnew);
            }
            else
            {
                // The new amount is added to the existing quantity, for example 5 already on the
                // line plus 3 serials gives 8.
                int oldQty = Convert.ToInt32(foundRow["STOCK_IN_QTY"]);
                if (snList.Count > 0)
                {
                    foreach (string sno in snList)
                    {
                        DataRow drSubnew = stockSubTable.NewRow();
                        drSubnew["STOCK_IN_NO"] = stockInNo;
                        drSubnew["F_CODE"] = stockInFcode;
                        drSubnew["PRODUCT_SNO"] = sno;
                        drSubnew["POSITION_ID"] = position;
                        drSubnew["SAP_LOCATION"] = location;

                        stockSubTable.Rows.Add(drSubnew);
                    }
                    foundRow["STOCK_IN_QTY"] = oldQty + snList.Count;
                    currentCount += snList.Count;
                }
                else
                {
                    foundRow["STOCK_IN_QTY"] = oldQty + qty;
                    currentCount += qty;
                }
            }
            // The total rises by the same amount added to the line.
            this.txt_qtyCount.Text = currentCount.ToString();
            if (this.txt_Qty.Enabled)
            {
                this.txt_Qty.Text = "0";
            }
            // Pending serials are cleared so the next call cannot add them again. The pallet, code
            // and position boxes keep their values.
            snList.Clear();

            return true;
        }

        /// <summary>
        /// 筛选表达式中的值转义
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted DataTable.Select literal,
            // for example O'B becomes O''B. Null is returned unchanged.
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// The position exists when the service returns a first table with at least one row.
        /// </summary>
        private bool check_Postion(ws sv, string position)
        {
            DataSet ds = new DataSet();

            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            ds = sv.PLP5041_CheckPositionExists(position);

            if (ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The SAP code exists when the service returns a first table with at least one row.
        /// </summary>
        private bool check_Fcode(ws sv, string fcode)
        {
            DataSet ds = new DataSet();

            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            ds = sv.PLP5041_CheckFcodeExists(fcode);

            if (ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the serials joined by "^" and collects the distinct PRODUCT_SNO values that come
        /// back. If their count differs from the input count, it returns the first input serial
        /// that was not returned. Example: input A, B, C with A and C returned gives [B].
        /// </summary>
        private List<string> check_OQC_exists(ws sv, List<string> snoList)
        {

            DataSet ds = new DataSet();
            List<string> oqcSnos = new List<string>();
            List<string> noOqcSnos = new List<string>();

            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            ds = sv.PLP5041_CheckSNOOQCExists(createListParam(snoList));

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (!oqcSnos.Contains(dr["PRODUCT_SNO"].ToString()))
                    {
                        oqcSnos.Add(dr["PRODUCT_SNO"].ToString());
                    }
                }
            }

            // When the counts are equal, no serial is searched for and the result is empty.
            if (oqcSnos.Count != snoList.Count)
            {
                foreach (string sno in snoList)
                {
                    if (!oqcSnos.Contains(sno))
                    {
                        noOqcSnos.Add(sno);
                        // Stops at the first missing serial, so the list holds at most one entry.
                        break;
                    }
                }
            }

            return noOqcSnos;
        }

        /// <summary>
        /// Same pattern as check_OQC_exists: it returns at most one serial that is not in the
        /// service's OQC-OK result.
        /// </summary>
        private List<string> check_OQC_OK(ws sv, List<string> snoList)
        {

            DataSet ds = new DataSet();
            List<string> okSnos = new List<string>();
            List<string> notOkSnos = new List<string>();

            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            ds = sv.PLP5041_CheckSNOOQCOK(createListParam(snoList));

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (!okSnos.Contains(dr["PRODUCT_SNO"].ToString()))
                    {
                        okSnos.Add(dr["PRODUCT_SNO"].ToString());
                    }
                }
            }

            if (okSnos.Count != snoList.Count)
            {
                foreach (string sno in snoList)
                {
                    if (!okSnos.Contains(sno))
                    {
                        notOkSnos.Add(sno);
                        break;
                    }
                }
            }

            return notOkSnos;
        }

        /// <summary>
        /// Joins the items with "^", for example [A, B, C] gives "A^B^C". An empty list gives an
        /// empty string.
        /// </summary>
        private string createListParam(List<string> list)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < list.Count; i++ )
            {
                if (i == 0)
                {
                    sb.Append(list[i]);
                }
                else 
                {
                    sb.Append("^");
                    sb.Append(list[i]);
                }
            }

            if (sb.Length > 0)
            {
                return sb.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the part of the first row's F_CODE that follows its first underscore, for
        /// example "X100_S1" gives "S1". No rows gives an empty string.
        /// </summary>
        private string check_SNO_exists(ws sv, List<string> snoList)
        {
            string orgSno = string.Empty; 
            DataSet ds = new DataSet();

            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            ds = sv.PLP5041_CheckSNOExists(createListParam(snoList));

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    orgSno = dr["F_CODE"].ToString();
                    break;
                }
            }
            if (!string.IsNullOrEmpty(orgSno))
            {
                orgSno = orgSno.Split(new char[] { '_' })[1];
            }

            return orgSno;
        }

        /// <summary>
        /// 初始化入库数据表
        /// </summary>
        private void initTable()
        {
            // New table objects are created on each call, so earlier lines and serials are
            // dropped. TableName is set on both tables because a DataTable must have a name before
            // it can be serialized for the service call.
            stockTable = new DataTable();

            DataColumn dcn0 = new DataColumn();
            dcn0.DataType = System.Type.GetType("System.String");
            dcn0.ColumnName = "STOCK_IN_NO";
            stockTable.Columns.Add(dcn0);

            DataColumn dcn1 = new DataColumn();
            dcn1.DataType = System.Type.GetType("System.String");
            dcn1.ColumnName = "STOCK_IN_TYPE";
            stockTable.Columns.Add(dcn1);

            DataColumn dcn2 = new DataColumn();
            dcn2.DataType = System.Type.GetType("System.String");
            dcn2.ColumnName = "F_CODE";
            stockTable.Columns.Add(dcn2);

            DataColumn dcn3 = new DataColumn();
            dcn3.DataType = System.Type.GetType("System.String");
            dcn3.ColumnName = "PRODUCT_BOX";
            stockTable.Columns.Add(dcn3);

            DataColumn dcn4 = new DataColumn();
            // STOCK_IN_QTY is Int32, so the merge in position_Handle can read it with
            // Convert.ToInt32. PRODUCT_BOX and REMARK are never written here and stay DBNull.
            dcn4.DataType = System.Type.GetType("System.Int32");
            dcn4.ColumnName = "STOCK_IN_QTY";
            stockTable.Columns.Add(dcn4);

            DataColumn dcn5 = new DataColumn();
            dcn5.DataType = System.Type.GetType("System.String");
            dcn5.ColumnName = "POSITION_ID";
            stockTable.Columns.Add(dcn5);

            DataColumn dcn6 = new DataColumn();
            dcn6.DataType = System.Type.GetType("System.String");
            dcn6.ColumnName = "SAP_LOCATION";
            stockTable.Columns.Add(dcn6);

            DataColumn dcn7 = new DataColumn();
            dcn7.DataType = System.Type.GetType("System.String");
            dcn7.ColumnName = "REMARK";
            stockTable.Columns.Add(dcn7);

            stockTable.TableName = "tmp";

            stockSubTable = new DataTable();

            DataColumn scnsub0 = new DataColumn();
            scnsub0.DataType = System.Type.GetType("System.String");
            scnsub0.ColumnName = "STOCK_IN_NO";
            stockSubTable.Columns.Add(scnsub0);

            DataColumn scnsub1 = new DataColumn();
            scnsub1.DataType = System.Type.GetType("System.String");
            scnsub1.ColumnName = "F_CODE";
            stockSubTable.Columns.Add(scnsub1);

            DataColumn scnsub2 = new DataColumn();
            scnsub2.DataType = System.Type.GetType("System.String");
            scnsub2.ColumnName = "PRODUCT_SNO";
            stockSubTable.Columns.Add(scnsub2);

            DataColumn scnsub3 = new DataColumn();
            scnsub3.DataType = System.Type.GetType("System.String");
            scnsub3.ColumnName = "POSITION_ID";
            stockSubTable.Columns.Add(scnsub3);

            DataColumn scnsub4 = new DataColumn();
            scnsub4.DataType = System.Type.GetType("System.String");
            scnsub4.ColumnName = "SAP_LOCATION";
            stockSubTable.Columns.Add(scnsub4);

            stockSubTable.TableName = "tmp1";
        }

        /// <summary>
        /// Order: fresh tables first, then cleared controls, then pallet-derived inputs unlocked.
        /// </summary>
        private void initForm()
        {
            this.initTable();
            this.clearText();
            this.Pallet_clear();
        }
        private void initCombox(ws sv)
        {
            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            // The location combo is filled from dictionary list "80". position_Handle reads its
            // SelectedValue as the SAP location.
            DataSet dsLocationList = sv.PLP5041_GetDictList("80");
            CommonFunction.SetComboxNameID(dsLocationList, ref this.cmbLocation, 2);
        }

        /// <summary>
        /// 清除控件内容
        /// </summary>
        private void clearText()
        {
            // The stock-in number is kept; the pending serials, the code list, the location
            // selection, the text boxes and the running total are reset.
            snList.Clear();
            cmbFcode.Items.Clear();
            cmbLocation.SelectedIndex = -1;

            this.txt_Qty.Text = "0";
            this.txt_qtyCount.Text = "0";

            this.txt_position.Text = "";
            this.txt_pallet.Text = "";
            this.txt_productSno.Text = "";
            this.txt_fcode.Text = "";

            currentCount = 0;

        }


        #region 实际品番的处理

        private void txt_stockInNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    stockInNoText_Handle();
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception)
                {
                    MessageBox.Show(SysVariable.MSG_COM_012);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void stockInNoText_Handle()
        {
            // Entering a stock-in number drops all unsent lines first. A non-empty number then has
            // its quantity already recorded loaded from the server, for example 40, so
            // txt_qtyCount continues from 40.
            this.initForm();

            string stockInNo = SysVariable.filterText(this.txt_stockInNo.Text);
            this.txt_stockInNo.Text = stockInNo;

            if (string.IsNullOrEmpty(stockInNo))
            {
                return;
            }
            this.clearText();

            ws sv = new ws();
            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";

            DataSet dsSUMQty = new DataSet();
            dsSUMQty = sv.PLP5041_GetSUMqtyByStockInNo(stockInType, stockInNo);
            if (dsSUMQty.Tables.Count > 0 && dsSUMQty.Tables[0].Rows.Count > 0)
            {
                // A DBNull sum leaves the total at 0.
                if (dsSUMQty.Tables[0].Rows[0][0] != DBNull.Value)
                {
                    this.currentCount = Convert.ToInt32(dsSUMQty.Tables[0].Rows[0][0]);
                    this.txt_qtyCount.Text = this.currentCount.ToString();
                }
            }
        }

        private void txt_fcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    fCodeText_Handle();
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception)
                {
                    MessageBox.Show(SysVariable.MSG_COM_012);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void fCodeText_Handle()
        {
            List<string> fcodes = new List<string>();

            // This method sets up the SAP code choices for a real part code and switches between
            // serial entry and quantity entry.
            string orgFcode = SysVariable.filterText(txt_fcode.Text);
            this.txt_fcode.Text = orgFcode;

            this.txt_productSno.Text = "";
            this.txt_Qty.Text = "0";

            if (cmbFcode.Items.Count > 0)
            {
                cmbFcode.Items.Clear();
            }
            // An empty code returns to manual entry with both the serial and quantity boxes
            // enabled.
            if (string.IsNullOrEmpty(orgFcode))
            {
                this.txt_productSno.Enabled = true;
                this.txt_Qty.Enabled = true;
                return;
            }
            snList.Clear();
            this.cmbFcode.Enabled = true;
            this.txt_Qty.Enabled = false;
            this.txt_productSno.Enabled = false;

            DataSet ds = new DataSet();

            ws sv = new ws();
            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            ds = sv.PLP5041_GetFcodeListByFcode(orgFcode);

            // One matching code is used as it is. Several codes get a blank first entry so the
            // user must choose. No match falls back to the typed code itself.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows.Count == 1)//栈板的品番只有一个
                {
                    fcodes.Add(ds.Tables[0].Rows[0][0].ToString());
                }
                else
                {
                    fcodes.Add("");

                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        fcodes.Add(dr[0].ToString());
                    }
                }
            }
            else
            {
                fcodes.Add(orgFcode);
            }

            FCombox_Load(fcodes);
            // With a single code it is selected at once, which also runs
            // cmbFcode_SelectedIndexChanged. The entry mode is then set here from the service's
            // setting.
            if (fcodes.Count == 1) //当一个SAP品番时，加载某些控件的初始状态
            {
                cmbFcode.SelectedIndex = 0;

                //判断是否是sn料
                DataSet dsUseSn = new DataSet();
                dsUseSn = sv.PLP5041_GetProductSnoIsSNByFcode(fcodes[0]);
                if (dsUseSn.Tables.Count > 0 && dsUseSn.Tables[0].Rows.Count > 0)
                {
                    string useSnCode = dsUseSn.Tables[0].Rows[0][0].ToString();
                    // The result "L3401" switches to serial entry, and any other result switches
                    // to quantity entry. With no result row, both boxes are disabled.
                    if ("L3401".Equals(useSnCode))
                    {
                        this.txt_productSno.Enabled = true;
                        this.txt_Qty.Enabled = false;
                    }
                    else 
                    {
                        this.txt_productSno.Enabled = false;
                        this.txt_Qty.Enabled = true;
                    }
                }
                else 
                {
                    this.txt_productSno.Enabled = false;
                    this.txt_Qty.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Replaces the combo items in the given order; the caller chooses the selection.
        /// </summary>
        private void FCombox_Load(List<string> fcodes)
        {
            cmbFcode.Items.Clear();

            foreach (string fcode in fcodes)
            {
                cmbFcode.Items.Add(fcode);
            }

        }
        #endregion

        #region SAP品番的处理

        private void cmbFcode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                fCodeCombox_SelectedIndexChanged();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void fCodeCombox_SelectedIndexChanged()
        {
            string fcode = cmbFcode.SelectedItem as string;
            // The quantity is reset on every change. When a pallet is loaded, pallet_Handle writes
            // the serial count after selecting the code, so the count survives this reset.
            this.txt_Qty.Text = "0";

            // With a pallet entered, the pallet lookup has already fixed the serials and entry
            // mode, so nothing else changes.
            if (string.IsNullOrEmpty(this.txt_pallet.Text.Trim())) //托盘号为空才处理,否则维持原样
            {
                if (string.IsNullOrEmpty(fcode))
                {
                    this.txt_productSno.Enabled = false;
                    this.txt_Qty.Enabled = false;
                }
                else
                {
                    // Changing the code discards serials collected for the previous code.
                    this.snList.Clear();

                    DataSet ds = new DataSet();

                    ws sv = new ws();
                    sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
                    //判断是否是sn料
                    ds = sv.PLP5041_GetProductSnoIsSNByFcode(fcode);
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        string useSnCode = ds.Tables[0].Rows[0][0].ToString();
                        if ("L3401".Equals(useSnCode))
                        {
                            // Serial entry is enabled only while the combo itself is enabled, and
                            // the quantity is shown as 1.
                            if (this.cmbFcode.Enabled)
                            {
                                this.txt_productSno.Enabled = true;
                            }
                            this.txt_Qty.Enabled = false;
                            txt_Qty.Text = "1";
                        }
                        else
                        {
                            this.txt_productSno.Enabled = false;
                            this.txt_Qty.Enabled = true;
                            txt_Qty.Text = "0";
                        }
                        this.txt_productSno.Text = "";
                    }
                    else
                    {
                        this.txt_productSno.Enabled = false;
                        this.txt_Qty.Enabled = false;
                    }
                }
            }
        }
        #endregion

        #region position的处理
        private void txt_position_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    position_Handle(true);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception)
                {
                    MessageBox.Show(SysVariable.MSG_COM_012);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }
        #endregion

        #region productSno的处理

        private void txt_productSno_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    productSno_Handle(true);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception)
                {
                    MessageBox.Show(SysVariable.MSG_COM_012);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Validates one scanned serial for the selected SAP code and adds it to snList. It returns
        /// false, without a message, when the serial or the code is empty.
        /// </summary>
        private bool productSno_Handle(bool showMsg)
        {
            string stockIn_fcode = cmbFcode.SelectedItem as string;
            string sno = SysVariable.filterText(this.txt_productSno.Text);
            this.txt_productSno.Text = sno;

            if (string.IsNullOrEmpty(sno) || string.IsNullOrEmpty(stockIn_fcode))
            {
                return false;
            }

            ws sv = new ws();
            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            List<string> snoList = new List<string>();
            List<string> fcodeSnoList = new List<string>();

            snoList.Add(sno);
            // The code_serial form is what check_SNO_exists sends to the server; the plain serial
            // is used for the OQC checks.
            fcodeSnoList.Add(stockIn_fcode + "_" + sno);

            // Runs only in serial mode. Both lists always hold exactly one entry at this point.
            if (this.txt_productSno.Enabled && snoList.Count > 0 && fcodeSnoList.Count > 0)
            {
                //检查品番是否存OQC
                List<string> noOqcSnoList = check_OQC_exists(sv, snoList);
                if (noOqcSnoList.Count > 0)
                {
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_005, noOqcSnoList[0]));
                    return false;
                }
                //检查品番是否OQC OK
                List<string> oqcFailList = check_OQC_OK(sv, snoList);
                if (oqcFailList.Count > 0)
                {
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_006, oqcFailList[0]));
                    return false;
                }
                //检查是否重复的序列化
                string stockedSno = check_SNO_exists(sv, fcodeSnoList);
                if (!string.IsNullOrEmpty(stockedSno))
                {
                    MessageBox.Show(String.Format(SysVariable.MSG_PLP5041_007, stockedSno));
                    return false;
                }
                // Rejects a serial that is already pending, the same way one already in
                // stockSubTable is rejected below.
                if (snList.Contains(sno))
                {
                    MessageBox.Show(String.Format(SysVariable.MSG_PLP5041_008, sno));
                    return false;
                }
                //检查系列化的sn是否已经扫描过
                if (stockSubTable.Rows.Count > 0)
                {
                    DataRow[] resultsub = stockSubTable.Select("PRODUCT_SNO='"
                        + EscapeFilterValue(sno) + "' and F_CODE='" + EscapeFilterValue(stockIn_fcode) + "'");
                    if (resultsub != null && resultsub.Length > 0)
                    {
                        MessageBox.Show(String.Format(SysVariable.MSG_PLP5041_008, sno));
                        return false;
                    }
                }
                // The quantity box shows 1, but position_Handle counts the snList entries, so two
                // accepted serials become a line of quantity 2.
                snList.Add(sno);
                this.txt_Qty.Text = "1";
                this.txt_productSno.Text = "";

                return true;
            }
            return false;
        }

        #endregion

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_stockInNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_pallet;
        private System.Windows.Forms.TextBox txt_fcode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbFcode;
        private System.Windows.Forms.TextBox txt_productSno;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_Qty;
        private System.Windows.Forms.ComboBox cmbLocation;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_position;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_qtyCount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button BTN_01;
        private System.Windows.Forms.Button BTN_10;

        /// <summary>
        /// Disposes the designer component container, if any, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it wires the Enter-key handlers, the combo change handler, the button
        /// handlers and Load. The title "PLP5040" is replaced in Load for types P0101 and P0102.
        /// ControlBox is false, so BTN_10 is the on-screen way to close.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.txt_stockInNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_pallet = new System.Windows.Forms.TextBox();
            this.txt_fcode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbFcode = new System.Windows.Forms.ComboBox();
            this.txt_productSno = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Qty = new System.Windows.Forms.TextBox();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_position = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_qtyCount = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.BTN_01 = new System.Windows.Forms.Button();
            this.BTN_10 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(10, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 20);
            this.label2.Text = "入库单号";
            // 
            // txt_stockInNo
            // 
            this.txt_stockInNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_stockInNo.Location = new System.Drawing.Point(72, 7);
            this.txt_stockInNo.Name = "txt_stockInNo";
            this.txt_stockInNo.Size = new System.Drawing.Size(154, 20);
            this.txt_stockInNo.TabIndex = 0;
            this.txt_stockInNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_stockInNo_KeyPress);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(10, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.Text = "笼条码";
            // 
            // txt_pallet
            // 
            this.txt_pallet.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_pallet.Location = new System.Drawing.Point(72, 36);
            this.txt_pallet.Name = "txt_pallet";
            this.txt_pallet.Size = new System.Drawing.Size(154, 20);
            this.txt_pallet.TabIndex = 1;
            this.txt_pallet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_pallet_KeyPress);
            // 
            // txt_fcode
            // 
            this.txt_fcode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_fcode.Location = new System.Drawing.Point(72, 63);
            this.txt_fcode.Name = "txt_fcode";
            this.txt_fcode.Size = new System.Drawing.Size(154, 20);
            this.txt_fcode.TabIndex = 2;
            this.txt_fcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_fcode_KeyPress);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(10, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 20);
            this.label3.Text = "实际品番";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(10, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 20);
            this.label4.Text = "SAP品番";
            // 
            // cmbFcode
            // 
            this.cmbFcode.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.cmbFcode.Location = new System.Drawing.Point(72, 89);
            this.cmbFcode.Name = "cmbFcode";
            this.cmbFcode.Size = new System.Drawing.Size(154, 22);
            this.cmbFcode.TabIndex = 3;
            this.cmbFcode.SelectedIndexChanged += new System.EventHandler(this.cmbFcode_SelectedIndexChanged);
            // 
            // txt_productSno
            // 
            this.txt_productSno.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_productSno.Location = new System.Drawing.Point(72, 117);
            this.txt_productSno.Name = "txt_productSno";
            this.txt_productSno.Size = new System.Drawing.Size(154, 20);
            this.txt_productSno.TabIndex = 4;
            this.txt_productSno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_productSno_KeyPress);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(10, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 20);
            this.label5.Text = "成品SN";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(10, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 20);
            this.label6.Text = "数量";
            // 
            // txt_Qty
            // 
            this.txt_Qty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_Qty.Location = new System.Drawing.Point(72, 146);
            this.txt_Qty.Name = "txt_Qty";
            this.txt_Qty.Size = new System.Drawing.Size(154, 20);
            this.txt_Qty.TabIndex = 5;
            // 
            // cmbLocation
            // 
            this.cmbLocation.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular);
            this.cmbLocation.Location = new System.Drawing.Point(72, 175);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new System.Drawing.Size(154, 22);
            this.cmbLocation.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(10, 180);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(111, 26);
            this.label7.Text = "SAP库位";
            // 
            // txt_position
            // 
            this.txt_position.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_position.Location = new System.Drawing.Point(72, 204);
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
            this.BTN_01.Text = "入库";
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
            // PLP5041
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.BTN_01);
            this.Controls.Add(this.BTN_10);
            this.Controls.Add(this.txt_qtyCount);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_position);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbLocation);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_Qty);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_productSno);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbFcode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_fcode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_pallet);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_stockInNo);
            this.Controls.Add(this.label2);
            this.KeyPreview = true;
            this.Name = "PLP5041";
            this.Text = "PLP5040";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP5041_Load);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
