/*
 * Declares internal delegates that hand model objects to a handler together with an OperationType,
 * one delegate per model type. Most take a List, so a single call can carry a whole batch of
 * items. The OperationType value tells the handler which action applies: add, update, remove,
 * query, clear, export or print.
 */
using System.Collections.Generic;

namespace DiectMaketing
{
    //客户信息操作
    internal delegate void ClientInfoOperationEventHandler(List<Model.ClientInfo> clientInfo, OperationType type);
    //客户类别操作
    internal delegate void ClientTypeOperationEventHandler(List<Model.ClientType> clientType, OperationType type);
    //会议操作
    internal delegate void ConferenceOperationEventHandler(List<Model.Conference> cf, OperationType type);
    //课程操作
    internal delegate void CourseOperationEventHandler(List<Model.Course> courses, OperationType type);
    //每日提醒操作
    internal delegate void DayPromptingOperationEventHandler(List<Model.DayPrompting> dpting, OperationType type);
    //部门操作
    internal delegate void DepartmentKeyinOperationEventHandler(List<Model.DepartmentKeyin> departmentKeyin, OperationType type);
    //跟进操作
    internal delegate void GenJinOperationEventHandler(List<Model.GenJin> gejin, OperationType type);
    //跟进详细操作
    internal delegate void GenJinXiangXiOperationEventHandler(List<Model.GenJinXiangXi> xingxi, OperationType type);
    //计划目标操作
    internal delegate void PlannedTargetOperationEventHandler(List<Model.PlannedTarget> ptarget, OperationType type);
    //产品品牌操作
    internal delegate void ProductBrandOperationEventHandler(List<Model.ProductBrand> pbrand, OperationType type);
    //产品信息操作
    internal delegate void ProductInfoOperationEventHandler(List<Model.ProductInfo> pinfo, OperationType type);
    //产品类别操作
    internal delegate void ProductTypeOperationEventHandler(List<Model.ProductType> ptype, OperationType type);
    //进货操作
    internal delegate void PurchaseOperationEventHandler(List<Model.Purchase> Purchases, OperationType type);
    //销售操作
    internal delegate void SalesOperationEventHandler(List<Model.Sales> saless, OperationType type);

    /// <summary>
    /// Unlike the others, this delegate takes a single Model.Tmp1007 object rather than a List.
    /// </summary>
    internal delegate void TempOperationEventHandler(Model.Tmp1007 tmp, OperationType type);

    /// <summary>
    /// Takes a List of Model.Wzscj items plus an OperationType, like the list-based delegates
    /// above.
    /// </summary>
    internal delegate void WyscOperationEventHandler(List<Model.Wzscj> wysc, OperationType type);
}
