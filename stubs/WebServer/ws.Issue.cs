// 替身：ws.asmx 的材料出库部分（HT0010 附件出库、HT0020 个别出库、PLP3117 临时出库、PLP3020 部品在库检索、
// PLP3060 部品仓库退料）和越权出库的用户确认（PLP6001）。
// 表：T_PART_STOCK_DTL（箱在库）、T_PART_STOCK_HIS（在库履历）、T_PART_OUT_PLAN（工单的部品出库计划）。
using System;
using System.Data;
using System.Web.Services;

namespace ZALREDOR.Server
{
    public partial class ws
    {
        #region 越权出库用户确认 (PLP6001)
        /// <summary>用户名・密码正确，且该用户的角色拥有 (FORM_ID, FUNC_ID) 的权限时为 true</summary>
        [WebMethod]
        public bool PLP6001_CheckUser(string userId, string password, string formId, string funcId)
        {
            return Store.Select("SELECT U.USER_CD FROM M_USER U JOIN M_ROLE_FUNC R ON R.ROLE_ID = U.ROLE_ID"
                + " WHERE U.USER_CD = @p0 AND U.PASSWORD = @p1 AND R.FORM_ID = @p2 AND R.FUNC_ID = @p3",
                userId, password, formId, funcId).Tables[0].Rows.Count > 0;
        }
        #endregion

        #region 附件出库・个别出库 (HT0010, HT0020)
        /// <summary>工单的部品出库计划：计划数 QTY、已出库数 OUT_QTY（工单号取 '-' 之前的部分，与出库登记相同）</summary>
        [WebMethod]
        public DataSet HT0010_GetPART_OUT_PLAN(string partCd, string workOrderNo)
        {
            return Store.Select("SELECT WORK_ORDER_NO, PART_CD, QTY, OUT_QTY FROM T_PART_OUT_PLAN WHERE PART_CD = @p0 AND WORK_ORDER_NO = @p1",
                partCd, workOrderNo.Split('-')[0]);
        }

        /// <summary>先进先出的基准：该部品可出库（在库且未锁定）的箱中最早的接收日</summary>
        [WebMethod]
        public DataSet HT0010_GetIN_DATE(string partCd)
        {
            return Store.Select("SELECT RECEIVE_DATE FROM T_PART_STOCK_DTL WHERE PART_CD = @p0 AND CURR_QTY > 0 AND STATUS_FLAG <> 'L2402'"
                + " ORDER BY RECEIVE_DATE LIMIT 1", partCd);
        }

        /// <summary>扫描的箱的接收日</summary>
        [WebMethod]
        public DataSet HT0010_GetNOWIN_DATE(string receiveId, string boxNo)
        {
            return Store.Select("SELECT RECEIVE_DATE FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1", receiveId, boxNo);
        }

        /// <summary>
        /// 部品出库：箱的在库数减去出库数，记录出库履历（工单号或托盘号、理由、责任人、操作者、画面ID），
        /// 工单上有该部品的计划时累计其已出库数。画面读取后在库数已变、数量不对或箱已锁定时为 false
        /// </summary>
        [WebMethod]
        public bool HT0010(string responsibleUserCd, string refNo, string unused, string operatorUserId, string receiveId, string partCd, string partLot, string boxNo, string positionCd, string outQty, string currQty, string reasonCd, string formId)
        {
            try
            {
                decimal qty = Store.Num(outQty);
                using (Store db = new Store())
                {
                    DataTable box = db.Query("SELECT CURR_QTY, STATUS_FLAG FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1 AND PART_CD = @p2 AND POSITION_CD = @p3",
                        receiveId, boxNo, partCd, positionCd).Tables[0];
                    if (box.Rows.Count == 0 || box.Rows[0]["STATUS_FLAG"].ToString() == "L2402")
                    {
                        return false;
                    }
                    decimal curr = Convert.ToDecimal(box.Rows[0]["CURR_QTY"]);
                    if (qty <= 0 || qty > curr || curr != Store.Num(currQty))
                    {
                        return false;
                    }
                    string now = Store.Now();
                    db.Exec("UPDATE T_PART_STOCK_DTL SET CURR_QTY = @p2, UPDATE_USER = @p3, UPDATE_DT = @p4 WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1",
                        receiveId, boxNo, curr - qty, operatorUserId, now);
                    db.Exec("INSERT INTO T_PART_STOCK_HIS (RECEIVE_ID, BOX_NO, PART_CD, PART_LOT, POSITION_CD, QTY, OPER_TYPE, REASON_CD, REF_NO, RESPONSIBLE_USER, USER_ID, FORM_ID, CREATE_DT)"
                        + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 'OUT', @p6, @p7, @p8, @p9, @p10, @p11)",
                        receiveId, boxNo, partCd, partLot, positionCd, -qty, reasonCd, refNo, responsibleUserCd, operatorUserId, formId, now);
                    db.Exec("UPDATE T_PART_OUT_PLAN SET OUT_QTY = OUT_QTY + @p2 WHERE WORK_ORDER_NO = @p0 AND PART_CD = @p1", refNo, partCd, qty);
                    db.Commit();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region 部品在库检索・临时出库 (PLP3020, PLP3117)
        /// <summary>箱的在库：货架位和在库数</summary>
        [WebMethod]
        public DataSet PLP3020_GetPartStockInfo(string receiveId, string boxNo)
        {
            return Store.Select("SELECT RECEIVE_ID, PART_CD, POSITION_CD, PART_LOT, BOX_NO, CURR_QTY FROM T_PART_STOCK_DTL"
                + " WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1 AND CURR_QTY > 0", receiveId, boxNo);
        }

        /// <summary>临时出库时扫描的箱的在库</summary>
        [WebMethod]
        public DataSet PLP3115_GetScanBoxInfo(string receiveId, string boxNo)
        {
            return PLP3020_GetPartStockInfo(receiveId, boxNo);
        }

        /// <summary>
        /// 临时出库：箱的在库数减去出库数，以备注记录履历。
        /// 返回 "OK"；数据库错误 "ERROR"；不能出库时返回消息代码（箱不在库、数量不对、超过在库数、箱已锁定）
        /// </summary>
        [WebMethod]
        public string F_PLP3117(string receiveId, string boxNo, string partCd, string partLot, string positionCd, float outQty, string remark, string hidFlg, string operatorUserId)
        {
            try
            {
                decimal qty = (decimal)outQty;
                using (Store db = new Store())
                {
                    DataTable box = db.Query("SELECT CURR_QTY, STATUS_FLAG FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1 AND PART_CD = @p2 AND POSITION_CD = @p3 AND CURR_QTY > 0",
                        receiveId, boxNo, partCd, positionCd).Tables[0];
                    if (box.Rows.Count == 0)
                    {
                        return "MSG_PLP3115_007";
                    }
                    decimal curr = Convert.ToDecimal(box.Rows[0]["CURR_QTY"]);
                    if (qty <= 0)
                    {
                        return "MSG_PLP3115_018";
                    }
                    if (qty > curr)
                    {
                        return "MSG_PLP3115_019";
                    }
                    if (box.Rows[0]["STATUS_FLAG"].ToString() == "L2402")
                    {
                        return "MSG_HT0010_005";
                    }
                    string now = Store.Now();
                    db.Exec("UPDATE T_PART_STOCK_DTL SET CURR_QTY = @p2, UPDATE_USER = @p3, UPDATE_DT = @p4 WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1",
                        receiveId, boxNo, curr - qty, operatorUserId, now);
                    db.Exec("INSERT INTO T_PART_STOCK_HIS (RECEIVE_ID, BOX_NO, PART_CD, PART_LOT, POSITION_CD, QTY, OPER_TYPE, REMARK, USER_ID, FORM_ID, CREATE_DT)"
                        + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 'OUT', @p6, @p7, 'PLP3117', @p8)",
                        receiveId, boxNo, partCd, partLot, positionCd, -qty, remark, operatorUserId, now);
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

        #region 部品仓库退料 (PLP3060)
        /// <summary>
        /// 退料：箱退回到备件仓位。箱已有在库记录时加上退料数并移到该仓位，没有时新建在库（部品须在部品主数据中）；
        /// 记录履历。失败时返回 "ERROR"
        /// </summary>
        [WebMethod]
        public string F_PLP3060(string positionCd, string partCd, string partLot, string receiveId, string boxNo, string qty, string operatorUserId)
        {
            try
            {
                decimal q = Store.Num(qty);
                using (Store db = new Store())
                {
                    string now = Store.Now();
                    int n = db.Exec("UPDATE T_PART_STOCK_DTL SET CURR_QTY = CURR_QTY + @p4, POSITION_CD = @p3, UPDATE_USER = @p5, UPDATE_DT = @p6"
                        + " WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1 AND PART_CD = @p2", receiveId, boxNo, partCd, positionCd, q, operatorUserId, now);
                    if (n == 0)
                    {
                        n = db.Exec("INSERT INTO T_PART_STOCK_DTL (RECEIVE_ID, BOX_NO, PART_CD, PART_LOT, POSITION_CD, CURR_QTY, STATUS_FLAG, RECEIVE_DATE, EFFECTIVE_DT, UPDATE_USER, UPDATE_DT)"
                            + " SELECT @p0, @p1, P.PART_CD, @p3, @p4, @p5, 'L2401', IFNULL(R.RECEIVE_DATE, @p7), R.EFFECTIVE_DT, @p6, @p7"
                            + " FROM M_PART P LEFT JOIN T_PART_RECEIVE_DTL R ON R.RECEIVE_ID = @p0 AND R.BOX_NO = @p1 WHERE P.PART_CD = @p2",
                            receiveId, boxNo, partCd, partLot, positionCd, q, operatorUserId, now);
                        if (n != 1)
                        {
                            return "ERROR";
                        }
                    }
                    db.Exec("INSERT INTO T_PART_STOCK_HIS (RECEIVE_ID, BOX_NO, PART_CD, PART_LOT, POSITION_CD, QTY, OPER_TYPE, USER_ID, FORM_ID, CREATE_DT)"
                        + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 'RETURN', @p6, 'PLP3060', @p7)",
                        receiveId, boxNo, partCd, partLot, positionCd, q, operatorUserId, now);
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
