/*
 * Drives a handheld screen for moving finished goods from one storage position to another under a
 * generated move number. Scanned or typed input is routed by HandleData and the Enter handlers
 * into item-code lookup (fCodeText_Handle, SAPCodeChange_Handle), serial-number collection
 * (productSno_Handle into snList) and line staging (single_stock_out). single_stock_out checks
 * each line against the web service before adding it to the in-memory stockTable and adding to
 * currentCount. BTN_01 then sends the whole table to the service in one call. Every server call
 * builds a fresh WebService.ws client whose Url is made from str_Url, and the input boxes, snList,
 * stockTable and currentCount are shared state that initForm resets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Bt.ScanLib;
using Bt.LibDef;
using ZALREDOR.Common;

namespace ZALREDOR
{
    public partial class PLP5080 : Form
    {
        /// <summary>
        /// Property id passed to the scanner library in PLP5080_Load when the FD scan setting is
        /// read and written.
        /// </summary>
        private const uint SCAN_PROP_TYPE_FD = (uint)BT_SCAN_ID.BT_SCAN_FD_SET;

        //权限数据集
        private DataSet ds_Role = new DataSet();

        /// <summary>
        /// Raises Scaned for each barcode read; PLP5080_Load subscribes PLP5080_OnScaned and
        /// BTN_05_Click unsubscribes it before closing.
        /// </summary>
        private ScanCommon scanComm = new ScanCommon();

        /// <summary>
        /// Host part of every web service Url built in this class, read once when the form is
        /// constructed.
        /// </summary>
        private string str_Url = SysVariable.ServiceIp;

        private string sOutStockId = string.Empty;

        /// <summary>
        /// Running quantity shown in txt_TotalAdjQty: seeded from the server by
        /// TransNoChange_Handle, increased by single_stock_out for each staged line and zeroed by
        /// initForm.
        /// </summary>
        private int currentCount = 0;

        /// <summary>
        /// Serial numbers gathered for the line being entered; productSno_Handle adds to it,
        /// productSNClear empties it, and a non-empty list switches single_stock_out to one row per
        /// serial.
        /// </summary>
        private List<string> snList = new List<string>();
        /// <summary>
        /// Lines staged for the current move number, rebuilt empty by initTable and sent whole by
        /// BTN_01_Click.
        /// </summary>
        private DataTable stockTable = new DataTable();

        public PLP5080()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the scanner, permissions and a new move number when the form opens.
        /// </summary>
        private void PLP5080_Load(object sender, EventArgs e)
        {
            // Any failure here, from the scanner setup, the role lookup or the move-count lookup,
            // ends in the common error message and leaves the form open.
            try
            {
                scanComm.Scaned += new ScanCommon.ScanedEventHandler(PLP5080_OnScaned);
                //post WS URL
                WebService.ws sv = new WebService.ws();
                string str_url = SysVariable.ServiceIp;
                // This client uses the Url built from the current SysVariable.ServiceIp for the
                // role lookup only; later calls build their own clients from str_Url.
                sv.Url = "http://" + str_url + "/WebService/ws.asmx";

                // The scanner is disabled while its FD property is changed and enabled again once
                // both buffers are freed.
                Bt.ScanLib.Control.btScanDisable();
                int ret;
                IntPtr pScanSetting = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                ret = Setting.btScanGetProperty(SCAN_PROP_TYPE_FD, pScanSetting);
                // A freshly constructed BT_SCAN_FD_SET_PARAM is marshalled into the second buffer
                // and written as the new FD setting.
                BT_SCAN_FD_SET_PARAM obj_Setting = new BT_SCAN_FD_SET_PARAM();
                IntPtr pSetting2 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                Marshal.StructureToPtr(obj_Setting, pSetting2, false);
                ret = Setting.btScanSetProperty(SCAN_PROP_TYPE_FD, pSetting2);
                Marshal.FreeCoTaskMem(pScanSetting);
                Marshal.FreeCoTaskMem(pSetting2);
                Bt.ScanLib.Control.btScanEnable();

                //权限取得之前按钮不可用
                BTN_01.Enabled = false;
                // BTN_01 is disabled before this call, so a failed role lookup leaves the move
                // button unusable.
                ds_Role = sv.F_H000_GetRoleList(SysVariable.gStr_UserId);
                Role_Check();

                // Move number is "PSM" followed by a 14-digit local timestamp to the second, so
                // two forms opened within the same second get the same number.
                txt_TransNo.Text = "PSM" + DateTime.Now.ToString("yyyyMMddHHmmss");

                initForm();

                // Clears the form again and loads the quantity the server already holds for the
                // new move number into the total box.
                TransNoChange_Handle();
            }
            catch (Exception)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }

        /// <summary>
        /// Routes one scan through HandleData, keeping focus on the move button before and after.
        /// </summary>
        public void PLP5080_OnScaned(object sender, ScanCommon.ScanEventArgs e)
        {
            BTN_01.Focus();
            HandleData(e.readData);
            BTN_01.Focus();
        }

        /// <summary>
        /// Removing a new delegate instance detaches the earlier handler because delegates compare
        /// equal by target and method.
        /// </summary>
        private void BTN_05_Click(object sender, EventArgs e)
        {
            //关闭接收
            scanComm.Scaned -= new ScanCommon.ScanedEventHandler(PLP5080_OnScaned);
            //关闭当前form
            this.Close();
        }

        //移库单号HANDLE
        private void txt_TransNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the move number box discards all staged lines and reloads the
            // server total for the typed number.
            if (e.KeyChar == (char)System.Windows.Forms.Keys.Enter)
            {
                try
                {
                    //设置鼠标为Sand Glass状态
                    Cursor.Current = Cursors.WaitCursor;

                    TransNoChange_Handle();

                    Cursor.Current = Cursors.Default;
                }
                catch (Exception)
                {
                    MessageBox.Show(SysVariable.MSG_COM_012);
                }
                finally
                {
                    //恢复鼠标指针为正常状态
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Enter in the item code box runs the candidate lookup that fills the SAP code combo.
        /// </summary>
        private void txt_RealCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)System.Windows.Forms.Keys.Enter)
            {
                try
                {
                    //设置鼠标为Sand Glass状态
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
                    //恢复鼠标指针为正常状态
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// SAP品番
        /// </summary>
        private void cmb_SapCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //设置鼠标为Sand Glass状态
                Cursor.Current = Cursors.WaitCursor;
                SAPCodeChange_Handle();
                Cursor.Current = Cursors.Default;

            }
            catch (Exception)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                //恢复鼠标指针为正常状态
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Enter in the To position box tries to stage the current line, with messages shown on
        /// failure.
        /// </summary>
        private void txt_PositionTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)System.Windows.Forms.Keys.Enter)
            {
                try
                {
                    //设置鼠标为Sand Glass状态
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
                    //恢复鼠标指针为正常状态
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void txt_QtyInput_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sorts scanned text by prefix: "%" marks a serial number, "ZP-" a storage position, and
        /// anything else is treated as an item code.
        /// </summary>
        public void HandleData(string TheReaderData)
        {
            try
            {
                //设置鼠标为Sand Glass状态
                Cursor.Current = Cursors.WaitCursor;

                TheReaderData = TheReaderData.Trim();
                // The "%" test runs before filterText, so the serial branch passes the raw
                // remainder and leaves cleaning to productSno_Handle.
                if (TheReaderData.StartsWith("%"))
                {
                    //成品SN
                    string sn = TheReaderData.Substring(("%").Length);
                    // For example "%ABC123" puts "ABC123" in the serial box, which
                    // productSno_Handle then checks and adds to snList; its result is not used
                    // here.
                    txt_ProductSn.Text = sn;
                    //检查SN是否合法，合法则转换成品品番  
                    productSno_Handle(true);
                }
                else
                {
                    TheReaderData = SysVariable.filterText(TheReaderData);
                    //跳转到库位
                    if (TheReaderData.StartsWith("ZP-"))
                    {
                        string position = TheReaderData.Substring(("ZP-").Length);
                        // Position scans alternate: with both boxes empty or both filled, the scan
                        // starts a new pair as From and clears To. Scanning "ZP-A01" then "ZP-B02"
                        // gives From=A01, then To=B02 and an immediate staging attempt.
                        if ((string.IsNullOrEmpty(txt_PositionFr.Text.Trim()) && string.IsNullOrEmpty(txt_PositionTo.Text.Trim()))
                            || (!string.IsNullOrEmpty(txt_PositionFr.Text.Trim()) && !string.IsNullOrEmpty(txt_PositionTo.Text.Trim())))
                        {
                            txt_PositionFr.Text = position;
                            txt_PositionTo.Text = "";
                        }
                        else if (!string.IsNullOrEmpty(txt_PositionFr.Text.Trim()) && string.IsNullOrEmpty(txt_PositionTo.Text.Trim()))
                        {
                            txt_PositionTo.Text = position;
                            //位置勘查
                            position_Handle(true);
                        }
                        else if (string.IsNullOrEmpty(txt_PositionFr.Text.Trim()) && !string.IsNullOrEmpty(txt_PositionTo.Text.Trim()))
                        {
                            txt_PositionFr.Text = position;
                        }
                    }
                    else//认为是fcode处理
                    {
                        // Item codes go through the same path as pressing Enter in the item code
                        // box.
                        string fcode = TheReaderData;
                        txt_RealCode.Text = fcode;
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
                //恢复鼠标指针为正常状态
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the form to an empty entry state and discards all staged lines; the move number
        /// and txt_TotalAdjQty text are not touched here.
        /// </summary>
        private void initForm()
        {
            if (cmb_SapCode.Items.Count > 0)
            {
                cmb_SapCode.Items.Clear();
            }
            txt_PositionFr.Text = "";
            txt_RealCode.Text = "";
            currentCount = 0;
            txt_PositionTo.Text = "";
            productSNClear();
            initTable();
        }
        /// <summary>
        /// Resets the serial and quantity inputs to their default editable state and forgets
        /// collected serials; the quantity box goes back to "0".
        /// </summary>
        private void productSNClear()
        {
            txt_ProductSn.Text = "";
            txt_QtyInput.Text = "0";
            txt_ProductSn.Enabled = true;
            txt_QtyInput.Enabled = true;
            snList.Clear();
        }
        /// <summary>
        /// 初始化datatable
        /// </summary>
        private void initTable()
        {
            // A new table is created rather than cleared, so any DataRow taken from the old table
            // no longer belongs to stockTable.
            stockTable = new DataTable();
            DataColumn STOCK_MOVE_NO = new DataColumn();
            STOCK_MOVE_NO.DataType = System.Type.GetType("System.String");
            STOCK_MOVE_NO.ColumnName = "STOCK_MOVE_NO";
            stockTable.Columns.Add(STOCK_MOVE_NO);

            DataColumn F_CODE = new DataColumn();
            F_CODE.DataType = System.Type.GetType("System.String");
            F_CODE.ColumnName = "F_CODE";
            stockTable.Columns.Add(F_CODE);

            DataColumn PRODUCT_BOX = new DataColumn();
            PRODUCT_BOX.DataType = System.Type.GetType("System.String");
            PRODUCT_BOX.ColumnName = "PRODUCT_BOX";
            stockTable.Columns.Add(PRODUCT_BOX);

            // The only Int32 column; check_fcode_count and the non-serial merge in
            // single_stock_out add its values with Convert.ToInt32.
            DataColumn STOCK_MOVE_QTY = new DataColumn();
            STOCK_MOVE_QTY.DataType = System.Type.GetType("System.Int32");
            STOCK_MOVE_QTY.ColumnName = "STOCK_MOVE_QTY";
            stockTable.Columns.Add(STOCK_MOVE_QTY);

            DataColumn PRODUCT_SNO = new DataColumn();
            PRODUCT_SNO.DataType = System.Type.GetType("System.String");
            PRODUCT_SNO.ColumnName = "PRODUCT_SNO";
            stockTable.Columns.Add(PRODUCT_SNO);

            DataColumn SAP_LOCATION = new DataColumn();
            SAP_LOCATION.DataType = System.Type.GetType("System.String");
            SAP_LOCATION.ColumnName = "SAP_LOCATION";
            stockTable.Columns.Add(SAP_LOCATION);

            DataColumn SRC_POSITION_ID = new DataColumn();
            SRC_POSITION_ID.DataType = System.Type.GetType("System.String");
            SRC_POSITION_ID.ColumnName = "SRC_POSITION_ID";
            stockTable.Columns.Add(SRC_POSITION_ID);

            DataColumn DES_POSITION_ID = new DataColumn();
            DES_POSITION_ID.DataType = System.Type.GetType("System.String");
            DES_POSITION_ID.ColumnName = "DES_POSITION_ID";
            stockTable.Columns.Add(DES_POSITION_ID);

            DataColumn STOCK_IN_DATE = new DataColumn();
            STOCK_IN_DATE.DataType = System.Type.GetType("System.String");
            STOCK_IN_DATE.ColumnName = "STOCK_IN_DATE";
            stockTable.Columns.Add(STOCK_IN_DATE);

            DataColumn REMARK = new DataColumn();
            REMARK.DataType = System.Type.GetType("System.String");
            REMARK.ColumnName = "REMARK";
            stockTable.Columns.Add(REMARK);

            DataColumn STOCK_IN_NO = new DataColumn();
            STOCK_IN_NO.DataType = System.Type.GetType("System.String");
            STOCK_IN_NO.ColumnName = "STOCK_IN_NO";
            stockTable.Columns.Add(STOCK_IN_NO);

            DataColumn STOCK_MOVE_FLG = new DataColumn();
            STOCK_MOVE_FLG.DataType = System.Type.GetType("System.String");
            STOCK_MOVE_FLG.ColumnName = "STOCK_MOVE_FLG";
            stockTable.Columns.Add(STOCK_MOVE_FLG);

            // Column names here are the keys single_stock_out writes and the Select filters read,
            // and this table is what PLP5080_SaveStockMoveList receives.
            stockTable.TableName = "tmp";
        }
        /// <summary>
        /// 位置录入处理
        /// </summary>
        private bool position_Handle(bool showMsg)
        {
            // Builds a fresh client and stages the current line; returns false when any check
            // fails, true once the line is in stockTable.
            WebService.ws sv = new WebService.ws();
            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            return single_stock_out(sv, showMsg);
        }

        /// <summary>
        /// 移库明细录入处理
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="showMsg"></param>
        /// <returns></returns>
        private bool single_stock_out(WebService.ws sv, bool showMsg)
        {
            // Validates the entered line step by step, each failure showing a message and
            // returning false with inputs left as typed, then adds it to stockTable and clears the
            // inputs for the next line.
            string outNo = txt_TransNo.Text.Trim();
            string sapCode = cmb_SapCode.SelectedItem as string;
            int inCount = 0;
            // Filtered positions are written back to the boxes, so the text that is checked and
            // stored is the text the operator sees.
            string position_to = SysVariable.filterText(txt_PositionTo.Text);
            txt_PositionTo.Text = position_to;
            string position_fr = SysVariable.filterText(txt_PositionFr.Text);
            txt_PositionFr.Text = position_fr;

            List<string> fPosList = new List<string>();
            DataTable oData = new DataTable();
            DataTable oData2 = new DataTable();
            DataRow otherRow = null;

            if (string.IsNullOrEmpty(outNo))
            {
                // An empty move number is stored as a single space in STOCK_MOVE_NO.
                outNo = " ";
            }

            if (string.IsNullOrEmpty(position_fr))
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "库位From"));
                return false;
            }

            if (string.IsNullOrEmpty(position_to))
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "库位To"));
                return false;
            }
            // Moving to the same position is rejected.
            if (position_fr.Equals(position_to))
            {
                MessageBox.Show(SysVariable.MSG_PLP5080_004);
                return false;
            }

            if (string.IsNullOrEmpty(sapCode))
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_002, "SAP品番"));
                return false;
            }

            // A serial typed in the box but not yet confirmed with Enter is checked and added
            // here; on success productSno_Handle empties the box.
            if (!string.IsNullOrEmpty(txt_ProductSn.Text.Trim()) && txt_ProductSn.Enabled && !snList.Contains(txt_ProductSn.Text.Trim()))
            {
                bool ret = productSno_Handle(showMsg);
                if (!ret)
                {
                    return ret;
                }
            }

            // With the serial box enabled, at least one serial must have been collected.
            if (txt_ProductSn.Enabled && snList.Count == 0)
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "成品SN"));
                return false;
            }
            // The quantity is parsed only when the quantity box is enabled; in serial mode it
            // stays 0 and each serial counts as one.
            if (txt_QtyInput.Enabled)
            {
                try
                {
                    // Non-numeric text such as "5a" throws in Convert.ToInt32 and is reported as
                    // an invalid number.
                    inCount = Convert.ToInt32(txt_QtyInput.Text);
                }
                catch
                {
                    MessageBox.Show(SysVariable.MSG_PLP5041_011);
                    return false;
                }
            }
            if (txt_QtyInput.Enabled && inCount <= 0)
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_003, "数量"));
                return false;
            }

            // Both positions must exist on the server, checked From first.
            bool positionFrSucess = check_Postion(sv, position_fr);

            if (!positionFrSucess)
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_004, "库位From"));
                return false;
            }

            bool positionToSucess = check_Postion(sv, position_to);

            if (!positionToSucess)
            {
                MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_004, "库位To"));
                return false;
            }

            if (!string.IsNullOrEmpty(txt_ProductSn.Text.Trim()) && txt_ProductSn.Enabled && !snList.Contains(txt_ProductSn.Text.Trim()))
            {
                bool ret = productSno_Handle(showMsg);
                if (!ret)
                {
                    return ret;
                }
            }

            // Serial keys take the form SAPCODE_SERIAL_FROM, the format the PLP5051 stock searches
            // take.
            if (snList.Count > 0)
            {
                foreach (String o in snList)
                {
                    fPosList.Add(sapCode + "_" + o + "_" + position_fr);
                }
            }

            // Confirms the SAP code itself exists before the stock checks.
            bool fcodeExists = check_fcode_exists(sv, sapCode, showMsg);
            if (!fcodeExists)
            {
                return fcodeExists;
            }
            // Without serials, stock is checked by the SAPCODE_FROM key and product details for it
            // land in oData; with serials, details for each serial key land in oData2, which is
            // non-null so check_stock_exists fetches them.
            if (snList.Count == 0)
            {
                fPosList.Add(sapCode + "_" + position_fr);

                bool fcodePositionExists = check_fcode_position_exists(sv, fPosList, ref oData, showMsg);
                if (!fcodePositionExists)
                {
                    return fcodePositionExists;
                }
            }
            else
            {
                bool ret = check_stock_exists(sv, fPosList, ref oData2, showMsg);
                if (!ret)
                {
                    return ret;
                }
            }

            //检查库存数量是否足够
            bool enoughStock = check_fcode_count(sv, sapCode, position_fr, inCount, ref otherRow, showMsg);
            if (!enoughStock)
            {
                return enoughStock;
            }

            //未取得库存信息时重新检索
            if (oData.Rows.Count == 0)
            {
                List<String> tmpList2 = new List<string>();
                tmpList2.Add(sapCode + "_" + position_fr);
                check_fcode_position_exists(sv, tmpList2, ref oData, showMsg);
            }

            if (snList.Count > 0)
            {
                // A serial already staged for this SAP code, from any position, rejects the whole
                // scan batch before any row is added.
                if (stockTable.Rows.Count > 0)
                {
                    foreach (String sn2 in snList)
                    {
                        DataRow[] drs2 = stockTable.Select("PRODUCT_SNO='" + sn2 + "' and F_CODE='" + sapCode + "'");
                        if (drs2 != null && drs2.Length > 0)
                        {
                            //存在记录
                            MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_008, sn2));
                            return false;
                        }
                    }
                }

                // Counts rows actually added so currentCount grows by one per staged serial.
                int index = 0;
                foreach (String sn1 in snList)
                {
                    DataRow[] drs1 = stockTable.Select("SRC_POSITION_ID='" + position_fr + "' and PRODUCT_SNO='" + sn1 + "' and F_CODE='" + sapCode + "'");
                    if (drs1 != null && drs1.Length > 0)
                    {
                        continue;
                    }

                    // Details come from the oData2 row whose F_CODE equals the SAPCODE_SERIAL_FROM
                    // key; with no match the box, date, stock-in number and SAP location stay
                    // null.
                    DataRow[] drs = oData2.Select("F_CODE='" + sapCode + "_" + sn1 + "_" + position_fr + "'");
                    DataRow oRow = null;
                    if (drs != null && drs.Length > 0)
                    {
                        oRow = drs[0];
                    }

                    DataRow dr = stockTable.NewRow();
                    dr["STOCK_MOVE_NO"] = outNo;
                    dr["F_CODE"] = sapCode;

                    if (oRow != null)
                    {
                        dr["PRODUCT_BOX"] = oRow["PRODUCT_BOX"];
                        dr["STOCK_IN_DATE"] = oRow["STOCK_IN_DATE"];
                        dr["STOCK_IN_NO"] = oRow["STOCK_IN_NO"];
                        dr["SAP_LOCATION"] = oRow["SAP_LOCATION"];
                    }

                    // Each serial is its own row with quantity 1.
                    dr["STOCK_MOVE_QTY"] = 1;
                    dr["PRODUCT_SNO"] = sn1;
                    dr["SRC_POSITION_ID"] = position_fr;
                    dr["DES_POSITION_ID"] = position_to;
                    dr["REMARK"] = DBNull.Value;
                    dr["STOCK_MOVE_FLG"] = "1";

                    stockTable.Rows.Add(dr);
                    index++;
                }
                if (index > 0)
                {
                    currentCount += index;
                }
            }
            else//不需输入sn
            {
                // Quantity lines with the same From, To and SAP code are merged: staging 3 and
                // then 2 for A01 to B02 leaves one row of 5, and currentCount grows by 5 in total.
                DataRow[] drs1 = stockTable.Select("SRC_POSITION_ID='" + position_fr + "' and DES_POSITION_ID='" + position_to + "' and F_CODE='" + sapCode + "'");

                if (drs1 != null && drs1.Length > 0)
                {
                    drs1[0]["STOCK_MOVE_QTY"] = Convert.ToInt32(drs1[0]["STOCK_MOVE_QTY"]) + inCount;
                    currentCount += inCount;
                }
                else
                {
                    // Details come from the oData row keyed SAPCODE_FROM; unlike the serial rows,
                    // REMARK is copied from it too.
                    DataRow[] drs = oData.Select("F_CODE='" + sapCode + "_" + position_fr + "'");
                    DataRow oRow = null;
                    if (drs != null && drs.Length > 0)
                    {
                        oRow = drs[0];
                    }

                    DataRow dr = stockTable.NewRow();
                    dr["STOCK_MOVE_NO"] = outNo;
                    dr["F_CODE"] = sapCode;

                    if (oRow != null)
                    {
                        dr["PRODUCT_BOX"] = oRow["PRODUCT_BOX"];
                        dr["STOCK_IN_DATE"] = oRow["STOCK_IN_DATE"];
                        dr["STOCK_IN_NO"] = oRow["STOCK_IN_NO"];
                        dr["REMARK"] = oRow["REMARK"];
                        dr["SAP_LOCATION"] = oRow["SAP_LOCATION"];
                    }

                    dr["STOCK_MOVE_QTY"] = inCount;
                    dr["PRODUCT_SNO"] = DBNull.Value;
                    dr["SRC_POSITION_ID"] = position_fr;
                    dr["DES_POSITION_ID"] = position_to;
                    dr["STOCK_MOVE_FLG"] = "1";

                    stockTable.Rows.Add(dr);
                    currentCount += inCount;
                }
            }

            txt_TotalAdjQty.Text = currentCount.ToString();

            // Clearing the combo and inputs readies the form for the next line while the move
            // number and stockTable stay.
            if (cmb_SapCode.Items.Count > 0)
            {
                cmb_SapCode.Items.Clear();
            }
            txt_PositionFr.Text = "";
            txt_RealCode.Text = "";
            txt_PositionTo.Text = "";
            productSNClear();
            return true;
        }

        /// <summary>
        /// Fills the SAP code combo from the item code given as an argument and sets the serial and
        /// quantity inputs from the server.
        /// </summary>
        private void fCodeText_Handle(string fcode)
        {
            List<String> fcodeList = new List<String>();
            txt_ProductSn.Text = "";
            txt_QtyInput.Text = "0";

            if (cmb_SapCode.Items.Count > 0)
            {
                cmb_SapCode.Items.Clear();
            }

            // With no item code, both inputs are made editable and the combo is left empty.
            if (string.IsNullOrEmpty(fcode))
            {
                txt_ProductSn.Enabled = true;
                txt_QtyInput.Enabled = true;
            }
            else
            {
                // Both inputs stay disabled until a single SAP code is known.
                cmb_SapCode.Enabled = true;
                txt_QtyInput.Enabled = false;
                txt_ProductSn.Enabled = false;

                DataSet ds2 = new DataSet();
                WebService.ws sv = new WebService.ws();

                sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
                ds2 = sv.PLP5041_GetFcodeListByFcode(fcode);
                // One match is used directly; several get a blank first entry so none is
                // preselected; no match falls back to the given code itself.
                if (ds2.Tables.Count > 0 && ds2.Tables[0].Rows.Count > 0)
                {
                    if (ds2.Tables[0].Rows.Count == 1)
                    {
                        fcodeList.Add(ds2.Tables[0].Rows[0][0].ToString());
                    }
                    else
                    {
                        fcodeList.Add("");
                        foreach (DataRow dr in ds2.Tables[0].Rows)
                        {
                            fcodeList.Add(dr[0].ToString());
                        }
                    }
                }
                else
                {
                    fcodeList.Add(fcode);

                }
                FCombox_Load(fcodeList);
                if (fcodeList.Count == 1)//唯一的fcode
                {
                    // Going from no selection to index 0 raises SelectedIndexChanged, so
                    // SAPCodeChange_Handle runs before the unit check below.
                    cmb_SapCode.SelectedIndex = 0;

                    DataSet ds3 = new DataSet();
                    ds3 = sv.PLP5041_GetProductSnoIsSNByFcode(fcodeList[0]);
                    if (ds3.Tables.Count > 0 && ds3.Tables[0].Rows.Count > 0)
                    {
                        string unitValue = ds3.Tables[0].Rows[0][0].ToString();
                        // The unit value "L3401" selects serial entry; any other value selects
                        // quantity entry, and no row disables both inputs.
                        if ("L3401".Equals(unitValue))
                        {
                            txt_ProductSn.Enabled = true;
                            txt_QtyInput.Enabled = false;
                        }
                        else
                        {
                            txt_ProductSn.Enabled = false;
                            txt_QtyInput.Enabled = true;
                        }
                    }
                    else
                    {
                        txt_ProductSn.Enabled = false;
                        txt_QtyInput.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// 成品SN处理
        /// </summary>
        private bool productSno_Handle(bool showMsg)
        {
            string sapCode = cmb_SapCode.SelectedItem as string;
            string sno = SysVariable.filterText(txt_ProductSn.Text);
            txt_ProductSn.Text = sno;
            string position = txt_PositionFr.Text.Trim();

            // With no serial or no selected SAP code it returns true and does nothing, so callers
            // go on to their own checks.
            if (!string.IsNullOrEmpty(sno) && !string.IsNullOrEmpty(sapCode))
            {
                WebService.ws sv = new WebService.ws();
                sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
                List<String> tmpList = new List<string>();
                // Key is SAPCODE_SERIAL_FROM; an empty From still produces a key ending in "_".
                tmpList.Add(sapCode + "_" + sno + "_" + position);

                if (txt_ProductSn.Enabled && tmpList.Count > 0)
                {
                    DataTable otherData = null;
                    // otherData is null, so check_stock_exists only checks existence and fetches
                    // no product details.
                    bool snExists = check_stock_exists(sv, tmpList, ref otherData, showMsg);
                    if (!snExists)
                    {
                        return false;
                    }
                }
                // The same serial twice in one line is rejected after the stock check.
                if (snList.Contains(sno))
                {
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5041_008, sno));
                    return false;
                }
                else
                {
                    snList.Add(sno);
                    // Quantity shows "1" once a serial is accepted, which checkInput reads as a
                    // positive count; the box is cleared for the next scan.
                    txt_QtyInput.Text = "1";
                    txt_ProductSn.Text = "";
                    return true;
                }
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// 移库检查成品SN是否有出库报废履历
        /// </summary>
        /// <param name="posList"></param>
        /// <param name="sapLocation"></param>
        /// <param name="showMsg"></param>
        /// <returns></returns>
        private bool check_fcode_sno_exists(WebService.ws sv, List<string> posList, ref Dictionary<string, string> sapLocation, bool showMsg)
        {
            DataSet ds = new DataSet();
            ds = sv.PLP5051_SearchProductSnoExists(createListParam(posList));

            List<string> existsTmpList = new List<string>();
            List<string> noExistsTmpList = new List<string>();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Returned F_CODE values are compared with the full keys sent, so the service
                    // is expected to echo each key in that column.
                    if (!existsTmpList.Contains(dr["F_CODE"].ToString()))
                    {
                        existsTmpList.Add(dr["F_CODE"].ToString());
                    }
                    // Only the first non-null SAP location per key is kept, and keys already in
                    // the dictionary are left as they are.
                    if (dr["SAP_LOCATION"] != DBNull.Value && !sapLocation.ContainsKey(dr["F_CODE"].ToString()))
                    {
                        sapLocation.Add(dr["F_CODE"].ToString(), dr["SAP_LOCATION"].ToString());
                    }
                }
            }

            //入库品番_SN_库位
            foreach (string tmp in posList)
            {
                // The loop stops at the first missing key, so at most one key is reported.
                if (!existsTmpList.Contains(tmp))
                {
                    noExistsTmpList.Add(tmp);
                    break;
                }
            }

            if (noExistsTmpList.Count > 0)
            {
                if (showMsg)
                {
                    // The key is split on '_' into code, serial and position for the message;
                    // "S1_SN9_A01" gives S1, SN9 and A01.
                    string[] strs = noExistsTmpList[0].Split('_');
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5051_005, strs[0], strs[1], strs[2]));
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查出库的信息是否存在
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="tmpList"></param>
        /// <param name="showMsg"></param>
        /// <returns></returns>
        private bool check_stock_exists(WebService.ws sv, List<string> tmpList, ref DataTable otherData, bool showMsg)
        {
            DataSet ds = new DataSet();
            ds = sv.PLP5051_SearchProductSnoExists(createListParam(tmpList));

            // Only the presence of some row is checked here, not a row per key; the message shows
            // the parts of the first key.
            if (ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
            {
                if (showMsg)
                {
                    string[] strs = tmpList[0].Split('_');
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5080_002, strs[0], strs[1], strs[2]));
                }
                return false;
            }
            // Callers pass null to skip the details call; a non-null table is replaced only when
            // the details search returns rows.
            if (otherData != null)
            {
                ds = new DataSet();
                ds = sv.PLP5080_SearchProductSnoInfo(createListParam(tmpList));
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // Renamed copy is kept so the caller's table is independent of the returned
                    // DataSet.
                    ds.Tables[0].TableName = "tmp2";
                    otherData = ds.Tables[0].Copy();
                }
            }
            return true;
        }

        /// <summary>
        /// 检查F-CODE是否有出库信息
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="fcode"></param>
        /// <param name="showMsg"></param>
        /// <returns></returns>
        private bool check_fcode_exists(WebService.ws sv, string fcode, bool showMsg)
        {
            DataSet ds = new DataSet();
            ds = sv.PLP5041_CheckFcodeExists(fcode);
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

        /// <summary>
        /// 检查出库的信息是否存在
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="posList"></param>
        /// <param name="showMsg"></param>
        /// <returns></returns>
        private bool check_fcode_position_exists(WebService.ws sv, List<string> posList, ref DataTable otherData, bool showMsg)
        {
            DataSet ds = new DataSet();
            ds = sv.PLP5051_SearchProductExists(createListParam(posList));

            List<string> existsTmpList = new List<string>();
            List<string> noExistsTmpList = new List<string>();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (!existsTmpList.Contains(dr["F_CODE"].ToString()))
                    {
                        existsTmpList.Add(dr["F_CODE"].ToString());
                    }
                }
            }

            //入库品番_SN_库位
            foreach (string tmp in posList)
            {
                // Stops at the first key not returned, as in check_fcode_sno_exists.
                if (!existsTmpList.Contains(tmp))
                {
                    noExistsTmpList.Add(tmp);
                    break;
                }
            }

            if (noExistsTmpList.Count > 0)
            {
                if (showMsg)
                {
                    // Keys here have two parts, so the message gets code and position only.
                    string[] strs = noExistsTmpList[0].Split('_');
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5080_001, strs[0], strs[1]));
                }
                return false;
            }
            // Details are fetched only after all keys passed; with no detail rows otherData keeps
            // its previous content.
            DataSet ds2 = new DataSet();
            ds2 = sv.PLP5080_SearchProductInfo(createListParam(posList));
            if (ds2.Tables.Count > 0 && ds2.Tables[0].Rows.Count > 0)
            {
                ds2.Tables[0].TableName = "tmp2";
                otherData = ds2.Tables[0].Copy();
            }
            return true;
        }

        /// <summary>
        /// 检查已经输入量是否大于库存数量
        /// </summary>
        /// <param name="fcode"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        private bool check_fcode_count(WebService.ws sv, String fcode, String position, int count, ref DataRow existsRow, bool showMsg)
        {
            int inCount = 0;
            if (stockTable.Rows.Count > 0)
            {
                // Adds up STOCK_MOVE_QTY of every staged row with the same code and source,
                // whatever its destination.
                DataRow[] drs = stockTable.Select("F_CODE='" + fcode + "' AND SRC_POSITION_ID='" + position + "'");
                if (drs != null && drs.Length > 0)
                {
                    foreach (DataRow d in drs) inCount += Convert.ToInt32(d["STOCK_MOVE_QTY"]);
                    // existsRow receives the first matching staged row.
                    existsRow = drs[0];
                }
            }

            bool match = false;
            DataSet ds = new DataSet();
            ds = sv.PLP5051_SearchProductCount(fcode, position);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0][0] != DBNull.Value)
                {
                    int dbCount = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                    // Example: server holds 10, staged rows sum to 6; a new 4 passes (10 >= 10), a
                    // new 5 fails. A null or missing server count leaves match false.
                    if (dbCount >= count + inCount)//已输入数量与库存数量比较
                    {
                        match = true;
                    }
                }
            }

            // Failure counts only while the quantity box is enabled, so serial-mode lines always
            // pass here.
            if (!match && txt_QtyInput.Enabled)
            {
                if (showMsg)
                {
                    MessageBox.Show(string.Format(SysVariable.MSG_PLP5080_003, fcode, position));
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 从list中转换为用^分开的字符串
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private string createListParam(List<string> list)
        {
            StringBuilder result = new StringBuilder();

            for (int i = 0; i < list.Count; i++)
            {
                if (i == 0)
                {
                    result.Append(list[i]);
                }
                else
                {
                    result.Append("^");
                    result.Append(list[i]);
                }
            }

            if (result.Length > 0)
            {
                return result.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 位置检查
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        private bool check_Postion(WebService.ws sv, String position)
        {
            DataSet ds = new DataSet();
            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            ds = sv.PLP5041_CheckPositionExists(position);

            if (!(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// fcode检查
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="fcode"></param>
        /// <returns></returns>
        private bool check_Fcode(WebService.ws sv, String fcode)
        {
            DataSet ds = new DataSet();
            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            ds = sv.PLP5041_CheckFcodeExists(fcode);

            if (!(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 品番录入处理
        /// </summary>
        private void fCodeText_Handle()
        {
            List<String> fcodeList = new List<String>();
            string fcode_txt = SysVariable.filterText(txt_RealCode.Text);
            txt_RealCode.Text = fcode_txt;
            if (cmb_SapCode.Items.Count > 0)
            {
                cmb_SapCode.Items.Clear();
            }
            productSNClear();
            DataSet ds2 = new DataSet();
            WebService.ws sv = new WebService.ws();
            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            // The cleaned code is sent even when empty, so an empty box still makes a server call.
            ds2 = sv.PLP5041_GetFcodeListByFcode(fcode_txt);
            if (ds2.Tables.Count > 0 && ds2.Tables[0].Rows.Count > 0)
            {
                if (ds2.Tables[0].Rows.Count == 1)
                {
                    fcodeList.Add(ds2.Tables[0].Rows[0][0].ToString());

                    //加载为可选择的F_CODE
                    FCombox_Load(fcodeList);
                    // Selecting the single candidate raises SelectedIndexChanged, which sets the
                    // input mode and the quantity at the From position.
                    cmb_SapCode.SelectedIndex = 0;
                }
                else
                {
                    // A blank first entry forces a choice, and both inputs stay disabled until
                    // SAPCodeChange_Handle runs for the chosen code.
                    fcodeList.Add("");
                    foreach (DataRow dr in ds2.Tables[0].Rows)
                    {
                        fcodeList.Add(dr[0].ToString());
                    }
                    FCombox_Load(fcodeList);
                    txt_ProductSn.Enabled = false;
                    txt_QtyInput.Enabled = false;
                    txt_ProductSn.Text = "";
                    txt_QtyInput.Text = "0";
                }
            }
            else
            {
                // With no server candidates, the typed code itself becomes the only choice and is
                // selected.
                fcodeList.Add(fcode_txt);
                //加载为可选择的F_CODE
                FCombox_Load(fcodeList);
                cmb_SapCode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 加载F_CODE
        /// </summary>
        /// <param name="fcodes"></param>
        private void FCombox_Load(List<string> fcodes)
        {
            cmb_SapCode.Items.Clear();
            foreach (string f in fcodes)
            {
                cmb_SapCode.Items.Add(f);
            }
        }

        /// <summary>
        /// Enables BTN_01 only when the user's role rows contain FORM_ID 'PLP5080' with FUNC_ID
        /// 'BTN_01'.
        /// </summary>
        private void Role_Check()
        {
            // A role DataSet with no table throws here, and PLP5080_Load's catch shows the common
            // message.
            if (ds_Role.Tables[0].Rows.Count > 0)
            {
                DataRow[] _rightRows;
                try
                {
                    _rightRows = ds_Role.Tables[0].Select("FORM_ID = 'PLP5080' AND FUNC_ID= 'BTN_01'");
                    if (_rightRows.Length > 0)
                    {
                        BTN_01.Enabled = true;
                    }
                    else
                    {
                        BTN_01.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    // Rethrown to the caller, which for PLP5080_Load ends in the common error
                    // message.
                    throw ex;
                }
            }
            else
            {
                BTN_01.Enabled = false;
            }
        }

        /// <summary>
        /// 移库单号变化处理
        /// </summary>
        private void TransNoChange_Handle()
        {
            //清空
            initForm();
            WebService.ws sv = new WebService.ws();
            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
            DataSet ds = new DataSet();

            ds = sv.PLP5080_GetTransNum(txt_TransNo.Text.Trim());
            // Reads the first cell of the first row; an empty result or null cell throws, and the
            // caller's catch shows the common error message.
            currentCount = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            txt_TotalAdjQty.Text = currentCount.ToString();
        }
        /// <summary>
        /// SAP品番关联的逻辑处理
        /// </summary>
        private void SAPCodeChange_Handle()
        {
            string sapCode = cmb_SapCode.SelectedItem as string;
            string position = txt_PositionFr.Text.Trim();
            productSNClear();
            // A blank or cleared selection stops after the reset and leaves txt_QtyAtPosition
            // unchanged.
            if (!string.IsNullOrEmpty(sapCode))
            {
                DataSet ds = new DataSet();
                WebService.ws sv = new WebService.ws();

                sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
                ds = sv.PLP5041_GetProductSnoIsSNByFcode(sapCode);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    string unitValue = ds.Tables[0].Rows[0][0].ToString();
                    if ("L3401".Equals(unitValue))
                    {
                        txt_ProductSn.Enabled = true;
                        txt_QtyInput.Enabled = false;
                        // Serial mode shows quantity "1" and quantity mode "0"; these texts feed
                        // the count check in checkInput.
                        txt_QtyInput.Text = "1";
                    }
                    else
                    {
                        txt_ProductSn.Enabled = false;
                        txt_QtyInput.Enabled = true;
                        txt_QtyInput.Text = "0";
                    }
                    txt_ProductSn.Text = "";
                }
                else
                {
                    txt_ProductSn.Enabled = false;
                    txt_QtyInput.Enabled = false;
                    txt_QtyInput.Text = "0";
                    txt_ProductSn.Text = "";
                }

                // Quantity at position is looked up only when From already has text; otherwise it
                // shows "0".
                if (!string.IsNullOrEmpty(position) && !string.IsNullOrEmpty(sapCode))
                {
                    GetNumAtPosition(sv, position, sapCode);
                }
                else
                {
                    txt_QtyAtPosition.Text = "0";
                }

            }
        }
        /// <summary>
        /// Shows the server's quantity for the code at the position, or "0" when no row or a null
        /// value comes back.
        /// </summary>
        private void GetNumAtPosition(WebService.ws sv, string position, string fcode)
        {
            DataSet ds = new DataSet();
            ds = sv.PLP5080_GetNumAtPosition(position, fcode);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0][0] != DBNull.Value)
                {
                    txt_QtyAtPosition.Text = Convert.ToInt32(ds.Tables[0].Rows[0][0]).ToString();
                }
                else
                {
                    txt_QtyAtPosition.Text = "0";
                }
            }
            else
            {
                txt_QtyAtPosition.Text = "0";
            }
        }

        private void txt_ProductSn_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the serial box checks and adds the serial; failures are shown by
            // productSno_Handle.
            if (e.KeyChar == (char)System.Windows.Forms.Keys.Enter)
            {
                try
                {
                    //设置鼠标为Sand Glass状态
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
                    //恢复鼠标指针为正常状态
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// 移库ボ タン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_01_Click(object sender, EventArgs e)
        {
            // Stages any pending line through checkInput, then saves the whole stockTable under
            // the current user in one call.
            try
            {
                //设置鼠标为Sand Glass状态
                Cursor.Current = Cursors.WaitCursor;

                //数据有效性检查
                if (checkInput())
                {
                    WebService.ws sv = new WebService.ws();
                    sv.Url = "http://" + str_Url + "/WebService/ws.asmx";
                    bool result = sv.PLP5080_SaveStockMoveList(SysVariable.gStr_UserId, stockTable);
                    if (result)
                    {
                        MessageBox.Show(SysVariable.MSG_PLP5080_008);
                        // After a successful save the form and staged lines are reset, but the
                        // move number stays and its total box keeps its last value.
                        initForm();
                    }
                    else
                    {
                        // On a failed save the staged lines are kept so the operator can retry.
                        MessageBox.Show(SysVariable.MSG_PLP5080_009);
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
                //恢复鼠标指针为正常状态
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns true when the staged table is ready to save, staging the line on screen first
        /// when it has enough data.
        /// </summary>
        private bool checkInput()
        {
            string sapCode = cmb_SapCode.SelectedItem as string;
            string qtyText = txt_QtyInput.Text.Trim();
            int inCount = 0;
            try
            {
                // Empty quantity text counts as 0; non-numeric text fails with the invalid-number
                // message.
                if (!string.IsNullOrEmpty(qtyText))
                {
                    inCount = Convert.ToInt32(qtyText);
                }
            }
            catch
            {
                MessageBox.Show(SysVariable.MSG_PLP5041_011);
                return false;
            }
            // A selected SAP code with a positive count, and not a serial-mode line with no serial
            // entered or collected, is staged before saving; a staging failure stops the save.
            if (!string.IsNullOrEmpty(sapCode) && inCount > 0
                && !(txt_ProductSn.Enabled && snList.Count <= 0 && txt_ProductSn.Text == ""))
            {
                bool retV = position_Handle(true);
                if (!retV)
                {
                    return retV;
                }
            }

            // With nothing staged, position_Handle runs anyway so its messages tell the operator
            // what is missing; if it stages the line, saving goes on.
            if (stockTable.Rows.Count == 0)
            {

                bool retV = position_Handle(true);
                if (!retV)
                {
                    return retV;
                }
            }
            return true;
        }
    }
}
