/*
 * Tests the receipt, re-receipt, adjustment and counting screens by scanning caret-separated
 * labels such as USER^, ST^ and BP^. Results are read back with Ui.Rows, whose expected strings
 * join columns with | and rows with ;. Use opens each screen and clicks its own close button in a
 * finally block, so the screen is closed even when an assertion inside the action fails.
 * Happy-path tests check the saved rows; refusal tests check the message sequence and that nothing
 * was written.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZALREDOR.Common;

namespace ZALREDOR.Tests
{
    // 材料入库 (PLP3010)、个别入库 (HT0030)、在库调整 (PLP3115 + PLP3116)、盘点 (PLP3135)
    public class ReceiptTests
    {
        // 画面用完以它自己的关闭按钮关闭（解除扫描事件），免得影响后面的测试
        static void Use<T>(T f, string close, Action<T> act) where T : Form
        {
            // act gets what Ui.Open returns, while the finally clicks the close button on f
            // itself; a failure in Open or in act still reaches the close click.
            try { act(Ui.Open(f)); } finally { Ui.Click(f, close); }
        }

        /// <summary>
        /// Reads the Text of any named control, so values compare as displayed, thousands
        /// separators included, as in 1,190.00.
        /// </summary>
        static string Text(Form f, string name) { return Ui.Find<Control>(f, name).Text; }


        // 材料入库：责任人、货架位后扫描的每箱立即入库，显示入荷单剩余的箱数和数量
        [Fact]
        public void Plp3010StocksEachScannedBoxAtTheShelf()
        {
            Ui.Run("U001", () => Use(new PLP3010(), "BTN_10", f =>
            {
                // Responsible user, then shelf, then boxes; the BP fields are receipt id, box
                // number, part, lot and quantity, as the stored row for box 1 with 100 shows.
                Ui.Scan("USER^U002");
                Ui.Scan("ST^1^A-01-01");
                Ui.Scan("BP^R7001^1^P7001^L7001^100");
                // Remaining boxes go from 1.00 to 0.00 over a fixed 3.00, so box 3, whose
                // INSTOCK_FLG ends as M0902 unlike boxes 1 and 2, is not counted as waiting to be
                // stocked.
                Assert.Equal("1.00/3.00", Text(f, "txt_RemainBoxCount"));
                Ui.Scan("BP^R7001^2^P7001^L7001^1200");
                // The label carries 1200, yet 1,190.00 is shown and 1190 is stored for box 2.
                Assert.Equal("1,190.00", Text(f, "txt_Qty"));
                Assert.Equal("0.00/3.00", Text(f, "txt_RemainBoxCount"));
                Assert.Equal("0.00/1,320.00", Text(f, "txt_RemainQty"));
                Assert.Empty(Ui.Messages);
            }));
            Assert.Equal("1|A-01-01|100;2|A-01-01|1190", Ui.Rows("SELECT BOX_NO, POSITION_CD, CURR_QTY FROM T_PART_STOCK_DTL WHERE RECEIVE_ID='R7001' ORDER BY BOX_NO"));
            Assert.Equal("M0901;M0901;M0902", Ui.Rows("SELECT INSTOCK_FLG FROM T_PART_RECEIVE_DTL WHERE RECEIVE_ID='R7001' ORDER BY BOX_NO"));
            // Two IN rows total 100 + 1190 = 1290, with the scanned responsible user U002 kept
            // apart from the logged-in U001 and the screen id stored as FORM_ID.
            Assert.Equal("2|1290|U002|U001|PLP3010", Ui.Rows("SELECT COUNT(*), SUM(QTY), MAX(RESPONSIBLE_USER), MAX(USER_ID), MAX(FORM_ID) FROM T_PART_STOCK_HIS WHERE RECEIVE_ID='R7001' AND OPER_TYPE='IN'"));
        }

        // 个别入库：已出库的箱以入库理由 (M32) 重新入库到扫描的货架位
        [Fact]
        public void Ht0030PutsAnIssuedBoxBackIntoStock()
        {
            Ui.Run("U001", () => Use(new HT0030(), "BTN_10", f =>
            {
                Ui.Scan("USER^U002");
                Ui.Scan("ST^1^A-01-02");
                // The reason combo is set once: the second box R7005, scanned without a new user
                // or shelf, is saved with the same M3202, U002 and shelf A-01-02.
                Ui.Scan("BP^R7003^1^P7002^L7003^80");
                Assert.Equal("电容C7", Text(f, "txt_part_name"));
                Ui.Find<ComboBox>(f, "cmb_TypeIn").SelectedValue = "M3202";
                Ui.Click(f, "BTN_01");
                Ui.Scan("BP^R7005^1^P7002^L7005^55");
                Ui.Click(f, "BTN_01");
                // Each BTN_01 save adds one MSG_HT0030_003.
                Assert.Equal(new[] { SysVariable.MSG_HT0030_003, SysVariable.MSG_HT0030_003 }, Ui.Messages);
            }));
            Assert.Equal("R7003|A-01-02|80;R7005|A-01-02|55", Ui.Rows("SELECT RECEIVE_ID, POSITION_CD, CURR_QTY FROM T_PART_STOCK_DTL WHERE RECEIVE_ID IN ('R7003','R7005') ORDER BY 1"));
            Assert.Equal("80|M3202|U002|HT0030;55|M3202|U002|HT0030", Ui.Rows("SELECT QTY, REASON_CD, RESPONSIBLE_USER, FORM_ID FROM T_PART_STOCK_HIS WHERE RECEIVE_ID IN ('R7003','R7005') ORDER BY RECEIVE_ID"));
        }

        // 在库调整：扫描在库箱，选理由、输入新数量后保存；明细 (PLP3116) 显示该部品可出库的箱和合计
        [Fact]
        public void Plp3115SetsTheBoxQuantityAndPlp3116ListsIssuableBoxes()
        {
            string total = null;
            int rows = 0;
            Ui.Run("U001", () => Use(new PLP3115(), "BTN_CLOSE_IN", f =>
            {
                Ui.Scan("BP^R7004^1^P7001^L7004^1500");
                Assert.Equal("材料A区01架02层", Text(f, "txtPositionNameIn"));
                Assert.Equal("1,500.00", Text(f, "txtQtyIn"));
                Ui.Find<ComboBox>(f, "cmb_TypeIn").SelectedValue = "M2202";
                // 1490 replaces 1500, and history stores the difference, -10, with OPER_TYPE
                // ADJUST.
                Ui.Find<TextBox>(f, "txtQtyIn").Text = "1490";
                Ui.Click(f, "BTN_OK_IN");
                Assert.Equal(new[] { SysVariable.MSG_PLP3115_009 }, Ui.Messages);
                // After the save the form is cleared for the next box, txtBillIn included.
                Assert.Equal("", Text(f, "txtBillIn"));
                // The PLP3116 action is set up before BTN_DTL opens it; inside, a comma-format B
                // label is scanned, and the total and row count are captured before the detail's
                // own close button.
                Ui.OnDialog<PLP3116>(d =>
                {
                    Ui.Scan("B,R7004,P7001,L7004,1,1490");
                    total = Text(d, "txtTotalQty");
                    rows = ((DataTable)Ui.Find<DataGrid>(d, "dgrid").DataSource).Rows.Count;
                    Ui.Click(d, "BTN_CLOSE_IN");
                });
                Ui.Click(f, "BTN_DTL");
            }));
            Assert.Equal("1,540.00", total);   // R7002-1 的 50 + R7004-1 的 1490；锁定的 R7004-2 不算
            // Two issuable boxes: R7002-1 and R7004-1.
            Assert.Equal(2, rows);
            Assert.Equal("1490", Ui.Rows("SELECT CURR_QTY FROM T_PART_STOCK_DTL WHERE RECEIVE_ID='R7004' AND BOX_NO='1'"));
            Assert.Equal("-10|M2202|ADJUST|U001", Ui.Rows("SELECT QTY, REASON_CD, OPER_TYPE, USER_ID FROM T_PART_STOCK_HIS WHERE RECEIVE_ID='R7004'"));
        }

        // 盘点：选今天的计划，扫描的箱显示账面数量，保存（原数量或改过的数量）记入该计划
        [Fact]
        public void Plp3135SavesCountedQuantitiesToThePlan()
        {
            Ui.Run("U001", () => Use(new PLP3135(), "BTN_05", f =>
            {
                ComboBox plans = Ui.Find<ComboBox>(f, "cmbSchedule");
                // Two entries; index 1 is the plan used here, and the refusal test selects the
                // same index.
                Assert.Equal(2, plans.Items.Count);
                plans.SelectedIndex = 1;
                Assert.Equal("材料仓库A区", Text(f, "txt_ScheduleFor"));
                // Saving without editing the quantity stores the book quantity 1500 as counted.
                Ui.Scan("BP^R7004^1^P7001^L7004^1500");
                Assert.Equal("A-01-02", Text(f, "txtPosition"));
                Ui.Click(f, "BTN_OK");
                Ui.Scan("BP^R7002^1^P7001^L7002^50");
                // R7002-1 is counted at 48 against its book 50; both rows end up under plan C7001.
                Ui.Find<TextBox>(f, "txtQty").Text = "48";
                Ui.Click(f, "BTN_OK");
                Assert.Empty(Ui.Messages);
                Assert.Equal("", Text(f, "txtReceiveId"));
            }));
            Assert.Equal("C7001|R7002|50|48|U001;C7001|R7004|1500|1500|U001", Ui.Rows("SELECT CHECK_SCHEDULE_ID, RECEIVE_ID, BOOK_QTY, CHECK_QTY, CHECK_USER FROM T_CHECK_RESULT ORDER BY RECEIVE_ID"));
        }

        // 材料入库的拒绝：责任人、货架位的顺序和存在，材料仓库以外的货架位，已在库、无收货记录、IQC 不合格、非待入库的箱
        [Fact]
        public void Plp3010RefusesWhatItCannotStock()
        {
            Ui.Run("U001", () => Use(new PLP3010(), "BTN_10", f =>
            {
                // Twelve scans give ten messages, because USER^U001 and ST^1^A-01-01 are accepted.
                // In order: a box before any user gives MSG_PLP3010_013, the unknown user 014, a
                // box before any shelf 008, Z-99 006 and B-01-01 007; then R7002 gives 012, R7999
                // 009, R7001 box 3 010, R7003 011 and the LT label MSG_HT0060_006.
                foreach (string label in new[] { "BP^R7001^1", "USER^X999", "USER^U001", "BP^R7001^1", "ST^1^Z-99", "ST^1^B-01-01", "ST^1^A-01-01",
                    "BP^R7002^1", "BP^R7999^1", "BP^R7001^3", "BP^R7003^1", "LT^1" }) Ui.Scan(label);
                Assert.Equal(new[] { SysVariable.MSG_PLP3010_013, SysVariable.MSG_PLP3010_014, SysVariable.MSG_PLP3010_008, SysVariable.MSG_PLP3010_006,
                    SysVariable.MSG_PLP3010_007, SysVariable.MSG_PLP3010_012, SysVariable.MSG_PLP3010_009, SysVariable.MSG_PLP3010_010,
                    SysVariable.MSG_PLP3010_011, SysVariable.MSG_HT0060_006 }, Ui.Messages);
            }));
            // Every refusal leaves R7001 unstocked and no history for any R7 receipt.
            Assert.Equal("0|0", Ui.Rows("SELECT (SELECT COUNT(*) FROM T_PART_STOCK_DTL WHERE RECEIVE_ID='R7001'), (SELECT COUNT(*) FROM T_PART_STOCK_HIS WHERE RECEIVE_ID LIKE 'R7%')"));
        }

        // 个别入库的拒绝：在库的箱、没有记录的箱；没选入库理由、数量为 0 (0.00) 时不保存
        [Fact]
        public void Ht0030RefusesBoxesInStockOrUnknownAndNeedsAReason()
        {
            Ui.Run("U001", () => Use(new HT0030(), "BTN_10", f =>
            {
                // After user and shelf: R7002, already in stock, gives MSG_PLP3010_012 as in
                // PLP3010, R7001 gives MSG_PLP3010_015, and R7003 is accepted.
                foreach (string label in new[] { "USER^U001", "ST^1^A-01-01", "BP^R7002^1^P7001^L7002^50", "BP^R7001^1^P7001^L7001^100", "BP^R7003^1^P7002^L7003^80" }) Ui.Scan(label);
                // Saving without a reason gives MSG_HT0030_001; with a reason but quantity 0.00 it
                // gives MSG_HT0010_014, and R7003 stays at 0.
                Ui.Click(f, "BTN_01");
                Ui.Find<ComboBox>(f, "cmb_TypeIn").SelectedValue = "M3202";
                Ui.Find<TextBox>(f, "txt_Qty").Text = "0.00";
                Ui.Click(f, "BTN_01");
                Assert.Equal(new[] { SysVariable.MSG_PLP3010_012, SysVariable.MSG_PLP3010_015, SysVariable.MSG_HT0030_001, SysVariable.MSG_HT0010_014 }, Ui.Messages);
            }));
            Assert.Equal("0", Ui.Rows("SELECT CURR_QTY FROM T_PART_STOCK_DTL WHERE RECEIVE_ID='R7003'"));
        }

        // 在库调整的拒绝：不在库的箱、非部品标签、未选理由、数量不足 1
        [Fact]
        public void Plp3115RefusesBoxesOutOfStockAndBadInput()
        {
            Ui.Run("U001", () => Use(new PLP3115(), "BTN_CLOSE_IN", f =>
            {
                // R7003, not in stock, gives MSG_PLP3100_002, and the ST label gives
                // MSG_PLP3115_003; R7004-1 is accepted.
                Ui.Scan("BP^R7003^1");
                Ui.Scan("ST^1^A-01-01");
                Ui.Scan("BP^R7004^1");
                // Saving without a reason gives MSG_PLP3115_005; 0.5, below 1, gives 010 and
                // empties txtQtyIn.
                Ui.Click(f, "BTN_OK_IN");
                Ui.Find<ComboBox>(f, "cmb_TypeIn").SelectedValue = "M2201";
                Ui.Find<TextBox>(f, "txtQtyIn").Text = "0.5";
                Ui.Click(f, "BTN_OK_IN");
                Assert.Equal(new[] { SysVariable.MSG_PLP3100_002, SysVariable.MSG_PLP3115_003, SysVariable.MSG_PLP3115_005, SysVariable.MSG_PLP3115_010 }, Ui.Messages);
                Assert.Equal("", Text(f, "txtQtyIn"));
            }));
            Assert.Equal("1500", Ui.Rows("SELECT CURR_QTY FROM T_PART_STOCK_DTL WHERE RECEIVE_ID='R7004' AND BOX_NO='1'"));
        }

        // 盘点的拒绝：未选计划、未扫描、非部品标签、数量空或非数字；不在库的箱账面为 0；服务器不通时换日期显示系统异常
        [Fact]
        public void Plp3135RefusesWithoutPlanBoxOrNumber()
        {
            Ui.Run("U001", () => Use(new PLP3135(), "BTN_05", f =>
            {
                // A box before a plan is chosen gives MSG_PLP3135_006, then BTN_OK with no box
                // gives 007, and the ST label gives 003.
                Ui.Scan("BP^R7004^1^P7001^L7004");
                Ui.Find<ComboBox>(f, "cmbSchedule").SelectedIndex = 1;
                Ui.Click(f, "BTN_OK");
                Ui.Scan("ST^1^A-01-01");
                Ui.Scan("BP^R7003^1^P7002^L7003");
                // R7003 has no stock, so its book quantity shows 0; an empty quantity gives 009,
                // and 8O, with a letter O, gives 010.
                Assert.Equal("0", Text(f, "txtQty"));
                Ui.Find<TextBox>(f, "txtQty").Text = "";
                Ui.Click(f, "BTN_OK");
                Ui.Find<TextBox>(f, "txtQty").Text = "8O";
                Ui.Click(f, "BTN_OK");
                // Only the date change runs offline and gives MSG_COM_012.
                Ui.Offline(() => Ui.Find<DateTimePicker>(f, "dtpCheckDt").Value = DateTime.Today.AddDays(1));
                Assert.Equal(new[] { SysVariable.MSG_PLP3135_006, SysVariable.MSG_PLP3135_007, SysVariable.MSG_PLP3135_003,
                    SysVariable.MSG_PLP3135_009, SysVariable.MSG_PLP3135_010, SysVariable.MSG_COM_012 }, Ui.Messages);
            }));
            // No refused save writes a count row.
            Assert.Equal("0", Ui.Rows("SELECT COUNT(*) FROM T_CHECK_RESULT"));
        }
    }
}
