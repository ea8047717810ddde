/*
 * Collects stock-out lines for one order from scanner input and keyed entries into two in-memory
 * tables, then sends both to the web service in a single save call. Every scan goes through
 * HandleData, which routes it to the serial, position or product-code handler by its prefix. A
 * position commit calls position_Handle, which runs product_stock_out or single_stock_out
 * depending on stockOutType. Those validate against the service, then append or merge rows in
 * stockTable (quantities per code and position) and stockSubTable (one row per serial). The
 * expected flow is order number, product code, SAP code choice, serials or quantity, position,
 * then save; initForm resets currentCount, snList and both tables.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Data;
using System.Windows.Forms;
using ZALREDOR.WebService;
using Bt.ScanLib;
using ZALREDOR.Common;

namespace ZALREDOR
{
    public partial class PLP5051 : Form
    {
        //窗体角色
        private DataSet ds_Role = new DataSet();
        //扫描对象
        private ScanCommon scanComm = new ScanCommon();
        //成品SN
        private List<string> snList = new List<string>();
        //当前计数
        private int currentCount = 0;
        //WEBSERVICE路径
        private string str_Url = SysVariable.ServiceIp;
        //出库表
        private DataTable stockTable = new DataTable();
        //实物出予表
        private DataTable stockSubTable = new DataTable();
        /// <summary>
        /// Set once by the constructor. Only "P0103" and "P0104" are branched on. Any other value
        /// leaves the default title and makes position_Handle return false without a message.
        /// </summary>
        private string stockOutType = null;
        /// <summary>
        /// First row of PLP5051_TotalStockOutnoSAPQty, captured when a SAP code is selected in the
        /// P0103 flow. product_stock_out copies CUSTOM_ORDER_NO and NAME1..NAME15 from it, so a
        /// code selection must come before the first add.
        /// </summary>
        private DataRow rowData = null;

        /// <summary>
        /// The caller chooses the stock-out mode here, and it fixes the form's behaviour for its
        /// whole lifetime.
        /// </summary>
        public PLP5051(string stockOutType)
        {
            // Wires the Load handler, which reads stockOutType. Load only runs when the form is
            // shown, so the assignment below is in place by then.
            InitializeComponent();
            this.stockOutType = stockOutType;
        }
        /// <summary>
        /// 出库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_01_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                WebService.ws WebSV;

                // checkInput can itself add the still-pending entry to the tables via
                // position_Handle, so the tables sent below may differ from what had been
                // committed before the click.
                if (checkInput())
                {
                    WebSV = new WebService.ws();
                    WebSV.Url = "http://" + str_Url + "/WebService/ws.asmx";
                    // Sends the user id together with both accumulated tables in one call. A false
                    // result means the service refused the save.
                    bool success = WebSV.PLP5051_SaveStockOutList(SysVariable.gStr_UserId, stockTable, stockSubTable);
                    if (success)
                    {
                        MessageBox.Show(SysVariable.MSG_PLP5051_008);
                        // Resets the whole form after a successful save, including new empty
                        // tables and a zero count, so the same rows cannot be submitted a second
                        // time.
                        initForm();
                    }
                    else
                    {
                        // On refusal the tables are kept, so the operator can retry without
                        // rescanning.
                        MessageBox.Show(SysVariable.MSG_PLP5051_009);
                    }
                }

                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                // Any exception, including a failed service call, ends here with the generic
                // message. The accumulated rows stay in place.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 出库保存前验证
        /// </summary>
        /// <returns></returns>
        private bool checkInput()
        {
            // Returns null when nothing is selected; the as-cast avoids an exception for a
            // non-string item.
            string selectedFcode = cmbFcode.SelectedItem as string;
            string qtyStr = txt_Qty.Text.Trim();
            // Stays 0 when the quantity box is blank, which later makes the pending-entry test
            // fail.
            int qty = 0;
            try
            {
                if (!string.IsNullOrEmpty(qtyStr))
                {
                    // Text such as "abc" or "1.5" throws, and the catch turns that into a
                    // validation message and a refused save.
                    qty = Convert.ToInt32(qtyStr);
                }
            }
            catch
            {
                MessageBox.Show(SysVariable.MSG_PLP5041_011);
                return false;
            }

            // Commits an entry that the operator filled in but never confirmed by scanning or
            // pressing Enter on the position. In serial mode the quantity box still shows "1"
            // after a commit, but snList is then empty and the serial box is blank, so this test
            // fails and the entry is not added twice.
            if (!string.IsNullOrEmpty(selectedFcode) && qty > 0
                && (!txt_productSno.Enabled || snList.Count > 0 || txt_productSno.Text != ""))
            {
                // With showMsg true, any failed check has already shown its own message, so the
                // save simply stops.
                if (!position_Handle(true))
                {
                    return false;
                }
            }

            // With nothing accumulated yet, the current inputs are tried once more. In P0104 with
            // no SAP code, this is the route by which a whole position is taken.
            if (stockTable.Rows.Count == 0)
            {
                // If the branch above already added a row, the table is no longer empty and this
                // second attempt is skipped.
                if (!position_Handle(true))
                {
                    return false;
                }
            }

            // Also true when the tables already hold rows and there is no pending entry; the save
            // then sends only what was committed earlier.
            return true;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_10_Click(object sender, EventArgs e)
        {
            //释放扫描事件
            scanComm.Scaned -= new ScanCommon.ScanedEventHandler(PLP5051_OnScaned);
            // The designer sets ControlBox to false, so this button is the form's way to close.
            // The scan handler is detached first so it is not called for a closed form.
            this.Close();
        }

        /// <summary>
        /// 初始化读取类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PLP5051_Load(object sender, EventArgs e)
        {
            try
            {
                //设置扫描事件
                scanComm.Scaned += new ScanCommon.ScanedEventHandler(PLP5051_OnScaned);

                // This client is used only for the role lookup; each later handler creates its
                // own.
                WebService.ws WebSV = new WebService.ws();
                WebSV.Url = "http://" + str_Url + "/WebService/ws.asmx";


                //修改扫描二维码相关配置信息
                Bt.ScanLib.Control.btScanDisable();          //关闭扫描功能
                // Unmanaged buffer sized for the FD setting structure; it receives the scanner's
                // current value of that property.
                IntPtr pBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(Bt.LibDef.BT_SCAN_FD_SET_PARAM)));
                Bt.ScanLib.Setting.btScanGetProperty((uint)Bt.LibDef.BT_SCAN_ID.BT_SCAN_FD_SET, pBuffer);

                // A struct with default field values is what gets written back. The property is
                // therefore set to these defaults, not to an edited copy of the value just read.
                Bt.LibDef.BT_SCAN_FD_SET_PARAM fd_set = new Bt.LibDef.BT_SCAN_FD_SET_PARAM();

                IntPtr param = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(Bt.LibDef.BT_SCAN_FD_SET_PARAM)));
                // fDeleteOld is false because param is freshly allocated memory with no earlier
                // structure to release.
                Marshal.StructureToPtr(fd_set, param, false);
                Bt.ScanLib.Setting.btScanSetProperty((uint)Bt.LibDef.BT_SCAN_ID.BT_SCAN_FD_SET, param);

                // Both CoTaskMem buffers are released once the set call has returned.
                Marshal.FreeCoTaskMem(pBuffer);
                Marshal.FreeCoTaskMem(param);
                // Scanning is turned off around the property change and back on only after the
                // write.
                Bt.ScanLib.Control.btScanEnable();           //开启扫描功能


                //权限取得之前按钮不可用
                this.BTN_01.Enabled = false;
                // Role rows for the signed-in user. Role_Check decides from them whether saving is
                // allowed.
                ds_Role = WebSV.F_H000_GetRoleList(SysVariable.gStr_UserId);
                Role_Check();

                // Stays empty for P0103, where the operator supplies the order number by typing or
                // scanning.
                string stockOutNoHead = string.Empty;
                if ("P0103".Equals(stockOutType))
                {
                    this.Text = "成品出库(PLP5051)";
                    stockOutNoLabel.Text = "P/L号";
                }
                else if ("P0104".Equals(stockOutType))
                {
                    // In P0104 the order number is generated instead: the prefix followed by the
                    // 14-digit timestamp from the format string, down to the second.
                    stockOutNoHead = "SSO";
                    this.Text = "个别出库(PLP5051)";
                    stockOutNoLabel.Text = "出库单号";
                    // Expected and issued totals are only filled in the P0103 flow, so their boxes
                    // are hidden in this mode.
                    qtyTotalLabel.Visible = false;
                    txt_qtyTotal.Visible = false;
                    qtySumLabel.Visible = false;
                    txt_qtySum.Visible = false;
                    this.BackColor = Color.LightGreen;
                    string timeStamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                    txt_stockOutNo.Text = stockOutNoHead + timeStamp;
                }
                // Builds the table columns. Until this runs, the field tables have no columns, so
                // rows created from them would have nowhere to put values.
                initForm();
            }
            catch (Exception)
            {
                // A failure at any step lands here. If it happens before Role_Check, the save
                // button stays disabled.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }

        /// <summary>
        /// 权限
        /// </summary>
        private void Role_Check()
        {
            // Assumes the service returned at least one table; if it returned none, the index
            // throws and Load's catch handles it.
            if (ds_Role.Tables[0].Rows.Count > 0)
            {
                try
                {
                    // Any role row for this form and the save function enables saving; how many
                    // match does not matter.
                    DataRow[] dr = ds_Role.Tables[0].Select("FORM_ID = 'PLP5051' AND " +
                                                            "FUNC_ID= 'BTN_01'");

                    if (dr.Length > 0)
                    {
                        this.BTN_01.Enabled = true;
                    }
                    else
                    {
                        this.BTN_01.Enabled = false;
                    }
                }
                catch (Exception err)
                {
                    // Rethrown so the caller's catch shows the generic message.
                    throw err;
                }
            }
            else
            {
                // An empty role list leaves saving disabled.
                this.BTN_01.Enabled = false;
            }
        }
        /// <summary>
        /// 输入窗口清空
        /// </summary>
         private void productSNClear()
        {
            // Resets serial and quantity input for a new code. Both boxes are re-enabled here, and
            // fCodeCombox_SelectedIndexChanged later decides which one stays usable.
            txt_productSno.Text = "";
            txt_Qty.Text = "0";
            txt_productSno.Enabled = true;
            txt_Qty.Enabled = true;
            snList.Clear();
        }

        /// <summary>
        /// 扫描事件实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PLP5051_OnScaned(object sender, ScanCommon.ScanEventArgs e)
        {
            // The save button takes focus before and after the scan is handled, so no text box
            // keeps focus while the handlers rewrite the box contents.
            this.BTN_01.Focus(); //让按钮获取焦点

            HandleData(e.readData);

            this.BTN_01.Focus(); //让按钮获取焦点
        }

        /// <summary>
        /// 数据类型判断
        /// </summary>
        /// <param name="TheReaderData"></param>
        public void HandleData(string TheReaderData)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // Trimmed before the prefix tests, so surrounding whitespace from the scanner
                // cannot hide a prefix.
                TheReaderData = TheReaderData.Trim();

                // A "%" prefix marks a serial: "%S9" puts "S9" in the serial box and adds it at
                // once. The other scans are filtered first, and only then tested for the position
                // prefix.
                if (TheReaderData.StartsWith("%"))
                {
                    string sno = TheReaderData.Substring("%".Length);
                    txt_productSno.Text = sno;
                    productSno_Handle(true);
                }
                else
                {
                    // The "ZP-" test runs on the filtered text, while the serial branch above uses
                    // the raw text; productSno_Handle filters that text itself later.
                    TheReaderData = SysVariable.filterText(TheReaderData);
                    if (TheReaderData.StartsWith("ZP-"))
                    {
                        string position = TheReaderData.Substring("ZP-".Length); ;
                        txt_position.Text = position;
                        // Scanning a position commits the entry immediately, for example "ZP-A01"
                        // sets position "A01". The result is ignored because any failure has
                        // already shown its message.
                        position_Handle(true);
                    }
                    else
                    {
                        string fcode = TheReaderData;
                        txt_fcode.Text = fcode;
                        // Anything without a known prefix is taken as a product code. That clears
                        // the SAP list and any pending serials before the new lookup.
                        fCodeText_Handle();
                    }
                }
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                // Exceptions from any handler end here; the partly updated input boxes are left as
                // they are.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        private bool position_Handle(bool showMsg)
        {
            bool result = false;
            // The filtered position is written back, so the validators below read the cleaned
            // value from the box.
            string position = SysVariable.filterText(this.txt_position.Text);
            this.txt_position.Text = position;
            WebService.ws sv = new WebService.ws();
            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";

            // Dispatches on the mode. For an unknown mode result stays false and nothing is shown.
            if ("P0103".Equals(stockOutType))
            {
                result = product_stock_out(sv, showMsg);
            }
            else if ("P0104".Equals(stockOutType))
            {
                result = single_stock_out(sv, showMsg);
            }

            // Runs only after rows were added. The running total is shown, and the pending serials
            // are dropped so they cannot be added again.
            if (result)
            {
                this.txt_qtyCount.Text = currentCount.ToString();
                // In serial mode the disabled quantity box keeps the "1" set by productSno_Handle.
                // Only an editable box is reset, so an accidental save click does not re-add the
                // entry.
                if (txt_Qty.Enabled)
                {
                    txt_Qty.Text = "0";
                }
                snList.Clear();
            }

            return result;
        }

        /// <summary>
        /// 成品出库
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="showMsg"></param>
        /// <returns></returns>
        private bool product_stock_out(WebService.ws sv, bool showMsg)
        {
            string stockOutNo = this.txt_stockOutNo.Text.Trim();
            // Null when no SAP code is selected, which is checked further down.
            string fcode = cmbFcode.SelectedItem as string;
            int qty = 0;
            // Both read-only totals hold "0" after initForm and are set from the service for
            // P0103. Non-numeric text would throw and surface as the generic error.
            int qtySum = Convert.ToInt32(txt_qtySum.Text);
            int qtyTotal = Convert.ToInt32(txt_qtyTotal.Text);
            string location = txt_position.Text.Trim();
            DataRow checkRow = null;
            // The lookups below index sno_sapLocation by "code_serial_position" and
            // fcode_sapLocation by "code_position". These strings match the F_CODE values that the
            // check methods store.
            Dictionary<string, string> sno_sapLocation = new Dictionary<string, string>();
            Dictionary<string, string> fcode_sapLocation = new Dictionary<string, string>();
            string message = string.Empty;
            List<string> fcodeSnoList = new List<string>();
            List<string> fcodePositionList = new List<string>();

            // The order number is required in this mode before any service call.
            if (string.IsNullOrEmpty(stockOutNo))
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "PackingList号"));
                return false;
            }
            // A serial that was typed but never confirmed with Enter is added to snList first. A
            // duplicate or already-recorded serial stops the whole entry here.
            if (!string.IsNullOrEmpty(txt_productSno.Text.Trim()) && txt_productSno.Enabled && !snList.Contains(txt_productSno.Text.Trim()))
            {
                bool snResult = productSno_Handle(showMsg);
                if (!snResult)
                {
                    return snResult;
                }
            }
            // Builds the keys for the checks. Code "F1", serial "S9" and position "A01" give
            // "F1_S9" and "F1_S9_A01".
            if (snList.Count > 0)
            {
                foreach (string sno in snList)
                {
                    fcodeSnoList.Add(fcode + "_" + sno);
                    fcodePositionList.Add(fcode + "_" + sno + "_" + location);
                }
            }

            DataSet ds_checkStockOutNoTableRow = new DataSet();
            // The order must have rows in this list, or nothing can be added against it.
            ds_checkStockOutNoTableRow = sv.PLP5051_GetALLSAPList(stockOutNo);

            //判断输入的单号是否存在于出库通知表
            if (ds_checkStockOutNoTableRow.Tables.Count <= 0
                || ds_checkStockOutNoTableRow.Tables[0].Rows.Count <= 0)
            {
                MessageBox.Show(SysVariable.MSG_PLP5051_002);
                return false;
            }

            // Checked after the order lookup, so a missing order is reported before a missing SAP
            // code.
            if (string.IsNullOrEmpty(fcode))
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "SAP品番"));
                return false;
            }
            // In serial mode at least one serial must be collected; the quantity box does not
            // count.
            if (!string.IsNullOrEmpty(fcode) && snList.Count == 0 && txt_productSno.Enabled)
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "成品SN"));
                return false;
            }
            // The quantity is parsed only in quantity mode. In serial mode qty stays 0, and the
            // count comes from the serials instead.
            if (txt_Qty.Enabled)
            {
                try
                {
                    qty = Convert.ToInt32(txt_Qty.Text);
                }
                catch
                {
                    MessageBox.Show(SysVariable.MSG_PLP5041_011);
                    return false;
                }
            }
            //如果前品番不为空，并且数量输入框可以输入，并且数量小于0弹提示
            if (!string.IsNullOrEmpty(fcode) && qty <= 0 && txt_Qty.Enabled)
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "数量"));
                return false;
            }

            //库位不能为空
            if (string.IsNullOrEmpty(location))
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "库位"));
                return false;
            }
            else
            {
                //检查库位是否存在
                bool positionExists = check_Postion(sv, location);
                if (!positionExists)
                {
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_004, "库位"));
                    return false;
                }
            }
            
            //如果有成品SN，检查库存表和实物表中的成品SN
            if (fcodeSnoList.Count > 0)
            {
                //检查库存表中的成品SN
                bool checkStockOutSnoExists = check_stock_out_exists(sv, fcodeSnoList, showMsg);
                if (!checkStockOutSnoExists)
                {
                    return checkStockOutSnoExists;
                }

                //检查库存实物表中的成品SN
                bool checkStockSnoExists = check_stock_exists(sv, fcodeSnoList, showMsg);
                if (!checkStockSnoExists)
                {
                    return checkStockSnoExists;
                }
            }
            
                
            // With serials, each code, serial and position triple is checked. Without serials,
            // only the code and position pair is checked, using a key built just below.
            if (fcodePositionList.Count > 0)
            { 
                //如果有成品SN，检查品，成品SN与库位是否匹配
                bool checkFcodeSnoExists = check_fcode_sno_exists(sv, fcodePositionList, ref sno_sapLocation, showMsg);
                if (!checkFcodeSnoExists)
                {
                    return checkFcodeSnoExists;
                }
            }
            else
            {
                // Without serials there is a single key, "F1_A01" in the example, whose SAP
                // location the new row needs.
                fcodePositionList.Add(fcode + "_" + location);
                //如果没有成品SN，检查品与库位是否匹配
                bool checkFcodeExists = check_fcode_position_exists(sv, fcodePositionList, ref fcode_sapLocation, showMsg);
                if (!checkFcodeExists)
                {
                    return checkFcodeExists;
                }
            }

            // After the serial path this dictionary is still empty, but the quantity row at the
            // code-and-position level still needs its SAP location, so it is fetched here.
            if (fcode_sapLocation.Count == 0)
            {
                List<string> list = new List<string>();
                list.Add(fcode + "_" + location);
                getsapLocation_fcode_position(sv, list, ref fcode_sapLocation);
            }

            // Sums the pending quantity for this code across every position already in stockTable.
            // Only quantity mode does this.
            int existsCount = 0;
            if (txt_Qty.Enabled)
            {
                if (stockTable.Rows.Count > 0)
                {
                    DataRow[] dataRow = stockTable.Select("F_CODE='" + fcode + "'");
                    if (dataRow != null && dataRow.Length > 0)
                    {
                        foreach (DataRow dr in dataRow)
                        {
                            existsCount += Convert.ToInt32(dr["STOCK_OUT_QTY"]);
                        }
                    }
                }
            }
            // Rejects an entry that would exceed the expected total. With total 10, issued 6,
            // pending 3 and new qty 2, the sum is 11 and the entry is refused. Serial mode skips
            // this check.
            if (txt_Qty.Enabled && qtyTotal < (qtySum + qty + existsCount))
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5051_010, fcode));
                return false;
            }

            //检查库存表里的品与库位是否匹配
            bool checkFcodeCountExists = check_fcode_count(sv, fcode, location, qty, ref checkRow, showMsg);
            if (!checkFcodeCountExists)
            {
                return checkFcodeCountExists;
            }

            //检查实物出予表里是否已经存在SN
            if (snList.Count > 0)
            {
                // Any serial already pending for this code stops the entry before any row is
                // written, so both tables stay consistent.
                if (stockSubTable.Rows.Count > 0)
                {
                    foreach (string sno in snList)
                    {
                        DataRow[] rows = stockSubTable.Select("PRODUCT_SNO='" + sno + "' and F_CODE='" + fcode + "'");
                        if (rows != null && rows.Length > 0)
                        {
                            MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_008, sno));
                            return false;
                        }
                    }
                }
            }

            // No pending row for this code and position: a new row is created. Otherwise the
            // existing row's quantity is raised.
            if (checkRow == null)
            {
                DataRow drow = stockTable.NewRow();
                drow["STOCK_OUT_NO"] = stockOutNo;
                drow["STOCK_OUT_TYPE"] = stockOutType;
                drow["F_CODE"] = fcode;
                // Throws if the SAP lookups did not return this key, and the caller shows the
                // generic error.
                drow["SAP_LOCATION"] = fcode_sapLocation[fcode + "_" + location];
                drow["POSITION_ID"] = location;
                // Strips "-" plus the order number from NAME2. With NAME2 "C100-PL5" and order
                // "PL5", the result is "C100".
                drow["CUSTOM_ORDER_NO"] = rowData["NAME2"].ToString().Replace("-" + stockOutNo, "");
                drow["NAME1"] = rowData["NAME1"];
                drow["NAME2"] = rowData["NAME2"];
                drow["NAME3"] = rowData["NAME3"];
                drow["NAME4"] = rowData["NAME4"];
                drow["NAME5"] = rowData["NAME5"];
                drow["NAME6"] = rowData["NAME6"];
                drow["NAME7"] = rowData["NAME7"];
                drow["NAME8"] = rowData["NAME8"];
                drow["NAME9"] = rowData["NAME9"];
                drow["NAME10"] = rowData["NAME10"];
                drow["NAME11"] = rowData["NAME11"];
                drow["NAME12"] = rowData["NAME12"];
                drow["NAME13"] = rowData["NAME13"];
                drow["NAME14"] = rowData["NAME14"];
                drow["NAME15"] = rowData["NAME15"];

                if (snList.Count > 0)
                {
                    foreach (string sno in snList)
                    {
                        DataRow prow = stockSubTable.NewRow();
                        prow["CUSTOM_ORDER_NO"] = rowData["NAME2"].ToString().Replace("-" + stockOutNo, "");
                        prow["STOCK_OUT_NO"] = stockOutNo;
                        prow["F_CODE"] = fcode;
                        prow["PRODUCT_SNO"] = sno;
                        // Each serial row takes the SAP location returned for its own triple,
                        // which can differ from the row-level location.
                        prow["SAP_LOCATION"] = sno_sapLocation[fcode + "_" + sno + "_" + location];
                        prow["POSITION_ID"] = location;
                        stockSubTable.Rows.Add(prow);
                    }
                    // In serial mode the quantity is the number of serials committed in this call.
                    drow["STOCK_OUT_QTY"] = fcodeSnoList.Count;
                    // currentCount is the running total that position_Handle shows after a
                    // successful add.
                    currentCount = currentCount + fcodeSnoList.Count;
                }
                else
                {
                    drow["STOCK_OUT_QTY"] = qty;
                    currentCount = currentCount + qty;
                }
                stockTable.Rows.Add(drow);
            }
            else
            {
                // Merges into the existing row: with 3 pending and 2 new, the row becomes 5. The
                // serial rows are still appended one by one.
                int existsqty = Convert.ToInt32(checkRow["STOCK_OUT_QTY"]);
                if (fcodeSnoList.Count > 0)
                {
                    foreach (string sno in snList)
                    {
                        DataRow prow = stockSubTable.NewRow();
                        prow["CUSTOM_ORDER_NO"] = rowData["NAME2"].ToString().Replace("-" + stockOutNo, "");
                        prow["STOCK_OUT_NO"] = stockOutNo;
                        prow["F_CODE"] = fcode;
                        prow["PRODUCT_SNO"] = sno;
                        prow["SAP_LOCATION"] = sno_sapLocation[fcode + "_" + sno + "_" + location];
                        prow["POSITION_ID"] = location;
                        stockSubTable.Rows.Add(prow);
                    }
                    checkRow["STOCK_OUT_QTY"] = existsqty + fcodeSnoList.Count;
                    this.currentCount = currentCount + fcodeSnoList.Count;
                }
                else
                {
                    checkRow["STOCK_OUT_QTY"] = existsqty + qty;
                    this.currentCount = currentCount + qty;
                }
            }

            return true;
        }

        /// <summary>
        /// 个品出库
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="showMsg"></param>
        /// <returns></returns>
        private bool single_stock_out(WebService.ws sv, bool showMsg)
        {
            // Follows the same check-then-add pattern as product_stock_out but needs no order
            // lookup. When no SAP code is selected, it takes everything stocked at the position
            // instead.
            string stockOutNo = this.txt_stockOutNo.Text.Trim();
            string fcode = cmbFcode.SelectedItem as string;
            int qty = 0;
            string location = txt_position.Text.Trim();
            List<string> fcodeSnoList = new List<string>();
            List<string> fcodePositionList = new List<string>();
            Dictionary<string, string> fcode_sapLocation = new Dictionary<string, string>();
            Dictionary<string, string> sno_sapLocation = new Dictionary<string, string>();
            DataRow checkRow = null;

            //库位不能为空
            if (string.IsNullOrEmpty(location))
            {
                // The position is the one field this mode always requires.
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "库位"));
                return false;
            }
            //输入的成品SN不为空，并且在集合里面不包含输入的成品SN
            if (!string.IsNullOrEmpty(txt_productSno.Text.Trim()) && txt_productSno.Enabled && !snList.Contains(txt_productSno.Text.Trim()))
            {
                // Commits a typed but unconfirmed serial before the keys are built.
                bool snResult = productSno_Handle(showMsg);
                if (!snResult)
                {
                    return snResult;
                }
            }
            // Key formats are the same as in product_stock_out.
            if (snList.Count > 0)
            {
                foreach (string sno in snList)
                {
                    fcodeSnoList.Add(fcode + "_" + sno);
                    fcodePositionList.Add(fcode + "_" + sno + "_" + location);
                }
            }

            //检查库位是否存在
            bool positionExists = check_Postion(sv, location);
            if (!positionExists)
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_004, "库位"));
                return false;
            }

            // After a successful commit above the serial box is blank. This call then meets an
            // empty serial and returns true without adding anything.
            if (!string.IsNullOrEmpty(fcode) && txt_productSno.Enabled && !snList.Contains(txt_productSno.Text.Trim()))
            {
                bool snResult = productSno_Handle(showMsg);
                if (!snResult)
                {
                    return snResult;
                }
            }

            // With a code selected in serial mode, an entry without serials is refused.
            if (!string.IsNullOrEmpty(fcode) && txt_productSno.Enabled && snList.Count == 0)
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "成品SN"));
                return false;
            }
            // As in product_stock_out, qty is read only when the box is editable.
            if (txt_Qty.Enabled)
            {
                try
                {
                    qty = Convert.ToInt32(txt_Qty.Text);
                }
                catch
                {
                    MessageBox.Show(SysVariable.MSG_PLP5041_011);
                    return false;
                }
            }
            //如果前品番不为空，并且数量输入框可以输入，并且数量小于0弹提示
            if (!string.IsNullOrEmpty(fcode) && txt_Qty.Enabled && qty <= 0)
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "数量"));
                return false;
            }

            // All code-specific checks run only when a SAP code is selected. With no code, the
            // whole-position branch further down does the work.
            if (!string.IsNullOrEmpty(fcode))
            {
                //检查SAP品番是否存在
                bool isFcodeExists = check_fcode_exists(sv, fcode, showMsg);
                // An unknown SAP code stops the entry; the message is shown only when showMsg is
                // true.
                if (!isFcodeExists)
                {
                    return isFcodeExists;
                }

                //如果有成品SN，检查库存表和实物表中的成品SN
                if (fcodeSnoList.Count > 0)
                {
                    //检查库存表中的成品SN
                    bool checkStockOutSnoExists = check_stock_out_exists(sv, fcodeSnoList, showMsg);
                    if (!checkStockOutSnoExists)
                    {
                        return checkStockOutSnoExists;
                    }

                    //检查库存实物表中的成品SN
                    bool checkStockSnoExists = check_stock_exists(sv, fcodeSnoList, showMsg);
                    if (!checkStockSnoExists)
                    {
                        return checkStockSnoExists;
                    }
                }

                if (fcodePositionList.Count > 0)
                {
                    //如果有成品SN，检查品，成品SN与库位是否匹配
                    if (txt_productSno.Enabled)
                    {
                        // The serial-position check runs only while serial entry is enabled.
                        bool checkFcodeSnoExists = check_fcode_sno_exists(sv, fcodePositionList, ref sno_sapLocation, showMsg);
                        if (!checkFcodeSnoExists)
                        {
                            return checkFcodeSnoExists;
                        }
                    }
                }
                else
                {
                    // Single code-and-position key for quantity mode, for example "F1_A01".
                    fcodePositionList.Add(fcode + "_" + location);
                    //如果没有成品SN，检查品与库位是否匹配
                    bool checkFcodeExists = check_fcode_position_exists(sv, fcodePositionList, ref fcode_sapLocation, showMsg);
                    if (!checkFcodeExists)
                    {
                        return checkFcodeExists;
                    }
                }

                // Fills the row-level SAP location when the serial path left this dictionary
                // empty.
                if (fcode_sapLocation.Count == 0)
                {
                    List<string> list = new List<string>();
                    list.Add(fcode + "_" + location);
                    getsapLocation_fcode_position(sv, list, ref fcode_sapLocation);
                }

                //检查库存表里的品与库位是否匹配
                bool checkFcodeCountExists = check_fcode_count(sv, fcode, location, qty, ref checkRow, showMsg);
                if (!checkFcodeCountExists)
                {
                    return checkFcodeCountExists;
                }

                //检查实物出予表里是否已经存在SN
                if (snList.Count > 0)
                {
                    if (stockSubTable.Rows.Count > 0)
                    {
                        foreach (string sno in snList)
                        {
                            // A serial already pending for this code stops the entry before any
                            // row is written.
                            DataRow[] rows = stockSubTable.Select("PRODUCT_SNO='" + sno + "' and F_CODE='" + fcode + "'");
                            if (rows != null && rows.Length > 0)
                            {
                                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_008, sno));
                                return false;
                            }
                        }
                    }
                }
            }

            // A blank order number is stored as a single space. Load normally generates one for
            // this mode, so this only matters if the box was cleared.
            if (string.IsNullOrEmpty(stockOutNo))
            {
                stockOutNo = " ";
            }

            // No code but a position: every code and serial stocked at that position is taken.
            if (string.IsNullOrEmpty(fcode) && !string.IsNullOrEmpty(location))
            {
                DataSet ds = new DataSet();
                DataSet ds2 = new DataSet();
                // ds holds quantities per code at the position, and ds2 holds one row per serial
                // there.
                ds = sv.PLP5051_SearchStockPosition(location);
                ds2 = sv.PLP5051_SearchStockSnoPosition(location);
                if (ds2.Tables.Count > 0 && ds2.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds2.Tables[0].Rows)
                    {
                        // Serials already pending for the same position, code and serial are
                        // skipped, so rescanning the position does not duplicate them.
                        DataRow[] rows = stockSubTable.Select("POSITION_ID='" + location + "' and PRODUCT_SNO='" + dr["PRODUCT_SNO"] + "' and F_CODE='" + dr["F_CODE"] + "'");
                        if (rows != null && rows.Length > 0)
                        {
                            continue;
                        }
                        DataRow prow = stockSubTable.NewRow();
                        prow["CUSTOM_ORDER_NO"] = DBNull.Value;
                        prow["STOCK_OUT_NO"] = stockOutNo;
                        prow["F_CODE"] = dr["F_CODE"];
                        prow["PRODUCT_SNO"] = dr["PRODUCT_SNO"];
                        prow["SAP_LOCATION"] = dr["SAP_LOCATION"];
                        prow["POSITION_ID"] = location;
                        stockSubTable.Rows.Add(prow);
                    }
                }

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // An existing row is overwritten with the current stock figure, not added
                        // to. With 3 pending and stock 10, currentCount changes by -3+10 and the
                        // row becomes 10.
                        DataRow[] rows = stockTable.Select("POSITION_ID='" + location + "' and F_CODE='" + dr["F_CODE"] + "'");
                        if (rows != null && rows.Length > 0)
                        {
                            currentCount = currentCount - Convert.ToInt32(rows[0]["STOCK_OUT_QTY"]) + Convert.ToInt32(dr["STOCK_IN_QTY"]);
                            rows[0]["STOCK_OUT_QTY"] = dr["STOCK_IN_QTY"];
                            continue;
                        }
                        DataRow drow = stockTable.NewRow();
                        drow["STOCK_OUT_NO"] = stockOutNo;
                        drow["STOCK_OUT_TYPE"] = stockOutType;
                        drow["F_CODE"] = dr["F_CODE"];
                        drow["SAP_LOCATION"] = dr["SAP_LOCATION"];
                        drow["POSITION_ID"] = location;
                        // REMARK is filled only on this path; the other row builders leave it
                        // DBNull.
                        drow["REMARK"] = dr["REMARK"];
                        drow["CUSTOM_ORDER_NO"] = DBNull.Value;
                        drow["NAME1"] = DBNull.Value;
                        drow["NAME2"] = DBNull.Value;
                        drow["NAME3"] = DBNull.Value;
                        drow["NAME4"] = DBNull.Value;
                        drow["NAME5"] = DBNull.Value;
                        drow["NAME6"] = DBNull.Value;
                        drow["NAME7"] = DBNull.Value;
                        drow["NAME8"] = DBNull.Value;
                        drow["NAME9"] = DBNull.Value;
                        drow["NAME10"] = DBNull.Value;
                        drow["NAME11"] = DBNull.Value;
                        drow["NAME12"] = DBNull.Value;
                        drow["NAME13"] = DBNull.Value;
                        drow["NAME14"] = DBNull.Value;
                        drow["NAME15"] = DBNull.Value;
                        drow["STOCK_OUT_QTY"] = dr["STOCK_IN_QTY"];
                        currentCount = currentCount + Convert.ToInt32(dr["STOCK_IN_QTY"]);
                        stockTable.Rows.Add(drow);
                    }
                }
            }
            else
            {
                // Same add-or-merge logic as in product_stock_out, except that the order and name
                // columns are left DBNull.
                if (checkRow == null)
                {
                    DataRow drow = stockTable.NewRow();
                    drow["STOCK_OUT_NO"] = stockOutNo;
                    drow["STOCK_OUT_TYPE"] = stockOutType;
                    drow["F_CODE"] = fcode;
                    drow["SAP_LOCATION"] = fcode_sapLocation[fcode + "_" + location];
                    drow["POSITION_ID"] = location;
                    drow["CUSTOM_ORDER_NO"] = DBNull.Value;
                    drow["NAME1"] = DBNull.Value;
                    drow["NAME2"] = DBNull.Value;
                    drow["NAME3"] = DBNull.Value;
                    drow["NAME4"] = DBNull.Value;
                    drow["NAME5"] = DBNull.Value;
                    drow["NAME6"] = DBNull.Value;
                    drow["NAME7"] = DBNull.Value;
                    drow["NAME8"] = DBNull.Value;
                    drow["NAME9"] = DBNull.Value;
                    drow["NAME10"] = DBNull.Value;
                    drow["NAME11"] = DBNull.Value;
                    drow["NAME12"] = DBNull.Value;
                    drow["NAME13"] = DBNull.Value;
                    drow["NAME14"] = DBNull.Value;
                    drow["NAME15"] = DBNull.Value;

                    if (snList.Count > 0)
                    {
                        foreach (string sno in snList)
                        {
                            DataRow prow = stockSubTable.NewRow();
                            prow["CUSTOM_ORDER_NO"] = DBNull.Value;
                            prow["STOCK_OUT_NO"] = stockOutNo;
                            prow["F_CODE"] = fcode;
                            prow["PRODUCT_SNO"] = sno;
                            // Each serial row takes the SAP location stored under its own
                            // code-serial-position key.
                            prow["SAP_LOCATION"] = sno_sapLocation[fcode + "_" + sno + "_" + location];
                            prow["POSITION_ID"] = location;
                            stockSubTable.Rows.Add(prow);
                        }
                        drow["STOCK_OUT_QTY"] = fcodeSnoList.Count;
                        currentCount = currentCount + fcodeSnoList.Count;
                    }
                    else
                    {
                        drow["STOCK_OUT_QTY"] = qty;
                        currentCount = currentCount + qty;
                    }
                    stockTable.Rows.Add(drow);
                }
                else
                {
                    // Merges into the pending row found by check_fcode_count for the same code and
                    // position.
                    int existsqty = Convert.ToInt32(checkRow["STOCK_OUT_QTY"]);
                    if (fcodeSnoList.Count > 0)
                    {
                        foreach (string sno in snList)
                        {
                            DataRow prow = stockSubTable.NewRow();
                            prow["CUSTOM_ORDER_NO"] = DBNull.Value;
                            prow["STOCK_OUT_NO"] = stockOutNo;
                            prow["F_CODE"] = fcode;
                            prow["PRODUCT_SNO"] = sno;
                            prow["SAP_LOCATION"] = sno_sapLocation[fcode + "_" + sno + "_" + location];
                            prow["POSITION_ID"] = location;
                            stockSubTable.Rows.Add(prow);
                        }
                        checkRow["STOCK_OUT_QTY"] = existsqty + fcodeSnoList.Count;
                        this.currentCount = currentCount + fcodeSnoList.Count;
                    }
                    else
                    {
                        checkRow["STOCK_OUT_QTY"] = existsqty + qty;
                        this.currentCount = currentCount + qty;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 库位检查
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        private bool check_Postion(WebService.ws sv, string position)
        {
            DataSet ds = new DataSet();
            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            // The position counts as existing only if the first returned table has at least one
            // row.
            ds = sv.PLP5041_CheckPositionExists(position);
            if (ds.Tables.Count <= 0 || !(ds.Tables[0].Rows.Count > 0))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 临时表的初始化
        /// </summary>
        private void initTable()
        {
            // Replaces both tables with new instances, which drops all pending rows. The column
            // names must match the keys that the row builders write.
            stockTable = new DataTable();
            DataColumn col1 = new DataColumn();
            col1.DataType = Type.GetType("System.String");
            col1.ColumnName = "STOCK_OUT_NO";
            stockTable.Columns.Add(col1);
            DataColumn col2 = new DataColumn();
            col2.DataType = Type.GetType("System.String");
            col2.ColumnName = "STOCK_OUT_TYPE";
            stockTable.Columns.Add(col2);
            DataColumn col3 = new DataColumn();
            col3.DataType = Type.GetType("System.String");
            col3.ColumnName = "F_CODE";
            stockTable.Columns.Add(col3);
            DataColumn col4 = new DataColumn();
            col4.DataType = Type.GetType("System.String");
            col4.ColumnName = "PRODUCT_BOX";
            stockTable.Columns.Add(col4);
            DataColumn col5 = new DataColumn();
            // The only numeric column; the quantity sums elsewhere convert its values with
            // Convert.ToInt32.
            col5.DataType = Type.GetType("System.Int32");
            col5.ColumnName = "STOCK_OUT_QTY";
            stockTable.Columns.Add(col5);
            DataColumn col6 = new DataColumn();
            col6.DataType = Type.GetType("System.String");
            col6.ColumnName = "POSITION_ID";
            stockTable.Columns.Add(col6);
            DataColumn col7 = new DataColumn();
            col7.DataType = Type.GetType("System.String");
            col7.ColumnName = "SAP_LOCATION";
            stockTable.Columns.Add(col7);
            DataColumn col8 = new DataColumn();
            col8.DataType = Type.GetType("System.String");
            col8.ColumnName = "REMARK";
            stockTable.Columns.Add(col8);
            DataColumn col9 = new DataColumn();
            col9.DataType = Type.GetType("System.String");
            col9.ColumnName = "CUSTOM_ORDER_NO";
            stockTable.Columns.Add(col9);
            DataColumn col10 = new DataColumn();
            col10.DataType = Type.GetType("System.String");
            col10.ColumnName = "NAME1";
            stockTable.Columns.Add(col10);
            DataColumn col11 = new DataColumn();
            col11.DataType = Type.GetType("System.String");
            col11.ColumnName = "NAME2";
            stockTable.Columns.Add(col11);
            DataColumn col12 = new DataColumn();
            col12.DataType = Type.GetType("System.String");
            col12.ColumnName = "NAME3";
            stockTable.Columns.Add(col12);
            DataColumn col13 = new DataColumn();
            col13.DataType = Type.GetType("System.String");
            col13.ColumnName = "NAME4";
            stockTable.Columns.Add(col13);
            DataColumn col14 = new DataColumn();
            col14.DataType = Type.GetType("System.String");
            col14.ColumnName = "NAME5";
            stockTable.Columns.Add(col14);
            DataColumn col15 = new DataColumn();
            col15.DataType = Type.GetType("System.String");
            col15.ColumnName = "NAME6";
            stockTable.Columns.Add(col15);
            DataColumn col16 = new DataColumn();
            col16.DataType = Type.GetType("System.String");
            col16.ColumnName = "NAME7";
            stockTable.Columns.Add(col16);
            DataColumn col17 = new DataColumn();
            col17.DataType = Type.GetType("System.String");
            col17.ColumnName = "NAME8";
            stockTable.Columns.Add(col17);
            DataColumn col18 = new DataColumn();
            col18.DataType = Type.GetType("System.String");
            col18.ColumnName = "NAME9";
            stockTable.Columns.Add(col18);
            DataColumn col19 = new DataColumn();
            col19.DataType = Type.GetType("System.String");
            col19.ColumnName = "NAME10";
            stockTable.Columns.Add(col19);
            DataColumn col20 = new DataColumn();
            col20.DataType = Type.GetType("System.String");
            col20.ColumnName = "NAME11";
            stockTable.Columns.Add(col20);
            DataColumn col21 = new DataColumn();
            col21.DataType = Type.GetType("System.String");
            col21.ColumnName = "NAME12";
            stockTable.Columns.Add(col21);
            DataColumn col22 = new DataColumn();
            col22.DataType = Type.GetType("System.String");
            col22.ColumnName = "NAME13";
            stockTable.Columns.Add(col22);
            DataColumn col23 = new DataColumn();
            col23.DataType = Type.GetType("System.String");
            col23.ColumnName = "NAME14";
            stockTable.Columns.Add(col23);
            DataColumn col24 = new DataColumn();
            col24.DataType = Type.GetType("System.String");
            col24.ColumnName = "NAME15";
            stockTable.Columns.Add(col24);
            // A DataTable needs a TableName before it can be serialized, which the web service
            // call requires.
            stockTable.TableName = "tmp";

            // Serial rows. UPS is never assigned in this form and stays DBNull.
            stockSubTable = new DataTable();
            DataColumn col25 = new DataColumn();
            col25.DataType = Type.GetType("System.String");
            col25.ColumnName = "STOCK_OUT_NO";
            stockSubTable.Columns.Add(col25);
            DataColumn col26 = new DataColumn();
            col26.DataType = Type.GetType("System.String");
            col26.ColumnName = "F_CODE";
            stockSubTable.Columns.Add(col26);
            DataColumn col27 = new DataColumn();
            col27.DataType = Type.GetType("System.String");
            col27.ColumnName = "PRODUCT_SNO";
            stockSubTable.Columns.Add(col27);
            DataColumn col28 = new DataColumn();
            col28.DataType = Type.GetType("System.String");
            col28.ColumnName = "POSITION_ID";
            stockSubTable.Columns.Add(col28);
            DataColumn col29 = new DataColumn();
            col29.DataType = Type.GetType("System.String");
            col29.ColumnName = "SAP_LOCATION";
            stockSubTable.Columns.Add(col29);
            DataColumn col30 = new DataColumn();
            col30.DataType = Type.GetType("System.String");
            col30.ColumnName = "UPS";
            stockSubTable.Columns.Add(col30);
            DataColumn col31 = new DataColumn();
            col31.DataType = Type.GetType("System.String");
            col31.ColumnName = "CUSTOM_ORDER_NO";
            stockSubTable.Columns.Add(col31);
            stockSubTable.TableName = "tmp1";
        }

        private void initForm()
        {
            // Removes the SAP choices of the previous code.
            if (cmbFcode.Items.Count > 0)
            {
                cmbFcode.Items.Clear();
            }
            snList.Clear();
            txt_qtyTotal.Text = "0";
            txt_position.Text = "";
            txt_fcode.Text = "";
            // Zeroed here; stockOutNoText_Handle then seeds it from the service for the entered
            // order.
            currentCount = 0;
            txt_qtySum.Text = "0";
            txt_qtyCount.Text = "0";
            // Re-enables both entry boxes and clears the pending serials again.
            productSNClear();
            // Must run last, after the counters are reset, so the tables and the counts start
            // empty together.
            initTable();
        }

        /// <summary>
        /// 出库单输入框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_stockOutNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter triggers the lookup; other keys just edit the box.
            if (e.KeyChar == '\r')
            {
                try
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    stockOutNoText_Handle();
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
                catch (Exception)
                {
                    MessageBox.Show(SysVariable.MSG_COM_012);
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// 出库单输入框事件处理
        /// </summary>
        private void stockOutNoText_Handle()
        {
            // Changing the order discards every pending row and count from the previous order
            // before the new one is loaded.
            initForm();
            string stockOutNo = this.txt_stockOutNo.Text.Trim();
            // In P0103 the order number is required. In P0104 a blank one is still queried.
            if (string.IsNullOrEmpty(stockOutNo) && "P0103".Equals(stockOutType))
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "PackingList号"));
            }
            else
            {
                WebService.ws sv = new WebService.ws();
                sv.Url = "http://" + str_Url + "/WebService/ws.asmx";

                DataSet ds = new DataSet();
                // The first cell, when not DBNull, seeds currentCount, so later adds accumulate on
                // top of what the service already counts.
                ds = sv.PLP5051_CountStockOutQty(stockOutNo, stockOutType);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0][0] != DBNull.Value)
                    {
                        currentCount = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                        txt_qtyCount.Text = currentCount.ToString();
                    }

                    // In P0103 the issued total starts as the same service count, and the expected
                    // total comes from a separate query.
                    if ("P0103".Equals(stockOutType))
                    {
                        txt_qtyCount.Text = currentCount.ToString();
                        txt_qtySum.Text = currentCount.ToString();
                        DataSet dss = new DataSet();
                        dss = sv.PLP5051_TotalStockOutQty(stockOutNo);
                        if (dss.Tables.Count > 0 && dss.Tables[0].Rows.Count > 0)
                        {
                            if (dss.Tables[0].Rows[0]["STOCK_OUT_QTY"] != DBNull.Value)
                            {
                                int qty = Convert.ToInt32(dss.Tables[0].Rows[0]["STOCK_OUT_QTY"]);
                                txt_qtyTotal.Text = qty.ToString();
                            }
                        }

                        DataSet dsSapList = new DataSet();
                        dsSapList = sv.PLP5051_GetALLSAPList(stockOutNo);
                        if (dsSapList.Tables.Count > 0 && dsSapList.Tables[0].Rows.Count > 0)
                        {
                            List<string> stockOutNoList = new List<string>();
                            // The leading blank entry lets the operator deselect;
                            // fCodeCombox_SelectedIndexChanged treats blank as no code.
                            stockOutNoList.Add("");
                            foreach (DataRow dr in dsSapList.Tables[0].Rows)
                            {
                                // The SAP choices for the order come from the NAME11 column.
                                stockOutNoList.Add(dr["NAME11"].ToString());
                            }
                            FCombox_Load(stockOutNoList);
                        }
                        else
                        {
                            // An order with no SAP rows leaves the list empty, so nothing can be
                            // added for it.
                            MessageBox.Show(SysVariable.MSG_PLP5051_002);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// fcode输入框处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_fcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    fCodeText_Handle();
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
                catch (Exception)
                {
                    MessageBox.Show(SysVariable.MSG_COM_012);
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// fcode输入框输入处理
        /// </summary>
        private void fCodeText_Handle()
        {
            string stockOutNo = this.txt_stockOutNo.Text.Trim();
            string fcode = SysVariable.filterText(this.txt_fcode.Text);
            // The filtered code is written back, so the box shows what was looked up.
            this.txt_fcode.Text = fcode;

            // The list and the serial inputs are cleared before any early return, so choices from
            // the previous code never remain.
            if (cmbFcode.Items.Count > 0)
            {
                cmbFcode.Items.Clear();
            }

            productSNClear();

            if (string.IsNullOrEmpty(fcode))
            {
                return;
            }
            // In P0103 a product code without an order cannot be resolved, so only the message is
            // shown.
            if (string.IsNullOrEmpty(stockOutNo) && "P0103".Equals(stockOutType))
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "PackingList号"));
            }
            else
            {
                WebService.ws sv = new WebService.ws();
                sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
                if ("P0103".Equals(stockOutType))
                {
                    DataSet dsSapList = new DataSet();
                    // Confirms that the order exists before the code lookup.
                    dsSapList = sv.PLP5051_GetALLSAPList(stockOutNo);
                    if (!(dsSapList.Tables.Count > 0 && dsSapList.Tables[0].Rows.Count > 0))
                    {
                        MessageBox.Show(SysVariable.MSG_PLP5051_002);
                        return;
                    }
                }
                List<string> fcodes = new List<string>();
                DataSet ds = new DataSet();
                // Looks up the SAP codes for this product code within the order and mode. Both
                // branches below read its result.
                ds = sv.PLP5051_GetSAPByProductCode(fcode, stockOutNo, stockOutType);
                if ("P0103".Equals(stockOutType))
                {
                    if (!(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0))
                    {
                        DataSet ds1 = new DataSet();
                        // When the direct lookup is empty, a second list is loaded, and the
                        // scanned code itself is then selected if it appears in that list.
                        ds1 = sv.PLP5051_GetSAPList1(fcode, stockOutNo);
                        if (!(ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0))
                        {
                            MessageBox.Show(SysVariable.MSG_PLP5051_001);
                        }
                        else
                        {
                            foreach (DataRow dr in ds1.Tables[0].Rows)
                            {
                                fcodes.Add(dr[0].ToString());
                            }
                            FCombox_Load(fcodes);
                            cmbFcode.SelectedItem = fcode;
                        }
                    }
                    else
                    {
                        DataSet ds2 = new DataSet();
                        // When the direct lookup has rows, the choices come from this narrower
                        // query.
                        ds2 = sv.PLP5051_GetSAPList2(fcode, stockOutNo);
                        if (!(ds2.Tables.Count > 0 && ds2.Tables[0].Rows.Count > 0))
                        {
                            MessageBox.Show(SysVariable.MSG_PLP5051_001);
                        }
                        else if((ds2.Tables[0].Rows.Count == 1))
                        {
                            // A single match is selected at once. The selection event then sets
                            // serial or quantity mode.
                            fcodes.Add(ds2.Tables[0].Rows[0][0].ToString());
                            FCombox_Load(fcodes);
                            cmbFcode.SelectedIndex = 0;
                        }
                        else
                        {
                            // With several matches nothing is preselected, and both inputs stay
                            // disabled until the operator picks a code.
                            fcodes.Add("");
                            foreach (DataRow dr in ds2.Tables[0].Rows)
                            {
                                fcodes.Add(dr[0].ToString());
                            }
                            FCombox_Load(fcodes);
                            txt_productSno.Enabled = false;
                            txt_Qty.Enabled = false;
                        }

                    }
                }
                else if ("P0104".Equals(stockOutType))
                {
                    if (!(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0))
                    {
                        // In P0104 a code with no SAP match is used as its own SAP code.
                        fcodes.Add(fcode);
                        FCombox_Load(fcodes);
                        cmbFcode.SelectedIndex = 0;
                    }
                    else if ((ds.Tables[0].Rows.Count == 1))
                    {
                        fcodes.Add(ds.Tables[0].Rows[0][0].ToString());
                        FCombox_Load(fcodes);
                        cmbFcode.SelectedIndex = 0;
                    }
                    else
                    {
                        fcodes.Add("");
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            fcodes.Add(dr[0].ToString());
                        }
                        FCombox_Load(fcodes);
                        txt_productSno.Enabled = false;
                        txt_Qty.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// 下拉框的初始化
        /// </summary>
        /// <param name="fcodes"></param>
        private void FCombox_Load(List<string> fcodes)
        {
            // Each call replaces the whole list, so callers pass the complete set of choices.
            this.cmbFcode.Items.Clear();
            foreach (string fcode in fcodes)
            {
                cmbFcode.Items.Add(fcode);
            }
        }

        /// <summary>
        /// SAP品番选项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFcode_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // Runs on every selection change, including those made by SelectedIndex and
                // SelectedItem assignments in fCodeText_Handle.
                fCodeCombox_SelectedIndexChanged();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// SAP品番选项改变事件处理
        /// </summary>
        private void fCodeCombox_SelectedIndexChanged()
        {
            string fcode = cmbFcode.SelectedItem as string;
            string stockOutNo = this.txt_stockOutNo.Text.Trim();
            // Every selection change drops uncommitted serials and resets the quantity, so input
            // for one code is never carried over to another.
            txt_Qty.Text = "0";
            snList.Clear();
            txt_productSno.Text = "";
            // A blank selection disables both inputs, so a position commit cannot add anything for
            // it.
            if (string.IsNullOrEmpty(fcode))
            {
                txt_productSno.Enabled = false;
                txt_Qty.Enabled = false;
                return;
            }
            WebService.ws sv = new WebService.ws();
            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";

            DataSet dsUseSn = new DataSet();
            // The first cell of the result chooses the input mode for this code.
            dsUseSn = sv.PLP5051_GetProductSnoIsSNByFcode(fcode, stockOutNo, stockOutType);
            if (dsUseSn.Tables.Count > 0 && dsUseSn.Tables[0].Rows.Count > 0)
            {
                string useSnCode = dsUseSn.Tables[0].Rows[0][0].ToString();
                // The "L3401" value switches to serial mode: the serial box is enabled and the
                // quantity is fixed at "1" per serial. Any other value selects quantity mode.
                if ("L3401".Equals(useSnCode))
                {
                    txt_productSno.Enabled = true;
                    txt_Qty.Enabled = false;
                    txt_Qty.Text = "1";
                }
                else
                {
                    txt_productSno.Enabled = false;
                    txt_Qty.Enabled = true;
                    txt_Qty.Text = "0";
                }
            }
            else
            {
                // When the returned table is empty, neither input is allowed.
                if (dsUseSn.Tables[0].Rows.Count == 0)
                {
                    txt_Qty.Enabled = false;
                    txt_productSno.Enabled = false;
                }
            }

            // In P0103 the issued and expected totals for this code feed the overrun check in
            // product_stock_out.
            if ("P0103".Equals(stockOutType))
            {
                DataSet ds = new DataSet();
                DataSet dss = new DataSet();
                ds = sv.PLP5051_CountStockOutnoSAPQty(fcode, stockOutNo, stockOutType);
                dss = sv.PLP5051_TotalStockOutnoSAPQty(fcode, stockOutNo);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0][0] != DBNull.Value)
                    {
                        // A DBNull count shows as 0.
                        txt_qtySum.Text = Convert.ToInt32(ds.Tables[0].Rows[0][0]).ToString();
                    }
                    else
                    {
                        txt_qtySum.Text = "0";
                    }

                    if (dss.Tables.Count > 0 && dss.Tables[0].Rows.Count > 0)
                    {
                        // Captured only when the total query returns rows; product_stock_out
                        // copies the order fields from it.
                        rowData = dss.Tables[0].Rows[0];
                        if (dss.Tables[0].Rows[0]["NAME12"] != DBNull.Value)
                        {
                            // The expected total for the code is read from NAME12.
                            this.txt_qtyTotal.Text = Convert.ToInt32(dss.Tables[0].Rows[0]["NAME12"]).ToString();
                        }
                        else
                        {
                            this.txt_qtyTotal.Text = "0";
                        }
                    }
                }
                else
                {
                    // When no count row exists, entry is blocked for this code.
                    txt_productSno.Enabled = false;
                    txt_Qty.Enabled = false;
                }
            }

        }

        /// <summary>
        /// 库位输入框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_position_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    // Enter in the position box commits the entry the same way as scanning a
                    // position.
                    position_Handle(true);
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
                catch (Exception)
                {
                    MessageBox.Show(SysVariable.MSG_COM_012);
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// 成品SN输入框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_productSno_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    // Enter adds the typed serial to snList; nothing is written to the tables
                    // until a position commit.
                    productSno_Handle(true);
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
                catch (Exception)
                {
                    MessageBox.Show(SysVariable.MSG_COM_012);
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }

            }
        }

        /// <summary>
        /// 成品SN输入框事件管理
        /// </summary>
        private bool productSno_Handle(bool showMsg)
        {
            string fcode = cmbFcode.SelectedItem as string;
            string productSno = SysVariable.filterText(this.txt_productSno.Text);
            txt_productSno.Text = productSno;
            // An empty serial or no selected code returns true without adding anything, and
            // callers treat that as a pass.
            if (!string.IsNullOrEmpty(productSno) && !string.IsNullOrEmpty(fcode))
            {
                WebService.ws sv = new WebService.ws();
                sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
                List<string> fcodeSnoList = new List<string>();
                fcodeSnoList.Add(fcode + "_" + productSno);
                // Exactly one key here. The service check runs only while serial entry is enabled.
                if (txt_productSno.Enabled && fcodeSnoList.Count > 0)
                {
                    //检查库存表中是否存在条码
                    bool notStockedOut = check_stock_out_exists(sv, fcodeSnoList, showMsg);
                    // With showMsg true, the message for a refused serial was already shown by the
                    // check.
                    if (!notStockedOut)
                    {
                        return notStockedOut;
                    }
                }

                //判断是否录入过该条码
                if (snList.Contains(productSno))
                {
                    // The same serial scanned twice for this entry is refused.
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_008, productSno));
                    return false;
                }
                // The quantity box shows "1", not the serial count. The box is cleared so the next
                // scan starts blank.
                snList.Add(productSno);
                txt_Qty.Text = "1";
                txt_productSno.Text = "";
            }
            return true;
        }

        /// <summary>
        /// Joins the items with "^": ["F1_S1","F1_S2"] gives "F1_S1^F1_S2", and an empty list gives
        /// an empty string.
        /// </summary>
        private string createListParam(List<string> list)
        {
            StringBuilder str = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                if (i == 0)
                {
                    str.Append(list[i]);
                }
                else
                {
                    str.Append("^");
                    str.Append(list[i]);
                }
            }
            if (str.Length > 0)
            {
                return str.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// check_stock_out_exists
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="fcodeSnoList"></param>
        /// <param name="showMsg"></param>
        /// <returns></returns>
        private bool check_stock_out_exists(WebService.ws sv, List<string> fcodeSnoList, bool showMsg)
        {
            // Any row returned fails the check, and the message is built from the first row only.
            DataSet ds = new DataSet();
            ds = sv.PLP5051_SearchSnoExists(createListParam(fcodeSnoList));
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (showMsg)
                {
                    string str = ds.Tables[0].Rows[0]["F_CODE"].ToString();
                    // The returned F_CODE is split at "_" and its first two parts fill the
                    // message: "F1_S9" gives "F1" and "S9".
                    string[] message = str.Split('_');
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5051_003, message[0], message[1]));
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// check_stock_exists
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="fcodeSnoList"></param>
        /// <param name="showMsg"></param>
        /// <returns></returns>
        private bool check_stock_exists(WebService.ws sv, List<string> fcodeSnoList, bool showMsg)
        {
            DataSet ds = new DataSet();
            // The inverse test: an empty result fails.
            ds = sv.PLP5051_SearchStockSnoExists(createListParam(fcodeSnoList));
            if (ds.Tables.Count <= 0 || !(ds.Tables[0].Rows.Count > 0))
            {
                if (showMsg)
                {
                    // The message names the first requested key, even when several were sent.
                    string str = fcodeSnoList[0];
                    string[] message = str.Split('_');
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5051_004, message[0], message[1]));
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// check_fcode_sno_exists
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="posList"></param>
        /// <param name="sapLocation"></param>
        /// <param name="showMsg"></param>
        /// <returns></returns>
        private bool check_fcode_sno_exists(WebService.ws sv, List<string> posList, ref Dictionary<string, string> sapLocation, bool showMsg)
        {
            DataSet ds = new DataSet();
            // The returned F_CODE values are the combined keys. Every requested triple must be
            // among them.
            ds = sv.PLP5051_SearchProductSnoExists(createListParam(posList));

            List<string> fcodeList = new List<string>();
            List<string> notInFcodeList = new List<string>();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (!fcodeList.Contains(dr["F_CODE"].ToString()))
                    {
                        fcodeList.Add(dr["F_CODE"].ToString());
                    }

                    // Keeps the first non-null SAP location per key. A key that has only null
                    // locations stays out of the dictionary, and the row builder's lookup would
                    // then throw.
                    if (dr["SAP_LOCATION"] != DBNull.Value && !sapLocation.ContainsKey(dr["F_CODE"].ToString()))
                    {
                        sapLocation.Add(dr["F_CODE"].ToString(), dr["SAP_LOCATION"].ToString());
                    }
                }
            }
            foreach (string pos in posList)
            {
                if (!fcodeList.Contains(pos))
                {
                    notInFcodeList.Add(pos);
                    // Stops at the first missing key, since one is enough to refuse the entry.
                    break;
                }
            }
            if (notInFcodeList.Count > 0)
            {
                if (showMsg)
                {
                    string str = notInFcodeList[0];
                    string[] message = str.Split('_');
                    // The missing key "F1_S9_A01" is split into its three parts for the message.
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5051_005, message[0], message[1], message[2]));
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// check_fcode_position_exists
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="posList"></param>
        /// <param name="sapLocation"></param>
        /// <param name="showMsg"></param>
        /// <returns></returns>
        private bool check_fcode_position_exists(WebService.ws sv, List<string> posList, ref Dictionary<string, string> sapLocation, bool showMsg)
        {
            DataSet ds = new DataSet();
            // Same pattern as check_fcode_sno_exists, but for code-and-position pairs, so the
            // message uses two parts.
            ds = sv.PLP5051_SearchProductExists(createListParam(posList));

            List<string> fcodeList = new List<string>();
            List<string> notInFcodeList = new List<string>();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (!fcodeList.Contains(dr["F_CODE"].ToString()))
                    {
                        fcodeList.Add(dr["F_CODE"].ToString());
                    }

                    if (dr["SAP_LOCATION"] != DBNull.Value && !sapLocation.ContainsKey(dr["F_CODE"].ToString()))
                    {
                        sapLocation.Add(dr["F_CODE"].ToString(), dr["SAP_LOCATION"].ToString());
                    }
                }
            }
            foreach (string pos in posList)
            {
                if (!fcodeList.Contains(pos))
                {
                    notInFcodeList.Add(pos);
                    break;
                }
            }
            if (notInFcodeList.Count > 0)
            {
                if (showMsg)
                {
                    string str = notInFcodeList[0];
                    string[] message = str.Split('_');
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5051_006, message[0], message[1]));
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// getsapLocation_fcode_position
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="posList"></param>
        /// <param name="sapLocation"></param>
        /// <returns></returns>
        private bool getsapLocation_fcode_position(WebService.ws sv, List<string> posList, ref Dictionary<string, string> sapLocation)
        {
            DataSet ds = new DataSet();
            // Same query as check_fcode_position_exists, used only to fill SAP locations. It never
            // validates and always returns true.
            ds = sv.PLP5051_SearchProductExists(createListParam(posList));
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (dr["SAP_LOCATION"] != DBNull.Value && !sapLocation.ContainsKey(dr["F_CODE"].ToString()))
                    {
                        sapLocation.Add(dr["F_CODE"].ToString(), dr["SAP_LOCATION"].ToString());
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// check_fcode_count
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="fcode"></param>
        /// <param name="position"></param>
        /// <param name="count"></param>
        /// <param name="existsRow"></param>
        /// <param name="showMsg"></param>
        /// <returns></returns>
        private bool check_fcode_count(WebService.ws sv, string fcode, string position, int count, ref DataRow existsRow, bool showMsg)
        {
            int existsCount = 0;
            if (stockTable.Rows.Count > 0)
            {
                // A pending row for the same code and position adds its quantity to the request
                // and is returned for merging.
                DataRow[] rows = stockTable.Select("F_CODE='" + fcode + "' AND POSITION_ID='" + position + "'");
                if (rows != null && rows.Length > 0)
                {
                    existsCount = Convert.ToInt32(rows[0]["STOCK_OUT_QTY"]);
                    existsRow = rows[0];
                }
            }

            bool inCount = false;
            DataSet ds = new DataSet();
            ds = sv.PLP5051_SearchProductCount(fcode, position);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0][0] != DBNull.Value)
                {
                    // Stock must cover the new count plus what is already pending: stock 5 with 3
                    // pending allows 2 but refuses 3. A DBNull or missing result counts as
                    // insufficient.
                    int stockQty = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                    if (stockQty >= count + existsCount)
                    {
                        inCount = true;
                    }
                }
            }
            //检查库存数量
            if (!inCount && txt_Qty.Enabled)
            {
                // In serial mode a shortfall is ignored and true is returned, but existsRow is
                // still set for merging.
                if (showMsg)
                {
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5051_007, fcode, position));
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// check_fcode_exists
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="fcode"></param>
        /// <param name="showMsg"></param>
        /// <returns></returns>
        private bool check_fcode_exists(WebService.ws sv, string fcode, bool showMsg)
        {
            DataSet ds = new DataSet();
            ds = sv.PLP5041_CheckFcodeExists(fcode);
            // The code exists when the first table has any row; otherwise the check fails.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
            }
            else
            {
                if (showMsg)
                {
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_004, "SAP品番"));
                }
                return false;
            }
            return true;
        }
    }
}
