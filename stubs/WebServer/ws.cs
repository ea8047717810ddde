// 替身：ZALREDOR 的 Web 服务 ws.asmx。方法名、参数名与客户端代理 (src/WebService/ws.cs) 一致，
// 在 SQLite 存储 (schema.sql) 上做真实的查询和更新。各组画面的方法在 ws.*.cs 中。
using System;
using System.Data;
using System.Web.Services;

namespace ZALREDOR.Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public partial class ws : WebService
    {
        #region 菜单、共通
        /// <summary>仓库主数据</summary>
        [WebMethod]
        public DataSet F_H000_1()
        {
            return Store.Select("SELECT STOCK_CD, STOCK_NAME FROM M_STOCK ORDER BY STOCK_CD");
        }

        /// <summary>用户的角色所拥有的权限 (FORM_ID, FUNC_ID)</summary>
        [WebMethod]
        public DataSet F_H000_GetRoleList(string userId)
        {
            return Store.Select("SELECT R.FORM_ID, R.FUNC_ID FROM M_USER U JOIN M_ROLE_FUNC R ON R.ROLE_ID = U.ROLE_ID WHERE U.USER_CD = @p0", userId);
        }

        /// <summary>登录用户名</summary>
        [WebMethod]
        public DataSet F_H000_GetUserName(string userId)
        {
            return Store.Select("SELECT USER_NAME AS NAME FROM M_USER WHERE USER_CD = @p0", userId);
        }

        /// <summary>责任人（USER^ 标签）</summary>
        [WebMethod]
        public DataSet GetUserName(string userCd)
        {
            return Store.Select("SELECT USER_CD, USER_NAME FROM M_USER WHERE USER_CD = @p0", userCd);
        }

        /// <summary>字典：第 1 列为代码，第 2 列为名称</summary>
        [WebMethod]
        public DataSet GetDictList(string dictType)
        {
            return Store.Select("SELECT DICT_CD, DICT_NAME FROM M_DICT WHERE DICT_TYPE = @p0 ORDER BY DICT_CD", dictType);
        }

        /// <summary>服务器当前时刻</summary>
        [WebMethod]
        public string GetSystemDT()
        {
            return Store.Now();
        }
        #endregion
    }
}
