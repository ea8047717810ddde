/*
 * A handheld form for adjusting the stock quantity of one scanned material box. On load it hooks
 * the scanner event, fetches the user's role rows to decide whether Save is enabled, and fills the
 * adjustment-reason combo from the service. Each scan goes through HandleData, which splits the
 * barcode, looks up that box's stock detail and fills the read-only fields, keeping the current
 * quantity in QTY. Save validates reason, shelf position, ticket and quantity, then sends both the
 * old QTY and the newly typed quantity to the stock-adjust service, clearing the visible fields on
 * success. Close and Detail unhook the scan handler, Detail only while its dialog is open.
 */
using System;
using System.Windows.Forms;
using ZALREDOR.Common;
using System.Data;
using System.Text.RegularExpressions;

namespace ZALREDOR
{
    public partial class PLP3115 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Backing fields for FormId and Dept; the fields are public too, so callers can set either
        /// the field or the property.
        /// </summary>
        public string sFormId = "";
        public string sDept = "";
        public string FormId { get { return sFormId; } set { sFormId = value; } }
        public string Dept { get { return sDept; } set { sDept = value; } }

        /// <summary>
        /// Filled in PLP3115_Load; Role_Check reads Tables[0], so the service result must contain
        /// at least one table.
        /// </summary>
        DataSet ds_Role = new DataSet();


        #region 扫码数据
        //创建扫码对象
        Common.ScanCommon scanComm = new Common.ScanCommon();

        #endregion

        /// <summary>
        /// Current quantity of the last scanned box as returned by the server, kept apart from
        /// txtQtyIn so Save can send the old and the new quantity together; only a scan of a BP
        /// label sets it.
        /// </summary>
        string QTY = string.Empty;

        public PLP3115()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 画面加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PLP3115_Load(object sender, EventArgs e)
        {
            // Any failure in the service calls or combo binding shows the generic message; if it
            // happens before Role_Check, Save stays disabled.
            try
            {
                //绑定扫码委托
                scanComm.Scaned += new Common.ScanCommon.ScanedEventHandler(PLP3115_OnScaned);

                //与服务器交互的类
                ZALREDOR.WebService.ws cs = new ZALREDOR.WebService.ws();
                string ip = SysVariable.ServiceIp;
                // The service URL is rebuilt from SysVariable.ServiceIp each time, so a changed IP
                // is picked up by the next call.
                cs.Url = "http://" + ip + "/WebService/ws.asmx";
                // 取得权限信息
                //权限取得之前按钮不可用
                BTN_OK_IN.Enabled = false;
                ds_Role = cs.F_H000_GetRoleList(SysVariable.gStr_UserId);

                // Must run after ds_Role is filled, since it decides Save's enabled state from
                // those rows.
                Role_Check();
                DataSet ds = null;

                //调整理由
                ds = cs.GetDictList("M22");
                // Save rejects SelectedIndex below 1, so the first entry of this combo never
                // counts as a chosen reason.
                CommonFunction.SetComboxNameID(ds, ref cmb_TypeIn, 2);
            }
            catch
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }

        #region Role_check

        /// <summary>
        /// 操作权限Check
        /// </summary>
        private void Role_Check()
        {
            // 如果存在权限数据
            if ((ds_Role.Tables[0].Rows.Count > 0))
            {
                DataRow[] DrArray;
                try
                {
                    //按钮生成设定
                    {
                        // Save is enabled only when a role row matches both form PLP3115 and
                        // function BTN_OK_IN; the filter is a DataTable.Select expression, so the
                        // column names must match the role table exactly.
                        DrArray = ds_Role.Tables[0].Select("FORM_ID = 'PLP3115' AND FUNC_ID= 'BTN_OK_IN'");
                        if (DrArray.Length > 0)
                        {
                            //保存按钮
                            BTN_OK_IN.Enabled = true;
                        }
                        else
                        {
                            BTN_OK_IN.Enabled = false;
                        }
                    }
                }
                catch
                {
                    MessageBox.Show(SysVariable.MSG_COM_012);
                }
            }
            //不存在权限
            else
            {
                // With no role rows at all, the user cannot save.
                BTN_OK_IN.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// 扫码事件
        /// </summary>
        public void PLP3115_OnScaned(object sender, Common.ScanCommon.ScanEventArgs e)
        {
            // The raw scanned text is forwarded unchanged; all parsing happens in HandleData.
            HandleData(e.readData);
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_OK_IN_Click(object sender, EventArgs e)
        {
            try
            {
                // Wait cursor is restored in finally, also after the early returns below.
                Cursor.Current = Cursors.WaitCursor;

                // 调整理由判断
                if (cmb_TypeIn.SelectedIndex < 1)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3115_005);
                    return;
                }

                // 货架位
                if ((string.Empty).Equals(txtPositionCDIn.Text.Trim()))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3115_004);
                    return;
                }

                // 现品票编号
                if ((string.Empty).Equals(txtBillIn.Text.Trim()))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3115_001);
                    return;
                }

                // 调整理由判断
                if ((string.Empty).Equals(cmb_TypeIn.SelectedValue))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3115_005);
                    return;
                }

                // 数量
                if ((string.Empty).Equals(txtQtyIn.Text.Trim()))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3115_010);
                    return;
                }

                // Accepts 0 or an integer of up to 16 digits without a leading zero, optionally
                // followed by one or two decimals whose last digit is not zero: "12", "3.5" and
                // "3.05" match, while "012", "3.50" and "3." do not.
                Regex reg1 = new Regex(@"^([1-9][0-9]{0,15}|0)(\.[0-9]{0,1}[1-9])?$");

                // 数量
                if ((!reg1.IsMatch(txtQtyIn.Text.Trim())) || (double.Parse(txtQtyIn.Text.Trim()) < 1))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3115_010);
                    txtQtyIn.Text = "";
                    return;
                }

                //与服务器交互的类
                ZALREDOR.WebServiceNew.ws cs = new ZALREDOR.WebServiceNew.ws();
                string ip = SysVariable.ServiceIp;
                cs.Url = "http://" + ip + "/WebService/ws.asmx";

                // 库存增减
                bool check_res = cs.PLP3115_STOCK_ADJUST(txtPositionCDIn.Text,
                                                      txtPartCDIn.Text,
                                                      txtPartLotIn.Text,
                                                      txtBillIn.Text,
                                                      txtBoxIn.Text.Trim(),
                                                      QTY,
                                                      txtQtyIn.Text.Trim(),
                                                      SysVariable.gStr_UserId,
                                                      cmb_TypeIn.SelectedValue.ToString()
                                                     );

                if (check_res == false)
                {
                    // On failure every field keeps its value, so the user can correct and retry.
                    MessageBox.Show(SysVariable.MSG_PLP3115_008);
                    return;
                }
                else
                {
                    MessageBox.Show(SysVariable.MSG_PLP3115_009);
                    // 现品票编号
                    txtBillIn.Text = "";
                    // 箱号
                    txtBoxIn.Text = "";
                    // 部品编号
                    txtPartCDIn.Text = "";
                    // 批次
                    txtPartLotIn.Text = "";
                    // 数量
                    txtQtyIn.Text = "";
                    // 零件名
                    txt_partName.Text = "";
                    // 货架位
                    txtPositionNameIn.Text = "";
                    // 类型
                    cmb_TypeIn.SelectedValue = "";
                }
            }
            catch (Exception)
            {
                // Any exception, including a service error, ends here with the generic message.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_CLOSE_IN_Click(object sender, EventArgs e)
        {
            // The handler is detached before the scanner is disposed, so no scan reaches a closing
            // form; removal with a new delegate works because delegates compare by target and
            // method.
            scanComm.Scaned -= new Common.ScanCommon.ScanedEventHandler(PLP3115_OnScaned);
            scanComm.Dispose();
            this.Close();
        }

        /// <summary>
        /// Enter ('\r') on this button runs the same code as a click.
        /// </summary>
        private void BTN_OK_IN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                BTN_OK_IN_Click(this, e);
            }
        }

        private void BTN_CLOSE_IN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                BTN_CLOSE_IN_Click(this, e);
            }
        }
        /// <summary>
        /// While the modal detail list is open, scans are not routed to this form, so they cannot
        /// overwrite its fields; the handler is reattached after ShowDialog returns.
        /// </summary>
        private void BTN_DTL_Click(object sender, EventArgs e)
        {
            //取消创建扫码对象
            scanComm.Scaned -= new Common.ScanCommon.ScanedEventHandler(PLP3115_OnScaned);

            PLP3116 stockList = new PLP3116();
            stockList.ShowDialog();

            //重新创建扫码对象
            scanComm.Scaned += new Common.ScanCommon.ScanedEventHandler(PLP3115_OnScaned);
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_CLOSE_OUT_Click(object sender, EventArgs e)
        {
            // Same teardown as BTN_CLOSE_IN_Click: detach, dispose the scanner, close.
            scanComm.Scaned -= new Common.ScanCommon.ScanedEventHandler(PLP3115_OnScaned);
            scanComm.Dispose();
            this.Close();
        }

        /// <summary>
        /// Enter ('\r') opens the detail list like a click.
        /// </summary>
        private void BTN_DTL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                BTN_DTL_Click(this, e);
            }
        }

        /// <summary>
        /// Enter ('\r') runs the same close path as a click.
        /// </summary>
        private void BTN_CLOSE_OUT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                BTN_CLOSE_OUT_Click(this, e);
            }
        }


        #region 条码分解

        /// <summary>
        /// 条码分解
        /// </summary>
        /// <param name="TheReaderData"></param>
        public void HandleData(string TheReaderData)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Focus moves to the hidden textBox1 before any field is filled.
                textBox1.Focus();

                //与服务器交互的类
                ZALREDOR.WebServiceNew.ws cs = new ZALREDOR.WebServiceNew.ws();
                string ip = SysVariable.ServiceIp;
                cs.Url = "http://" + ip + "/WebService/ws.asmx";

                //截取条码
                string[] labelInfo = CommonFunction.getLableInfo(TheReaderData);

                // Element 0 of the split barcode is the label type; only "BP" is handled, with
                // element 1 as receive id and element 2 as box number.
                if (labelInfo[0].Equals("BP"))
                {
                    string receiveId = labelInfo[1];
                    string boxNo = labelInfo[2];

                    // Looks up the stock row for this receive id and box number; the first row of
                    // Tables[0] supplies every field below.
                    DataSet stockDetail = cs.PLP3115_PART_STOCK_DTL(receiveId, boxNo);

                    if (stockDetail.Tables[0].Rows.Count < 1)
                    {
                        // When no stock row exists, the fields keep the previous box's values.
                        MessageBox.Show(SysVariable.MSG_PLP3100_002);
                        return;
                    }
                    //数量
                    QTY = CommonFunction.strToIntTxt(stockDetail.Tables[0].Rows[0]["CURR_QTY"].ToString());

                    // 零件名
                    txt_partName.Text = stockDetail.Tables[0].Rows[0]["PART_NAME"].ToString();
                    // 货架位
                    txtPositionCDIn.Text = stockDetail.Tables[0].Rows[0]["POSITION_CD"].ToString();
                    // 货架位
                    txtPositionNameIn.Text = stockDetail.Tables[0].Rows[0]["POSITION_NAME"].ToString();
                    // 现品票編號
                    txtBillIn.Text = stockDetail.Tables[0].Rows[0]["RECEIVE_ID"].ToString();
                    // 箱号
                    txtBoxIn.Text = stockDetail.Tables[0].Rows[0]["BOX_NO"].ToString();
                    // 部品編號
                    txtPartCDIn.Text = stockDetail.Tables[0].Rows[0]["PART_CD"].ToString();
                    // 批次
                    txtPartLotIn.Text = stockDetail.Tables[0].Rows[0]["PART_LOT"].ToString();
                    // 数量
                    txtQtyIn.Text = CommonFunction.strToIntTxt(stockDetail.Tables[0].Rows[0]["CURR_QTY"].ToString());
                }
                else
                {
                    // Any other label type is rejected and the fields stay unchanged.
                    MessageBox.Show(SysVariable.MSG_PLP3115_003);
                    return;
                }

                Cursor.Current = Cursors.Default;
            }
            catch
            {
                // A failure in the split, the lookup or a missing column shows the generic
                // message.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally 
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion
    }
}
