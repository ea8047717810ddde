// 替身：ZALREDOR 的 Web 服务 ws.asmx 中 SMT 配料照合的方法 (PLP4025, PLP4020, PLP4021, PLP4022, PLP4035)。
// 表：M_SMT_LINE, M_SMT_MODEL, M_SMT_BOM, T_SMT_SCHEDULE, T_SMT_MATERIAL, T_SMT_OR_PART, T_SMT_SCAN_CHECK, T_SMT_SPLICE (schema.sql)。
using System;
using System.Data;
using System.Web.Services;

namespace ZALREDOR.Server
{
    public partial class ws
    {
        #region SMT 配料照合
        // 计划的物料表中，部品 @p1 是该行的部品或其登记的 OR 部品
        const string SmtRowPart = "(M.CD_PARTS = @p1 OR EXISTS (SELECT 1 FROM T_SMT_OR_PART O WHERE O.SCHEDULE_ID = M.SCHEDULE_ID AND O.PART_CD = M.CD_PARTS AND O.OR_PART_CD = @p1))";

        /// <summary>SMT 产线</summary>
        [WebMethod]
        public DataSet PLP4025_GetLineList()
        {
            return Store.Select("SELECT LINE_ID, LINE_NAME FROM M_SMT_LINE ORDER BY LINE_ID");
        }

        /// <summary>AB面 字典 (L39)</summary>
        [WebMethod]
        public DataSet PLP4025_GetDictList()
        {
            return GetDictList("L39");
        }

        /// <summary>该日有 SMT 计划的机种；产线、AB面 为空时不限</summary>
        [WebMethod]
        public DataSet PLP4025_GetFCodeList(string productDate, string lineId, string abFace)
        {
            return Store.Select("SELECT DISTINCT S.F_CODE, S.F_CODE || ' ' || M.F_CODENAME AS F_CODENAME FROM T_SMT_SCHEDULE S JOIN M_SMT_MODEL M ON M.F_CODE = S.F_CODE"
                + " WHERE S.PRODUCT_DATE = @p0 AND (@p1 = '' OR S.LINE_ID = @p1) AND (@p2 = '' OR S.AB = @p2) ORDER BY S.F_CODE",
                productDate, lineId ?? "", abFace ?? "");
        }

        /// <summary>该日的 SMT 计划；机种、产线、AB面 为空时不限</summary>
        [WebMethod]
        public DataSet PLP4025_GetScheduleList(DateTime productDate, string fCode, string lineId, string abFace)
        {
            return Store.Select("SELECT S.SCHEDULE_ID, S.SCHEDULE_ID || ' ' || S.LINE_ID || ' ' || D.DICT_NAME AS SCHEDULE_NAME"
                + " FROM T_SMT_SCHEDULE S JOIN M_DICT D ON D.DICT_TYPE = 'L39' AND D.DICT_CD = S.AB"
                + " WHERE S.PRODUCT_DATE = @p0 AND (@p1 = '' OR S.F_CODE = @p1) AND (@p2 = '' OR S.LINE_ID = @p2) AND (@p3 = '' OR S.AB = @p3) ORDER BY S.SCHEDULE_ID",
                productDate.ToString("yyyy-MM-dd"), fCode ?? "", lineId ?? "", abFace ?? "");
        }

        /// <summary>产线 (L3802) 配料照合已完成</summary>
        [WebMethod]
        public bool PLP4020_IsChanXianChecked(string scheduleId)
        {
            return SmtChecked(scheduleId, "L3802");
        }

        /// <summary>仓库 (L3801) 配料照合已完成</summary>
        [WebMethod]
        public bool PLP4020_IsCangkuChecked(string scheduleId)
        {
            return SmtChecked(scheduleId, "L3801");
        }

        static bool SmtChecked(string scheduleId, string sectionCd)
        {
            return Store.Select("SELECT 1 FROM T_SMT_SCAN_CHECK WHERE SCHEDULE_ID = @p0 AND SECTION_CD = @p1 AND COMPLETE_FLG = '1'",
                scheduleId, sectionCd).Tables[0].Rows.Count > 0;
        }

        /// <summary>计划的 SMT 计划号</summary>
        [WebMethod]
        public string PLP4022_GetSMTScheduleId(string scheduleId)
        {
            DataTable t = Store.Select("SELECT SMT_SCHEDULE_ID FROM T_SMT_SCHEDULE WHERE SCHEDULE_ID = @p0", scheduleId).Tables[0];
            return t.Rows.Count > 0 ? t.Rows[0][0].ToString() : "";
        }

        /// <summary>照合画面打开时（结果不用）：画面总是从新的 SEQ 开始，不改存储（别的终端进行中的照合不可删除）</summary>
        [WebMethod]
        public void F_PLP4020_0(string scheduleId)
        {
        }

        /// <summary>计划的 SMT 物料表（按格板顺序），PART_CD_OR 为最近登记的 OR 部品</summary>
        [WebMethod]
        public DataSet PLP4020_GetSMTMaterialList(string scheduleId)
        {
            return Store.Select("SELECT M.NA_MODEL, M.LANE, M.CD_PARTS, IFNULL((SELECT O.OR_PART_CD FROM T_SMT_OR_PART O WHERE O.SCHEDULE_ID = M.SCHEDULE_ID AND O.PART_CD = M.CD_PARTS"
                + " ORDER BY O.CREATE_DT DESC LIMIT 1), '') AS PART_CD_OR FROM T_SMT_MATERIAL M WHERE M.SCHEDULE_ID = @p0 ORDER BY M.LANE", scheduleId);
        }

        /// <summary>部品在计划物料表中的格板（升序）</summary>
        [WebMethod]
        public DataSet PLP4020_GetSMTMaterialLane(string scheduleId, string partCd)
        {
            return Store.Select("SELECT LANE, NA_MODEL FROM T_SMT_MATERIAL WHERE SCHEDULE_ID = @p0 AND CD_PARTS = @p1 ORDER BY LANE", scheduleId, partCd);
        }

        /// <summary>OR 部品所代替的物料表部品；没有时为空</summary>
        [WebMethod]
        public string PLP4020_GetSMTOrPartCD(string scheduleId, string partCd)
        {
            DataTable t = Store.Select("SELECT O.PART_CD FROM T_SMT_OR_PART O WHERE O.SCHEDULE_ID = @p0 AND O.OR_PART_CD = @p1"
                + " AND EXISTS (SELECT 1 FROM T_SMT_MATERIAL M WHERE M.SCHEDULE_ID = O.SCHEDULE_ID AND M.CD_PARTS = O.PART_CD) ORDER BY O.CREATE_DT DESC", scheduleId, partCd).Tables[0];
            return t.Rows.Count > 0 ? t.Rows[0][0].ToString() : "";
        }

        /// <summary>登记一行照合；seq = -1 时为该计划、区分取新的 SEQ。返回 SEQ</summary>
        [WebMethod]
        public string F_PLP4020_1(string scheduleId, int seq, string sectionCd, string lineId, string naModel, string fCode, string userId, string result, string lane, string partCd, string partLot)
        {
            using (Store db = new Store())
            {
                if (seq == -1)
                {
                    seq = Convert.ToInt32(db.Scalar("SELECT IFNULL(MAX(SEQ), 0) + 1 FROM T_SMT_SCAN_CHECK WHERE SCHEDULE_ID = @p0 AND SECTION_CD = @p1", scheduleId, sectionCd));
                }
                db.Exec("INSERT INTO T_SMT_SCAN_CHECK (SCHEDULE_ID, SEQ, SECTION_CD, DTL_NO, LINE_ID, NA_MODEL, F_CODE, USER_ID, RESULT, LANE, PART_CD, PART_LOT, CREATE_DT)"
                    + " SELECT @p0, @p1, @p2, IFNULL(MAX(DTL_NO), 0) + 1, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11 FROM T_SMT_SCAN_CHECK WHERE SCHEDULE_ID = @p0 AND SEQ = @p1 AND SECTION_CD = @p2",
                    scheduleId, seq, sectionCd, lineId, naModel, fCode, userId, result, lane, partCd, partLot, Store.Now());
                db.Commit();
            }
            return seq.ToString();
        }

        /// <summary>照合完成；没有未完成的行时 ERROR</summary>
        [WebMethod]
        public string F_PLP4020_2(string scheduleId, int seq, string sectionCd, string userId)
        {
            using (Store db = new Store())
            {
                int n = db.Exec("UPDATE T_SMT_SCAN_CHECK SET COMPLETE_FLG = '1', COMPLETE_USER = @p3, COMPLETE_DT = @p4 WHERE SCHEDULE_ID = @p0 AND SEQ = @p1 AND SECTION_CD = @p2 AND COMPLETE_FLG = '0'",
                    scheduleId, seq, sectionCd, userId, Store.Now());
                db.Commit();
                return n > 0 ? "OK" : "ERROR";
            }
        }

        /// <summary>清空照合：删除该次照合的行；没有时 ERROR</summary>
        [WebMethod]
        public string F_PLP4020_3(string scheduleId, int seq, string sectionCd)
        {
            using (Store db = new Store())
            {
                int n = db.Exec("DELETE FROM T_SMT_SCAN_CHECK WHERE SCHEDULE_ID = @p0 AND SEQ = @p1 AND SECTION_CD = @p2", scheduleId, seq, sectionCd);
                db.Commit();
                return n > 0 ? "OK" : "ERROR";
            }
        }

        /// <summary>操作担当已登记 (M_USER)</summary>
        [WebMethod]
        public bool PLP4020_IsUserExists(string userId)
        {
            return GetUserName(userId).Tables[0].Rows.Count > 0;
        }

        /// <summary>该次照合已扫描的行数</summary>
        [WebMethod]
        public int PLP4020_SMTCheckCnt(string scheduleId, int seq, string sectionCd)
        {
            using (Store db = new Store())
            {
                return Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM T_SMT_SCAN_CHECK WHERE SCHEDULE_ID = @p0 AND SEQ = @p1 AND SECTION_CD = @p2", scheduleId, seq, sectionCd));
            }
        }

        /// <summary>部品名称；没有时为空</summary>
        [WebMethod]
        public string PLP4022_GetSMTPartName(string partCd)
        {
            DataTable t = Store.Select("SELECT PART_NAME FROM M_PART WHERE PART_CD = @p0", partCd).Tables[0];
            return t.Rows.Count > 0 ? t.Rows[0][0].ToString() : "";
        }

        /// <summary>部品在计划机种的 BOM 中：1，否则 0</summary>
        [WebMethod]
        public int PLP4021_IsBomPart(string scheduleId, string partCd)
        {
            return Store.Select("SELECT 1 FROM T_SMT_SCHEDULE S JOIN M_SMT_BOM B ON B.F_CODE = S.F_CODE WHERE S.SCHEDULE_ID = @p0 AND B.PART_CD = @p1",
                scheduleId, partCd).Tables[0].Rows.Count > 0 ? 1 : 0;
        }

        /// <summary>登记 OR 部品：计划中 orPartCd 可代替 partCd</summary>
        [WebMethod]
        public string F_PLP4021(string scheduleId, string partCd, string orPartCd, string userId)
        {
            using (Store db = new Store())
            {
                db.Exec("INSERT OR REPLACE INTO T_SMT_OR_PART (SCHEDULE_ID, PART_CD, OR_PART_CD, USER_ID, CREATE_DT) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    scheduleId, partCd, orPartCd, userId, Store.Now());
                db.Commit();
            }
            return "OK";
        }

        /// <summary>料盘已装在该计划上（产线照合过或续料换上）：1，否则 0</summary>
        [WebMethod]
        public int PLP4022_IsInSchedule(string scheduleId, string partCd, string partLot)
        {
            return Store.Select("SELECT 1 FROM T_SMT_SCAN_CHECK WHERE SCHEDULE_ID = @p0 AND SECTION_CD = 'L3802' AND PART_CD = @p1 AND PART_LOT = @p2"
                + " UNION SELECT 1 FROM T_SMT_SPLICE WHERE SCHEDULE_ID = @p0 AND PART_CD = @p1 AND PART_LOT = @p2",
                scheduleId, partCd, partLot).Tables[0].Rows.Count > 0 ? 1 : 0;
        }

        /// <summary>续料前后的部品供同一物料行（该行部品或其 OR 部品）：1，否则 0</summary>
        [WebMethod]
        public int PLP4022_IsOrPartCD(string scheduleId, string beforePartCd, string afterPartCd)
        {
            return Store.Select("SELECT 1 FROM T_SMT_MATERIAL M WHERE M.SCHEDULE_ID = @p0 AND " + SmtRowPart + " AND " + SmtRowPart.Replace("@p1", "@p2"),
                scheduleId, beforePartCd, afterPartCd).Tables[0].Rows.Count > 0 ? 1 : 0;
        }

        /// <summary>登记续料：换上的料盘、所供的物料表部品、当前生产数量</summary>
        [WebMethod]
        public string F_PLP4022(string scheduleId, string afterPartCd, string afterPartLot, string userId, int currentProductQty)
        {
            using (Store db = new Store())
            {
                object cdParts = db.Scalar("SELECT M.CD_PARTS FROM T_SMT_MATERIAL M WHERE M.SCHEDULE_ID = @p0 AND " + SmtRowPart + " ORDER BY M.LANE", scheduleId, afterPartCd);
                if (cdParts == null)
                {
                    return "ERROR";
                }
                db.Exec("INSERT INTO T_SMT_SPLICE (SCHEDULE_ID, CD_PARTS, PART_CD, PART_LOT, PRODUCT_QTY, USER_ID, CREATE_DT) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                    scheduleId, cdParts, afterPartCd, afterPartLot, currentProductQty, userId, Store.Now());
                db.Commit();
            }
            return "OK";
        }

        /// <summary>计划的表头：生产日期、产线、AB面、机种、机种名称</summary>
        [WebMethod]
        public DataSet PLP4030_GetPlanInfo(string scheduleId)
        {
            return Store.Select("SELECT S.PRODUCT_DATE, S.LINE_ID, D.DICT_NAME AS AB, S.F_CODE, M.F_CODENAME FROM T_SMT_SCHEDULE S"
                + " JOIN M_DICT D ON D.DICT_TYPE = 'L39' AND D.DICT_CD = S.AB JOIN M_SMT_MODEL M ON M.F_CODE = S.F_CODE WHERE S.SCHEDULE_ID = @p0", scheduleId);
        }

        /// <summary>部品（或其所代替的部品）在计划物料表中的全部格板</summary>
        [WebMethod]
        public DataSet PLP4030_GetSMTMaterialLane(string scheduleId, string partCd)
        {
            return Store.Select("SELECT M.LANE FROM T_SMT_MATERIAL M WHERE M.SCHEDULE_ID = @p0 AND " + SmtRowPart + " ORDER BY M.LANE", scheduleId, partCd);
        }
        #endregion
    }
}
