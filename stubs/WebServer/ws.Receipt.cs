// 替身：ws.asmx 中材料入库、个别入库、在库调整、可出库在库、盘点的方法
// (PLP3010, HT0030, PLP3115, PLP3116, PLP3135)。
using System;
using System.Data;
using System.Web.Services;

namespace ZALREDOR.Server
{
    public partial class ws
    {
        #region 材料入库 (PLP3010)、个别入库 (HT0030)
        /// <summary>箱的当前在库（CURR_QTY > 0）：状态、部品、批号、数量、货架位、有效期（没有有效期的箱不过期）</summary>
        [WebMethod]
        public DataSet PLP3115_PART_STOCK_DTL(string receiveId, string boxNo)
        {
            return Store.Select("SELECT S.STATUS_FLAG, S.PART_CD, P.PART_NAME, S.RECEIVE_ID, S.PART_LOT, S.BOX_NO, S.CURR_QTY,"
                + " S.POSITION_CD, O.POSITION_NAME, IFNULL(S.EFFECTIVE_DT, '9999-12-31 00:00:00') AS EFFECTIVE_DT FROM T_PART_STOCK_DTL S"
                + " LEFT JOIN M_PART P ON P.PART_CD = S.PART_CD LEFT JOIN M_POSITION O ON O.POSITION_CD = S.POSITION_CD"
                + " WHERE S.RECEIVE_ID = @p0 AND S.BOX_NO = @p1 AND S.CURR_QTY > 0", receiveId, boxNo);
        }

        /// <summary>货架位：所属仓库 (STOCK_CD) 和名称</summary>
        [WebMethod]
        public DataSet PLP3010_GetStock(string positionCd)
        {
            return Store.Select("SELECT POSITION_CD, POSITION_NAME, STOCK_CD FROM M_POSITION WHERE POSITION_CD = @p0", positionCd);
        }

        /// <summary>箱的入荷明细：IQC 状态、入库标志、数量、不良数，及部品名称、种类、材质</summary>
        [WebMethod]
        public DataSet PLP3010_GetPART_RECEIVE_DTL(string receiveId, string boxNo)
        {
            return Store.Select("SELECT R.RECEIVE_ID, R.BOX_NO, R.PART_CD, R.PART_LOT, R.QTY, R.NG_QTY, R.IQC_STATUS, R.INSTOCK_FLG,"
                + " P.PART_NAME, P.TYPE_CD, P.TEXTURE FROM T_PART_RECEIVE_DTL R LEFT JOIN M_PART P ON P.PART_CD = R.PART_CD"
                + " WHERE R.RECEIVE_ID = @p0 AND R.BOX_NO = @p1", receiveId, boxNo);
        }

        /// <summary>
        /// 入库：新箱由入荷明细 (M0902 待入库) 建立在库，已出库（数量 0）的箱重新补入；
        /// 入荷明细改为 M0901 已入库，写在库履历。数量为客户端的文字（"1,789.00"）
        /// </summary>
        [WebMethod]
        public bool PLP3010(string responsibleUserCd, string inReasonCd, string positionCd, string partTypeCd, string partCd, string partLot, string receiveId, string boxNo, string qty, string operatorUserId, string formId)
        {
            try
            {
                decimal inQty = Store.Num(qty);
                string now = Store.Now();
                using (Store db = new Store())
                {
                    object curr = db.Scalar("SELECT CURR_QTY FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1", receiveId, boxNo);
                    if (curr != null && Convert.ToDecimal(curr) > 0)
                    {
                        return false;   // 已在库
                    }
                    if (curr != null)
                    {
                        db.Exec("UPDATE T_PART_STOCK_DTL SET PART_CD = @p2, PART_LOT = @p3, POSITION_CD = @p4, CURR_QTY = @p5, STATUS_FLAG = 'L2401',"
                            + " UPDATE_USER = @p6, UPDATE_DT = @p7 WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1",
                            receiveId, boxNo, partCd, partLot, positionCd, inQty, operatorUserId, now);
                    }
                    else if (db.Exec("INSERT INTO T_PART_STOCK_DTL (RECEIVE_ID, BOX_NO, PART_CD, PART_LOT, POSITION_CD, CURR_QTY, STATUS_FLAG,"
                            + " RECEIVE_DATE, EFFECTIVE_DT, UPDATE_USER, UPDATE_DT)"
                            + " SELECT RECEIVE_ID, BOX_NO, PART_CD, PART_LOT, @p2, @p3, 'L2401', RECEIVE_DATE, EFFECTIVE_DT, @p4, @p5"
                            + " FROM T_PART_RECEIVE_DTL WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1 AND INSTOCK_FLG = 'M0902'",
                            receiveId, boxNo, positionCd, inQty, operatorUserId, now) == 0)
                    {
                        return false;   // 没有待入库的入荷明细
                    }
                    db.Exec("UPDATE T_PART_RECEIVE_DTL SET INSTOCK_FLG = 'M0901' WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1", receiveId, boxNo);
                    db.Exec("INSERT INTO T_PART_STOCK_HIS (RECEIVE_ID, BOX_NO, PART_CD, PART_LOT, POSITION_CD, QTY, OPER_TYPE, REASON_CD,"
                        + " RESPONSIBLE_USER, REMARK, USER_ID, FORM_ID, CREATE_DT) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 'IN', @p6, @p7, @p8, @p9, @p10, @p11)",
                        receiveId, boxNo, partCd, partLot, positionCd, inQty, inReasonCd, responsibleUserCd, partTypeCd, operatorUserId, formId, now);
                    db.Commit();
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                return false;
            }
        }

        /// <summary>入荷单的箱数、数量合计，及尚待入库（M0902 且 IQC 非不合格）的箱数 (COUNT_BOX) 和数量 (STOCKIN_QTY)</summary>
        [WebMethod]
        public DataSet PLP3010_GetCount_QTY(string receiveId)
        {
            return Store.Select("SELECT SUM(QTY) AS QTY, COUNT(*) AS BOX_NO,"
                + " SUM(CASE WHEN INSTOCK_FLG = 'M0902' AND IQC_STATUS <> 'M0702' THEN QTY - IFNULL(NG_QTY, 0) ELSE 0 END) AS STOCKIN_QTY,"
                + " SUM(CASE WHEN INSTOCK_FLG = 'M0902' AND IQC_STATUS <> 'M0702' THEN 1 ELSE 0 END) AS COUNT_BOX"
                + " FROM T_PART_RECEIVE_DTL WHERE RECEIVE_ID = @p0 GROUP BY RECEIVE_ID", receiveId);
        }

        /// <summary>不在库（已出库，数量 0）的箱的记录：可以个别入库的箱</summary>
        [WebMethod]
        public DataSet HT0030_PART_STOCK_OTHER(string receiveId, string boxNo)
        {
            return Store.Select("SELECT S.RECEIVE_ID, S.BOX_NO, S.PART_CD, P.PART_NAME, S.PART_LOT, S.POSITION_CD, S.CURR_QTY FROM T_PART_STOCK_DTL S"
                + " LEFT JOIN M_PART P ON P.PART_CD = S.PART_CD WHERE S.RECEIVE_ID = @p0 AND S.BOX_NO = @p1 AND S.CURR_QTY <= 0", receiveId, boxNo);
        }
        #endregion

        #region 材料在库调整 (PLP3115)、可出库在库 (PLP3116)
        /// <summary>在库调整：箱的数量改为 newQty，差额以调整理由 (M22) 记入在库履历</summary>
        [WebMethod]
        public bool PLP3115_STOCK_ADJUST(string positionCd, string partCd, string partLot, string receiveId, string boxNo, string oldQty, string newQty, string operatorUserId, string reasonCd)
        {
            try
            {
                decimal qty = Store.Num(newQty);
                string now = Store.Now();
                using (Store db = new Store())
                {
                    object curr = db.Scalar("SELECT CURR_QTY FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1 AND CURR_QTY > 0", receiveId, boxNo);
                    if (curr == null)
                    {
                        return false;   // 不在库
                    }
                    db.Exec("UPDATE T_PART_STOCK_DTL SET CURR_QTY = @p2, UPDATE_USER = @p3, UPDATE_DT = @p4 WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1",
                        receiveId, boxNo, qty, operatorUserId, now);
                    db.Exec("INSERT INTO T_PART_STOCK_HIS (RECEIVE_ID, BOX_NO, PART_CD, PART_LOT, POSITION_CD, QTY, OPER_TYPE, REASON_CD,"
                        + " USER_ID, FORM_ID, CREATE_DT) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 'ADJUST', @p6, @p7, 'PLP3115', @p8)",
                        receiveId, boxNo, partCd, partLot, positionCd, qty - Convert.ToDecimal(curr), reasonCd, operatorUserId, now);
                    db.Commit();
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                return false;
            }
        }

        /// <summary>部品的可出库在库（在库且未锁定）：每箱一行，TOTAL_QTY 为合计</summary>
        [WebMethod]
        public DataSet PLP3116_GetPartStockInfo(string partCd)
        {
            const string cond = "PART_CD = @p0 AND CURR_QTY > 0 AND STATUS_FLAG <> 'L2402'";
            return Store.Select("SELECT POSITION_CD, CURR_QTY AS QTY, RECEIVE_ID, BOX_NO, PART_LOT,"
                + " (SELECT SUM(CURR_QTY) FROM T_PART_STOCK_DTL WHERE " + cond + ") AS TOTAL_QTY"
                + " FROM T_PART_STOCK_DTL WHERE " + cond + " ORDER BY RECEIVE_DATE, RECEIVE_ID, BOX_NO", partCd);
        }
        #endregion

        #region 盘点 (PLP3135)
        /// <summary>盘点日（yyyy-MM-dd）在期间内的盘点计划：第 1 列为计划 ID，第 2 列为名称</summary>
        [WebMethod]
        public DataSet PLP3135_GetCheckScheduleList(string checkDate)
        {
            return Store.Select("SELECT CHECK_SCHEDULE_ID, CHECK_SCHEDULE_NAME FROM T_CHECK_SCHEDULE"
                + " WHERE date(START_DT) <= @p0 AND date(END_DT) >= @p0 ORDER BY CHECK_SCHEDULE_ID", checkDate);
        }

        /// <summary>盘点计划的盘点对象</summary>
        [WebMethod]
        public DataSet PLP3135_GetCheckScheduleFor(string checkScheduleId)
        {
            return Store.Select("SELECT CHECK_FOR_NAME FROM T_CHECK_SCHEDULE WHERE CHECK_SCHEDULE_ID = @p0", checkScheduleId);
        }

        /// <summary>箱的当前在库：货架位和账面数量</summary>
        [WebMethod]
        public DataSet PLP3135_isInPartStock(string receiveId, string boxNo)
        {
            return Store.Select("SELECT POSITION_CD, CURR_QTY FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1 AND CURR_QTY > 0", receiveId, boxNo);
        }

        /// <summary>保存箱的盘点结果（同一计划同一箱再盘时更新），账面数量取当前在库；失败返回 "ERROR"</summary>
        [WebMethod]
        public string F_PLP3135_1(string checkScheduleId, string receiveId, string boxNo, string partCd, string partLot, decimal countedQty, string operatorUserId)
        {
            try
            {
                using (Store db = new Store())
                {
                    if (db.Scalar("SELECT 1 FROM T_CHECK_SCHEDULE WHERE CHECK_SCHEDULE_ID = @p0", checkScheduleId) == null)
                    {
                        return "ERROR";
                    }
                    db.Exec("INSERT OR REPLACE INTO T_CHECK_RESULT (CHECK_SCHEDULE_ID, RECEIVE_ID, BOX_NO, PART_CD, PART_LOT, POSITION_CD, BOOK_QTY,"
                        + " CHECK_QTY, CHECK_USER, CHECK_DT) SELECT @p0, @p1, @p2, @p3, @p4, S.POSITION_CD, IFNULL(S.CURR_QTY, 0), @p5, @p6, @p7"
                        + " FROM (SELECT 1) LEFT JOIN T_PART_STOCK_DTL S ON S.RECEIVE_ID = @p1 AND S.BOX_NO = @p2 AND S.CURR_QTY > 0",
                        checkScheduleId, receiveId, boxNo, partCd, partLot, countedQty, operatorUserId, Store.Now());
                    db.Commit();
                }
                return "OK";
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                return "ERROR";
            }
        }
        #endregion
    }
}
