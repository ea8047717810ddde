// 替身：ws.asmx 中成品入库・出库・库位调整・库位查询 (PLP5041, PLP5051, PLP5080, PLP5090) 的方法。
// 表见 schema.sql 的“成品 FG”一节。列表参数为 '^' 连接的字符串，其中的键为 '_' 连接的 SAP品番_SN_库位 等。
using System;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace ZALREDOR.Server
{
    public partial class ws
    {
        #region 成品 共通
        /// <summary>'^' 连接的列表 → 各项</summary>
        static object[] FgKeys(string list)
        {
            return (list ?? "").Split('^').Where(k => k != "").Cast<object>().DefaultIfEmpty("").ToArray();
        }

        /// <summary>IN (@p0, @p1, …) 的参数部分</summary>
        static string FgIn(int count)
        {
            return string.Join(",", Enumerable.Range(0, count).Select(i => "@p" + i));
        }

        /// <summary>按 F_CODE × 库位 加减在库数量 (减到 0 的行删除)；加时新行带 info (箱号, 入库单号, 入库日期, 备注)，减时优先 sapLocation，库存不足返回 false</summary>
        static bool FgAddStock(Store db, string fcode, string position, string sapLocation, int qty, params object[] info)
        {
            if (qty > 0)
            {
                if (db.Exec("UPDATE FG_STOCK SET QTY = QTY + @p3 WHERE F_CODE = @p0 AND POSITION_ID = @p1 AND SAP_LOCATION = @p2", fcode, position, sapLocation, qty) == 0)
                {
                    db.Exec("INSERT INTO FG_STOCK VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", fcode, position, sapLocation, qty, info[0], info[1], info[2], info[3]);
                }
                return true;
            }
            int rest = -qty;
            DataTable lines = db.Query("SELECT SAP_LOCATION, QTY FROM FG_STOCK WHERE F_CODE = @p0 AND POSITION_ID = @p1 AND QTY > 0 ORDER BY SAP_LOCATION = @p2 DESC, SAP_LOCATION",
                fcode, position, sapLocation ?? "").Tables[0];
            foreach (DataRow line in lines.Rows)
            {
                if (rest == 0) break;
                int take = Math.Min(rest, Convert.ToInt32(line["QTY"]));
                db.Exec("UPDATE FG_STOCK SET QTY = QTY - @p3 WHERE F_CODE = @p0 AND POSITION_ID = @p1 AND SAP_LOCATION = @p2", fcode, position, line["SAP_LOCATION"], take);
                rest -= take;
            }
            db.Exec("DELETE FROM FG_STOCK WHERE QTY <= 0");
            return rest == 0;
        }

        static string FgText(object value)
        {
            return value == DBNull.Value ? null : value.ToString();
        }
        #endregion

        #region 成品入库 (PLP5041)
        /// <summary>SAP库位等字典：第 1 列为代码 (文字)，第 2 列为名称</summary>
        [WebMethod]
        public DataSet PLP5041_GetDictList(string dictType)
        {
            return GetDictList(dictType);
        }

        /// <summary>入库单号的累计入库数量 (一行；无记录时为 NULL)</summary>
        [WebMethod]
        public DataSet PLP5041_GetSUMqtyByStockInNo(string stockInType, string stockInNo)
        {
            return Store.Select("SELECT SUM(STOCK_IN_QTY) AS QTY FROM FG_STOCK_IN WHERE STOCK_IN_TYPE = @p0 AND STOCK_IN_NO = @p1", stockInType, stockInNo);
        }

        /// <summary>笼/托盘上待入库的成品SN (一SN一行)</summary>
        [WebMethod]
        public DataSet PLP5041_GetFcodeListByPallet(string palletNo)
        {
            return Store.Select("SELECT F_CODE, PRODUCT_SNO FROM FG_PALLET_SN WHERE PALLET_NO = @p0 AND INSTOCK_FLG = '0' ORDER BY PRODUCT_SNO", palletNo);
        }

        /// <summary>成品库位 (M1303) 是否存在</summary>
        [WebMethod]
        public DataSet PLP5041_CheckPositionExists(string positionId)
        {
            return Store.Select("SELECT POSITION_CD AS POSITION_ID, POSITION_NAME FROM M_POSITION WHERE POSITION_CD = @p0 AND STOCK_CD = 'M1303'", positionId);
        }

        /// <summary>SAP品番是否存在</summary>
        [WebMethod]
        public DataSet PLP5041_CheckFcodeExists(string sapFcode)
        {
            return Store.Select("SELECT F_CODE, F_NAME FROM FG_ITEM WHERE F_CODE = @p0", sapFcode);
        }

        /// <summary>有 OQC 检验记录的SN</summary>
        [WebMethod]
        public DataSet PLP5041_CheckSNOOQCExists(string snList)
        {
            object[] keys = FgKeys(snList);
            return Store.Select("SELECT PRODUCT_SNO FROM FG_OQC WHERE PRODUCT_SNO IN (" + FgIn(keys.Length) + ")", keys);
        }

        /// <summary>OQC 检验合格的SN</summary>
        [WebMethod]
        public DataSet PLP5041_CheckSNOOQCOK(string snList)
        {
            object[] keys = FgKeys(snList);
            return Store.Select("SELECT PRODUCT_SNO FROM FG_OQC WHERE OQC_RESULT = 'OK' AND PRODUCT_SNO IN (" + FgIn(keys.Length) + ")", keys);
        }

        /// <summary>已在库的 SAP品番_SN (F_CODE 返回连接后的键)</summary>
        [WebMethod]
        public DataSet PLP5041_CheckSNOExists(string fcodeSnList)
        {
            object[] keys = FgKeys(fcodeSnList);
            return Store.Select("SELECT F_CODE || '_' || PRODUCT_SNO AS F_CODE FROM FG_STOCK_SN WHERE F_CODE || '_' || PRODUCT_SNO IN (" + FgIn(keys.Length) + ")", keys);
        }

        /// <summary>实际品番对应的SAP品番</summary>
        [WebMethod]
        public DataSet PLP5041_GetFcodeListByFcode(string actualFcode)
        {
            return Store.Select("SELECT F_CODE FROM FG_ITEM_MAP WHERE ACTUAL_FCODE = @p0 ORDER BY F_CODE", actualFcode);
        }

        /// <summary>SAP品番的SN管理区分 (L3401 为SN管理)</summary>
        [WebMethod]
        public DataSet PLP5041_GetProductSnoIsSNByFcode(string sapFcode)
        {
            return Store.Select("SELECT SN_TYPE FROM FG_ITEM WHERE F_CODE = @p0", sapFcode);
        }

        /// <summary>保存入库：入库记录、在库数量、在库SN，托盘SN改为已入库；SN已在库时不保存</summary>
        [WebMethod]
        public bool PLP5041_SaveStockInList(string userId, DataTable stockIn, DataTable stockInSn)
        {
            string now = Store.Now();
            using (Store db = new Store())
            {
                foreach (DataRow row in stockIn.Rows)
                {
                    db.Exec("INSERT INTO FG_STOCK_IN VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)", row["STOCK_IN_NO"], row["STOCK_IN_TYPE"], row["F_CODE"],
                        row["PRODUCT_BOX"], row["STOCK_IN_QTY"], row["POSITION_ID"], row["SAP_LOCATION"], row["REMARK"], userId, now);
                    FgAddStock(db, (string)row["F_CODE"], (string)row["POSITION_ID"], FgText(row["SAP_LOCATION"]), Convert.ToInt32(row["STOCK_IN_QTY"]),
                        row["PRODUCT_BOX"], row["STOCK_IN_NO"], now, row["REMARK"]);
                }
                foreach (DataRow sn in stockInSn.Rows)
                {
                    if (Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM FG_STOCK_SN WHERE F_CODE = @p0 AND PRODUCT_SNO = @p1", sn["F_CODE"], sn["PRODUCT_SNO"])) > 0)
                    {
                        return false;
                    }
                    db.Exec("INSERT INTO FG_STOCK_IN_SN VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", sn["STOCK_IN_NO"], sn["F_CODE"], sn["PRODUCT_SNO"], sn["POSITION_ID"], sn["SAP_LOCATION"], userId, now);
                    db.Exec("INSERT INTO FG_STOCK_SN VALUES (@p0, @p1, @p2, @p3, NULL, @p4, @p5)", sn["F_CODE"], sn["PRODUCT_SNO"], sn["POSITION_ID"], sn["SAP_LOCATION"], sn["STOCK_IN_NO"], now);
                    db.Exec("UPDATE FG_PALLET_SN SET INSTOCK_FLG = '1' WHERE F_CODE = @p0 AND PRODUCT_SNO = @p1", sn["F_CODE"], sn["PRODUCT_SNO"]);
                }
                db.Commit();
            }
            return true;
        }
        #endregion

        #region 成品出库 (PLP5051)
        /// <summary>保存出库：出库记录，减在库数量，删除在库SN；在库不足或SN不在该库位时不保存</summary>
        [WebMethod]
        public bool PLP5051_SaveStockOutList(string userId, DataTable stockOut, DataTable stockOutSn)
        {
            string now = Store.Now();
            using (Store db = new Store())
            {
                foreach (DataRow sn in stockOutSn.Rows)
                {
                    DataTable stock = db.Query("SELECT SAP_LOCATION FROM FG_STOCK_SN WHERE F_CODE = @p0 AND PRODUCT_SNO = @p1 AND POSITION_ID = @p2", sn["F_CODE"], sn["PRODUCT_SNO"], sn["POSITION_ID"]).Tables[0];
                    if (stock.Rows.Count == 0
                        || !FgAddStock(db, (string)sn["F_CODE"], (string)sn["POSITION_ID"], (string)stock.Rows[0]["SAP_LOCATION"], -1))
                    {
                        return false;
                    }
                    db.Exec("DELETE FROM FG_STOCK_SN WHERE F_CODE = @p0 AND PRODUCT_SNO = @p1", sn["F_CODE"], sn["PRODUCT_SNO"]);
                    db.Exec("INSERT INTO FG_STOCK_OUT_SN VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)", sn["STOCK_OUT_NO"], sn["F_CODE"], sn["PRODUCT_SNO"],
                        sn["POSITION_ID"], stock.Rows[0]["SAP_LOCATION"], sn["UPS"], sn["CUSTOM_ORDER_NO"], userId, now);
                }
                foreach (DataRow row in stockOut.Rows)
                {
                    object[] args = new object[26];
                    string[] cols = { "STOCK_OUT_NO", "STOCK_OUT_TYPE", "F_CODE", "PRODUCT_BOX", "STOCK_OUT_QTY", "POSITION_ID", "SAP_LOCATION", "REMARK", "CUSTOM_ORDER_NO" };
                    for (int i = 0; i < cols.Length; i++) args[i] = row[cols[i]];
                    for (int i = 1; i <= 15; i++) args[8 + i] = row["NAME" + i];
                    args[24] = userId;
                    args[25] = now;
                    db.Exec("INSERT INTO FG_STOCK_OUT VALUES (" + FgIn(26) + ")", args);
                    // SN 行已按其SN减过在库，其余数量在此减
                    int snQty = stockOutSn.Select("F_CODE = '" + ((string)row["F_CODE"]).Replace("'", "''") + "' AND POSITION_ID = '" + ((string)row["POSITION_ID"]).Replace("'", "''") + "'").Length;
                    int qty = Convert.ToInt32(row["STOCK_OUT_QTY"]) - snQty;
                    if (qty < 0 || !FgAddStock(db, (string)row["F_CODE"], (string)row["POSITION_ID"], FgText(row["SAP_LOCATION"]), -qty))
                    {
                        return false;
                    }
                }
                db.Commit();
            }
            return true;
        }

        /// <summary>P/L号的出库通知明细 (NAME11 = SAP品番)</summary>
        [WebMethod]
        public DataSet PLP5051_GetALLSAPList(string plNo)
        {
            return Store.Select("SELECT * FROM FG_PACKING_LIST WHERE PL_NO = @p0 ORDER BY LINE_NO", plNo);
        }

        /// <summary>出库单号 (P0103 为 P/L号) 的累计出库数量 (一行)</summary>
        [WebMethod]
        public DataSet PLP5051_CountStockOutQty(string stockOutNo, string stockOutType)
        {
            return Store.Select("SELECT SUM(STOCK_OUT_QTY) AS QTY FROM FG_STOCK_OUT WHERE STOCK_OUT_NO = @p0 AND STOCK_OUT_TYPE = @p1", stockOutNo, stockOutType);
        }

        /// <summary>P/L 的应出数量合计</summary>
        [WebMethod]
        public DataSet PLP5051_TotalStockOutQty(string plNo)
        {
            return Store.Select("SELECT SUM(CAST(NAME12 AS INTEGER)) AS STOCK_OUT_QTY FROM FG_PACKING_LIST WHERE PL_NO = @p0", plNo);
        }

        /// <summary>实际品番对应的SAP品番</summary>
        [WebMethod]
        public DataSet PLP5051_GetSAPByProductCode(string actualFcode, string stockOutNo, string stockOutType)
        {
            return PLP5041_GetFcodeListByFcode(actualFcode);
        }

        /// <summary>P/L 中与该品番相同的SAP品番 (无对应关系的品番)</summary>
        [WebMethod]
        public DataSet PLP5051_GetSAPList1(string fcode, string plNo)
        {
            return Store.Select("SELECT DISTINCT NAME11 FROM FG_PACKING_LIST WHERE PL_NO = @p1 AND NAME11 = @p0", fcode, plNo);
        }

        /// <summary>P/L 中由该实际品番对应的SAP品番</summary>
        [WebMethod]
        public DataSet PLP5051_GetSAPList2(string actualFcode, string plNo)
        {
            return Store.Select("SELECT DISTINCT P.NAME11 FROM FG_PACKING_LIST P JOIN FG_ITEM_MAP M ON M.F_CODE = P.NAME11 WHERE P.PL_NO = @p1 AND M.ACTUAL_FCODE = @p0 ORDER BY P.NAME11", actualFcode, plNo);
        }

        /// <summary>SAP品番的SN管理区分 (L3401 为SN管理)</summary>
        [WebMethod]
        public DataSet PLP5051_GetProductSnoIsSNByFcode(string sapFcode, string stockOutNo, string stockOutType)
        {
            return PLP5041_GetProductSnoIsSNByFcode(sapFcode);
        }

        /// <summary>P/L 中该SAP品番的已出数量 (一行)</summary>
        [WebMethod]
        public DataSet PLP5051_CountStockOutnoSAPQty(string sapFcode, string plNo, string stockOutType)
        {
            return Store.Select("SELECT SUM(STOCK_OUT_QTY) AS QTY FROM FG_STOCK_OUT WHERE F_CODE = @p0 AND STOCK_OUT_NO = @p1 AND STOCK_OUT_TYPE = @p2", sapFcode, plNo, stockOutType);
        }

        /// <summary>P/L 中该SAP品番的明细 (NAME1..NAME15，NAME12 = 应出数量)</summary>
        [WebMethod]
        public DataSet PLP5051_TotalStockOutnoSAPQty(string sapFcode, string plNo)
        {
            return Store.Select("SELECT NAME1, NAME2, NAME3, NAME4, NAME5, NAME6, NAME7, NAME8, NAME9, NAME10, NAME11, NAME12, NAME13, NAME14, NAME15 FROM FG_PACKING_LIST WHERE NAME11 = @p0 AND PL_NO = @p1 ORDER BY LINE_NO", sapFcode, plNo);
        }

        /// <summary>已出库 (且现不在库) 的 SAP品番_SN (F_CODE 返回连接后的键)</summary>
        [WebMethod]
        public DataSet PLP5051_SearchSnoExists(string fcodeSnList)
        {
            object[] keys = FgKeys(fcodeSnList);
            return Store.Select("SELECT DISTINCT O.F_CODE || '_' || O.PRODUCT_SNO AS F_CODE FROM FG_STOCK_OUT_SN O WHERE O.F_CODE || '_' || O.PRODUCT_SNO IN (" + FgIn(keys.Length) + ")"
                + " AND NOT EXISTS (SELECT 1 FROM FG_STOCK_SN S WHERE S.F_CODE = O.F_CODE AND S.PRODUCT_SNO = O.PRODUCT_SNO)", keys);
        }

        /// <summary>在库的 SAP品番_SN</summary>
        [WebMethod]
        public DataSet PLP5051_SearchStockSnoExists(string fcodeSnList)
        {
            object[] keys = FgKeys(fcodeSnList);
            return Store.Select("SELECT F_CODE || '_' || PRODUCT_SNO AS F_CODE, POSITION_ID, SAP_LOCATION FROM FG_STOCK_SN WHERE F_CODE || '_' || PRODUCT_SNO IN (" + FgIn(keys.Length) + ")", keys);
        }

        /// <summary>在该库位在库的 SAP品番_SN_库位 (F_CODE 返回连接后的键) 与SAP库位</summary>
        [WebMethod]
        public DataSet PLP5051_SearchProductSnoExists(string fcodeSnPosList)
        {
            object[] keys = FgKeys(fcodeSnPosList);
            return Store.Select("SELECT F_CODE || '_' || PRODUCT_SNO || '_' || POSITION_ID AS F_CODE, SAP_LOCATION FROM FG_STOCK_SN WHERE F_CODE || '_' || PRODUCT_SNO || '_' || POSITION_ID IN (" + FgIn(keys.Length) + ")", keys);
        }

        /// <summary>在该库位有在库的 SAP品番_库位 (F_CODE 返回连接后的键) 与SAP库位</summary>
        [WebMethod]
        public DataSet PLP5051_SearchProductExists(string fcodePosList)
        {
            object[] keys = FgKeys(fcodePosList);
            return Store.Select("SELECT F_CODE || '_' || POSITION_ID AS F_CODE, SAP_LOCATION FROM FG_STOCK WHERE QTY > 0 AND F_CODE || '_' || POSITION_ID IN (" + FgIn(keys.Length) + ") ORDER BY SAP_LOCATION", keys);
        }

        /// <summary>该库位中SAP品番的在库数量 (一行)</summary>
        [WebMethod]
        public DataSet PLP5051_SearchProductCount(string sapFcode, string positionId)
        {
            return Store.Select("SELECT SUM(QTY) AS QTY FROM FG_STOCK WHERE F_CODE = @p0 AND POSITION_ID = @p1", sapFcode, positionId);
        }

        /// <summary>库位中的全部在库：一SAP品番一行 (数量合计)</summary>
        [WebMethod]
        public DataSet PLP5051_SearchStockPosition(string positionId)
        {
            return Store.Select("SELECT F_CODE, MIN(SAP_LOCATION) AS SAP_LOCATION, MIN(REMARK) AS REMARK, SUM(QTY) AS STOCK_IN_QTY FROM FG_STOCK WHERE POSITION_ID = @p0 AND QTY > 0 GROUP BY F_CODE ORDER BY F_CODE", positionId);
        }

        /// <summary>库位中的全部在库SN</summary>
        [WebMethod]
        public DataSet PLP5051_SearchStockSnoPosition(string positionId)
        {
            return Store.Select("SELECT PRODUCT_SNO, F_CODE, SAP_LOCATION FROM FG_STOCK_SN WHERE POSITION_ID = @p0 ORDER BY F_CODE, PRODUCT_SNO", positionId);
        }
        #endregion

        #region 成品库位调整 (PLP5080)
        /// <summary>在库SN的明细 (F_CODE 返回 SAP品番_SN_库位)</summary>
        [WebMethod]
        public DataSet PLP5080_SearchProductSnoInfo(string fcodeSnPosList)
        {
            object[] keys = FgKeys(fcodeSnPosList);
            return Store.Select("SELECT F_CODE || '_' || PRODUCT_SNO || '_' || POSITION_ID AS F_CODE, PRODUCT_BOX, STOCK_IN_DATE || '' AS STOCK_IN_DATE, STOCK_IN_NO, SAP_LOCATION FROM FG_STOCK_SN WHERE F_CODE || '_' || PRODUCT_SNO || '_' || POSITION_ID IN (" + FgIn(keys.Length) + ")", keys);
        }

        /// <summary>在库明细 (F_CODE 返回 SAP品番_库位)</summary>
        [WebMethod]
        public DataSet PLP5080_SearchProductInfo(string fcodePosList)
        {
            object[] keys = FgKeys(fcodePosList);
            return Store.Select("SELECT F_CODE || '_' || POSITION_ID AS F_CODE, PRODUCT_BOX, STOCK_IN_DATE || '' AS STOCK_IN_DATE, STOCK_IN_NO, REMARK, SAP_LOCATION FROM FG_STOCK WHERE QTY > 0 AND F_CODE || '_' || POSITION_ID IN (" + FgIn(keys.Length) + ") ORDER BY SAP_LOCATION", keys);
        }

        /// <summary>移库单号的累计调整数量 (一行，无记录时为 0)</summary>
        [WebMethod]
        public DataSet PLP5080_GetTransNum(string stockMoveNo)
        {
            return Store.Select("SELECT COALESCE(SUM(STOCK_MOVE_QTY), 0) AS QTY FROM FG_STOCK_MOVE WHERE STOCK_MOVE_NO = @p0", stockMoveNo);
        }

        /// <summary>库位中SAP品番的在库数量 (一行)</summary>
        [WebMethod]
        public DataSet PLP5080_GetNumAtPosition(string positionId, string sapFcode)
        {
            return Store.Select("SELECT SUM(QTY) AS QTY FROM FG_STOCK WHERE POSITION_ID = @p0 AND F_CODE = @p1", positionId, sapFcode);
        }

        /// <summary>保存库位调整：从 SRC_POSITION_ID 移到 DES_POSITION_ID (SN 品移该SN)，记录移库；在库不足时不保存</summary>
        [WebMethod]
        public bool PLP5080_SaveStockMoveList(string userId, DataTable stockMove)
        {
            string now = Store.Now();
            using (Store db = new Store())
            {
                foreach (DataRow row in stockMove.Rows)
                {
                    string fcode = (string)row["F_CODE"], src = (string)row["SRC_POSITION_ID"], des = (string)row["DES_POSITION_ID"];
                    string location = FgText(row["SAP_LOCATION"]);
                    int qty = Convert.ToInt32(row["STOCK_MOVE_QTY"]);
                    if (row["PRODUCT_SNO"] != DBNull.Value)
                    {
                        location = db.Scalar("SELECT SAP_LOCATION FROM FG_STOCK_SN WHERE F_CODE = @p0 AND PRODUCT_SNO = @p1 AND POSITION_ID = @p2", fcode, row["PRODUCT_SNO"], src) as string;
                        if (location == null) return false;
                        db.Exec("UPDATE FG_STOCK_SN SET POSITION_ID = @p2 WHERE F_CODE = @p0 AND PRODUCT_SNO = @p1", fcode, row["PRODUCT_SNO"], des);
                    }
                    else if (location == null)
                    {
                        location = db.Scalar("SELECT SAP_LOCATION FROM FG_STOCK WHERE F_CODE = @p0 AND POSITION_ID = @p1 AND QTY > 0 ORDER BY SAP_LOCATION", fcode, src) as string;
                    }
                    if (!FgAddStock(db, fcode, src, location, -qty)
                        || !FgAddStock(db, fcode, des, location, qty, row["PRODUCT_BOX"], row["STOCK_IN_NO"], row["STOCK_IN_DATE"], row["REMARK"]))
                    {
                        return false;
                    }
                    db.Exec("INSERT INTO FG_STOCK_MOVE VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)", row["STOCK_MOVE_NO"], fcode, row["PRODUCT_BOX"], qty,
                        row["PRODUCT_SNO"], location, src, des, row["STOCK_IN_DATE"], row["REMARK"], row["STOCK_IN_NO"], row["STOCK_MOVE_FLG"], userId, now);
                }
                db.Commit();
            }
            return true;
        }
        #endregion

        #region 成品库位查询 (PLP5090)
        /// <summary>库位查询：scanType 1 库位 (F_CODE, QTY, SAP_LO)，2 SAP品番 (BIN_LO, QTY, SAP_LO)，3 成品SN (F_CODE, BIN_LO, SAP_LO)</summary>
        [WebMethod]
        public DataSet PLP5090_GetScanResult(string searchValue, int scanType)
        {
            if (scanType == 1)
            {
                return Store.Select("SELECT F_CODE, SUM(QTY) AS QTY, SAP_LOCATION AS SAP_LO FROM FG_STOCK WHERE POSITION_ID = @p0 AND QTY > 0 GROUP BY F_CODE, SAP_LOCATION ORDER BY F_CODE, SAP_LOCATION", searchValue);
            }
            if (scanType == 2)
            {
                return Store.Select("SELECT POSITION_ID AS BIN_LO, SUM(QTY) AS QTY, SAP_LOCATION AS SAP_LO FROM FG_STOCK WHERE F_CODE = @p0 AND QTY > 0 GROUP BY POSITION_ID, SAP_LOCATION ORDER BY POSITION_ID, SAP_LOCATION", searchValue);
            }
            return Store.Select("SELECT F_CODE, POSITION_ID AS BIN_LO, SAP_LOCATION AS SAP_LO FROM FG_STOCK_SN WHERE PRODUCT_SNO = @p0 ORDER BY F_CODE", searchValue);
        }
        #endregion
    }
}
