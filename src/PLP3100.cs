/*
 * A handheld screen that moves one material box to another shelf position. Scans arrive through
 * ScanCommon's Scaned event, which the Load handler subscribes and the close button unsubscribes
 * before disposing the scanner. HandleData splits each label with CommonFunction.getLableInfo: a
 * "BP" label fetches the box's stock detail from the web service into the read-only fields, and an
 * "ST" label checks a shelf position and sets it as the target. BTN_OK needs both the bill number
 * and the target, calls PLP3100_MoveStock with bill, box, target and user id, and on success
 * clears everything so the next move starts from two new scans.
 */
using System;
using System.Windows.Forms;
using ZALREDOR.Common;
using System.Data;

namespace ZALREDOR
{
    /// <summary>
    /// 材料在库移动：扫描材料箱，再扫描目标货架位，确定后把该箱的在库移到目标货架位
    /// </summary>
    public partial class PLP3100 : System.Windows.Forms.Form
    {
        #region 扫码数据
        //创建扫码对象
        Common.ScanCommon scanComm = new Common.ScanCommon();

        #endregion

        public PLP3100()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PLP3100_Load(object sender, EventArgs e)
        {
            //绑定扫码委托
            scanComm.Scaned += new Common.ScanCommon.ScanedEventHandler(PLP3100_OnScaned);
        }

        /// <summary>
        /// 扫码事件
        /// </summary>
        public void PLP3100_OnScaned(object sender, Common.ScanCommon.ScanEventArgs e)
        {
            HandleData(e.readData);
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is set inside the try so that the finally block restores it on
                // every exit, including the early returns after a validation message.
                Cursor.Current = Cursors.WaitCursor;

                // 现品票编号
                if ((string.Empty).Equals(txtBillIn.Text.Trim()))
                {
                    // txtBillIn is read-only and filled only by an accepted "BP" scan, so an empty
                    // value means no box was scanned or the last lookup found nothing and cleared
                    // it.
                    MessageBox.Show(SysVariable.MSG_PLP3100_008);
                    return;
                }

                // 目标货架位
                if ((string.Empty).Equals(txtPositionCDTo.Text.Trim()))
                {
                    // The target is set only by an "ST" scan that PLP3100_CheckStock accepted.
                    MessageBox.Show(SysVariable.MSG_PLP3100_007);
                    return;
                }

                //与服务器交互的类
                ZALREDOR.WebServiceNew.ws cs = new ZALREDOR.WebServiceNew.ws();
                string ip = SysVariable.ServiceIp;
                cs.Url = "http://" + ip + "/WebService/ws.asmx";

                // 在库移动
                bool moved = cs.PLP3100_MoveStock(txtBillIn.Text,
                                                      txtBoxIn.Text,
                                                      txtPositionCDTo.Text,
                                                      SysVariable.gStr_UserId);

                // When the server reports failure, the box and target stay on screen, so the user
                // can press OK again without rescanning.
                if (moved == false)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3100_003);
                    return;
                }
                else
                {
                    MessageBox.Show(SysVariable.MSG_PLP3100_004);
                    // After a successful move, the box fields and the target are both emptied, so
                    // the next move needs a new box scan and a new shelf scan.
                    ClearBox();
                    // 目标货架位
                    txtPositionCDTo.Text = "";
                }
            }
            catch (Exception)
            {
                // Exceptions from the proxy, such as network or server faults, land here and leave
                // every field as it was.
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
        private void BTN_CLOSE_Click(object sender, EventArgs e)
        {
            // Removing with a new delegate instance works because delegates compare equal when
            // their target and method match. The handler is unhooked before Dispose and Close so
            // that no further scan reaches this form.
            scanComm.Scaned -= new Common.ScanCommon.ScanedEventHandler(PLP3100_OnScaned);
            scanComm.Dispose();
            this.Close();
        }

        /// <summary>
        /// 清空材料箱信息
        /// </summary>
        private void ClearBox()
        {
            // 现品票编号
            txtBillIn.Text = "";
            // 箱号
            txtBoxIn.Text = "";
            // 材料编码
            txtPartCDIn.Text = "";
            // 材料名称
            txt_partName.Text = "";
            // 批次
            txtPartLotIn.Text = "";
            // 数量
            txtQtyIn.Text = "";
            // 当前货架位
            txtPositionCDFrom.Text = "";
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

                textBox1.Focus();

                //与服务器交互的类
                ZALREDOR.WebServiceNew.ws cs = new ZALREDOR.WebServiceNew.ws();
                string ip = SysVariable.ServiceIp;
                cs.Url = "http://" + ip + "/WebService/ws.asmx";

                //截取条码
                string[] labelInfo = CommonFunction.getLableInfo(TheReaderData);

                // labelInfo[0] selects the label kind. A "BP" label uses [1] and [2] as the keys
                // of the stock lookup, and an "ST" label uses [2] as the position code. A label
                // that splits into too few parts throws here and ends in MSG_COM_012.
                if (labelInfo[0].Equals("BP"))
                {
                    // 材料箱
                    DataSet stockDetail = cs.PLP3115_PART_STOCK_DTL(labelInfo[1], labelInfo[2]);

                    // With no stock row, the previously shown box is cleared as well. This empties
                    // txtBillIn, so BTN_OK refuses instead of moving a box that is no longer
                    // shown.
                    if (stockDetail.Tables[0].Rows.Count < 1)
                    {
                        ClearBox();
                        MessageBox.Show(SysVariable.MSG_PLP3100_002);
                        return;
                    }
                    // If the lookup returns several rows, only the first one is shown and used for
                    // the move.
                    DataRow row = stockDetail.Tables[0].Rows[0];
                    // 现品票編號
                    txtBillIn.Text = row["RECEIVE_ID"].ToString();
                    // 箱号
                    txtBoxIn.Text = row["BOX_NO"].ToString();
                    // 材料编码
                    txtPartCDIn.Text = row["PART_CD"].ToString();
                    // 材料名称
                    txt_partName.Text = row["PART_NAME"].ToString();
                    // 批次
                    txtPartLotIn.Text = row["PART_LOT"].ToString();
                    // 数量
                    txtQtyIn.Text = CommonFunction.strToIntTxt(row["CURR_QTY"].ToString());
                    // 当前货架位
                    txtPositionCDFrom.Text = row["POSITION_CD"].ToString();
                }
                else if (labelInfo[0].Equals("ST"))
                {
                    // 目标货架位
                    if (!cs.PLP3100_CheckStock(labelInfo[2]))
                    {
                        // A rejected position leaves any earlier accepted target in place.
                        MessageBox.Show(SysVariable.MSG_PLP3100_001);
                        return;
                    }
                    txtPositionCDTo.Text = labelInfo[2];
                }
                else
                {
                    // A label of any other kind changes no field.
                    MessageBox.Show(SysVariable.MSG_PLP3100_005);
                    return;
                }
            }
            catch
            {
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
