/*
 * Tests the plan, reservation and order issuing screens and the issue check screen by scanning
 * label strings and clicking buttons inside Ui.Run for user U001. Each test then compares the
 * expected message sequence in Ui.Messages, and the stock, plan and history rows read back
 * afterwards. Modal screens are driven through Within: its action is posted on the dialog with
 * BeginInvoke, and any exception it throws is parked in the static field failed. Check must run
 * after the click that opened the dialog has returned, so that a parked failure fails the test.
 * Plan3055 bundles the common route of picking F9001 and S9001 in PLP3051, working in PLP3055,
 * then closing both.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;
using ZALREDOR.Common;

namespace ZALREDOR.Tests
{
    public class PlanTests
    {
        /// <summary>
        /// Holds the first exception from any Within action; failed ?? ex keeps the earliest one
        /// when an inner and an outer Within both fail, and Check is the only place that clears it.
        /// </summary>
        static Exception failed;

        // 调用者以 ShowDialog 打开的画面：在其模态循环中执行 act，之后关闭（act 中的失败在最后抛出）
        static void Within<T>(Action<T> act) where T : Form
        {
            // BeginInvoke posts the work to the dialog's message queue, so it runs once the modal
            // loop is pumping rather than before the dialog is shown; an exception escaping the
            // posted delegate would not reach the test method, so it is caught and stored instead.
            Ui.OnDialog<T>(d => d.BeginInvoke((Action)(() =>
            {
                try { act(d); } catch (Exception ex) { failed = failed ?? ex; }
                // A dialog whose action already set DialogResult is left to close itself;
                // otherwise Close ends ShowDialog so the caller's click can return.
                if (d.DialogResult == DialogResult.None) d.Close();
            })));
        }

        static void Check()
        {
            // Reads and clears failed before throwing, so one failure cannot fail a later Check
            // too; the original is kept as the inner exception.
            Exception ex = failed;
            failed = null;
            if (ex != null) throw new Exception(ex.Message, ex);
        }

        // PLP3052：输入出库数量并确定
        static void Qty(string qty)
        {
            // Callers call Qty before the scan that brings up PLP3052, as in Qty("100") followed
            // by the scan of box 1; the dialog's box is filled and its own BTN_OK pressed.
            Ui.OnDialog<PLP3052>(d => { Ui.Find<TextBox>(d, "txtOutQty").Text = qty; Ui.Find<Button>(d, "BTN_OK").PerformClick(); });
        }

        static void Select(Form f, string combo, string value)
        {
            Ui.Find<ComboBox>(f, combo).SelectedValue = value;
            // Pumping after each selection comes before the next combo is set, and callers set
            // combos in dependency order (process or factory code, then schedule, then order
            // time), since a later list is expected to reflect the earlier choice.
            Ui.Pump(100);
        }

        static string Picked(string receiveId)
        {
            // IFNULL turns a receipt with no assignment rows into 0, so Picked("R9002") yields "0"
            // after a refused pick; otherwise it is the total of all rows, e.g. 100 + 50 = 150 for
            // two boxes.
            return Ui.Store("SELECT IFNULL(SUM(OUT_QTY), 0) FROM T_PLAN_ASSIGN_DTL WHERE RECEIVE_ID = '" + receiveId + "'").Rows[0][0].ToString();
        }

        static DataTable Grid(Form f)
        {
            // The cast needs dgrid to be bound to a DataTable; rows are then read by column name,
            // such as OUT_QTY or FLAG.
            return (DataTable)Ui.Find<DataGrid>(f, "dgrid").DataSource;
        }

        // PLP3051（FormId 为 PLP3055_1，与菜单相同）选 S9001，在 PLP3055 中执行 act 后关闭
        static void Plan3055(Action<PLP3055> act)
        {
            PLP3051 sel = Ui.Open(new PLP3051 { FormId = "PLP3055_1" });
            Select(sel, "cmbFCode", "F9001");
            Select(sel, "cmbSchedule", "S9001");
            // Within must be set up before BTN_OK, because that click is expected to open PLP3055
            // modally and return only after the action and BTN_10 have run; Check comes last so a
            // failed assertion inside act fails the calling test.
            Within<PLP3055>(f => { act(f); Ui.Click(f, "BTN_10"); });
            Ui.Click(sel, "BTN_OK");
            Check();
        }

        // 菜单「备线解除锁定（抛光油）」→ PLP3051 选计划 → PLP3055 拣两箱（先入批号）→ 出库确定：在库减少，计划完成
        [Fact]
        public void MenuPlanIssueTwoBoxesAndComplete()
        {
            Ui.Run("U001", () =>
            {
                PLPH000 menu = Ui.Open(new PLPH000());
                // Both Within actions are set up before the menu click at the end: the test
                // expects BTN_PLP3055_1 to open PLP3051 with process 0103 preselected, and
                // PLP3051's BTN_OK to open PLP3055.
                Within<PLP3051>(sel =>
                {
                    Assert.Equal("0103", Ui.Find<ComboBox>(sel, "cmbProcess").SelectedValue);
                    Select(sel, "cmbFCode", "F9001");
                    Select(sel, "cmbSchedule", "S9001");
                    Within<PLP3055>(f =>
                    {
                        Assert.Equal("PLP3055_1(捆包辅材出库)", f.Text);
                        Qty("100");
                        Ui.Scan("B,R9001,P9001,L9A,1,100");
                        // Box 1 gives its whole 100 and box 2 gives 50, making the 150 in the
                        // first grid row, the same amount PLP3052 shows as remaining in
                        // QuantityDialogRefusesThenPicks.
                        Qty("50");
                        Ui.Scan("B,R9001,P9001,L9A,2,100");
                        Assert.Equal("150", Grid(f).Rows[0]["OUT_QTY"].ToString());
                        // BTN_02 confirms the issue and must come before BTN_10 closes the screen;
                        // NotOldestLotAsksConfirmation shows stock unchanged when it is skipped.
                        Ui.Click(f, "BTN_02");
                        Ui.Click(f, "BTN_10");
                    });
                    Ui.Click(sel, "BTN_OK");
                    Assert.Single(Ui.Find<ComboBox>(sel, "cmbSchedule").Items);   // 完成的计划不再列出
                });
                Ui.Click(menu, "BTN_PLP3055_1");
                Check();
                // Only the two messages from the confirm appear, the same pair ReservationIssue
                // gets on its confirm.
                Assert.Equal(new[] { SysVariable.MSG_PLP3050_009, SysVariable.MSG_PLP3050_008 }, Ui.Messages);
                // Box 1 had 100 and gave 100, leaving 0; box 2 gave 50 of its 100, leaving 50.
                Assert.Equal("0", Ui.Stock("R9001", "1"));
                Assert.Equal("50", Ui.Stock("R9001", "2"));
                // L2705 is also the status ReservationIssue expects for a fully issued order time.
                Assert.Equal("L2705", Ui.Store("SELECT STATUS FROM T_PLAN_SCHEDULE WHERE SCHEDULE_ID = 'S9001'").Rows[0][0]);
                // OUT rows carry negative quantities, so the two issues of 100 and 50 sum to -150;
                // the reason filter L4502 is the OutType that NoPlanOrServiceDown passes to
                // PLP3055.
                Assert.Equal("-150", Ui.Store("SELECT SUM(QTY) FROM T_PART_STOCK_HIS WHERE RECEIVE_ID = 'R9001' AND OPER_TYPE = 'OUT' AND REASON_CD = 'L4502'").Rows[0][0]);
            });
        }

        // PLP3052：显示剩余数和在库数，拒绝空、非整数、0、超过剩余数、超过在库数，确定后按输入数拣货
        [Fact]
        public void QuantityDialogRefusesThenPicks()
        {
            Ui.Run("U001", () => Plan3055(f =>
            {
                Within<PLP3052>(d =>
                {
                    Assert.Equal("150", Ui.Find<TextBox>(d, "txtOrderQty").Text);
                    Assert.Equal("100", Ui.Find<TextBox>(d, "txtStockQty").Text);
                    // Tried in order: empty, 1.5, 0, 160 (above the 150 remaining), 120 (above the
                    // 100 in stock), then 30, which is accepted; the five refusals give five
                    // messages, with 1.5 and 0 sharing MSG_PLP3052_002.
                    foreach (string q in new[] { "", "1.5", "0", "160", "120", "30" })
                    {
                        Ui.Find<TextBox>(d, "txtOutQty").Text = q;
                        Ui.Click(d, "BTN_OK");
                    }
                });
                // This scan of box 1 is what brings up PLP3052, so the Within above has to be set
                // up first.
                Ui.Scan("B,R9001,P9001,L9A,1,100");
            }));
            Assert.Equal(new[] { SysVariable.MSG_PLP3052_001, SysVariable.MSG_PLP3052_002, SysVariable.MSG_PLP3052_002, SysVariable.MSG_PLP3052_003, SysVariable.MSG_PLP3052_004 }, Ui.Messages);
            Assert.Equal("30", Picked("R9001"));
        }

        // PLP3056：不是最早批号时确认，「否」不拣货，「是」继续拣货
        [Fact]
        public void NotOldestLotAsksConfirmation()
        {
            string text = null;
            Ui.Run("U001", () => Plan3055(f =>
            {
                // R9002 carries lot L9B; answering No leaves nothing picked, which the next
                // assertion checks, and the label text is captured for comparison with
                // MSG_PLP3055_002.
                Ui.OnDialog<PLP3056>(d => { text = Ui.Find<Label>(d, "lblMessage").Text; Ui.Find<Button>(d, "BTN_NO").PerformClick(); });
                Ui.Scan("B,R9002,P9001,L9B,1,100");
                Assert.Equal("0", Picked("R9002"));
                // For the second scan both dialogs are prepared before it: PLP3056 answered Yes,
                // then PLP3052 with 30.
                Ui.OnDialog<PLP3056>(d => Ui.Find<Button>(d, "BTN_YES").PerformClick());
                Qty("30");
                Ui.Scan("B,R9002,P9001,L9B,1,100");
            }));
            Assert.Equal(SysVariable.MSG_PLP3055_002, text);
            // Plan3055 closes with BTN_10 and never presses BTN_02, so the 30 is recorded only as
            // an assignment row and not taken from stock.
            Assert.Equal("30", Picked("R9002"));
            Assert.Equal("100", Ui.Stock("R9002", "1"));   // 出库确定之前在库不变
        }

        // PLP3055 的拒绝：无拣货的出库确定、非部品标签、无在库、锁定、IQC 不合格、过期、不在清单、已拣完
        [Fact]
        public void IssueScreenRefusals()
        {
            Ui.Run("U001", () => Plan3055(f =>
            {
                // BTN_02 before any pick gives MSG_PLP3050_006, the same refusal
                // NoPlanOrServiceDown gets for a schedule without a plan.
                Ui.Click(f, "BTN_02");
                // Each of the six labels is refused with its own message, in order
                // MSG_PLP3050_005, 003, 013, 014, 015 and MSG_PLP3055_001; R9006 is part P9002
                // while the others are P9001.
                foreach (string label in new[] { "X123", "B,R9999,P9001,L9A,1,10", "B,R9003,P9001,L9A,1,30", "B,R9004,P9001,L9C,1,30",
                    "B,R9005,P9001,L9D,1,30", "B,R9006,P9002,L9A,1,40" })
                {
                    Ui.Scan(label);
                }
                Qty("100");
                Ui.Scan("B,R9001,P9001,L9A,1,100");
                Qty("50");
                Ui.Scan("B,R9001,P9001,L9A,2,100");
                // Scanning box 2 again after 100 + 50 already cover the 150 gives MSG_PLP3050_016,
                // so Picked stays at 150.
                Ui.Scan("B,R9001,P9001,L9A,2,100");
            }));
            Assert.Equal(new[] { SysVariable.MSG_PLP3050_006, SysVariable.MSG_PLP3050_005, SysVariable.MSG_PLP3050_003, SysVariable.MSG_PLP3050_013,
                SysVariable.MSG_PLP3050_014, SysVariable.MSG_PLP3050_015, SysVariable.MSG_PLP3055_001, SysVariable.MSG_PLP3050_016 }, Ui.Messages);
            Assert.Equal("150", Picked("R9001"));
        }

        // PLP3051（FormId PLP3050）选计划和预约时间 → PLP3050 拣两箱 → 出库确定；完成的预约不能再扫描
        [Fact]
        public void ReservationIssue()
        {
            Ui.Run("U001", () =>
            {
                // With FormId PLP3050, BTN_OK leads on to PLP3050, and process 0104 is chosen
                // explicitly here instead of the 0103 the menu preselects.
                PLP3051 sel = Ui.Open(new PLP3051 { FormId = "PLP3050" });
                Select(sel, "cmbProcess", "0104");
                Select(sel, "cmbFCode", "F9003");
                Select(sel, "cmbSchedule", "S9003");
                // Confirming before an order time is chosen gives MSG_PLP3051_005, and PLP3051
                // stays open for the choice that follows.
                Ui.Click(sel, "BTN_OK");
                Assert.Equal(SysVariable.MSG_PLP3051_005, Ui.Messages[0]);
                Select(sel, "cmbOrderTime", "1");
                Within<PLP3050>(f =>
                {
                    // R9008 is refused with MSG_PLP3050_019, and R9001, a P9001 box on this P9003
                    // schedule, with MSG_PLP3050_001; then box 1 of R9007 gives 40 and box 2 gives
                    // 20, totalling 60.
                    Ui.Scan("B,R9008,P9003,L9B,1,40");
                    Ui.Scan("B,R9001,P9001,L9A,1,100");
                    Qty("40");
                    Ui.Scan("B,R9007,P9003,L9A,1,40");
                    Qty("20");
                    Ui.Scan("B,R9007,P9003,L9A,2,40");
                    Assert.Equal("60", Grid(f).Rows[0]["OUT_QTY"].ToString());
                    Ui.Click(f, "BTN_02");
                    // A scan after the confirm is refused with MSG_PLP3050_018, since order time 1
                    // is already complete.
                    Ui.Scan("B,R9007,P9003,L9A,2,40");
                    Ui.Click(f, "BTN_10");
                });
                Ui.Click(sel, "BTN_OK");
                Check();
            });
            Assert.Equal(new[] { SysVariable.MSG_PLP3051_005, SysVariable.MSG_PLP3050_019, SysVariable.MSG_PLP3050_001,
                SysVariable.MSG_PLP3050_009, SysVariable.MSG_PLP3050_008, SysVariable.MSG_PLP3050_018 }, Ui.Messages);
            // Box 1 gave all 40; box 2 gave 20 of its 40, leaving 20.
            Assert.Equal("0", Ui.Stock("R9007", "1"));
            Assert.Equal("20", Ui.Stock("R9007", "2"));
            // Only SEQ 1 moves to L2705; SEQ 2 stays L2701, so completion is tracked per order
            // time.
            Assert.Equal("L2705", Ui.Store("SELECT ORDER_STATUS FROM T_PLAN_ORDER_TIME WHERE SCHEDULE_ID = 'S9003' AND SEQ = '1'").Rows[0][0]);
            Assert.Equal("L2701", Ui.Store("SELECT ORDER_STATUS FROM T_PLAN_ORDER_TIME WHERE SCHEDULE_ID = 'S9003' AND SEQ = '2'").Rows[0][0]);
        }

        // PLP6000：扫出库单和两箱，确定后以带出的数量出库（千位以上亦可）；超过预约数时「否」不出库
        [Fact]
        public void OrderIssue()
        {
            Ui.Run("U001", () =>
            {
                Ui.Store("UPDATE T_PART_STOCK_DTL SET CURR_QTY = 1200 WHERE RECEIVE_ID = 'R9009'; UPDATE T_PLAN_OUT_ORDER_DTL SET PLAN_QTY = 1230 WHERE ORDER_NO = 'P-9000000001'");
                PLP6000 f = Ui.Open(new PLP6000());
                Ui.Scan("P-9000000001");
                Ui.Scan("B,R9009,P9004,L9A,1,50");
                // The proposed quantity is the box's full 1200, which is below the 1230 planned,
                // shown with two decimals.
                Assert.Equal("1200.00", Ui.Find<TextBox>(f, "txt_Qty").Text);
                Ui.Click(f, "BTN_02");
                Ui.Scan("B,R9010,P9004,L9B,1,50");
                // R9010 holds 50 but only 30 of the order remain, so 30 is proposed, while the
                // running total shows the 1200 already issued.
                Assert.Equal("30", Ui.Find<TextBox>(f, "txt_Qty").Text);
                Assert.Equal("1200", Ui.Find<TextBox>(f, "txtTotalOutQty").Text);
                // 40 is above the 30 remaining; with No prepared through Ui.Answer before the
                // click, it is refused with MSG_PLP6000_008, and 30 is then confirmed.
                Ui.Find<TextBox>(f, "txt_Qty").Text = "40";
                Ui.Answer(DialogResult.No);
                Ui.Click(f, "BTN_02");
                Ui.Find<TextBox>(f, "txt_Qty").Text = "30";
                Ui.Click(f, "BTN_02");
                Ui.Click(f, "BTN_10");
            });
            Assert.Equal(new[] { SysVariable.MSG_PLP6000_006, SysVariable.MSG_PLP6000_008, SysVariable.MSG_PLP6000_006 }, Ui.Messages);
            Assert.Equal("0", Ui.Stock("R9009", "1"));
            // R9010 box 1 had 50 and gave 30, leaving 20; the order records 1200 + 30 = 1230.
            Assert.Equal("20", Ui.Stock("R9010", "1"));
            Assert.Equal("1230", Ui.Store("SELECT SUM(OUT_QTY) FROM T_PLAN_OUT_REC WHERE ORDER_NO = 'P-9000000001'").Rows[0][0]);
        }

        // PLP6000 的拒绝：先扫部品、不存在的出库单、IQC 不合格、不在出库单、数量只有负号、超过在库数；违反先进先出时取消越权确认则不出库，主管确认后出库
        [Fact]
        public void OrderIssueRefusalsAndFifoOverride()
        {
            Ui.Run("U001", () =>
            {
                PLP6000 f = Ui.Open(new PLP6000());
                // In order: a part before any order gives MSG_PLP6000_002, the unknown order gives
                // 001, the real order gives nothing, R9004 gives MSG_PLP3050_014 as on the plan
                // screen, R9001 (part P9001) gives MSG_PLP6000_004, and R9009 gives nothing.
                foreach (string label in new[] { "B,R9009,P9004,L9A,1,50", "P-9999999999", "P-9000000001", "B,R9004,P9001,L9C,1,30", "B,R9001,P9001,L9A,1,100", "B,R9009,P9004,L9A,1,50" })
                {
                    Ui.Scan(label);
                }
                // A bare minus sign gives MSG_PLP3050_020, and 60, above the 50 that R9009 still
                // holds at the end, gives MSG_PLP3050_021.
                Ui.Find<TextBox>(f, "txt_Qty").Text = "-";
                Ui.Click(f, "BTN_02");
                Ui.Find<TextBox>(f, "txt_Qty").Text = "60";
                Ui.Click(f, "BTN_02");
                // R9010 is lot L9B while R9009 is L9A, and a PLP6001 handler is set up before each
                // BTN_02: closing it leaves R9010 at 50, and the U003 login lets the issue go
                // through, emptying R9010.
                Ui.Scan("B,R9010,P9004,L9B,1,50");
                Ui.OnDialog<PLP6001>(d => Ui.Find<Button>(d, "BTN_CLOSE").PerformClick());
                Ui.Click(f, "BTN_02");
                Assert.Equal("50", Ui.Stock("R9010", "1"));
                Ui.OnDialog<PLP6001>(d =>
                {
                    Ui.Find<TextBox>(d, "txtUserId").Text = "U003";
                    Ui.Find<TextBox>(d, "txtPassword").Text = "9999";
                    Ui.Find<Button>(d, "BTN_OK").PerformClick();
                });
                Ui.Click(f, "BTN_02");
                Ui.Click(f, "BTN_10");
            });
            Assert.Equal(new[] { SysVariable.MSG_PLP6000_002, SysVariable.MSG_PLP6000_001, SysVariable.MSG_PLP3050_014, SysVariable.MSG_PLP6000_004,
                SysVariable.MSG_PLP3050_020, SysVariable.MSG_PLP3050_021, SysVariable.MSG_PLP6000_006 }, Ui.Messages);
            // R9009 keeps its 50; only R9010 is issued.
            Assert.Equal(new[] { "50", "0" }, new[] { Ui.Stock("R9009", "1"), Ui.Stock("R9010", "1") });
        }

        // 没有该计划时 PLP3055 的出库确定为无拣货；服务器不通时 PLP3055、PLP3050、PLP6000 的确定和 PLP3051 选工程显示系统异常
        [Fact]
        public void NoPlanOrServiceDown()
        {
            Ui.Run("U001", () =>
            {
                // Opened directly with a schedule id that has no plan; its confirm gives the same
                // MSG_PLP3050_006 as confirming with nothing picked.
                PLP3055 none = Ui.Open(new PLP3055 { ScheduleId = "S9999", OutType = "L4502" });
                Ui.Click(none, "BTN_02");
                Ui.Click(none, "BTN_10");
                // Ui.Offline wraps only the step expected to reach the server, so the selections
                // before it and the close clicks after it run normally; each such step is expected
                // to give MSG_COM_012.
                Plan3055(f => Ui.Offline(() => Ui.Click(f, "BTN_02")));
                PLP3051 sel = Ui.Open(new PLP3051 { FormId = "PLP3050" });
                Select(sel, "cmbProcess", "0104");
                Select(sel, "cmbFCode", "F9003");
                Select(sel, "cmbSchedule", "S9003");
                Select(sel, "cmbOrderTime", "1");
                Within<PLP3050>(f => { Ui.Offline(() => Ui.Click(f, "BTN_02")); Ui.Click(f, "BTN_10"); });
                Ui.Click(sel, "BTN_OK");
                Check();
                // Index 0 is set first so that choosing 0104 again while offline changes the
                // value, rather than setting the value it already has.
                Ui.Find<ComboBox>(sel, "cmbProcess").SelectedIndex = 0;
                Ui.Offline(() => Select(sel, "cmbProcess", "0104"));
                PLP6000 o = Ui.Open(new PLP6000());
                // The order is scanned while online so that only the confirm runs offline.
                Ui.Scan("P-9000000001");
                Ui.Offline(() => Ui.Click(o, "BTN_02"));
                Ui.Click(o, "BTN_10");
            });
            Assert.Equal(new[] { SysVariable.MSG_PLP3050_006, SysVariable.MSG_COM_012, SysVariable.MSG_COM_012,
                SysVariable.MSG_COM_012, SysVariable.MSG_COM_012, SysVariable.MSG_COM_012 }, Ui.Messages);
        }

        // PLP6002：仓库核对（"1"）扫出库单和箱，表格显示已核对；再扫或不在单上的箱被拒绝；产线交接（"2"）另行核对
        [Fact]
        public void IssueCheck()
        {
            Ui.Run("U001", () =>
            {
                PLP6002 f = Ui.Open(new PLP6002("1"));
                Ui.Scan("P-9000000002");
                // Before any box is scanned, the first row's FLAG is empty.
                Assert.Equal("", Grid(f).Rows[0]["FLAG"]);
                Ui.Scan("B,R9012,P9004,L9A,1,20");
                // Box R9012-1 marks row 0 with √ and leaves row 1, another line of the order,
                // blank.
                Assert.Equal(new object[] { "√", "" }, new[] { Grid(f).Rows[0]["FLAG"], Grid(f).Rows[1]["FLAG"] });
                // Both the repeat scan of R9012-1 and the scan of R9009 give MSG_PLP6002_002.
                Ui.Scan("B,R9012,P9004,L9A,1,20");
                Ui.Scan("B,R9009,P9004,L9A,1,50");
                Ui.Click(f, "BTN_10");
                // Mode "2" keeps its own flag: row 0 is blank here although mode "1" just checked
                // it.
                PLP6002 line = Ui.Open(new PLP6002("2"));
                Ui.Scan("P-9000000002");
                Assert.Equal("", Grid(line).Rows[0]["FLAG"]);
                Ui.Click(line, "BTN_10");
            });
            Assert.Equal(new[] { SysVariable.MSG_PLP6002_002, SysVariable.MSG_PLP6002_002 }, Ui.Messages);
            // The mode "1" scan set CHECK_FLAG1 to 1 with user U001, while opening mode "2" left
            // CHECK_FLAG2 at 0.
            DataRow rec = Ui.Store("SELECT CHECK_FLAG1, CHECK_USER1, CHECK_FLAG2 FROM T_PLAN_OUT_REC WHERE RECEIVE_ID = 'R9012' AND BOX_NO = '1'").Rows[0];
            Assert.Equal(new object[] { "1", "U001", "0" }, rec.ItemArray);
        }
    }
}
