// 替身：ws.asmx 的成品入库/出货部分（HT0060 成品入库、HT0070 成品出货）。
// 表：T_ORDER_PRODUCT（订单·成品）、T_PRODUCT_LABEL（成品标签 CT）、M_PRODUCT_BOX（铲托 CB / T-）、
// T_PRODUCT_STOCK（成品在库：标签·铲托·货架位）、T_OUT_PLAN / T_OUT_PLAN_DTL（出货计划 CH）、T_PRODUCT_OUT（出货实绩）。
using System;
using System.Data;
using System.Globalization;
using System.Web.Services;

namespace ZALREDOR.Server
{
    public partial class ws
    {
        #region 成品入库 (HT0060)
        /// <summary>铲托（CB^铲托号）：铲托名 T_PRODUCT_BOX_NAME</summary>
        [WebMethod]
        public DataSet HT0060_005(string palletCd)
        {
            return Store.Select("SELECT T_PRODUCT_BOX_CD, T_PRODUCT_BOX_NAME FROM M_PRODUCT_BOX WHERE T_PRODUCT_BOX_CD = @p0", palletCd);
        }

        /// <summary>成品标签（CT^标签号）：订单号、船号、图纸号、部品符号、数量、当前位置</summary>
        [WebMethod]
        public DataSet HT0060_001(string productLabelId)
        {
            return Store.Select("SELECT L.LABEL_ID, L.ORDER_ID, O.BOARD_ID, O.PAPER_ID, L.PRODUCT_ID, L.QTY, L.POSITION_CD FROM T_PRODUCT_LABEL L"
                + " JOIN T_ORDER_PRODUCT O ON O.ORDER_ID = L.ORDER_ID AND O.PRODUCT_ID = L.PRODUCT_ID WHERE L.LABEL_ID = @p0", productLabelId);
        }

        /// <summary>标签的入库记录（已入库）</summary>
        [WebMethod]
        public DataSet HT0060_002(string productLabelId)
        {
            return Store.Select("SELECT LABEL_ID, T_PRODUCT_BOX_NAME, POSITION_CD, IN_QTY FROM T_PRODUCT_STOCK WHERE LABEL_ID = @p0", productLabelId);
        }

        /// <summary>成品入库：标签放到铲托上、入库到货架位</summary>
        [WebMethod]
        public bool HT0060_004(string productLabelId, string palletName, string statusCd, string operatorUserId, string fromPositionCd, string toPositionCd, string orderId, string productId, string labelId2, string qty)
        {
            try
            {
                using (Store db = new Store())
                {
                    string now = Store.Now();
                    int n = db.Exec("INSERT INTO T_PRODUCT_STOCK (LABEL_ID, T_PRODUCT_BOX_NAME, POSITION_CD, FROM_POSITION_CD, ORDER_ID, PRODUCT_ID, IN_QTY, CURR_QTY, STATUS_CD, IN_USER, IN_DT, UPDATE_USER, UPDATE_DT)"
                        + " SELECT L.LABEL_ID, B.T_PRODUCT_BOX_NAME, P.POSITION_CD, @p3, L.ORDER_ID, L.PRODUCT_ID, @p4, @p4, @p5, @p6, @p7, @p6, @p7"
                        + " FROM T_PRODUCT_LABEL L, M_PRODUCT_BOX B, M_POSITION P WHERE L.LABEL_ID = @p0 AND B.T_PRODUCT_BOX_NAME = @p1 AND P.POSITION_CD = @p2",
                        productLabelId, palletName, toPositionCd, fromPositionCd, Store.Num(qty), statusCd, operatorUserId, now);
                    if (n != 1)
                    {
                        return false;
                    }
                    db.Exec("UPDATE T_PRODUCT_LABEL SET POSITION_CD = @p1 WHERE LABEL_ID = @p0", productLabelId, toPositionCd);
                    db.Commit();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>订单·部品符号的待入库数量 (QTY) 和订单总数量 (SUM_QTY)</summary>
        [WebMethod]
        public DataSet HT0060_003(string orderId, string productId)
        {
            return Store.Select("SELECT O.QTY - IFNULL((SELECT SUM(S.IN_QTY) FROM T_PRODUCT_STOCK S WHERE S.ORDER_ID = O.ORDER_ID AND S.PRODUCT_ID = O.PRODUCT_ID), 0) AS QTY,"
                + " O.QTY AS SUM_QTY FROM T_ORDER_PRODUCT O WHERE O.ORDER_ID = @p0 AND O.PRODUCT_ID = @p1", orderId, productId);
        }
        #endregion

        #region 成品出货 (HT0070)
        /// <summary>标签的出货记录</summary>
        [WebMethod]
        public DataSet HT0070_001(string productLabelId)
        {
            return Store.Select("SELECT LABEL_ID, OUT_PLAN_ID, T_PRODUCT_BOX_NAME FROM T_PRODUCT_OUT WHERE LABEL_ID = @p0", productLabelId);
        }

        /// <summary>出货计划（CH^计划号）：OUT_STATUS</summary>
        [WebMethod]
        public DataSet HT0070_007(string outPlanId)
        {
            return Store.Select("SELECT OUT_PLAN_ID, OUT_STATUS FROM T_OUT_PLAN WHERE OUT_PLAN_ID = @p0", outPlanId);
        }

        /// <summary>铲托已用于出货计划的记录</summary>
        [WebMethod]
        public DataSet HT0070_011(string palletName)
        {
            return Store.Select("SELECT DISTINCT OUT_PLAN_ID, T_PRODUCT_BOX_NAME FROM T_PRODUCT_OUT WHERE T_PRODUCT_BOX_NAME = @p0", palletName);
        }

        /// <summary>铲托上的成品在库</summary>
        [WebMethod]
        public DataSet HT0070_010(string palletName)
        {
            return Store.Select("SELECT LABEL_ID, T_PRODUCT_BOX_NAME, POSITION_CD, ORDER_ID, PRODUCT_ID, CURR_QTY FROM T_PRODUCT_STOCK WHERE T_PRODUCT_BOX_NAME = @p0 AND CURR_QTY > 0", palletName);
        }

        /// <summary>铲托上的成品在库合计（一行）</summary>
        [WebMethod]
        public DataSet HT0070_009(string palletName)
        {
            return Store.Select("SELECT IFNULL(SUM(CURR_QTY), 0) AS CURR_QTY FROM T_PRODUCT_STOCK WHERE T_PRODUCT_BOX_NAME = @p0 AND CURR_QTY > 0", palletName);
        }

        /// <summary>成品出货：铲托上的全部在库按出货计划出货（位置、订单、部品符号由在库求得）</summary>
        [WebMethod]
        public bool HT0070_002(string outPlanId, string palletName, string statusCd, string operatorUserId, string fromPositionCd, string toPositionCd, string orderId, string productId, string labelId2, string qty, string remark)
        {
            try
            {
                using (Store db = new Store())
                {
                    string now = Store.Now();
                    if (db.Query("SELECT 1 FROM T_OUT_PLAN WHERE OUT_PLAN_ID = @p0 AND OUT_STATUS <> 'M2003'", outPlanId).Tables[0].Rows.Count == 0)
                    {
                        return false;
                    }
                    int n = db.Exec("INSERT INTO T_PRODUCT_OUT (LABEL_ID, OUT_PLAN_ID, T_PRODUCT_BOX_NAME, POSITION_CD, ORDER_ID, PRODUCT_ID, QTY, STATUS_CD, USER_ID, CREATE_DT)"
                        + " SELECT LABEL_ID, @p0, T_PRODUCT_BOX_NAME, POSITION_CD, ORDER_ID, PRODUCT_ID, CURR_QTY, @p2, @p3, @p4 FROM T_PRODUCT_STOCK WHERE T_PRODUCT_BOX_NAME = @p1 AND CURR_QTY > 0",
                        outPlanId, palletName, statusCd, operatorUserId, now);
                    if (n == 0)
                    {
                        return false;
                    }
                    db.Exec("UPDATE T_PRODUCT_STOCK SET CURR_QTY = 0, UPDATE_USER = @p1, UPDATE_DT = @p2 WHERE T_PRODUCT_BOX_NAME = @p0 AND CURR_QTY > 0", palletName, operatorUserId, now);
                    db.Commit();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>出货计划的计划数量 (PRO_COUNT) 和已出货数量 (CURR_QTY)；画面按文字比较，两者用同一格式</summary>
        [WebMethod]
        public DataSet HT0070_004(string outPlanId)
        {
            DataRow r = Store.Select("SELECT IFNULL((SELECT SUM(QTY) FROM T_OUT_PLAN_DTL WHERE OUT_PLAN_ID = @p0), 0) AS PRO_COUNT,"
                + " IFNULL((SELECT SUM(QTY) FROM T_PRODUCT_OUT WHERE OUT_PLAN_ID = @p0), 0) AS CURR_QTY", outPlanId).Tables[0].Rows[0];
            DataTable t = new DataTable("HT0070_004");
            t.Columns.Add("PRO_COUNT", typeof(string));
            t.Columns.Add("CURR_QTY", typeof(string));
            t.Rows.Add(Convert.ToDecimal(r["PRO_COUNT"]).ToString("0.####", CultureInfo.InvariantCulture),
                Convert.ToDecimal(r["CURR_QTY"]).ToString("0.####", CultureInfo.InvariantCulture));
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }

        /// <summary>出货计划状态：M2002 出货中 / M2003 出货完了</summary>
        [WebMethod]
        public bool HT0070_005(string outPlanId, string operatorUserId, string outStatus)
        {
            using (Store db = new Store())
            {
                if (db.Exec("UPDATE T_OUT_PLAN SET OUT_STATUS = @p2, UPDATE_USER = @p1, UPDATE_DT = @p3 WHERE OUT_PLAN_ID = @p0", outPlanId, operatorUserId, outStatus, Store.Now()) != 1)
                {
                    return false;
                }
                db.Commit();
                return true;
            }
        }
        #endregion
    }
}
