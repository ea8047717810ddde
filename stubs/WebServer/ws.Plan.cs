// 替身：ws.asmx 的预约计划出库部分（PLP3051 预约计划选择、PLP3050 预约出库、PLP3055 收货出库）、
// PLP6000 部品出库（出库单 P-）和 PLP6002 出库核对。
// 表：T_PLAN_SCHEDULE / T_PLAN_ORDER_TIME（计划・预约时间）、T_PLAN_PART（拣货单）、T_PLAN_ASSIGN / T_PLAN_ASSIGN_DTL（收集・拣货）、
// T_PLAN_OUT_ORDER / T_PLAN_OUT_ORDER_DTL / T_PLAN_OUT_REC（出库单・出库记录・核对），以及共通的 T_PART_STOCK_DTL / T_PART_STOCK_HIS。
// 箱的 IQC 状态取自 T_PART_RECEIVE_DTL：M0701 合格 → L2002，M0702 不合格 → L2003，其他 → L2001（未检）。
using System;
using System.Data;
using System.Web.Services;

namespace ZALREDOR.Server
{
    public partial class ws
    {
        #region 预约计划选择 (PLP3051)
        /// <summary>字典（工程 "01"、班次 "L01"）：代码、名称</summary>
        [WebMethod]
        public DataSet PLP3051_GetDictList(string dictType)
        {
            return GetDictList(dictType);
        }

        /// <summary>工程的产线：产线ID、产线名</summary>
        [WebMethod]
        public DataSet PLP3051_GetLineList(string processCd)
        {
            return Store.Select("SELECT LINE_ID, LINE_NAME FROM M_PLAN_LINE WHERE PROCESS = @p0 ORDER BY LINE_ID", processCd);
        }

        /// <summary>工程・生产日期（产线、班次不为空时也按其）有未完成计划的机种</summary>
        [WebMethod]
        public DataSet PLP3051_GetFCodeList(string processCd, DateTime productDate, string lineId, string shift)
        {
            return Store.Select("SELECT DISTINCT S.F_CODE, S.F_CODE || ' ' || F.F_CODENAME AS F_CODENAME FROM T_PLAN_SCHEDULE S"
                + " JOIN M_PLAN_FCODE F ON F.F_CODE = S.F_CODE WHERE S.PROCESS = @p0 AND S.PRODUCT_DATE = @p1"
                + " AND (@p2 = '' OR S.LINE_ID = @p2) AND (@p3 = '' OR S.SHIFT = @p3) AND S.STATUS <> 'L2705' ORDER BY S.F_CODE",
                processCd, productDate.ToString("yyyy-MM-dd"), lineId, shift);
        }

        /// <summary>工程・生产日期・机种（产线、班次不为空时也按其）的未完成预约计划</summary>
        [WebMethod]
        public DataSet PLP3051_GetScheduleList(string processCd, DateTime productDate, string fCode, string lineId, string shift)
        {
            return Store.Select("SELECT S.SCHEDULE_ID, S.SCHEDULE_ID || ' ' || IFNULL(L.LINE_NAME, S.LINE_ID) || ' ' || IFNULL(D.DICT_NAME, S.SHIFT) AS SCHEDULE_NAME"
                + " FROM T_PLAN_SCHEDULE S LEFT JOIN M_PLAN_LINE L ON L.LINE_ID = S.LINE_ID LEFT JOIN M_DICT D ON D.DICT_TYPE = 'L01' AND D.DICT_CD = S.SHIFT"
                + " WHERE S.PROCESS = @p0 AND S.PRODUCT_DATE = @p1 AND S.F_CODE = @p2 AND (@p3 = '' OR S.LINE_ID = @p3) AND (@p4 = '' OR S.SHIFT = @p4)"
                + " AND S.STATUS <> 'L2705' ORDER BY S.SCHEDULE_ID",
                processCd, productDate.ToString("yyyy-MM-dd"), fCode, lineId, shift);
        }

        /// <summary>计划的未完成预约时间：时间段号、时间</summary>
        [WebMethod]
        public DataSet PLP3051_GetOrderTimeList(string scheduleId)
        {
            return Store.Select("SELECT SEQ, ORDER_TIME FROM T_PLAN_ORDER_TIME WHERE SCHEDULE_ID = @p0 AND ORDER_STATUS <> 'L2705' ORDER BY SEQ", scheduleId);
        }
        #endregion

        #region 预约出库 (PLP3050)
        /// <summary>预约单：计划ID、工程名、预约时间、工程</summary>
        [WebMethod]
        public DataSet PLP3050_GetOrderInfo(string scheduleId, string seq)
        {
            return Store.Select("SELECT S.SCHEDULE_ID, IFNULL(D.DICT_NAME, S.PROCESS) AS PROCESS_NAME, IFNULL(T.ORDER_TIME, '') AS ORDER_TIME, S.PROCESS"
                + " FROM T_PLAN_SCHEDULE S LEFT JOIN M_DICT D ON D.DICT_TYPE = '01' AND D.DICT_CD = S.PROCESS"
                + " LEFT JOIN T_PLAN_ORDER_TIME T ON T.SCHEDULE_ID = S.SCHEDULE_ID AND T.SEQ = @p1 WHERE S.SCHEDULE_ID = @p0", scheduleId, seq);
        }

        /// <summary>计划・时间段・出库类型的拣货中的收集编号</summary>
        [WebMethod]
        public DataSet PLP3050_GetAssigningID(string scheduleId, string seq, string outType)
        {
            return Store.Select("SELECT ASSIGN_ID FROM T_PLAN_ASSIGN WHERE SCHEDULE_ID = @p0 AND SEQ = @p1 AND OUT_TYPE = @p2 AND STATUS = 'L2801' ORDER BY ASSIGN_ID",
                scheduleId, seq, outType);
        }

        /// <summary>拣货单（已有收集时）：部品・批号的预定数和已拣数</summary>
        [WebMethod]
        public DataSet PLP3050_GetAssignData_Old(string scheduleId, string seq, string processCd)
        {
            return ReserveParts(scheduleId, seq, "", "");
        }

        /// <summary>拣货单（尚无收集时）：部品・批号的预定数和已拣数</summary>
        [WebMethod]
        public DataSet PLP3050_GetAssignData_New(string scheduleId, string seq, string processCd)
        {
            return ReserveParts(scheduleId, seq, "", "");
        }

        /// <summary>预约（时间段）的状态；时间段为空时为计划的状态</summary>
        [WebMethod]
        public DataSet PLP3050_GetOrderStatus(string scheduleId, string seq)
        {
            return Store.Select("SELECT CASE WHEN @p1 = '' THEN S.STATUS ELSE IFNULL(T.ORDER_STATUS, S.STATUS) END AS ORDER_STATUS FROM T_PLAN_SCHEDULE S"
                + " LEFT JOIN T_PLAN_ORDER_TIME T ON T.SCHEDULE_ID = S.SCHEDULE_ID AND T.SEQ = @p1 WHERE S.SCHEDULE_ID = @p0", scheduleId, seq);
        }

        /// <summary>在库的箱（接收ID・箱号）：在库状态、IQC 状态 (L2002/L2003)、有效期、服务器时刻、部品、批号、货架位、在库数</summary>
        [WebMethod]
        public DataSet PLP3050_GetPartInfo(string receiveId, string boxNo)
        {
            return Store.Select("SELECT S.RECEIVE_ID, S.BOX_NO, S.PART_CD, S.PART_LOT, S.POSITION_CD, S.CURR_QTY, S.STATUS_FLAG,"
                + " CASE R.IQC_STATUS WHEN 'M0701' THEN 'L2002' WHEN 'M0702' THEN 'L2003' ELSE 'L2001' END AS IQC_STATUS, S.EFFECTIVE_DT, @p2 AS SYSTEM_DT"
                + " FROM T_PART_STOCK_DTL S LEFT JOIN T_PART_RECEIVE_DTL R ON R.RECEIVE_ID = S.RECEIVE_ID AND R.BOX_NO = S.BOX_NO"
                + " WHERE S.RECEIVE_ID = @p0 AND S.BOX_NO = @p1 AND S.CURR_QTY > 0", receiveId, boxNo, Store.Now());
        }

        /// <summary>拣货单中该部品（批号不为空时按批号）的行：预定数、已拣数</summary>
        [WebMethod]
        public DataSet PLP3050_CheckAssignData(string scheduleId, string seq, string processCd, string partCd, string partLot)
        {
            return ReserveParts(scheduleId, seq, partCd, partLot);
        }

        /// <summary>新建收集（拣货）：返回收集编号；出库类型先为 L4501（收货出库在拣货时改为其类型）</summary>
        [WebMethod]
        public string F_PLP3050_GetSeq(string scheduleId, string seq, string userId)
        {
            try
            {
                using (Store db = new Store())
                {
                    if (db.Query("SELECT SCHEDULE_ID FROM T_PLAN_SCHEDULE WHERE SCHEDULE_ID = @p0", scheduleId).Tables[0].Rows.Count == 0)
                    {
                        return "ERROR";
                    }
                    string prefix = "A" + DateTime.Now.ToString("yyyyMMdd");
                    long n = Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM T_PLAN_ASSIGN WHERE ASSIGN_ID LIKE @p0 || '%'", prefix));
                    string assignId = prefix + (n + 1).ToString("000");
                    db.Exec("INSERT INTO T_PLAN_ASSIGN (ASSIGN_ID, SCHEDULE_ID, SEQ, CREATE_USER, CREATE_DT) VALUES (@p0, @p1, @p2, @p3, @p4)",
                        assignId, scheduleId, seq, userId, Store.Now());
                    db.Commit();
                    return assignId;
                }
            }
            catch (Exception)
            {
                return "ERROR";
            }
        }

        /// <summary>
        /// 拣货一箱：记入收集的拣货明细。收集编号为出库单号 (P-) 时（PLP6000）即时出库：减箱的在库数，记录出库和在库履历
        /// </summary>
        [WebMethod]
        public string F_PLP3050_PartScan(string scheduleId, string seq, string assignId, string labelReceiveId, string labelBoxNo, string partCd, string partLot, string positionCd, string outQty, string userId)
        {
            if (Store.Select("SELECT ORDER_NO FROM T_PLAN_OUT_ORDER WHERE ORDER_NO = @p0", assignId).Tables[0].Rows.Count > 0)
            {
                return OrderIssue(assignId, labelReceiveId, labelBoxNo, partCd, outQty, userId);
            }
            return Pick(scheduleId, seq, assignId, null, labelReceiveId, labelBoxNo, partCd, partLot, positionCd, outQty, "0", userId);
        }

        /// <summary>预约完成：时间段（时间段为空时为计划）的状态改为 L2705</summary>
        [WebMethod]
        public string F_PLP3050_AssignComplete(string scheduleId, string seq, string assignId, string userId)
        {
            try
            {
                using (Store db = new Store())
                {
                    int n = seq == ""
                        ? db.Exec("UPDATE T_PLAN_SCHEDULE SET STATUS = 'L2705' WHERE SCHEDULE_ID = @p0", scheduleId)
                        : db.Exec("UPDATE T_PLAN_ORDER_TIME SET ORDER_STATUS = 'L2705' WHERE SCHEDULE_ID = @p0 AND SEQ = @p1", scheduleId, seq);
                    if (n == 0)
                    {
                        return "ERROR";
                    }
                    db.Commit();
                    return "OK";
                }
            }
            catch (Exception)
            {
                return "ERROR";
            }
        }

        /// <summary>预约出库确定：收集中拣货的各箱出库（减在库数、记在库履历），收集结束；拣完的时间段、计划为完成</summary>
        [WebMethod]
        public string F_PLP3050_StockOutComplete(string scheduleId, string seq, string assignId, DataSet assignDetail, string userId)
        {
            try
            {
                using (Store db = new Store())
                {
                    if (db.Query("SELECT ASSIGN_ID FROM T_PLAN_ASSIGN WHERE ASSIGN_ID = @p0 AND SCHEDULE_ID = @p1 AND SEQ = @p2", assignId, scheduleId, seq).Tables[0].Rows.Count == 0
                        || !Issue(db, assignId, "PLP3050", userId))
                    {
                        return "ERROR";
                    }
                    db.Exec("UPDATE T_PLAN_ORDER_TIME SET ORDER_STATUS = 'L2705' WHERE SCHEDULE_ID = @p0 AND SEQ = @p1 AND NOT EXISTS (SELECT 1 FROM T_PLAN_PART P"
                        + " WHERE P.SCHEDULE_ID = @p0 AND P.SEQ = @p1 AND P.ORDER_QTY > " + IssuedQty + ")", scheduleId, seq);
                    CloseSchedule(db, scheduleId);
                    db.Commit();
                    return "OK";
                }
            }
            catch (Exception)
            {
                return "ERROR";
            }
        }
        #endregion

        #region 收货出库 (PLP3055)
        /// <summary>计划：计划ID、机种、机种名、工程名、计划数量、工程</summary>
        [WebMethod]
        public DataSet PLP3055_GetOrderInfo(string scheduleId)
        {
            return Store.Select("SELECT S.SCHEDULE_ID, S.F_CODE, IFNULL(F.F_CODENAME, '') AS F_CODENAME, IFNULL(D.DICT_NAME, S.PROCESS) AS PROCESS_NAME, S.ORDER_QTY, S.PROCESS"
                + " FROM T_PLAN_SCHEDULE S LEFT JOIN M_PLAN_FCODE F ON F.F_CODE = S.F_CODE LEFT JOIN M_DICT D ON D.DICT_TYPE = '01' AND D.DICT_CD = S.PROCESS"
                + " WHERE S.SCHEDULE_ID = @p0", scheduleId);
        }

        /// <summary>计划・出库类型的部品表：预定数、历史出库数（已出库的收集）、当前出库数（拣货中的收集）</summary>
        [WebMethod]
        public DataSet PLP3055_GetAssignData(string scheduleId, string outType)
        {
            return IssueParts(scheduleId, outType, "");
        }

        /// <summary>部品（批号不为空时按批号）可出库的各批号的在库数，先入的批号在前</summary>
        [WebMethod]
        public DataSet PLP3055_GetPartLotInfo(string partCd, string partLot)
        {
            return Store.Select("SELECT S.PART_CD, S.PART_LOT, SUM(S.CURR_QTY) AS QTY FROM T_PART_STOCK_DTL S"
                + " LEFT JOIN T_PART_RECEIVE_DTL R ON R.RECEIVE_ID = S.RECEIVE_ID AND R.BOX_NO = S.BOX_NO"
                + " WHERE S.PART_CD = @p0 AND (@p1 = '' OR S.PART_LOT = @p1) AND S.STATUS_FLAG = 'L2401' AND S.CURR_QTY > 0"
                + " AND IFNULL(R.IQC_STATUS, '') <> 'M0702' AND (S.EFFECTIVE_DT IS NULL OR S.EFFECTIVE_DT >= @p2)"
                + " GROUP BY S.PART_CD, S.PART_LOT ORDER BY MIN(S.RECEIVE_DATE), S.PART_LOT", partCd, partLot, Store.Now());
        }

        /// <summary>部品表中该部品的行：预定数、历史出库数、当前出库数</summary>
        [WebMethod]
        public DataSet PLP3055_CheckAssignData(string scheduleId, string outType, string partCd)
        {
            return IssueParts(scheduleId, outType, partCd);
        }

        /// <summary>收货出库拣货一箱：记入收集（收集的出库类型为 outType），带跨月出库标志</summary>
        [WebMethod]
        public string F_PLP3055_PartScan(string scheduleId, string seq, string assignId, string outType, string labelReceiveId, string labelBoxNo, string partCd, string partLot, string positionCd, string outQty, string nextOutFlg, string userId)
        {
            return Pick(scheduleId, seq, assignId, outType, labelReceiveId, labelBoxNo, partCd, partLot, positionCd, outQty, nextOutFlg, userId);
        }

        /// <summary>收货出库确定：收集中拣货的各箱出库，收集结束；部品全部出库的计划为完成</summary>
        [WebMethod]
        public string F_PLP3055_StockOutComplete(string assignId, string userId)
        {
            try
            {
                using (Store db = new Store())
                {
                    object scheduleId = db.Scalar("SELECT SCHEDULE_ID FROM T_PLAN_ASSIGN WHERE ASSIGN_ID = @p0", assignId);
                    if (scheduleId == null || !Issue(db, assignId, "PLP3055", userId))
                    {
                        return "ERROR";
                    }
                    CloseSchedule(db, scheduleId.ToString());
                    db.Commit();
                    return "OK";
                }
            }
            catch (Exception)
            {
                return "ERROR";
            }
        }
        #endregion

        #region 部品出库 (PLP6000)
        /// <summary>出库单：出库单号、出库时间</summary>
        [WebMethod]
        public DataSet PLP6000_GetOutOrder(string orderNo)
        {
            return Store.Select("SELECT ORDER_NO, OUT_TIME FROM T_PLAN_OUT_ORDER WHERE ORDER_NO = @p0", orderNo);
        }

        /// <summary>出库单上该部品的计划数和已出库数</summary>
        [WebMethod]
        public DataSet PLP6000_GetOutQty(string orderNo, string partCd)
        {
            return Store.Select("SELECT D.PLAN_QTY, IFNULL((SELECT SUM(R.OUT_QTY) FROM T_PLAN_OUT_REC R WHERE R.ORDER_NO = D.ORDER_NO AND R.PART_CD = D.PART_CD), 0) AS OUT_QTY"
                + " FROM T_PLAN_OUT_ORDER_DTL D WHERE D.ORDER_NO = @p0 AND D.PART_CD = @p1", orderNo, partCd);
        }

        /// <summary>先入先出检查：比该接收ID更早接收、可出库（在库、IQC 合格、未过期）的同部品的箱</summary>
        [WebMethod]
        public DataSet PLP6000_FIFOCheck(string receiveId, string partCd)
        {
            return Store.Select("SELECT S.RECEIVE_ID, S.BOX_NO, S.PART_LOT FROM T_PART_STOCK_DTL S"
                + " JOIN T_PART_RECEIVE_DTL R ON R.RECEIVE_ID = S.RECEIVE_ID AND R.BOX_NO = S.BOX_NO"
                + " WHERE S.PART_CD = @p1 AND S.STATUS_FLAG = 'L2401' AND S.CURR_QTY > 0 AND R.IQC_STATUS = 'M0701'"
                + " AND (S.EFFECTIVE_DT IS NULL OR S.EFFECTIVE_DT >= @p2)"
                + " AND S.RECEIVE_DATE < (SELECT MIN(RECEIVE_DATE) FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = @p0) ORDER BY S.RECEIVE_DATE",
                receiveId, partCd, Store.Now());
        }
        #endregion

        #region 出库核对 (PLP6002)
        /// <summary>出库单的出库箱：核对标志（√）、部品、接收ID、箱号、数量、批号、核对时间（checkType 1 仓库 / 2 产线）</summary>
        [WebMethod]
        public DataSet PLP6002_GetOutInfo(string orderNo, string checkType)
        {
            string n = checkType == "2" ? "2" : "1";
            return Store.Select("SELECT CASE CHECK_FLAG" + n + " WHEN '1' THEN '√' ELSE '' END AS FLAG, PART_CD, RECEIVE_ID, BOX_NO, OUT_QTY, PART_LOT,"
                + " IFNULL(CHECK_DT" + n + ", '') AS CHECK_DT FROM T_PLAN_OUT_REC WHERE ORDER_NO = @p0 ORDER BY REC_ID", orderNo);
        }

        /// <summary>核对出库单上的一箱（接收ID・箱号）：返回核对的行数，不在单上或已核对时为 0</summary>
        [WebMethod]
        public int PLP6002_UpdateScanInfo(string orderNo, string labelReceiveId, string labelBoxNo, string userId, string checkType)
        {
            string n = checkType == "2" ? "2" : "1";
            using (Store db = new Store())
            {
                int count = db.Exec("UPDATE T_PLAN_OUT_REC SET CHECK_FLAG" + n + " = '1', CHECK_USER" + n + " = @p3, CHECK_DT" + n + " = @p4"
                    + " WHERE ORDER_NO = @p0 AND RECEIVE_ID = @p1 AND BOX_NO = @p2 AND CHECK_FLAG" + n + " = '0'",
                    orderNo, labelReceiveId, labelBoxNo, userId, Store.Now());
                db.Commit();
                return count;
            }
        }
        #endregion

        #region 共通（本组）
        /// <summary>已出库（收集已结束）的拣货数：拣货单的行 P 的部品（预约出库时也按批号）</summary>
        const string IssuedQty = "IFNULL((SELECT SUM(D.OUT_QTY) FROM T_PLAN_ASSIGN_DTL D JOIN T_PLAN_ASSIGN A ON A.ASSIGN_ID = D.ASSIGN_ID"
            + " WHERE A.SCHEDULE_ID = P.SCHEDULE_ID AND A.OUT_TYPE = P.OUT_TYPE AND (P.OUT_TYPE <> 'L4501' OR A.SEQ = P.SEQ AND D.PART_LOT = P.PART_LOT)"
            + " AND D.PART_CD = P.PART_CD AND A.STATUS = 'L2802'), 0)";

        /// <summary>预约出库的拣货单（部品不为空时只该部品，批号不为空时只该批号）；已拣数含拣货中和已出库</summary>
        static DataSet ReserveParts(string scheduleId, string seq, string partCd, string partLot)
        {
            return Store.Select("SELECT PART_CD, PART_LOT, SAP_LOCATION, POSITION_CD, ACTUAL_QTY, ORDER_QTY, OUT_QTY,"
                + " CASE WHEN ORDER_QTY <= OUT_QTY THEN 1 ELSE 0 END AS OUT_FLAG FROM (SELECT P.*,"
                + " IFNULL((SELECT SUM(D.OUT_QTY) FROM T_PLAN_ASSIGN_DTL D JOIN T_PLAN_ASSIGN A ON A.ASSIGN_ID = D.ASSIGN_ID"
                + " WHERE A.SCHEDULE_ID = P.SCHEDULE_ID AND A.SEQ = P.SEQ AND A.OUT_TYPE = P.OUT_TYPE AND D.PART_CD = P.PART_CD AND D.PART_LOT = P.PART_LOT), 0) AS OUT_QTY"
                + " FROM T_PLAN_PART P WHERE P.SCHEDULE_ID = @p0 AND P.SEQ = @p1 AND P.OUT_TYPE = 'L4501' AND (@p2 = '' OR P.PART_CD = @p2) AND (@p3 = '' OR P.PART_LOT = @p3))"
                + " ORDER BY OUT_FLAG, POSITION_CD, PART_CD, PART_LOT", scheduleId, seq, partCd, partLot);
        }

        /// <summary>收货出库的部品表（部品不为空时只该部品）：历史出库数和当前（拣货中）出库数</summary>
        static DataSet IssueParts(string scheduleId, string outType, string partCd)
        {
            return Store.Select("SELECT PART_CD, SAP_LOCATION, POSITION_CD, ACTUAL_QTY, ORDER_QTY, OUT_QTY_HIS, OUT_QTY,"
                + " CASE WHEN ORDER_QTY <= OUT_QTY_HIS + OUT_QTY THEN 1 ELSE 0 END AS OUT_FLAG FROM (SELECT P.*, " + IssuedQty + " AS OUT_QTY_HIS,"
                + " IFNULL((SELECT SUM(D.OUT_QTY) FROM T_PLAN_ASSIGN_DTL D JOIN T_PLAN_ASSIGN A ON A.ASSIGN_ID = D.ASSIGN_ID"
                + " WHERE A.SCHEDULE_ID = P.SCHEDULE_ID AND A.OUT_TYPE = P.OUT_TYPE AND D.PART_CD = P.PART_CD AND A.STATUS = 'L2801'), 0) AS OUT_QTY"
                + " FROM T_PLAN_PART P WHERE P.SCHEDULE_ID = @p0 AND P.OUT_TYPE = @p1 AND (@p2 = '' OR P.PART_CD = @p2))"
                + " ORDER BY OUT_FLAG, POSITION_CD, PART_CD", scheduleId, outType, partCd);
        }

        /// <summary>拣货一箱记入拣货中的收集；该箱在拣货中的数量合计不可超过其在库数。outType 不为 null 时收集取其出库类型</summary>
        static string Pick(string scheduleId, string seq, string assignId, string outType, string receiveId, string boxNo, string partCd, string partLot, string positionCd, string outQty, string nextOutFlg, string userId)
        {
            try
            {
                decimal qty = Store.Num(outQty);
                using (Store db = new Store())
                {
                    if (qty <= 0 || db.Query("SELECT ASSIGN_ID FROM T_PLAN_ASSIGN WHERE ASSIGN_ID = @p0 AND SCHEDULE_ID = @p1 AND SEQ = @p2 AND STATUS = 'L2801'",
                        assignId, scheduleId, seq).Tables[0].Rows.Count == 0)
                    {
                        return "ERROR";
                    }
                    object free = db.Scalar("SELECT S.CURR_QTY - IFNULL((SELECT SUM(D.OUT_QTY) FROM T_PLAN_ASSIGN_DTL D JOIN T_PLAN_ASSIGN A ON A.ASSIGN_ID = D.ASSIGN_ID"
                        + " WHERE D.RECEIVE_ID = S.RECEIVE_ID AND D.BOX_NO = S.BOX_NO AND A.STATUS = 'L2801'), 0)"
                        + " FROM T_PART_STOCK_DTL S WHERE S.RECEIVE_ID = @p0 AND S.BOX_NO = @p1 AND S.PART_CD = @p2 AND S.PART_LOT = @p3 AND S.STATUS_FLAG = 'L2401'",
                        receiveId, boxNo, partCd, partLot);
                    if (free == null || Convert.ToDecimal(free) < qty)
                    {
                        return "ERROR";
                    }
                    if (outType != null)
                    {
                        db.Exec("UPDATE T_PLAN_ASSIGN SET OUT_TYPE = @p1 WHERE ASSIGN_ID = @p0", assignId, outType);
                    }
                    db.Exec("INSERT INTO T_PLAN_ASSIGN_DTL (ASSIGN_ID, RECEIVE_ID, BOX_NO, PART_CD, PART_LOT, POSITION_CD, OUT_QTY, NEXT_OUT_FLG, USER_ID, CREATE_DT)"
                        + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                        assignId, receiveId, boxNo, partCd, partLot, positionCd, qty, nextOutFlg, userId, Store.Now());
                    db.Commit();
                    return "OK";
                }
            }
            catch (Exception)
            {
                return "ERROR";
            }
        }

        /// <summary>收集中拣货的各箱出库：减在库数（不足时 false）、记在库履历，收集改为已出库</summary>
        static bool Issue(Store db, string assignId, string formId, string userId)
        {
            DataTable assign = db.Query("SELECT OUT_TYPE FROM T_PLAN_ASSIGN WHERE ASSIGN_ID = @p0 AND STATUS = 'L2801'", assignId).Tables[0];
            if (assign.Rows.Count == 0)
            {
                return false;
            }
            string now = Store.Now();
            foreach (DataRow pick in db.Query("SELECT * FROM T_PLAN_ASSIGN_DTL WHERE ASSIGN_ID = @p0 ORDER BY DTL_ID", assignId).Tables[0].Rows)
            {
                if (!StockOut(db, pick["RECEIVE_ID"].ToString(), pick["BOX_NO"].ToString(), Convert.ToDecimal(pick["OUT_QTY"]),
                    assign.Rows[0]["OUT_TYPE"].ToString(), assignId, formId, userId, now))
                {
                    return false;
                }
            }
            db.Exec("UPDATE T_PLAN_ASSIGN SET STATUS = 'L2802', UPDATE_USER = @p1, UPDATE_DT = @p2 WHERE ASSIGN_ID = @p0", assignId, userId, now);
            return true;
        }

        /// <summary>一箱出库：在库数足够时减去并记在库履历 (OUT)</summary>
        static bool StockOut(Store db, string receiveId, string boxNo, decimal qty, string reasonCd, string refNo, string formId, string userId, string now)
        {
            if (db.Exec("UPDATE T_PART_STOCK_DTL SET CURR_QTY = CURR_QTY - @p2, UPDATE_USER = @p3, UPDATE_DT = @p4"
                + " WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1 AND STATUS_FLAG = 'L2401' AND CURR_QTY >= @p2", receiveId, boxNo, qty, userId, now) == 0)
            {
                return false;
            }
            db.Exec("INSERT INTO T_PART_STOCK_HIS (RECEIVE_ID, BOX_NO, PART_CD, PART_LOT, POSITION_CD, QTY, OPER_TYPE, REASON_CD, REF_NO, USER_ID, FORM_ID, CREATE_DT)"
                + " SELECT RECEIVE_ID, BOX_NO, PART_CD, PART_LOT, POSITION_CD, @p2, 'OUT', @p3, @p4, @p5, @p6, @p7 FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1",
                receiveId, boxNo, -qty, reasonCd, refNo, userId, formId, now);
            return true;
        }

        /// <summary>计划的拣货单全部出库时，计划改为完成 (L2705)</summary>
        static void CloseSchedule(Store db, string scheduleId)
        {
            db.Exec("UPDATE T_PLAN_SCHEDULE SET STATUS = 'L2705' WHERE SCHEDULE_ID = @p0 AND NOT EXISTS (SELECT 1 FROM T_PLAN_PART P"
                + " WHERE P.SCHEDULE_ID = @p0 AND P.ORDER_QTY > " + IssuedQty + ")", scheduleId);
        }

        /// <summary>出库单 (P-) 的一箱出库：单上有该部品时减在库数、记在库履历和出库记录</summary>
        static string OrderIssue(string orderNo, string receiveId, string boxNo, string partCd, string outQty, string userId)
        {
            try
            {
                decimal qty = Store.Num(outQty);
                using (Store db = new Store())
                {
                    string now = Store.Now();
                    if (qty <= 0 || db.Query("SELECT PART_CD FROM T_PLAN_OUT_ORDER_DTL WHERE ORDER_NO = @p0 AND PART_CD = @p1", orderNo, partCd).Tables[0].Rows.Count == 0
                        || db.Query("SELECT PART_CD FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1 AND PART_CD = @p2", receiveId, boxNo, partCd).Tables[0].Rows.Count == 0
                        || !StockOut(db, receiveId, boxNo, qty, "", orderNo, "PLP6000", userId, now))
                    {
                        return "ERROR";
                    }
                    db.Exec("INSERT INTO T_PLAN_OUT_REC (ORDER_NO, RECEIVE_ID, BOX_NO, PART_CD, PART_LOT, POSITION_CD, OUT_QTY, USER_ID, CREATE_DT)"
                        + " SELECT @p0, RECEIVE_ID, BOX_NO, PART_CD, PART_LOT, POSITION_CD, @p3, @p4, @p5 FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = @p1 AND BOX_NO = @p2",
                        orderNo, receiveId, boxNo, qty, userId, now);
                    db.Commit();
                    return "OK";
                }
            }
            catch (Exception)
            {
                return "ERROR";
            }
        }
        #endregion
    }
}
