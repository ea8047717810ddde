// 替身：ws.asmx 的材料在库移动部分（PLP3100 材料在库移动；PLP3100_CheckStock 也由 PLP3060 部品仓库退料调用）。
// 表：M_POSITION（货架位与其仓库）、T_PART_STOCK_DTL（箱在库）、T_PART_STOCK_HIS（在库履历）。
using System;
using System.Data;
using System.Web.Services;

namespace ZALREDOR.Server
{
    public partial class ws
    {
        #region 材料在库移动 (PLP3100)
        /// <summary>货架位检查：存在于货架位主数据，且属于材料仓库 (M1301) 或备件仓库 (M1302)</summary>
        [WebMethod]
        public bool PLP3100_CheckStock(string positionCd)
        {
            DataSet ds = Store.Select("SELECT POSITION_CD FROM M_POSITION WHERE POSITION_CD = @p0 AND STOCK_CD IN ('M1301', 'M1302')", positionCd);
            return ds.Tables[0].Rows.Count > 0;
        }

        /// <summary>在库移动：把在库箱移到货架位 positionCd，写移动履历 (MOVE，数量不增减)；箱不在库则 false</summary>
        [WebMethod]
        public bool PLP3100_MoveStock(string receiveId, string boxNo, string positionCd, string operatorUserId)
        {
            try
            {
                using (Store db = new Store())
                {
                    DataSet ds = db.Query("SELECT PART_CD, PART_LOT, POSITION_CD FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1 AND CURR_QTY > 0", receiveId, boxNo);
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        return false;
                    }
                    DataRow row = ds.Tables[0].Rows[0];
                    string now = Store.Now();
                    db.Exec("UPDATE T_PART_STOCK_DTL SET POSITION_CD = @p2, UPDATE_USER = @p3, UPDATE_DT = @p4 WHERE RECEIVE_ID = @p0 AND BOX_NO = @p1",
                        receiveId, boxNo, positionCd, operatorUserId, now);
                    db.Exec("INSERT INTO T_PART_STOCK_HIS (RECEIVE_ID, BOX_NO, PART_CD, PART_LOT, POSITION_CD, QTY, OPER_TYPE, REMARK, USER_ID, FORM_ID, CREATE_DT)"
                        + " VALUES (@p0, @p1, @p2, @p3, @p4, 0, 'MOVE', @p5, @p6, 'PLP3100', @p7)",
                        receiveId, boxNo, row["PART_CD"], row["PART_LOT"], positionCd, row["POSITION_CD"] + "→" + positionCd, operatorUserId, now);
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
    }
}
