/*
 * Tests for the finished-goods screens: stock-in (PLP5041), stock-out (PLP5051), bin moves
 * (PLP5080) and bin query (PLP5090). Each test runs inside Ui.Run under a user code, opens
 * screens, feeds them barcode scans and typed values, and clicks buttons. It then checks three
 * things: the messages collected in Ui.Messages, in the order they were raised; the store's rows
 * read back with Ui.Rows, where rows are joined by ";" and columns by "|"; and what PLP5090 shows
 * afterwards. The expected numbers assume the same starting stock in every test, for example 50 of
 * FGS200 and the SNs FGSN010 and FGSN011 in bin FG-A01.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZALREDOR.Common;

namespace ZALREDOR.Tests
{
    // 成品：入库 PLP5041、出库 PLP5051、库位调整 PLP5080、库位查询 PLP5090 (由 PMCBH001 打开)
    public class FGTests
    {
        // 在文本框中输入并回车
        static void Type(Form f, string box, string text)
        {
            // Control.OnKeyPress is protected, so reflection is the way to raise KeyPress with
            // '\r' on the box, as if Enter had been typed after the text.
            TextBox t = Ui.Find<TextBox>(f, box);
            t.Text = text;
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(t, new object[] { new KeyPressEventArgs('\r') });
            Ui.Pump();
        }

        static string Text(Form f, string box)
        {
            return Ui.Find<TextBox>(f, box).Text;
        }

        // PLP5090：扫描后表格的各行 (列以 | 连接)
        static string[] Query(string radio, string label)
        {
            // Opens a fresh PLP5090 for a single query and clicks BTN_05 only after the grid rows
            // have been copied out.
            PLP5090 q = Ui.Open(new PLP5090());
            string[] rows = Query(q, radio, label);
            Ui.Click(q, "BTN_05");
            return rows;
        }

        // 在已打开的 PLP5090 中再查询一次
        static string[] Query(PLP5090 q, string radio, string label)
        {
            Ui.Find<RadioButton>(q, radio).Checked = true;
            Ui.Scan(label);
            // The `as` cast yields null when the grid holds no DataTable, and the method then
            // returns an empty array, which is what Assert.Empty expects when a query finds
            // nothing. Otherwise each row becomes its cell values joined by "|", e.g.
            // "FGS100|3|1001".
            DataTable t = Ui.Find<DataGrid>(q, "ScanResult").DataSource as DataTable;
            return t == null ? new string[0] : t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        // 成品入库：托盘的SN和数量品入到库位，入库后库位查询可见
        [Fact]
        public void StockInPalletAndQuantityShowsOnQuery()
        {
            Ui.Run("U001", () =>
            {
                PLP5041 f = Ui.Open(new PLP5041("P0101"));
                Assert.Equal("成品入库(PLP5041)", f.Text);
                Ui.Find<ComboBox>(f, "cmbLocation").SelectedValue = "1001";
                // The pallet T-FGP01 carries three SNs, FGSN001 to FGSN003, so the quantity box
                // shows 3.
                Ui.Scan("T-FGP01");
                Assert.Equal("3", Text(f, "txt_Qty"));
                Ui.Scan("ZP-FG-B01");
                Type(f, "txt_pallet", "");
                Ui.Scan("FGA200");
                // Scanning the label FGA200 selects the code FGS200 in the product list; labels
                // and codes differ.
                Assert.Equal("FGS200", Ui.Find<ComboBox>(f, "cmbFcode").SelectedItem);
                foreach (string loc in new[] { "1002", "1001" })
                {
                    Ui.Find<ComboBox>(f, "cmbLocation").SelectedValue = loc;
                    Ui.Find<TextBox>(f, "txt_Qty").Text = loc == "1002" ? "20" : "5";
                    Ui.Scan("ZP-FG-B01");
                }
                // 3 pallet SNs + 20 into location 1002 + 5 into location 1001 = 28.
                Assert.Equal("28", Text(f, "txt_qtyCount"));
                Ui.Click(f, "BTN_01");
                Ui.Click(f, "BTN_10");
                Assert.Equal(new[] { SysVariable.MSG_PLP5041_009 }, Ui.Messages);
                Assert.Equal("FGSN001|FG-B01|1001;FGSN002|FG-B01|1001;FGSN003|FG-B01|1001",
                    Ui.Rows("SELECT PRODUCT_SNO, POSITION_ID, SAP_LOCATION FROM FG_STOCK_SN WHERE POSITION_ID = 'FG-B01' ORDER BY 1"));
                Assert.Equal("0", Ui.Rows("SELECT COUNT(*) FROM FG_PALLET_SN WHERE INSTOCK_FLG = '0'"));
                // The same product appears once per SAP location: FGS200 is split into 5 at 1001
                // and 20 at 1002.
                Assert.Equal(new[] { "FGS100|3|1001", "FGS200|5|1001", "FGS200|20|1002" }, Query("ScanBinLo", "ZP-FG-B01"));
            });
        }

        // 成品出库：按 P/L 出 SN 品和数量品，出库后库位中只剩余量
        [Fact]
        public void StockOutAgainstPackingListRemovesStock()
        {
            Ui.Run("U001", () =>
            {
                PLP5051 f = Ui.Open(new PLP5051("P0103"));
                Type(f, "txt_stockOutNo", "FGPL01");
                // The packing list FGPL01 calls for 32 in all; after the two FGS100 SNs are
                // scanned at FG-A01 the remaining total drops to 30.
                Assert.Equal("32", Text(f, "txt_qtyTotal"));
                Ui.Scan("FGA100");
                // A leading % marks the scan as a product SN; the screen reports the SN without
                // it, as the last message shows.
                Ui.Scan("%FGSN010");
                Ui.Scan("%FGSN011");
                Ui.Scan("ZP-FG-A01");
                Ui.Scan("FGA200");
                Assert.Equal("30", Text(f, "txt_qtyTotal"));
                Ui.Find<TextBox>(f, "txt_Qty").Text = "30";
                Ui.Scan("ZP-FG-A01");
                Assert.Equal("32", Text(f, "txt_qtyCount"));
                Ui.Click(f, "BTN_01");
                Ui.Click(f, "BTN_10");
                Assert.Equal(new[] { SysVariable.MSG_PLP5051_008 }, Ui.Messages);
                Assert.Equal("FGS100|2|CO8001;FGS200|30|CO8001",
                    Ui.Rows("SELECT F_CODE, STOCK_OUT_QTY, CUSTOM_ORDER_NO FROM FG_STOCK_OUT WHERE STOCK_OUT_NO = 'FGPL01' ORDER BY 1"));
                // FG-A01 started with 50 of FGS200, and 30 went out, leaving 20. Both FGS100 SNs
                // left the bin, so only one row remains.
                Assert.Equal(new[] { "FGS200|20|1001" }, Query("ScanBinLo", "ZP-FG-A01"));
                Assert.Empty(Query("ScanPdtSN", "%FGSN010"));
                Assert.Equal(string.Format(SysVariable.MSG_PLP5090_003, "FGSN010", "成品SN"), Ui.Messages.Last());
            });
        }

        // 个别出库：不选 SAP品番 扫库位，则该库位的全部在库出库
        [Fact]
        public void IndividualStockOutOfWholeBin()
        {
            Ui.Run("U001", () =>
            {
                PLP5051 f = Ui.Open(new PLP5051("P0104"));
                Assert.StartsWith("SSO", Text(f, "txt_stockOutNo"));
                Ui.Scan("ZP-FG-A01");
                // With no product chosen, scanning the bin takes its whole stock: 50 of FGS200
                // plus the 2 FGS100 SNs = 52.
                Assert.Equal("52", Text(f, "txt_qtyCount"));
                Ui.Click(f, "BTN_01");
                Ui.Click(f, "BTN_10");
                Assert.Equal(new[] { SysVariable.MSG_PLP5051_008 }, Ui.Messages);
                // Both result strings are empty only when neither quantity stock nor SN stock is
                // left in FG-A01.
                Assert.Equal("", Ui.Rows("SELECT * FROM FG_STOCK WHERE POSITION_ID = 'FG-A01'") + Ui.Rows("SELECT * FROM FG_STOCK_SN WHERE POSITION_ID = 'FG-A01'"));
                Assert.Equal("FGSN010;FGSN011", Ui.Rows("SELECT PRODUCT_SNO FROM FG_STOCK_OUT_SN WHERE STOCK_OUT_NO LIKE 'SSO2%' AND STOCK_OUT_NO <> 'SSO20240104090000' ORDER BY 1"));
            });
        }

        // 库位调整：同一品番分两次移到不同库位，SN 品移一个SN；库位查询中库位随之改变
        [Fact]
        public void MoveChangesBinsOnQuery()
        {
            Ui.Run("U001", () =>
            {
                PLP5080 f = Ui.Open(new PLP5080());
                // Two moves of FGS200 out of FG-A01, 5 to FG-A02 and then 3 to FG-B01. Nothing is
                // saved between them, so the stock shown at the bin stays 50 both times.
                foreach (string[] move in new[] { new[] { "FG-A02", "5" }, new[] { "FG-B01", "3" } })
                {
                    Ui.Scan("ZP-FG-A01");
                    Ui.Scan("FGA200");
                    Assert.Equal("50", Text(f, "txt_QtyAtPosition"));
                    Ui.Find<TextBox>(f, "txt_QtyInput").Text = move[1];
                    // Bin labels carry the ZP- prefix before the bin code.
                    Ui.Scan("ZP-" + move[0]);
                }
                Ui.Scan("ZP-FG-A01");
                Ui.Scan("FGA100");
                Ui.Scan("%FGSN010");
                Ui.Scan("ZP-FG-B01");
                // 5 + 3 + one SN = 9.
                Assert.Equal("9", Text(f, "txt_TotalAdjQty"));
                Ui.Click(f, "BTN_01");
                Ui.Click(f, "BTN_05");
                Assert.Equal(new[] { SysVariable.MSG_PLP5080_008 }, Ui.Messages);
                // 50 - 5 - 3 = 42 stays in FG-A01.
                Assert.Equal(new[] { "FG-A01|42|1001", "FG-A02|5|1001", "FG-B01|3|1001" }, Query("ScanSapCd", "FGS200"));
                Assert.Equal(new[] { "FGS100|FG-B01|1001" }, Query("ScanPdtSN", "%FGSN010"));
            });
        }

        // 库位查询：同一画面中按两个库位、SAP品番、成品SN (扫描或输入后回车)
        [Fact]
        public void QueryByBinPartAndSn()
        {
            Ui.Run("U001", () =>
            {
                // The FGS200 stock is written straight to FG-A02 before the screen opens, so the
                // two bins answer with different products.
                Ui.Store("UPDATE FG_STOCK SET POSITION_ID = 'FG-A02' WHERE F_CODE = 'FGS200'");
                PLP5090 q = Ui.Open(new PLP5090());
                Assert.Equal(new[] { "FGS100|2|1001" }, Query(q, "ScanBinLo", "ZP-FG-A01"));
                Assert.Equal(new[] { "FGS200|50|1001" }, Query(q, "ScanBinLo", "ZP-FG-A02"));
                Assert.Equal(new[] { "FG-A01|2|1001" }, Query(q, "ScanSapCd", "FGS100"));
                Ui.Find<RadioButton>(q, "ScanPdtSN").Checked = true;
                // Typing the SN without the % prefix and pressing Enter also queries, provided the
                // SN radio button is selected.
                Type(q, "txt_ShowScan", "FGSN011");
                Assert.Equal("FGS100|FG-A01|1001", string.Join("|", ((DataTable)Ui.Find<DataGrid>(q, "ScanResult").DataSource).Rows[0].ItemArray));
                Ui.Click(q, "BTN_05");
                Assert.Empty(Ui.Messages);
            });
        }

        // 入库的拒绝：SN 无 OQC 记录、OQC 不合格、已在库、重复扫描；未选 SAP库位、非成品库位、空托盘、数量非整数
        [Fact]
        public void StockInRefusals()
        {
            Ui.Run("U001", () =>
            {
                PLP5041 f = Ui.Open(new PLP5041("P0102"));
                Ui.Scan("FGA100");
                // FGSN004 is scanned twice. The first scan is accepted, and only the second is
                // refused as a duplicate.
                foreach (string sn in new[] { "FGSN006", "FGSN005", "FGSN010", "FGSN004", "FGSN004" }) Ui.Scan("%" + sn);
                Ui.Scan("ZP-FG-A02");
                Ui.Find<ComboBox>(f, "cmbLocation").SelectedValue = "1001";
                Ui.Scan("ZP-A-01-01");
                Ui.Scan("T-FGP99");
                Ui.Scan("FGA200");
                Ui.Find<TextBox>(f, "txt_Qty").Text = "1.5";
                Ui.Scan("ZP-FG-A02");
                Ui.Click(f, "BTN_10");
                // The messages follow the scan order: four SN refusals; a bin scanned before any
                // SAP location was chosen; a bin that is not a finished-goods bin; the empty
                // pallet T-FGP99; and the quantity 1.5. Clicking BTN_10 adds no message.
                Assert.Equal(new[] { string.Format(SysVariable.MSG_PLP5041_005, "FGSN006"), string.Format(SysVariable.MSG_PLP5041_006, "FGSN005"),
                    string.Format(SysVariable.MSG_PLP5041_007, "FGSN010"), string.Format(SysVariable.MSG_PLP5041_008, "FGSN004"),
                    string.Format(SysVariable.MSG_PLP5041_002, "SAP库位"), string.Format(SysVariable.MSG_PLP5041_004, "库位"),
                    SysVariable.MSG_PLP5041_001, SysVariable.MSG_PLP5041_011 }, Ui.Messages);
            });
        }

        // 出库的拒绝：P/L号未输入/不存在、超过应出数量、库位无该品番、SN 已出库/不在库/不在该库位、库存不足；
        // 画面检查后库存被移走时服务器拒绝保存
        [Fact]
        public void StockOutRefusals()
        {
            Ui.Run("U001", () =>
            {
                PLP5051 f = Ui.Open(new PLP5051("P0103"));
                // Enter on an empty stock-out number raises MSG_PLP5041_003 naming the PackingList
                // number, a PLP5041 message reused by this screen.
                Type(f, "txt_stockOutNo", "");
                Type(f, "txt_stockOutNo", "FGPL99");
                Type(f, "txt_stockOutNo", "FGPL01");
                Ui.Scan("FGA200");
                // 31 exceeds the 30 of FGS200 still due on FGPL01, so it is refused.
                Ui.Find<TextBox>(f, "txt_Qty").Text = "31";
                Ui.Scan("ZP-FG-A01");
                Ui.Find<TextBox>(f, "txt_Qty").Text = "5";
                Ui.Scan("ZP-FG-A02");
                Ui.Scan("FGA100");
                Ui.Scan("%FGSN020");
                Ui.Scan("%FGSN004");
                Ui.Scan("ZP-FG-A01");
                Ui.Click(f, "BTN_10");
                f = Ui.Open(new PLP5051("P0104"));
                Ui.Scan("FGA100");
                Ui.Scan("%FGSN010");
                Ui.Scan("ZP-FG-A02");
                Ui.Scan("FGA200");
                Ui.Find<TextBox>(f, "txt_Qty").Text = "60";
                Ui.Scan("ZP-FG-A01");
                // 50 passes the screen's check because FG-A01 holds exactly 50 at this point.
                Ui.Find<TextBox>(f, "txt_Qty").Text = "50";
                Ui.Scan("ZP-FG-A01");
                // A move then takes 1 of FGS200 out of FG-A01 and is saved (MSG_PLP5080_008). That
                // leaves 49, so the later save of 50 is refused by the server with
                // MSG_PLP5051_009.
                PLP5080 m = Ui.Open(new PLP5080());
                Ui.Find<TextBox>(m, "txt_PositionFr").Text = "FG-A01";
                Type(m, "txt_RealCode", "FGA200");
                Ui.Find<TextBox>(m, "txt_QtyInput").Text = "1";
                Type(m, "txt_PositionTo", "FG-A02");
                Ui.Click(m, "BTN_01");
                Ui.Click(m, "BTN_05");
                Ui.Click(f, "BTN_01");
                Ui.Click(f, "BTN_10");
                Assert.Equal(new[] { string.Format(SysVariable.MSG_PLP5041_003, "PackingList号"), SysVariable.MSG_PLP5051_002,
                    string.Format(SysVariable.MSG_PLP5051_010, "FGS200"), string.Format(SysVariable.MSG_PLP5051_006, "FGS200", "FG-A02"),
                    string.Format(SysVariable.MSG_PLP5051_003, "FGS100", "FGSN020"), string.Format(SysVariable.MSG_PLP5051_004, "FGS100", "FGSN004"),
                    string.Format(SysVariable.MSG_PLP5051_005, "FGS100", "FGSN010", "FG-A02"), string.Format(SysVariable.MSG_PLP5051_007, "FGS200", "FG-A01"),
                    SysVariable.MSG_PLP5080_008, SysVariable.MSG_PLP5051_009 }, Ui.Messages);
                // Only the move took effect: 49 left in FG-A01 and 1 in FG-A02, with nothing
                // shipped.
                Assert.Equal("FGS200|FG-A01|49;FGS200|FG-A02|1", Ui.Rows("SELECT F_CODE, POSITION_ID, QTY FROM FG_STOCK WHERE F_CODE = 'FGS200' ORDER BY 2"));
            });
        }

        // 库位调整的拒绝：库存不足、From 库位无该品番、From 与 To 相同、SN 不在 From 库位
        [Fact]
        public void MoveRefusals()
        {
            Ui.Run("U001", () =>
            {
                PLP5080 f = Ui.Open(new PLP5080());
                Ui.Scan("ZP-FG-A01");
                Ui.Scan("FGA200");
                // 60 is more than the 50 in FG-A01, so scanning the To bin is refused.
                Ui.Find<TextBox>(f, "txt_QtyInput").Text = "60";
                Ui.Scan("ZP-FG-A02");
                Ui.Scan("ZP-FG-A02");
                Ui.Find<TextBox>(f, "txt_QtyInput").Text = "5";
                // The product stays FGS200 from before, and FG-A02 holds none of it, so this move
                // is refused.
                Ui.Scan("ZP-FG-B01");
                Ui.Scan("ZP-FG-A01");
                // Scanning the same bin as both From and To is refused.
                Ui.Scan("ZP-FG-A01");
                Ui.Scan("ZP-FG-A02");
                Ui.Scan("FGA100");
                // FGSN010 lies in FG-A01, not in the From bin FG-A02.
                Ui.Scan("%FGSN010");
                Ui.Click(f, "BTN_05");
                Assert.Equal(new[] { string.Format(SysVariable.MSG_PLP5080_003, "FGS200", "FG-A01"), string.Format(SysVariable.MSG_PLP5080_001, "FGS200", "FG-A02"),
                    SysVariable.MSG_PLP5080_004, string.Format(SysVariable.MSG_PLP5080_002, "FGS100", "FGSN010", "FG-A02") }, Ui.Messages);
            });
        }

        // 库位查询的拒绝：不是该区分的条码、库位/SAP品番不存在、无在库；服务器不通时显示系统异常
        [Fact]
        public void QueryRefusals()
        {
            Ui.Run("U001", () =>
            {
                Query("ScanBinLo", "FGS100");
                // The bin is reported without its ZP- prefix, as "A-01-01".
                Query("ScanBinLo", "ZP-A-01-01");
                Query("ScanSapCd", "ZP-FG-A01");
                Query("ScanSapCd", "FGS999");
                // FG-B01 exists but is empty in the starting data, so the query reports no stock.
                Query("ScanBinLo", "ZP-FG-B01");
                // With the server unreachable, the query raises only the common system-error
                // message.
                Ui.Offline(() => Query("ScanBinLo", "ZP-FG-A01"));
                Assert.Equal(new[] { string.Format(SysVariable.MSG_PLP5090_001, "FGS100", "库位"), string.Format(SysVariable.MSG_PLP5090_002, "A-01-01", "库位"),
                    string.Format(SysVariable.MSG_PLP5090_001, "ZP-FG-A01", "SAP品番"), string.Format(SysVariable.MSG_PLP5090_002, "FGS999", "SAP品番"),
                    string.Format(SysVariable.MSG_PLP5090_003, "FG-B01", "库位"), SysVariable.MSG_COM_012 }, Ui.Messages);
            });
        }

        // 没有权限 (FUNC_ID BTN_01) 的操作员：入库、出库、移库按钮不可用
        [Fact]
        public void SaveButtonsNeedRight()
        {
            Ui.Run("U002", () =>
            {
                // U002 lacks the BTN_01 right, so the save button starts disabled on all three
                // screens. Each screen is then closed with the button the other tests click last.
                foreach (Form f in new Form[] { new PLP5041("P0101"), new PLP5051("P0103"), new PLP5080() })
                {
                    Assert.False(Ui.Find<Button>(Ui.Open(f), "BTN_01").Enabled);
                    Ui.Click(f, f is PLP5080 ? "BTN_05" : "BTN_10");
                }
            });
        }
    }
}
