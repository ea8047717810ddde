/*
 * Exercises the material-issue screens by scanning operator, work-order, pallet and box labels,
 * then checks box stock through Ui.Stock and the history table through His. The HT screens read
 * caret-separated BP labels. The PLP screens read comma-separated B labels with the fields in a
 * different order, and PLP3060 also accepts CR LF separators. Supervisor approval goes through the
 * PLP6001 dialog, which Override answers from an OnDialog hook registered before the click that
 * opens it. Fixture boxes use receive ids prefixed I8.
 */
using System.Windows.Forms;
using Xunit;
using ZALREDOR.Common;

namespace ZALREDOR.Tests
{
    // 材料出库：HT0010 附件出库、HT0020 个别出库、PLP3117 临时出库、PLP3020 部品在库检索、PLP3060 部品仓库退料
    public class IssueTests
    {
        /// <summary>
        /// Returns the earliest history row (lowest HIS_ID) of a receive id, with the requested
        /// columns joined by |. Rows[0] throws when no row exists, so it is called only after a
        /// successful operation.
        /// </summary>
        static string His(string receiveId, string columns)
        {
            return string.Join("|", Ui.Store("SELECT " + columns + " FROM T_PART_STOCK_HIS WHERE RECEIVE_ID = '" + receiveId + "' ORDER BY HIS_ID").Rows[0].ItemArray);
        }

        /// <summary>
        /// A refused attempt leaves the dialog open, which is why the FIFO test calls this twice in
        /// one hook before closing.
        /// </summary>
        static void Override(PLP6001 d, string userId, string password)
        {
            Ui.Find<TextBox>(d, "txtUserId").Text = userId;
            Ui.Find<TextBox>(d, "txtPassword").Text = password;
            Ui.Click(d, "BTN_OK");
        }

        // 附件出库：按工单计划的剩余数建议数量（以箱的在库数为上限），两箱出库后计划出完
        [Fact]
        public void HT0010IssuesPlannedQuantityAgainstWorkOrder()
        {
            Ui.Run("U001", () =>
            {
                HT0010 f = Ui.Open(new HT0010());
                Ui.Scan("USER^U002");
                // The work-order code carries a -01 suffix, yet the history row stores REF_NO
                // W8001.
                Ui.Scan("GD^W8001-01");
                Ui.Scan("BP^I8001^1^P8001^L801^30");
                // The plan still needs 40, but box I8001 holds only 30, so the suggestion is
                // capped at 30.
                Assert.Equal("30.00", Ui.Find<TextBox>(f, "txt_Qty").Text);
                Ui.Click(f, "BTN_01");
                Ui.Scan("BP^I8002^1^P8001^L802^50");
                Assert.Equal("轴承6201", Ui.Find<TextBox>(f, "txt_PartName").Text);
                // After 30 is issued, 10 remain on the plan, which is less than the 50 in I8002.
                // So 10 is suggested, leaving 40 in the box.
                Assert.Equal("10.00", Ui.Find<TextBox>(f, "txt_Qty").Text);
                Ui.Click(f, "BTN_01");
                Assert.Equal(new[] { SysVariable.MSG_HT0010_009, SysVariable.MSG_HT0010_009 }, Ui.Messages);
                Assert.Equal("0", Ui.Stock("I8001", "1"));
                Assert.Equal("40", Ui.Stock("I8002", "1"));
                // OUT_QTY 40 = 30 + 10, which is the plan's full quantity.
                Assert.Equal("40", Ui.Store("SELECT OUT_QTY FROM T_PART_OUT_PLAN WHERE WORK_ORDER_NO = 'W8001' AND PART_CD = 'P8001'").Rows[0][0]);
                // RESPONSIBLE_USER is the scanned U002, while USER_ID is the session operator
                // U001.
                Assert.Equal("-10|OUT|W8001|U002|U001|HT0010|A-01-02", His("I8002", "QTY, OPER_TYPE, REF_NO, RESPONSIBLE_USER, USER_ID, FORM_ID, POSITION_CD"));
            });
        }

        // 不满足先进先出：主管确认 (PLP6001)；密码错误或没有权限被拒绝，U003 的确认后出库
        [Fact]
        public void HT0010FifoBreakNeedsSupervisor()
        {
            Ui.Run("U001", () =>
            {
                HT0010 f = Ui.Open(new HT0010());
                Ui.Scan("USER^U002");
                Ui.Scan("GD^W8001");
                Ui.Scan("BP^I8002^2^P8001^L802^50");
                // U003 with a wrong password and U002 without the right each get MSG_204. Closing
                // the dialog then cancels the issue, so box 2 keeps 50.
                Ui.OnDialog<PLP6001>(d =>
                {
                    Override(d, "U003", "0000");
                    Override(d, "U002", "5678");
                    Ui.Click(d, "BTN_CLOSE");
                });
                Ui.Click(f, "BTN_01");
                Assert.Equal(new[] { SysVariable.MSG_HT0010_010, SysVariable.MSG_204, SysVariable.MSG_204 }, Ui.Messages);
                Assert.Equal("50", Ui.Stock("I8002", "2"));

                // Clearing the log lets the next assertion see only the approved attempt.
                Ui.Messages.Clear();
                Ui.OnDialog<PLP6001>(d => Override(d, "U003", "9999"));
                Ui.Click(f, "BTN_01");
                Assert.Equal(new[] { SysVariable.MSG_HT0010_010, SysVariable.MSG_HT0010_009 }, Ui.Messages);
                // After U003's approval, 40 is issued from the 50, leaving 10.
                Assert.Equal("10", Ui.Stock("I8002", "2"));
            });
        }

        // 附件出库的拒绝：扫描顺序、锁定箱、不在工单上的材料、超过在库数、过有效期
        [Fact]
        public void HT0010Refusals()
        {
            Ui.Run("U001", () =>
            {
                HT0010 f = Ui.Open(new HT0010());
                Ui.Scan("BP^I8001^1^P8001^L801^30");
                Ui.Scan("USER^U009");
                Ui.Scan("USER^U002");
                Ui.Scan("BP^I8001^1^P8001^L801^30");
                Ui.Scan("GD^W8001");
                Ui.Scan("BP^I8000^1^P8001^L800^20");
                Ui.Answer(DialogResult.No);
                Ui.Scan("BP^I8004^1^P8003^L804^8");
                // The part not on the work order is declined, so the part field stays empty.
                Assert.Equal("", Ui.Find<TextBox>(f, "txt_PartCd").Text);
                Ui.Scan("BP^I8001^1^P8001^L801^30");
                // 31 exceeds I8001's stock of 30, so the click is refused.
                Ui.Find<TextBox>(f, "txt_Qty").Text = "31";
                Ui.Click(f, "BTN_01");
                Ui.Scan("BP^I8003^1^P8002^L803^10");
                Ui.Answer(DialogResult.No);
                Ui.Click(f, "BTN_01");
                // An unknown prefix reuses HT0060's unrecognised-barcode message.
                Ui.Scan("XX^1");
                Assert.Equal(new[] { SysVariable.MSG_PLP3010_013, SysVariable.MSG_PLP3010_014, SysVariable.MSG_HT0010_003, SysVariable.MSG_HT0010_005,
                    SysVariable.MSG_HT0010_012, SysVariable.MSG_HT0010_007, SysVariable.MSG_HT0010_011, SysVariable.MSG_HT0060_006 }, Ui.Messages);
                // After all the refusals nothing is issued: I8001 keeps 30, I8003 keeps 10, and no
                // I8 history row exists.
                Assert.Equal("30", Ui.Stock("I8001", "1"));
                Assert.Equal("10", Ui.Stock("I8003", "1"));
                Assert.Equal("0", Ui.Store("SELECT COUNT(*) FROM T_PART_STOCK_HIS WHERE RECEIVE_ID LIKE 'I8%'").Rows[0][0]);
            });
        }

        // 个别出库：托盘号和出库理由，数量可改
        [Fact]
        public void HT0020IssuesWithPalletAndReason()
        {
            Ui.Run("U001", () =>
            {
                HT0020 f = Ui.Open(new HT0020());
                Ui.Scan("USER^U002");
                Ui.Scan("LT^PL8001");
                Ui.Scan("BP^I8001^1^P8001^L801^30");
                // The quantity defaults to the whole box, 30.
                Assert.Equal("30.00", Ui.Find<TextBox>(f, "txt_Qty").Text);
                // The first click has no reason and is refused. The next has reason M2801 but
                // quantity 0. The third issues 12, leaving 30 - 12 = 18.
                Ui.Click(f, "BTN_01");
                Ui.Find<ComboBox>(f, "cmb_TypeIn").SelectedValue = "M2801";
                Ui.Find<TextBox>(f, "txt_Qty").Text = "0.00";
                Ui.Click(f, "BTN_01");
                Ui.Find<TextBox>(f, "txt_Qty").Text = "12";
                Ui.Click(f, "BTN_01");
                Assert.Equal(new[] { SysVariable.MSG_HT0020_001, SysVariable.MSG_HT0010_014, SysVariable.MSG_HT0020_003 }, Ui.Messages);
                Assert.Equal("18", Ui.Stock("I8001", "1"));
                // REF_NO holds the scanned pallet number and REASON_CD holds the chosen reason.
                Assert.Equal("-12|PL8001|M2801|U002|HT0020", His("I8001", "QTY, REF_NO, REASON_CD, RESPONSIBLE_USER, FORM_ID"));
            });
        }

        // 临时出库：数量和备注，保存后清空；可出库在库 (PLP3116) 可查看
        [Fact]
        public void PLP3117IssuesWithRemark()
        {
            Ui.Run("U001", () =>
            {
                PLP3117 f = Ui.Open(new PLP3117());
                Ui.Scan("B,I8002,P8001,L802,1,50");
                Assert.Equal("50.00", Ui.Find<TextBox>(f, "txtStockQty").Text);
                Assert.Equal("A-01-02", Ui.Find<TextBox>(f, "txtPositionCDOut").Text);
                // Fractional quantities are accepted: 50 - 5.5 leaves 44.5.
                Ui.Find<TextBox>(f, "txtQtyOut").Text = "5.5";
                Ui.Find<ComboBox>(f, "cmbRemark").SelectedIndex = 0;
                Ui.Click(f, "BTN_OK_OUT");
                Assert.Equal(new[] { SysVariable.MSG_PLP3115_009 }, Ui.Messages);
                // A successful save clears the label field.
                Assert.Equal("", Ui.Find<TextBox>(f, "txtBillOut").Text);
                Assert.Equal("44.5", Ui.Stock("I8002", "1"));
                Assert.Equal("-5.5|欠品出库|U001|PLP3117", His("I8002", "QTY, REMARK, USER_ID, FORM_ID"));

                string part = null;
                // The scan inside the hook goes to the open PLP3116 dialog. The dialog fills the
                // part code, which is read before the dialog is closed.
                Ui.OnDialog<PLP3116>(d => { Ui.Scan("B,I8002,P8001,L802,1,50"); part = Ui.Find<TextBox>(d, "txtPartCD").Text; d.Close(); });
                Ui.Click(f, "BTN_DTL");
                Assert.Equal("P8001", part);
            });
        }

        // 临时出库的拒绝：非法标签、不在库的箱、超过在库数（画面）、数量 0（服务器返回的消息代码）
        [Fact]
        public void PLP3117Refusals()
        {
            Ui.Run("U001", () =>
            {
                PLP3117 f = Ui.Open(new PLP3117());
                // A caret label is illegal here, I8999 is not in stock, 51 exceeds 50 on the
                // screen, and 0 is refused by the server. Stock stays 50.
                Ui.Scan("BP^I8002^1");
                Ui.Scan("B,I8999,P8001,L802,1,50");
                Ui.Scan("B,I8002,P8001,L802,1,50");
                Ui.Find<ComboBox>(f, "cmbRemark").SelectedIndex = 1;
                Ui.Find<TextBox>(f, "txtQtyOut").Text = "51";
                Ui.Click(f, "BTN_OK_OUT");
                Ui.Find<TextBox>(f, "txtQtyOut").Text = "0";
                Ui.Click(f, "BTN_OK_OUT");
                Assert.Equal(new[] { SysVariable.MSG_PLP3115_003, SysVariable.MSG_PLP3115_007, SysVariable.MSG_PLP3115_019, SysVariable.MSG_PLP3115_018 }, Ui.Messages);
                Assert.Equal("50", Ui.Stock("I8002", "1"));
            });
        }

        // 部品在库检索：箱的货架位和在库数；不在库的箱和非法标签
        [Fact]
        public void PLP3020ShowsBoxStock()
        {
            Ui.Run("U001", () =>
            {
                PLP3020 f = Ui.Open(new PLP3020());
                // Box 2 of I8002 is shown at A-01-02 with 50.
                Ui.Scan("B,I8002,P8001,L802,2,50");
                Assert.Equal("A-01-02", Ui.Find<TextBox>(f, "txt_PositonCd").Text);
                Assert.Equal("50.00", Ui.Find<TextBox>(f, "txt_Qty").Text);
                Ui.Scan("B,I8999,P8001,L802,1,50");
                // A box that is not in stock clears the quantity. A shelf label scanned here is
                // refused as an illegal label.
                Assert.Equal("", Ui.Find<TextBox>(f, "txt_Qty").Text);
                Ui.Scan("ST-B-01-01");
                Assert.Equal(new[] { SysVariable.MSG_PLP3020_001, SysVariable.MSG_PLP3100_005 }, Ui.Messages);
            });
        }

        // 部品仓库退料：备件仓位 + 批号 999 的箱，新建在库，再退同一箱时累加
        [Fact]
        public void PLP3060ReturnsBoxIntoSparePartsShelf()
        {
            Ui.Run("U001", () =>
            {
                PLP3060 f = Ui.Open(new PLP3060());
                Ui.Scan("ST-B-01-01");
                // CR LF separators parse like commas. Lot 999 marks a returnable box, and the
                // quantity is shown unformatted as 20.
                Ui.Scan("B\r\nI8090\r\nP8001\r\n999\r\n1\r\n20");
                Assert.Equal("20", Ui.Find<TextBox>(f, "txt_Qty").Text);
                Ui.Click(f, "BTN_01");
                // Returning the same box again adds 5 to the row just created, so CURR_QTY becomes
                // 20 + 5 = 25 at B-01-01.
                Ui.Scan("B,I8090,P8001,999,1,5");
                Ui.Click(f, "BTN_01");
                Assert.Empty(Ui.Messages);
                Assert.Equal("", Ui.Find<TextBox>(f, "txt_ReceiveId").Text);
                Assert.Equal("25|B-01-01|L2401", string.Join("|", Ui.Store("SELECT CURR_QTY, POSITION_CD, STATUS_FLAG FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = 'I8090'").Rows[0].ItemArray));
                // His reads the earliest history row, which is the 20-unit return.
                Assert.Equal("20|RETURN|U001|PLP3060", His("I8090", "QTY, OPER_TYPE, USER_ID, FORM_ID"));
            });
        }

        // 退料的拒绝：非备件仓位、未扫仓位、批号不是 999
        [Fact]
        public void PLP3060Refusals()
        {
            Ui.Run("U001", () =>
            {
                PLP3060 f = Ui.Open(new PLP3060());
                // ZP-01-01 is not a spare-parts shelf, a box scanned before any accepted shelf is
                // refused, and lot L802 is not 999. No stock row is created.
                Ui.Scan("ST-ZP-01-01");
                Ui.Scan("B,I8090,P8001,999,1,20");
                Ui.Scan("ST-B-01-01");
                Ui.Scan("B,I8090,P8001,L802,1,20");
                Ui.Click(f, "BTN_01");
                Assert.Equal(new[] { SysVariable.MSG_PLP3100_001, SysVariable.MSG_PLP3100_007, SysVariable.MSG_PLP3060_003 }, Ui.Messages);
                Assert.Equal("0", Ui.Store("SELECT COUNT(*) FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = 'I8090'").Rows[0][0]);
            });
        }
    }
}
