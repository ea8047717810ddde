// Web 参照 (Reference.cs) 的最小版：WebService/ws.asmx 的 SOAP 客户端代理。
// 只包含 src/ 下各画面实际调用的 Web 方法。
using System;
using System.Data;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace ZALREDOR.WebService
{
    /// <summary>
    /// Binds the proxy to the wsSoap binding in the tempuri namespace. The action URIs and the
    /// wrapped literal style on each method must match the ws.asmx service, or the service cannot
    /// dispatch the request.
    /// </summary>
    [WebServiceBinding(Name = "wsSoap", Namespace = "http://tempuri.org/")]
    public class ws : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// Creating an instance sends nothing over the network; PLP6001 builds a fresh one for each
        /// check, and traffic starts only when a method is called.
        /// </summary>
        public ws()
        {
            // The URL is fixed when the proxy is built, so a later ServiceIp change reaches only
            // proxies created afterward. ServiceIp supplies the host part, with any port, between
            // the scheme and the fixed asmx path.
            this.Url = "http://" + ZALREDOR.Common.SysVariable.ServiceIp + "/WebService/ws.asmx";
        }

        // 菜单・登录・部品出库/入库/库存调整 (PLPH000, PMCBH001, HT0010, HT0020, HT0030, PLP3115, PLP3116, PLP3020, PLP3117)
        [SoapDocumentMethod("http://tempuri.org/F_H000_1", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet F_H000_1()
        {
            // Invoke finds this method's SOAP metadata by the name string, so the string must
            // match the C# method name exactly. The empty object array sends a request element
            // with no parameters.
            object[] results = this.Invoke("F_H000_1", new object[0]);
            // Invoke puts the return value in slot 0. A DataSet result is cast directly, so a null
            // response reaches the caller as null, not as an empty DataSet.
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Sends userId as the single child of the F_H000_GetRoleList request element; the element
        /// is named after the C# parameter.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_H000_GetRoleList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet F_H000_GetRoleList(string userId)
        {
            object[] results = this.Invoke("F_H000_GetRoleList", new object[] { userId });
            // The call is synchronous and blocks the calling UI thread until the response arrives
            // or the request times out.
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Looks up by userId. GetUserName below takes a userCd and is a separate server operation
        /// with its own action URI.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_H000_GetUserName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet F_H000_GetUserName(string userId)
        {
            object[] results = this.Invoke("F_H000_GetUserName", new object[] { userId });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Called from PLP6001's OK handler with a trimmed user ID, the untrimmed password, and the
        /// form and function IDs that select which permission is checked.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP6001_CheckUser", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool PLP6001_CheckUser(string userId, string password, string formId, string funcId)
        {
            // The four values are sent in this order as userId, password, formId and funcId.
            // Swapping array entries would send each value under the wrong element name.
            object[] results = this.Invoke("PLP6001_CheckUser", new object[] { userId, password, formId, funcId });
            // Unboxing requires a bool in slot 0; any other deserialized type throws
            // InvalidCastException, which PLP6001 catches and reports as a system error.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Takes userCd rather than userId. In wrapped literal style the request element name comes
        /// from the parameter name, so renaming the parameter changes what the service receives.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetUserName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetUserName(string userCd)
        {
            object[] results = this.Invoke("GetUserName", new object[] { userCd });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Returns rows for one dictType. The screen-specific dictionary lookups further down are
        /// separate operations and cannot be swapped for this one.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetDictList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetDictList(string dictType)
        {
            // A SoapException is thrown when the service reports a fault, and a WebException when
            // the host cannot be reached; this method catches neither.
            object[] results = this.Invoke("GetDictList", new object[] { dictType });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Sends receiveId then boxNo; many later methods take the same pair in the same order.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3115_PART_STOCK_DTL", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3115_PART_STOCK_DTL(string receiveId, string boxNo)
        {
            object[] results = this.Invoke("PLP3115_PART_STOCK_DTL", new object[] { receiveId, boxNo });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Part code comes first and work order number second, matching the declared parameter
        /// order the serializer relies on.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/HT0010_GetPART_OUT_PLAN", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet HT0010_GetPART_OUT_PLAN(string partCd, string workOrderNo)
        {
            object[] results = this.Invoke("HT0010_GetPART_OUT_PLAN", new object[] { partCd, workOrderNo });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Single-argument query keyed by partCd. Compare HT0010_GetNOWIN_DATE, which is keyed by
        /// the receiveId and boxNo pair instead.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/HT0010_GetIN_DATE", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet HT0010_GetIN_DATE(string partCd)
        {
            object[] results = this.Invoke("HT0010_GetIN_DATE", new object[] { partCd });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/HT0010_GetNOWIN_DATE", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet HT0010_GetNOWIN_DATE(string receiveId, string boxNo)
        {
            // The proxy declares no out parameters, so only slot 0 of the result array is read.
            object[] results = this.Invoke("HT0010_GetNOWIN_DATE", new object[] { receiveId, boxNo });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Sends thirteen string arguments. Quantities such as outQty and currQty go as text, so
        /// the caller chooses their number format.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/HT0010", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool HT0010(string responsibleUserCd, string refNo, string unused, string operatorUserId, string receiveId, string partCd, string partLot, string boxNo, string positionCd, string outQty, string currQty, string reasonCd, string formId)
        {
            // The parameter named unused still takes third position in the array, and the array
            // must keep all thirteen entries in declared order.
            object[] results = this.Invoke("HT0010", new object[] { responsibleUserCd, refNo, unused, operatorUserId, receiveId, partCd, partLot, boxNo, positionCd, outQty, currQty, reasonCd, formId });
            // The true or false from the service is returned as is; only transport or fault errors
            // raise exceptions.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Queries by positionCd only. The shape of the returned tables is set by the service, not
        /// by this proxy.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3010_GetStock", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3010_GetStock(string positionCd)
        {
            object[] results = this.Invoke("PLP3010_GetStock", new object[] { positionCd });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Another receiveId and boxNo lookup, with the pair in the same order as
        /// PLP3115_PART_STOCK_DTL.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/HT0030_PART_STOCK_OTHER", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet HT0030_PART_STOCK_OTHER(string receiveId, string boxNo)
        {
            object[] results = this.Invoke("HT0030_PART_STOCK_OTHER", new object[] { receiveId, boxNo });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Eleven text arguments, with qty sent as a string and operatorUserId and formId placed
        /// last.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3010", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool PLP3010(string responsibleUserCd, string inReasonCd, string positionCd, string partTypeCd, string partCd, string partLot, string receiveId, string boxNo, string qty, string operatorUserId, string formId)
        {
            // Unlike HT0010, operatorUserId is tenth here, ahead of formId; the array mirrors this
            // method's own parameter list, not HT0010's.
            object[] results = this.Invoke("PLP3010", new object[] { responsibleUserCd, inReasonCd, positionCd, partTypeCd, partCd, partLot, receiveId, boxNo, qty, operatorUserId, formId });
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Sends oldQty and newQty side by side as strings, followed by the operator and reason
        /// codes.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3115_STOCK_ADJUST", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool PLP3115_STOCK_ADJUST(string positionCd, string partCd, string partLot, string receiveId, string boxNo, string oldQty, string newQty, string operatorUserId, string reasonCd)
        {
            // Nine entries. positionCd leads here, whereas most receiveId/boxNo methods put that
            // pair first.
            object[] results = this.Invoke("PLP3115_STOCK_ADJUST", new object[] { positionCd, partCd, partLot, receiveId, boxNo, oldQty, newQty, operatorUserId, reasonCd });
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Keyed by partCd only, unlike PLP3020_GetPartStockInfo below, which takes receiveId and
        /// boxNo.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3116_GetPartStockInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3116_GetPartStockInfo(string partCd)
        {
            object[] results = this.Invoke("PLP3116_GetPartStockInfo", new object[] { partCd });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP3020_GetPartStockInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3020_GetPartStockInfo(string receiveId, string boxNo)
        {
            // Same argument pair as PLP3115_GetScanBoxInfo; the two differ only in the server
            // operation named here.
            object[] results = this.Invoke("PLP3020_GetPartStockInfo", new object[] { receiveId, boxNo });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Returns whatever tables the service builds for the given receiveId and boxNo; callers
        /// must handle both an empty DataSet and null.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3115_GetScanBoxInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3115_GetScanBoxInfo(string receiveId, string boxNo)
        {
            object[] results = this.Invoke("PLP3115_GetScanBoxInfo", new object[] { receiveId, boxNo });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// outQty is a float, so it is sent as xsd:float and cannot hold every integer above
        /// 16777216: an outQty of 16777217 is sent as 16777216.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_PLP3117", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string F_PLP3117(string receiveId, string boxNo, string partCd, string partLot, string positionCd, float outQty, string remark, string hidFlg, string operatorUserId)
        {
            // remark and hidFlg travel between outQty and operatorUserId, and the array order must
            // match the declared list.
            object[] results = this.Invoke("F_PLP3117", new object[] { receiveId, boxNo, partCd, partLot, positionCd, outQty, remark, hidFlg, operatorUserId });
            // Returns the service's string unchanged; a null response stays null after the cast.
            return ((string)(results[0]));
        }

        // 部品入库・盘点・退料・成品入库/出货 (PLP3010, PLP3135, PLP3060, HT0060, HT0070)
        [SoapDocumentMethod("http://tempuri.org/PLP3010_GetPART_RECEIVE_DTL", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3010_GetPART_RECEIVE_DTL(string receiveId, string boxNo)
        {
            // Takes receiveId then boxNo, the same pair that PLP3010_GetCount_QTY narrows to
            // receiveId alone.
            object[] results = this.Invoke("PLP3010_GetPART_RECEIVE_DTL", new object[] { receiveId, boxNo });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP3010_GetCount_QTY", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3010_GetCount_QTY(string receiveId)
        {
            object[] results = this.Invoke("PLP3010_GetCount_QTY", new object[] { receiveId });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Takes no arguments and returns the service's string as is; callers parse its format
        /// themselves.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetSystemDT", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetSystemDT()
        {
            object[] results = this.Invoke("GetSystemDT", new object[0]);
            return ((string)(results[0]));
        }

        /// <summary>
        /// checkDate is sent as a string rather than a DateTime, so the caller decides its format.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3135_GetCheckScheduleList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3135_GetCheckScheduleList(string checkDate)
        {
            object[] results = this.Invoke("PLP3135_GetCheckScheduleList", new object[] { checkDate });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP3135_GetCheckScheduleFor", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3135_GetCheckScheduleFor(string checkScheduleId)
        {
            // Single-argument lookup by checkScheduleId, returning the service's DataSet.
            object[] results = this.Invoke("PLP3135_GetCheckScheduleFor", new object[] { checkScheduleId });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Despite the is prefix this returns a DataSet rather than a bool, so the answer is
        /// carried in the returned tables, not in a flag.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3135_isInPartStock", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3135_isInPartStock(string receiveId, string boxNo)
        {
            object[] results = this.Invoke("PLP3135_isInPartStock", new object[] { receiveId, boxNo });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// countedQty is a decimal, sent as xsd:decimal, so a fractional count such as 2.5 is sent
        /// without floating-point rounding.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_PLP3135_1", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string F_PLP3135_1(string checkScheduleId, string receiveId, string boxNo, string partCd, string partLot, decimal countedQty, string operatorUserId)
        {
            // Seven arguments: checkScheduleId first, then the receiveId and boxNo pair, the part
            // fields, the count and the operator.
            object[] results = this.Invoke("F_PLP3135_1", new object[] { checkScheduleId, receiveId, boxNo, partCd, partLot, countedQty, operatorUserId });
            return ((string)(results[0]));
        }

        /// <summary>
        /// Returns a bool for a single positionCd; the service decides what true means.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3100_CheckStock", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool PLP3100_CheckStock(string positionCd)
        {
            object[] results = this.Invoke("PLP3100_CheckStock", new object[] { positionCd });
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Sends receiveId, boxNo, the positionCd and operatorUserId, and returns the bool from
        /// slot 0.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3100_MoveStock", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool PLP3100_MoveStock(string receiveId, string boxNo, string positionCd, string operatorUserId)
        {
            object[] results = this.Invoke("PLP3100_MoveStock", new object[] { receiveId, boxNo, positionCd, operatorUserId });
            return ((bool)(results[0]));
        }

        /// <summary>
        /// qty is a string here although F_PLP3117 sends a float, so each caller formats quantities
        /// to suit the method it calls.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_PLP3060", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string F_PLP3060(string positionCd, string partCd, string partLot, string receiveId, string boxNo, string qty, string operatorUserId)
        {
            // Seven entries starting with positionCd, unlike F_PLP3117, which starts with
            // receiveId.
            object[] results = this.Invoke("F_PLP3060", new object[] { positionCd, partCd, partLot, receiveId, boxNo, qty, operatorUserId });
            return ((string)(results[0]));
        }

        /// <summary>
        /// Queried by palletCd; the HT0070 pallet lookups below take palletName instead.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/HT0060_005", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet HT0060_005(string palletCd)
        {
            object[] results = this.Invoke("HT0060_005", new object[] { palletCd });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// HT0060_001, HT0070_001 and HT0060_002 each take a single productLabelId but are three
        /// distinct operations.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/HT0060_001", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet HT0060_001(string productLabelId)
        {
            object[] results = this.Invoke("HT0060_001", new object[] { productLabelId });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/HT0070_001", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet HT0070_001(string productLabelId)
        {
            // Only the method-name string and the action URI tell this call apart from HT0060_001.
            object[] results = this.Invoke("HT0070_001", new object[] { productLabelId });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/HT0060_002", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet HT0060_002(string productLabelId)
        {
            object[] results = this.Invoke("HT0060_002", new object[] { productLabelId });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Ten string arguments, including both fromPositionCd and toPositionCd and a qty sent as
        /// text.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/HT0060_004", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool HT0060_004(string productLabelId, string palletName, string statusCd, string operatorUserId, string fromPositionCd, string toPositionCd, string orderId, string productId, string labelId2, string qty)
        {
            // Array order mirrors the signature. HT0070_002 uses the same nine arguments after its
            // first one and adds remark at the end.
            object[] results = this.Invoke("HT0060_004", new object[] { productLabelId, palletName, statusCd, operatorUserId, fromPositionCd, toPositionCd, orderId, productId, labelId2, qty });
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Takes orderId then productId; swapping them would send each value under the other's
        /// element name without any error.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/HT0060_003", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet HT0060_003(string orderId, string productId)
        {
            object[] results = this.Invoke("HT0060_003", new object[] { orderId, productId });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Keyed by outPlanId, the same key that HT0070_004 and HT0070_005 take first.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/HT0070_007", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet HT0070_007(string outPlanId)
        {
            object[] results = this.Invoke("HT0070_007", new object[] { outPlanId });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// HT0070_011, HT0070_010 and HT0070_009 each take one palletName and differ only in the
        /// operation they invoke.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/HT0070_011", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet HT0070_011(string palletName)
        {
            object[] results = this.Invoke("HT0070_011", new object[] { palletName });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/HT0070_010", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet HT0070_010(string palletName)
        {
            object[] results = this.Invoke("HT0070_010", new object[] { palletName });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/HT0070_009", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet HT0070_009(string palletName)
        {
            // The result is returned without checking its tables, so callers handle an empty or
            // null DataSet.
            object[] results = this.Invoke("HT0070_009", new object[] { palletName });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Eleven strings. outPlanId takes the place of the productLabelId used first by
        /// HT0060_004, and remark is appended last.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/HT0070_002", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool HT0070_002(string outPlanId, string palletName, string statusCd, string operatorUserId, string fromPositionCd, string toPositionCd, string orderId, string productId, string labelId2, string qty, string remark)
        {
            object[] results = this.Invoke("HT0070_002", new object[] { outPlanId, palletName, statusCd, operatorUserId, fromPositionCd, toPositionCd, orderId, productId, labelId2, qty, remark });
            return ((bool)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/HT0070_004", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet HT0070_004(string outPlanId)
        {
            // Single outPlanId lookup that returns a DataSet.
            object[] results = this.Invoke("HT0070_004", new object[] { outPlanId });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Three strings, outPlanId, operatorUserId and outStatus, with a bool returned from slot
        /// 0.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/HT0070_005", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool HT0070_005(string outPlanId, string operatorUserId, string outStatus)
        {
            object[] results = this.Invoke("HT0070_005", new object[] { outPlanId, operatorUserId, outStatus });
            return ((bool)(results[0]));
        }

        // 预约出库・领料・出库单核对 (PLP3051, PLP3050, PLP3055, PLP6000, PLP6002)
        [SoapDocumentMethod("http://tempuri.org/PLP3051_GetDictList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3051_GetDictList(string dictType)
        {
            // Another dictType lookup with its own action URI; it cannot be swapped for
            // GetDictList even though the argument is the same.
            object[] results = this.Invoke("PLP3051_GetDictList", new object[] { dictType });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Filters by processCd, which the F-code and schedule queries below also take first.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3051_GetLineList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3051_GetLineList(string processCd)
        {
            object[] results = this.Invoke("PLP3051_GetLineList", new object[] { processCd });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// productDate is a DateTime sent as xsd:dateTime, so its time of day and time-zone offset
        /// are sent along with the date.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3051_GetFCodeList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3051_GetFCodeList(string processCd, DateTime productDate, string lineId, string shift)
        {
            object[] results = this.Invoke("PLP3051_GetFCodeList", new object[] { processCd, productDate, lineId, shift });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Five arguments. fCode sits between productDate and lineId here, while
        /// PLP3051_GetFCodeList has no fCode argument.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3051_GetScheduleList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3051_GetScheduleList(string processCd, DateTime productDate, string fCode, string lineId, string shift)
        {
            object[] results = this.Invoke("PLP3051_GetScheduleList", new object[] { processCd, productDate, fCode, lineId, shift });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Needs only scheduleId; PLP3050_GetOrderInfo adds seq to the same key.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3051_GetOrderTimeList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3051_GetOrderTimeList(string scheduleId)
        {
            object[] results = this.Invoke("PLP3051_GetOrderTimeList", new object[] { scheduleId });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// scheduleId and seq are both strings; seq is sent as text here even though F_PLP4020_1
        /// takes an int seq.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3050_GetOrderInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3050_GetOrderInfo(string scheduleId, string seq)
        {
            object[] results = this.Invoke("PLP3050_GetOrderInfo", new object[] { scheduleId, seq });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Adds outType as a third argument after scheduleId and seq.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3050_GetAssigningID", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3050_GetAssigningID(string scheduleId, string seq, string outType)
        {
            object[] results = this.Invoke("PLP3050_GetAssigningID", new object[] { scheduleId, seq, outType });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// The _Old and _New variants take the same three arguments and differ only in the
        /// operation invoked, so the caller's choice of method selects the server logic.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3050_GetAssignData_Old", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3050_GetAssignData_Old(string scheduleId, string seq, string processCd)
        {
            object[] results = this.Invoke("PLP3050_GetAssignData_Old", new object[] { scheduleId, seq, processCd });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP3050_GetAssignData_New", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3050_GetAssignData_New(string scheduleId, string seq, string processCd)
        {
            object[] results = this.Invoke("PLP3050_GetAssignData_New", new object[] { scheduleId, seq, processCd });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Takes the same scheduleId and seq pair as PLP3050_GetOrderInfo.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3050_GetOrderStatus", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3050_GetOrderStatus(string scheduleId, string seq)
        {
            object[] results = this.Invoke("PLP3050_GetOrderStatus", new object[] { scheduleId, seq });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Keyed by receiveId and boxNo, like the PLP3020 and PLP3115 lookups.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3050_GetPartInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3050_GetPartInfo(string receiveId, string boxNo)
        {
            object[] results = this.Invoke("PLP3050_GetPartInfo", new object[] { receiveId, boxNo });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Five arguments: scheduleId, seq and processCd, followed by partCd and partLot.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3050_CheckAssignData", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3050_CheckAssignData(string scheduleId, string seq, string processCd, string partCd, string partLot)
        {
            object[] results = this.Invoke("PLP3050_CheckAssignData", new object[] { scheduleId, seq, processCd, partCd, partLot });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Sends scheduleId, seq and userId and returns the service's string unparsed.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_PLP3050_GetSeq", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string F_PLP3050_GetSeq(string scheduleId, string seq, string userId)
        {
            object[] results = this.Invoke("F_PLP3050_GetSeq", new object[] { scheduleId, seq, userId });
            return ((string)(results[0]));
        }

        /// <summary>
        /// Ten strings. The label's receive ID and box number travel as labelReceiveId and
        /// labelBoxNo, and outQty is sent as text.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_PLP3050_PartScan", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string F_PLP3050_PartScan(string scheduleId, string seq, string assignId, string labelReceiveId, string labelBoxNo, string partCd, string partLot, string positionCd, string outQty, string userId)
        {
            // The array order must follow the signature exactly, because the serializer matches
            // entries to parameters by position.
            object[] results = this.Invoke("F_PLP3050_PartScan", new object[] { scheduleId, seq, assignId, labelReceiveId, labelBoxNo, partCd, partLot, positionCd, outQty, userId });
            return ((string)(results[0]));
        }

        /// <summary>
        /// Four strings ending with userId; the string result is passed back without
        /// interpretation.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_PLP3050_AssignComplete", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string F_PLP3050_AssignComplete(string scheduleId, string seq, string assignId, string userId)
        {
            object[] results = this.Invoke("F_PLP3050_AssignComplete", new object[] { scheduleId, seq, assignId, userId });
            return ((string)(results[0]));
        }

        /// <summary>
        /// assignDetail is a whole DataSet, serialized with its schema into the request body, so
        /// large detail sets make large messages.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_PLP3050_StockOutComplete", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string F_PLP3050_StockOutComplete(string scheduleId, string seq, string assignId, DataSet assignDetail, string userId)
        {
            object[] results = this.Invoke("F_PLP3050_StockOutComplete", new object[] { scheduleId, seq, assignId, assignDetail, userId });
            return ((string)(results[0]));
        }

        /// <summary>
        /// Keyed by scheduleId only, while the PLP3050 version also needs seq.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3055_GetOrderInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3055_GetOrderInfo(string scheduleId)
        {
            object[] results = this.Invoke("PLP3055_GetOrderInfo", new object[] { scheduleId });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// scheduleId then outType; PLP3050_GetAssigningID puts seq between them.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3055_GetAssignData", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3055_GetAssignData(string scheduleId, string outType)
        {
            object[] results = this.Invoke("PLP3055_GetAssignData", new object[] { scheduleId, outType });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// partCd then partLot, the order the two part fields take in every method of this proxy
        /// that sends both.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3055_GetPartLotInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3055_GetPartLotInfo(string partCd, string partLot)
        {
            object[] results = this.Invoke("PLP3055_GetPartLotInfo", new object[] { partCd, partLot });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Three strings ending with partCd; unlike PLP3050_CheckAssignData, no partLot is sent.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP3055_CheckAssignData", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP3055_CheckAssignData(string scheduleId, string outType, string partCd)
        {
            object[] results = this.Invoke("PLP3055_CheckAssignData", new object[] { scheduleId, outType, partCd });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Twelve strings; outType and nextOutFlg are the two extras compared with
        /// F_PLP3050_PartScan.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_PLP3055_PartScan", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string F_PLP3055_PartScan(string scheduleId, string seq, string assignId, string outType, string labelReceiveId, string labelBoxNo, string partCd, string partLot, string positionCd, string outQty, string nextOutFlg, string userId)
        {
            // outType goes fourth and nextOutFlg eleventh, just before userId; moving either
            // shifts every later value.
            object[] results = this.Invoke("F_PLP3055_PartScan", new object[] { scheduleId, seq, assignId, outType, labelReceiveId, labelBoxNo, partCd, partLot, positionCd, outQty, nextOutFlg, userId });
            return ((string)(results[0]));
        }

        /// <summary>
        /// Only assignId and userId are sent; unlike F_PLP3050_StockOutComplete, no detail DataSet
        /// goes with it.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_PLP3055_StockOutComplete", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string F_PLP3055_StockOutComplete(string assignId, string userId)
        {
            object[] results = this.Invoke("F_PLP3055_StockOutComplete", new object[] { assignId, userId });
            return ((string)(results[0]));
        }

        /// <summary>
        /// Queries by orderNo; PLP6000_GetOutQty narrows the query with a partCd.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP6000_GetOutOrder", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP6000_GetOutOrder(string orderNo)
        {
            object[] results = this.Invoke("PLP6000_GetOutOrder", new object[] { orderNo });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP6000_GetOutQty", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP6000_GetOutQty(string orderNo, string partCd)
        {
            object[] results = this.Invoke("PLP6000_GetOutQty", new object[] { orderNo, partCd });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// receiveId comes before partCd here, and the resulting DataSet is handed back for the
        /// caller to evaluate.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP6000_FIFOCheck", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP6000_FIFOCheck(string receiveId, string partCd)
        {
            object[] results = this.Invoke("PLP6000_FIFOCheck", new object[] { receiveId, partCd });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// checkType is sent as a string after orderNo; PLP6002_UpdateScanInfo sends the same
        /// checkType last.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP6002_GetOutInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP6002_GetOutInfo(string orderNo, string checkType)
        {
            object[] results = this.Invoke("PLP6002_GetOutInfo", new object[] { orderNo, checkType });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Returns an int unboxed from slot 0; a response of any other type throws
        /// InvalidCastException.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP6002_UpdateScanInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int PLP6002_UpdateScanInfo(string orderNo, string labelReceiveId, string labelBoxNo, string userId, string checkType)
        {
            // Five strings: orderNo, the label's receive ID and box number, userId and checkType.
            object[] results = this.Invoke("PLP6002_UpdateScanInfo", new object[] { orderNo, labelReceiveId, labelBoxNo, userId, checkType });
            return ((int)(results[0]));
        }

        // SMT 物料核对・OR 部品・接料 (PLP4025, PLP4020, PLP4021, PLP4022, PLP4035)
        [SoapDocumentMethod("http://tempuri.org/PLP4025_GetLineList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP4025_GetLineList()
        {
            // A no-argument call; the empty array still sends an empty request element.
            object[] results = this.Invoke("PLP4025_GetLineList", new object[0]);
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Unlike the other dictionary lookups, this one takes no dictType.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP4025_GetDictList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP4025_GetDictList()
        {
            object[] results = this.Invoke("PLP4025_GetDictList", new object[0]);
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// productDate is a plain string here, whereas PLP4025_GetScheduleList takes a DateTime, so
        /// the caller formats the date for this call only.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP4025_GetFCodeList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP4025_GetFCodeList(string productDate, string lineId, string abFace)
        {
            object[] results = this.Invoke("PLP4025_GetFCodeList", new object[] { productDate, lineId, abFace });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// DateTime first, then fCode, lineId and abFace, with abFace sent as a string.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP4025_GetScheduleList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP4025_GetScheduleList(DateTime productDate, string fCode, string lineId, string abFace)
        {
            object[] results = this.Invoke("PLP4025_GetScheduleList", new object[] { productDate, fCode, lineId, abFace });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Returns a bool for one scheduleId; PLP4020_IsCangkuChecked has the same shape but is a
        /// different operation.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP4020_IsChanXianChecked", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool PLP4020_IsChanXianChecked(string scheduleId)
        {
            object[] results = this.Invoke("PLP4020_IsChanXianChecked", new object[] { scheduleId });
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Sends a scheduleId and returns the service's string; a null response passes through as
        /// null.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP4022_GetSMTScheduleId", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string PLP4022_GetSMTScheduleId(string scheduleId)
        {
            object[] results = this.Invoke("PLP4022_GetSMTScheduleId", new object[] { scheduleId });
            return ((string)(results[0]));
        }

        /// <summary>
        /// Declared void, so Invoke's result array is ignored: success returns silently and only
        /// exceptions report failure.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_PLP4020_0", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void F_PLP4020_0(string scheduleId)
        {
            this.Invoke("F_PLP4020_0", new object[] { scheduleId });
        }

        /// <summary>
        /// Lists material for a whole schedule; PLP4020_GetSMTMaterialLane narrows the query with a
        /// partCd.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP4020_GetSMTMaterialList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP4020_GetSMTMaterialList(string scheduleId)
        {
            object[] results = this.Invoke("PLP4020_GetSMTMaterialList", new object[] { scheduleId });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP4020_GetSMTMaterialLane", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP4020_GetSMTMaterialLane(string scheduleId, string partCd)
        {
            object[] results = this.Invoke("PLP4020_GetSMTMaterialLane", new object[] { scheduleId, partCd });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Returns a single string rather than a DataSet for the scheduleId and partCd pair.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP4020_GetSMTOrPartCD", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string PLP4020_GetSMTOrPartCD(string scheduleId, string partCd)
        {
            object[] results = this.Invoke("PLP4020_GetSMTOrPartCD", new object[] { scheduleId, partCd });
            return ((string)(results[0]));
        }

        /// <summary>
        /// seq is an int sent as xsd:int, and the other ten arguments are strings, with lane placed
        /// before partCd and partLot.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_PLP4020_1", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string F_PLP4020_1(string scheduleId, int seq, string sectionCd, string lineId, string naModel, string fCode, string userId, string result, string lane, string partCd, string partLot)
        {
            object[] results = this.Invoke("F_PLP4020_1", new object[] { scheduleId, seq, sectionCd, lineId, naModel, fCode, userId, result, lane, partCd, partLot });
            // The result string is returned raw; reading any status inside it is left to the
            // caller.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Four arguments, with seq as an int between scheduleId and sectionCd, as in F_PLP4020_1.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_PLP4020_2", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string F_PLP4020_2(string scheduleId, int seq, string sectionCd, string userId)
        {
            object[] results = this.Invoke("F_PLP4020_2", new object[] { scheduleId, seq, sectionCd, userId });
            return ((string)(results[0]));
        }

        /// <summary>
        /// Same first three arguments as F_PLP4020_2, without the userId.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_PLP4020_3", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string F_PLP4020_3(string scheduleId, int seq, string sectionCd)
        {
            object[] results = this.Invoke("F_PLP4020_3", new object[] { scheduleId, seq, sectionCd });
            return ((string)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP4020_IsCangkuChecked", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool PLP4020_IsCangkuChecked(string scheduleId)
        {
            object[] results = this.Invoke("PLP4020_IsCangkuChecked", new object[] { scheduleId });
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Checks a userId and returns the service's bool unchanged.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP4020_IsUserExists", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool PLP4020_IsUserExists(string userId)
        {
            object[] results = this.Invoke("PLP4020_IsUserExists", new object[] { userId });
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Returns an int, unboxed from slot 0, for the scheduleId, int seq and sectionCd triple.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP4020_SMTCheckCnt", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int PLP4020_SMTCheckCnt(string scheduleId, int seq, string sectionCd)
        {
            object[] results = this.Invoke("PLP4020_SMTCheckCnt", new object[] { scheduleId, seq, sectionCd });
            return ((int)(results[0]));
        }

        /// <summary>
        /// Takes a single partCd and returns a string; a null response passes through as null.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP4022_GetSMTPartName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string PLP4022_GetSMTPartName(string partCd)
        {
            object[] results = this.Invoke("PLP4022_GetSMTPartName", new object[] { partCd });
            return ((string)(results[0]));
        }

        /// <summary>
        /// Despite the Is prefix the result is an int, so callers compare numbers rather than test
        /// a flag.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP4021_IsBomPart", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int PLP4021_IsBomPart(string scheduleId, string partCd)
        {
            object[] results = this.Invoke("PLP4021_IsBomPart", new object[] { scheduleId, partCd });
            return ((int)(results[0]));
        }

        /// <summary>
        /// Sends both partCd and orPartCd along with the schedule and the user, and returns a
        /// string.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_PLP4021", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string F_PLP4021(string scheduleId, string partCd, string orPartCd, string userId)
        {
            object[] results = this.Invoke("F_PLP4021", new object[] { scheduleId, partCd, orPartCd, userId });
            return ((string)(results[0]));
        }

        /// <summary>
        /// Returns an int for the scheduleId, partCd and partLot triple.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP4022_IsInSchedule", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int PLP4022_IsInSchedule(string scheduleId, string partCd, string partLot)
        {
            object[] results = this.Invoke("PLP4022_IsInSchedule", new object[] { scheduleId, partCd, partLot });
            return ((int)(results[0]));
        }

        /// <summary>
        /// beforePartCd then afterPartCd; reversing them in the array would swap their element
        /// names.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP4022_IsOrPartCD", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int PLP4022_IsOrPartCD(string scheduleId, string beforePartCd, string afterPartCd)
        {
            object[] results = this.Invoke("PLP4022_IsOrPartCD", new object[] { scheduleId, beforePartCd, afterPartCd });
            return ((int)(results[0]));
        }

        /// <summary>
        /// currentProductQty is an int, so it is sent as xsd:int and cannot carry fractions or
        /// values above 2147483647.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/F_PLP4022", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string F_PLP4022(string scheduleId, string afterPartCd, string afterPartLot, string userId, int currentProductQty)
        {
            object[] results = this.Invoke("F_PLP4022", new object[] { scheduleId, afterPartCd, afterPartLot, userId, currentProductQty });
            return ((string)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP4030_GetPlanInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP4030_GetPlanInfo(string scheduleId)
        {
            // Single scheduleId lookup that returns a DataSet.
            object[] results = this.Invoke("PLP4030_GetPlanInfo", new object[] { scheduleId });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Same arguments as PLP4020_GetSMTMaterialLane but a separate server operation.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP4030_GetSMTMaterialLane", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP4030_GetSMTMaterialLane(string scheduleId, string partCd)
        {
            object[] results = this.Invoke("PLP4030_GetSMTMaterialLane", new object[] { scheduleId, partCd });
            return ((DataSet)(results[0]));
        }

        // 成品入库・出库・移库・库位查询 (PLP5041, PLP5051, PLP5080, PLP5090)
        [SoapDocumentMethod("http://tempuri.org/PLP5041_GetDictList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5041_GetDictList(string dictType)
        {
            // Yet another dictType lookup, with its own action URI.
            object[] results = this.Invoke("PLP5041_GetDictList", new object[] { dictType });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// stockInType comes before stockInNo.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5041_GetSUMqtyByStockInNo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5041_GetSUMqtyByStockInNo(string stockInType, string stockInNo)
        {
            object[] results = this.Invoke("PLP5041_GetSUMqtyByStockInNo", new object[] { stockInType, stockInNo });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP5041_GetFcodeListByPallet", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5041_GetFcodeListByPallet(string palletNo)
        {
            object[] results = this.Invoke("PLP5041_GetFcodeListByPallet", new object[] { palletNo });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Takes positionId as the only argument; the DataSet result carries the answer, not a
        /// bool.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5041_CheckPositionExists", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5041_CheckPositionExists(string positionId)
        {
            object[] results = this.Invoke("PLP5041_CheckPositionExists", new object[] { positionId });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Checks by sapFcode and returns tables, not a flag.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5041_CheckFcodeExists", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5041_CheckFcodeExists(string sapFcode)
        {
            object[] results = this.Invoke("PLP5041_CheckFcodeExists", new object[] { sapFcode });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// snList is sent as one string, so any list structure inside it is agreed between caller
        /// and service.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5041_CheckSNOOQCExists", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5041_CheckSNOOQCExists(string snList)
        {
            object[] results = this.Invoke("PLP5041_CheckSNOOQCExists", new object[] { snList });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Same snList argument as PLP5041_CheckSNOOQCExists, but a different operation.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5041_CheckSNOOQCOK", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5041_CheckSNOOQCOK(string snList)
        {
            object[] results = this.Invoke("PLP5041_CheckSNOOQCOK", new object[] { snList });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// fcodeSnList is also sent as a single string argument.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5041_CheckSNOExists", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5041_CheckSNOExists(string fcodeSnList)
        {
            object[] results = this.Invoke("PLP5041_CheckSNOExists", new object[] { fcodeSnList });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP5041_GetFcodeListByFcode", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5041_GetFcodeListByFcode(string actualFcode)
        {
            object[] results = this.Invoke("PLP5041_GetFcodeListByFcode", new object[] { actualFcode });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Keyed by sapFcode; the PLP5051 method with the same suffix adds stockOutNo and
        /// stockOutType after it.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5041_GetProductSnoIsSNByFcode", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5041_GetProductSnoIsSNByFcode(string sapFcode)
        {
            object[] results = this.Invoke("PLP5041_GetProductSnoIsSNByFcode", new object[] { sapFcode });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// stockIn and stockInSn are DataTables. The serializer needs each one to have a TableName,
        /// and it sends each table's schema along with its rows.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5041_SaveStockInList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool PLP5041_SaveStockInList(string userId, DataTable stockIn, DataTable stockInSn)
        {
            // userId first, then the two tables in declared order.
            object[] results = this.Invoke("PLP5041_SaveStockInList", new object[] { userId, stockIn, stockInSn });
            // The bool from the service is returned unchanged; transport failures throw instead of
            // returning false.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Mirrors PLP5041_SaveStockInList with stockOut and stockOutSn tables, and the same
        /// TableName requirement applies.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5051_SaveStockOutList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool PLP5051_SaveStockOutList(string userId, DataTable stockOut, DataTable stockOutSn)
        {
            object[] results = this.Invoke("PLP5051_SaveStockOutList", new object[] { userId, stockOut, stockOutSn });
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Takes plNo only; PLP5051_GetSAPList1 and GetSAPList2 put an F-code argument before it.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5051_GetALLSAPList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_GetALLSAPList(string plNo)
        {
            object[] results = this.Invoke("PLP5051_GetALLSAPList", new object[] { plNo });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// stockOutNo then stockOutType; PLP5051_GetSAPByProductCode puts actualFcode before the
        /// same pair.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5051_CountStockOutQty", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_CountStockOutQty(string stockOutNo, string stockOutType)
        {
            object[] results = this.Invoke("PLP5051_CountStockOutQty", new object[] { stockOutNo, stockOutType });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Takes plNo only; PLP5051_TotalStockOutnoSAPQty puts sapFcode before it.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5051_TotalStockOutQty", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_TotalStockOutQty(string plNo)
        {
            object[] results = this.Invoke("PLP5051_TotalStockOutQty", new object[] { plNo });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP5051_GetSAPByProductCode", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_GetSAPByProductCode(string actualFcode, string stockOutNo, string stockOutType)
        {
            object[] results = this.Invoke("PLP5051_GetSAPByProductCode", new object[] { actualFcode, stockOutNo, stockOutType });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// fcode then plNo; GetSAPList2 takes actualFcode in the same position.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5051_GetSAPList1", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_GetSAPList1(string fcode, string plNo)
        {
            object[] results = this.Invoke("PLP5051_GetSAPList1", new object[] { fcode, plNo });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP5051_GetSAPList2", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_GetSAPList2(string actualFcode, string plNo)
        {
            object[] results = this.Invoke("PLP5051_GetSAPList2", new object[] { actualFcode, plNo });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP5051_GetProductSnoIsSNByFcode", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_GetProductSnoIsSNByFcode(string sapFcode, string stockOutNo, string stockOutType)
        {
            object[] results = this.Invoke("PLP5051_GetProductSnoIsSNByFcode", new object[] { sapFcode, stockOutNo, stockOutType });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// sapFcode, plNo and stockOutType in that order; plNo takes the position that stockOutNo
        /// fills in PLP5051_GetProductSnoIsSNByFcode.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5051_CountStockOutnoSAPQty", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_CountStockOutnoSAPQty(string sapFcode, string plNo, string stockOutType)
        {
            object[] results = this.Invoke("PLP5051_CountStockOutnoSAPQty", new object[] { sapFcode, plNo, stockOutType });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// sapFcode then plNo, without the type argument of PLP5051_CountStockOutnoSAPQty.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5051_TotalStockOutnoSAPQty", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_TotalStockOutnoSAPQty(string sapFcode, string plNo)
        {
            object[] results = this.Invoke("PLP5051_TotalStockOutnoSAPQty", new object[] { sapFcode, plNo });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// PLP5051_SearchSnoExists and SearchStockSnoExists each send one fcodeSnList string, to
        /// different operations.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5051_SearchSnoExists", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_SearchSnoExists(string fcodeSnList)
        {
            object[] results = this.Invoke("PLP5051_SearchSnoExists", new object[] { fcodeSnList });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP5051_SearchStockSnoExists", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_SearchStockSnoExists(string fcodeSnList)
        {
            object[] results = this.Invoke("PLP5051_SearchStockSnoExists", new object[] { fcodeSnList });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// fcodeSnPosList is a single string; PLP5080_SearchProductSnoInfo takes the same argument.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5051_SearchProductSnoExists", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_SearchProductSnoExists(string fcodeSnPosList)
        {
            object[] results = this.Invoke("PLP5051_SearchProductSnoExists", new object[] { fcodeSnPosList });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// fcodePosList is a single string, the same argument PLP5080_SearchProductInfo takes.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5051_SearchProductExists", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_SearchProductExists(string fcodePosList)
        {
            object[] results = this.Invoke("PLP5051_SearchProductExists", new object[] { fcodePosList });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// sapFcode then positionId; PLP5080_GetNumAtPosition takes the same two in reverse order.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5051_SearchProductCount", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_SearchProductCount(string sapFcode, string positionId)
        {
            object[] results = this.Invoke("PLP5051_SearchProductCount", new object[] { sapFcode, positionId });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// PLP5051_SearchStockPosition and SearchStockSnoPosition both query by positionId only.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5051_SearchStockPosition", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_SearchStockPosition(string positionId)
        {
            object[] results = this.Invoke("PLP5051_SearchStockPosition", new object[] { positionId });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP5051_SearchStockSnoPosition", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5051_SearchStockSnoPosition(string positionId)
        {
            object[] results = this.Invoke("PLP5051_SearchStockSnoPosition", new object[] { positionId });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP5080_SearchProductSnoInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5080_SearchProductSnoInfo(string fcodeSnPosList)
        {
            object[] results = this.Invoke("PLP5080_SearchProductSnoInfo", new object[] { fcodeSnPosList });
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/PLP5080_SearchProductInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5080_SearchProductInfo(string fcodePosList)
        {
            object[] results = this.Invoke("PLP5080_SearchProductInfo", new object[] { fcodePosList });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// Keyed by stockMoveNo alone.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5080_GetTransNum", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5080_GetTransNum(string stockMoveNo)
        {
            object[] results = this.Invoke("PLP5080_GetTransNum", new object[] { stockMoveNo });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// positionId before sapFcode, the reverse of PLP5051_SearchProductCount; swapping them
        /// would send each value under the other's name.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5080_GetNumAtPosition", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5080_GetNumAtPosition(string positionId, string sapFcode)
        {
            object[] results = this.Invoke("PLP5080_GetNumAtPosition", new object[] { positionId, sapFcode });
            return ((DataSet)(results[0]));
        }

        /// <summary>
        /// One DataTable, stockMove, after userId; like the tables in the other save methods, it
        /// needs a TableName to serialize.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5080_SaveStockMoveList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool PLP5080_SaveStockMoveList(string userId, DataTable stockMove)
        {
            object[] results = this.Invoke("PLP5080_SaveStockMoveList", new object[] { userId, stockMove });
            return ((bool)(results[0]));
        }

        /// <summary>
        /// scanType is an int sent as xsd:int, after the searchValue string.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PLP5090_GetScanResult", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet PLP5090_GetScanResult(string searchValue, int scanType)
        {
            object[] results = this.Invoke("PLP5090_GetScanResult", new object[] { searchValue, scanType });
            // As with the other DataSet calls, the cast returns null unchanged if the service
            // sends no DataSet.
            return ((DataSet)(results[0]));
        }
    }
}
