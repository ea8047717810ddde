/*
 * Tests the material move screen PLP3100. A move changes the box's position in T_PART_STOCK_DTL
 * and writes a MOVE history row, while refused scans or clicks leave storage unchanged. Position
 * labels use the ST^code^position form, and the new position also shows on PLP3115.
 */
using System.Windows.Forms;
using Xunit;
using ZALREDOR.Common;

namespace ZALREDOR.Tests
{
    public class MoveTests
    {
        // 材料在库移动：扫描箱、扫描目标货架位、确定 → 存储中的货架位改变并留下履历；再扫描箱（本画面和 PLP3115）显示新货架位
        [Fact]
        public void MoveBoxToAnotherPosition()
        {
            Ui.Run("U001", () =>
            {
                PLPH000 menu = Ui.Open(new PLPH000());
                Assert.True(Ui.Find<Button>(menu, "BTN_PLP3100").Enabled);
                PLP3100 move = Ui.Open(new PLP3100());
                // Scanning the box fills its part, lot, quantity 40.00 and current position.
                Ui.Scan("BP^R6001^1^P1001^L601^40");
                Assert.Equal("P1001", Ui.Find<TextBox>(move, "txtPartCDIn").Text);
                Assert.Equal("L601", Ui.Find<TextBox>(move, "txtPartLotIn").Text);
                Assert.Equal("40.00", Ui.Find<TextBox>(move, "txtQtyIn").Text);
                Assert.Equal("A-01-01", Ui.Find<TextBox>(move, "txtPositionCDFrom").Text);
                Ui.Scan("ST^M1301^A-01-02");
                Ui.Click(move, "BTN_OK");
                Assert.Equal(new[] { SysVariable.MSG_PLP3100_004 }, Ui.Messages);
                Assert.Equal("", Ui.Find<TextBox>(move, "txtBillIn").Text);

                // The quantity stays 40; only the position changes.
                Assert.Equal("A-01-02|40", Ui.Store("SELECT POSITION_CD || '|' || CURR_QTY AS V FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = 'R6001' AND BOX_NO = '1'").Rows[0][0]);
                // The move history row records quantity 0 and a from→to remark.
                Assert.Equal("0|A-01-01→A-01-02|U001", Ui.Store("SELECT QTY || '|' || REMARK || '|' || USER_ID AS V FROM T_PART_STOCK_HIS WHERE RECEIVE_ID = 'R6001' AND OPER_TYPE = 'MOVE'").Rows[0][0]);

                Ui.Scan("BP^R6001^1^P1001^L601^40");
                Assert.Equal("A-01-02", Ui.Find<TextBox>(move, "txtPositionCDFrom").Text);
                Ui.Click(move, "BTN_CLOSE");
                PLP3115 adjust = Ui.Open(new PLP3115());
                Ui.Scan("BP^R6001^1^P1001^L601^40");
                Assert.Equal("材料A区01架02层", Ui.Find<TextBox>(adjust, "txtPositionNameIn").Text);
                Ui.Click(adjust, "BTN_CLOSE_IN");
                // Messages was never cleared, so the single entry is the earlier save message; the
                // rescans and PLP3115 raise none.
                Assert.Single(Ui.Messages);
            });
        }

        // 拒绝：成品仓位、不存在的仓位、错误的标签、不在库的箱；确定时无箱、无目标货架位、箱已出库（保存失败）；存储不变
        [Fact]
        public void RefusesWrongPositionLabelAndBox()
        {
            Ui.Run("U001", () =>
            {
                PLP3100 move = Ui.Open(new PLP3100());
                // The expected codes follow this order: finished-goods shelf and unknown shelf
                // both give 001, OK with no box gives 008, a product label gives 005, box R6999
                // gives 002, and OK without a target gives 007.
                Ui.Scan("ST^M1303^ZP-01-01");
                Ui.Scan("ST^M1301^X-99-99");
                Ui.Click(move, "BTN_OK");
                Ui.Scan("CT^G6L001");
                Ui.Scan("BP^R6999^1^P1001^L601^40");
                Ui.Scan("BP^R6001^1^P1001^L601^40");
                Ui.Click(move, "BTN_OK");
                Ui.Scan("ST^M1302^B-01-01");
                Assert.Equal("B-01-01", Ui.Find<TextBox>(move, "txtPositionCDTo").Text);
                // Emptying the box behind the screen makes the following save fail with 003.
                Ui.Store("UPDATE T_PART_STOCK_DTL SET CURR_QTY = 0 WHERE RECEIVE_ID = 'R6001'");
                Ui.Click(move, "BTN_OK");
                Assert.Equal(new[] { SysVariable.MSG_PLP3100_001, SysVariable.MSG_PLP3100_001, SysVariable.MSG_PLP3100_008,
                    SysVariable.MSG_PLP3100_005, SysVariable.MSG_PLP3100_002, SysVariable.MSG_PLP3100_007, SysVariable.MSG_PLP3100_003 }, Ui.Messages);
                // The position stays A-01-01 and no history row exists for R6001.
                Assert.Equal("A-01-01|0", Ui.Store("SELECT POSITION_CD || '|' || (SELECT COUNT(*) FROM T_PART_STOCK_HIS WHERE RECEIVE_ID = 'R6001') FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = 'R6001'").Rows[0][0]);
            });
        }
    }
}
