/*
 * Drives the finished-goods stock-in screen HT0060, the shipping screen HT0070 and the PMCBH001
 * menu under the operator id given to Ui.Run. Each test feeds barcode scans and clicks, then
 * checks screen text boxes and table rows. Ui.Messages gathers every message raised, so the
 * refusal tests compare the whole sequence in scan order. The fixture data uses keys prefixed G6
 * and G7.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZALREDOR.Common;

namespace ZALREDOR.Tests
{
    public class GoodsTests
    {
        // 打开画面（菜单的 ShowDialog 之代替）操作，最后按“关闭”（去掉扫描处理）
        static void Within<T>(T form, Action<T> act) where T : Form
        {
            Ui.Open(form);
            // The close click sits in finally, so the screen is closed even when an assertion
            // inside act throws.
            try { act(form); } finally { Ui.Click(form, "BTN_10"); }
        }

        // 成品入库：货架位、铲托、两张成品标签，各标签立即入库，显示订单的待/总数量
        [Fact]
        public void HT0060StocksLabelsOntoPalletAtShelf()
        {
            Ui.Run("U001", () => Within(new HT0060(), f =>
            {
                Ui.Scan("ST^1^ZP-06-01");
                Ui.Scan("CB^G6P01");
                Ui.Scan("CT^G6L001^1");
                // Each label carries 10, so the pending/total pair drops from 30 to 20 after the
                // first label and to 10 after the second.
                Assert.Equal("20.00/30.00", Ui.Find<TextBox>(f, "txt_RemainBoxCount").Text);
                Ui.Scan("CT^G6L002^1");
                Assert.Empty(Ui.Messages);
                Assert.Equal("成品06区01库位", Ui.Find<TextBox>(f, "txt_InStockId").Text);
                Assert.Equal("T-G6P01", Ui.Find<TextBox>(f, "txt_CB_ID").Text);
                Assert.Equal("SO6001", Ui.Find<TextBox>(f, "txt_ORDER").Text);
                Assert.Equal("船601", Ui.Find<TextBox>(f, "txt_BOARD_ID").Text);
                Assert.Equal("PR601", Ui.Find<TextBox>(f, "txt_PRODUCT_ID").Text);
                Assert.Equal("10.00", Ui.Find<TextBox>(f, "txt_Qty").Text);
                Assert.Equal("10.00/30.00", Ui.Find<TextBox>(f, "txt_RemainBoxCount").Text);
                // Columns are joined by | and rows by ;, ordered by label. Both labels sit on
                // pallet T-G6P01 at ZP-06-01 with 10 each, and the label's own position matches.
                Assert.Equal("G6L001|T-G6P01|ZP-06-01|10|U001|ZP-06-01;G6L002|T-G6P01|ZP-06-01|10|U001|ZP-06-01",
                    Ui.Rows("SELECT S.LABEL_ID, S.T_PRODUCT_BOX_NAME, S.POSITION_CD, S.CURR_QTY, S.IN_USER, L.POSITION_CD AS AT FROM T_PRODUCT_STOCK S"
                    + " JOIN T_PRODUCT_LABEL L ON L.LABEL_ID = S.LABEL_ID WHERE S.LABEL_ID LIKE 'G6%' ORDER BY 1"));
            }));
        }

        // 成品出货：计划 20 个，第一个铲托 (10) 后出货中 M2002，第二个铲托 (6+4) 后出货完了 M2003
        [Fact]
        public void HT0070ShipsPalletsUntilPlanComplete()
        {
            Ui.Run("U001", () => Within(new HT0070(), f =>
            {
                Ui.Scan("CH^G7H01");
                Ui.Scan("CB^G7P01");
                // The first pallet covers 10 of the plan's 20, so the plan only reaches the
                // in-progress status M2002.
                Assert.Equal("10.00", Ui.Find<TextBox>(f, "txt_Qty").Text);
                Assert.Equal("M2002", Ui.Rows("SELECT OUT_STATUS FROM T_OUT_PLAN WHERE OUT_PLAN_ID = 'G7H01'"));
                Ui.Scan("CB^G7P02");
                Assert.Empty(Ui.Messages);
                Assert.Equal("T-G7P02", Ui.Find<TextBox>(f, "txt_CB_ID").Text);
                // The second pallet holds two stock rows of 6 and 4, shown together as 10. With 10
                // + 10 = 20 the plan becomes M2003 and records the shipping user.
                Assert.Equal("10.00", Ui.Find<TextBox>(f, "txt_Qty").Text);
                Assert.Equal("M2003|U001", Ui.Rows("SELECT OUT_STATUS, UPDATE_USER FROM T_OUT_PLAN WHERE OUT_PLAN_ID = 'G7H01'"));
                Assert.Equal("3|20", Ui.Rows("SELECT COUNT(*), SUM(QTY) FROM T_PRODUCT_OUT WHERE OUT_PLAN_ID = 'G7H01'"));
                Assert.Equal("0", Ui.Rows("SELECT SUM(CURR_QTY) FROM T_PRODUCT_STOCK WHERE T_PRODUCT_BOX_NAME IN ('T-G7P01','T-G7P02')"));
            }));
        }

        // 成品仓库菜单：从主菜单打开，按 PMCBH001_2 的权限启用按钮（U001 全部，U002 无）
        [Fact]
        public void PMCBH001FromMenuEnablesButtonsByRole()
        {
            string[] buttons = { "BTN_01", "BTN_02", "BTN_03", "BTN_04", "BTN_PLP5080", "BTN_PLP5090" };
            foreach (string user in new[] { "U001", "U002" })
            {
                bool[] enabled = null;
                Ui.Run(user, () =>
                {
                    PLPH000 menu = Ui.Open(new PLPH000());
                    // The hook is registered before the click that opens PMCBH001. It records each
                    // button's Enabled state and closes the dialog so the click can return.
                    Ui.OnDialog<PMCBH001>(d => { enabled = buttons.Select(b => Ui.Find<Button>(d, b).Enabled).ToArray(); d.Close(); });
                    Ui.Click(menu, "BTN_MIDATO001");
                    Assert.Empty(Ui.Messages);
                });
                // U001 expects every button enabled and U002 expects none.
                Assert.Equal(buttons.Select(b => user == "U001").ToArray(), enabled);
            }
        }

        // 成品入库的拒绝：扫描顺序、货架位不存在/非成品、铲托/标签不存在、已出货、已入库、无法识别的条码
        [Fact]
        public void HT0060RefusesWithMessages()
        {
            Ui.Run("U001", () => Within(new HT0060(), f =>
            {
                // The shelf ZP-06-01 and pallet G6P01 are accepted without a message, so the nine
                // refused scans line up with the nine expected codes.
                foreach (string s in new[] { "CB^G6P01", "ST^1^ZP-99", "ST^1^A-01-01", "ST^1^ZP-06-01", "CT^G6L001^1", "CB^G6P99", "CB^G6P01",
                    "CT^G6L999^1", "CT^G7L004^1", "CT^G7L001^1", "XYZ" })
                {
                    Ui.Scan(s);
                }
                Assert.Equal(new[] { SysVariable.MSG_PLP3010_008, SysVariable.MSG_PLP3010_006, SysVariable.MSG_HT0060_001, SysVariable.MSG_HT0060_007,
                    SysVariable.MSG_HT0060_008, SysVariable.MSG_HT0060_002, SysVariable.MSG_HT0060_005, SysVariable.MSG_HT0060_003, SysVariable.MSG_HT0060_006 }, Ui.Messages);
                Assert.Equal("0", Ui.Rows("SELECT COUNT(*) FROM T_PRODUCT_STOCK WHERE LABEL_ID LIKE 'G6%' OR T_PRODUCT_BOX_NAME = 'T-G6P01'"));
            }));
        }

        // 成品出货的拒绝：未扫计划、计划不存在/已出货完了、铲托不存在/已用于其他计划/无在库
        [Fact]
        public void HT0070RefusesWithMessages()
        {
            Ui.Run("U001", () => Within(new HT0070(), f =>
            {
                // Only CH^G7H01 is accepted. The unknown pallet G7P99 reuses the HT0060 message.
                foreach (string s in new[] { "CB^G7P01", "CH^G7H99", "CH^G7H02", "CH^G7H01", "CB^G7P99", "CB^G7P03", "CB^G6P01" })
                {
                    Ui.Scan(s);
                }
                Assert.Equal(new[] { SysVariable.MSG_HT0070_002, SysVariable.MSG_HT0070_001, SysVariable.MSG_HT0070_007,
                    SysVariable.MSG_HT0060_008, SysVariable.MSG_HT0070_006, SysVariable.MSG_HT0070_003 }, Ui.Messages);
                // The plan stays at M2001 with no shipment rows, so none of the refused scans
                // changed data.
                Assert.Equal("M2001|0", Ui.Rows("SELECT OUT_STATUS, (SELECT COUNT(*) FROM T_PRODUCT_OUT WHERE OUT_PLAN_ID = 'G7H01') FROM T_OUT_PLAN WHERE OUT_PLAN_ID = 'G7H01'"));
            }));
        }
    }
}
