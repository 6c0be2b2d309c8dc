/*
 * Keeps the signed-in user's state and a set of static dictionaries that cache database records,
 * and sends every query, add, update and delete of those records through one private handler per
 * record kind. Each public Query, Add, Update or Remove method wraps its input in a list and calls
 * the matching On...Operation handler. That handler writes each item through the matching BLL
 * class, drops from the list every item whose call returned 0, refreshes the kind's dictionary
 * when it has one, and then raises the kind's event with the items that remain. Deletes cascade: a
 * brand removes its product types, a type its products, a product its purchases and sales, a
 * client its follow-ups, and a follow-up its detail rows; removing a purchase or sale also changes
 * the cached product's Count. The Clear methods empty whole tables, tell subscribers with a null
 * list and empty the caches, ShuaXin reloads everything on a background thread, and Query performs
 * the login that fills UserId and UserAllData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DiectMaketing.Model;
using Parameter;
using WinFormsLibrary;

namespace DiectMaketing
{
    /// <summary>
    /// Every member is static, so the caches, the login fields and the events are shared by the
    /// whole process for as long as it runs. Any form that subscribes to an event here is called
    /// for changes made from anywhere in the program.
    /// </summary>
    class MainHandle
    {
        /// <summary>
        /// Read-only access to the TbAll dictionary; the field behind it has no setter, so the same
        /// instance is used for the life of the process.
        /// </summary>
        public static SDictionary<int, TbAll> Tball
        {
            get
            {
                return _tball;
            }
        }

        /// <summary>
        /// Holds the permission data that Query loads at login, keyed by ALL_ID.
        /// </summary>
        public static SDictionary<int, userallData> UserAllData
        {
            get
            {
                return _userAllData;
            }
        }

        private static SDictionary<int, TbAll> _tball = new SDictionary<int, TbAll>();

        /// <summary>
        /// Query adds or overwrites entries by each item's ALL_ID and removes none first, so when
        /// two items share an ALL_ID the one returned later is kept.
        /// </summary>
        private static SDictionary<int, userallData> _userAllData = new SDictionary<int, userallData>();

        /// <summary>
        /// 数据更新事件
        /// </summary>
        internal static event EventHandler RefUserAll;

        /// <summary>
        /// 触发数据更新事件
        /// </summary>
        static void OnRefUserAll()
        {
            // Checking for subscribers first avoids invoking a null delegate, which would throw
            // NullReferenceException. Handlers receive null for both the sender and the arguments,
            // so they can't rely on either.
            if (RefUserAll != null)
            {
                RefUserAll(null, null);
            }
        }

        /// <summary>
        /// A plain stored value with no logic attached; nothing in this class reads or writes it.
        /// </summary>
        private static int _defAllId;

        public static int DefAllId
        {
            get { return _defAllId; }
            set { _defAllId = value; }
        }

        private static Boolean _login = false;

        /// <summary>
        /// Setting this property is what triggers the RefUserAll event, so code that reacts to a
        /// login listens to that event rather than polling this flag.
        /// </summary>
        public static Boolean Login
        {
            get { return _login; }
            set
            {
                _login = value;
                // Only an assignment of true notifies. Each true assignment raises RefUserAll
                // again even when Login was already true, and assigning false changes the flag
                // without any event.
                if (value)//如果设置登入=true,更新权限;
                {
                    OnRefUserAll();
                }
            }
        }

        /// <summary>
        /// Stays 0 until Query gets a non-null login result; Query treats only values above 0 as a
        /// successful login.
        /// </summary>
        private static Int32 _userId = 0;

        public static Int32 UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// Must be set before Query runs, because Query copies it into the login request.
        /// </summary>
        private static string _userName;

        public static string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// Stored exactly as it was assigned; Query encrypts it with DESEncrypt only when it builds
        /// the login request, so this field never holds the encrypted form.
        /// </summary>
        private static string _userPwd;

        public static string UserPwd
        {
            get { return _userPwd; }
            set { _userPwd = value; }
        }

        /// <summary>
        /// Client cache keyed by ClientID. The setter replaces the field itself, so the handlers
        /// below work on whatever instance was assigned last, and code still holding the previous
        /// dictionary stops seeing updates. The same holds for every cache below that has a setter.
        /// </summary>
        private static SDictionary<int, ClientInfo> _clientInfos = new SDictionary<int, ClientInfo>();

        public static SDictionary<int, ClientInfo> ClientInfos
        {
            get { return _clientInfos; }
            set { _clientInfos = value; }
        }
        /// <summary>
        /// Follow-up cache keyed by InFoID, filled and trimmed only by OnGenJinOperation.
        /// </summary>
        private static SDictionary<int, GenJin> _genJin = new SDictionary<int, GenJin>();

        public static SDictionary<int, GenJin> GenJin
        {
            get { return _genJin; }
            set { _genJin = value; }
        }
        /// <summary>
        /// Follow-up detail cache keyed by GenJinXiangXiID, filled and trimmed only by
        /// OnGenJinXiangXiOperation.
        /// </summary>
        private static SDictionary<int, GenJinXiangXi> _genJinXinXi = new SDictionary<int, GenJinXiangXi>();

        public static SDictionary<int, GenJinXiangXi> GenJinXinXi
        {
            get { return _genJinXinXi; }
            set { _genJinXinXi = value; }
        }

        /// <summary>
        /// Client type cache keyed by ClientTypeID; removing a client type affects only its own row
        /// and entry.
        /// </summary>
        private static SDictionary<int, ClientType> _clientTypes = new SDictionary<int, ClientType>();

        public static SDictionary<int, ClientType> ClientTypes
        {
            get { return _clientTypes; }
            set { _clientTypes = value; }
        }

        /// <summary>
        /// Department cache keyed by DepartmentID, kept in step by OnDepartmentKeyinOperation.
        /// </summary>
        private static SDictionary<int, DepartmentKeyin> _departmentKeyin = new SDictionary<int, DepartmentKeyin>();

        public static SDictionary<int, DepartmentKeyin> DepartmentKeyin
        {
            get { return _departmentKeyin; }
            set { _departmentKeyin = value; }
        }
        /// <summary>
        /// Product type cache keyed by TypeID. OnProductBrandOperation scans it by BrandID to find
        /// the types to remove along with a brand, so types must be loaded here before a brand
        /// removal can cascade to them.
        /// </summary>
        private static SDictionary<int, ProductType> _productType = new SDictionary<int, ProductType>();

        public static SDictionary<int, ProductType> ProductType
        {
            get { return _productType; }
            set { _productType = value; }
        }

        /// <summary>
        /// Product brand cache keyed by BrandID; a brand is the top of the product removal cascade.
        /// </summary>
        private static SDictionary<int, ProductBrand> _productBrand = new SDictionary<int, ProductBrand>();

        public static SDictionary<int, ProductBrand> ProductBrand
        {
            get { return _productBrand; }
            set { _productBrand = value; }
        }
        /// <summary>
        /// Product cache keyed by ProductID. OnProductTypeOperation scans it by TypeKeyinID for the
        /// type cascade, and removing a purchase or a sale changes the Count of the entry found
        /// here.
        /// </summary>
        private static SDictionary<int, ProductInfo> _productInfo = new SDictionary<int, ProductInfo>();

        public static SDictionary<int, ProductInfo> ProductInfo
        {
            get { return _productInfo; }
            set { _productInfo = value; }
        }
        /// <summary>
        /// Planned target cache keyed by PlannedTargetID, kept in step by OnPlannedTargetOperation.
        /// </summary>
        private static SDictionary<int, PlannedTarget> _plannedTarget = new SDictionary<int, PlannedTarget>();

        public static SDictionary<int, PlannedTarget> PlannedTarget
        {
            get { return _plannedTarget; }
            set { _plannedTarget = value; }
        }

        /// <summary>
        /// Purchase cache keyed by PurchaseID; OnPurchaseOperation and QueryPurchase both lock on
        /// this object.
        /// </summary>
        private static SDictionary<int, Purchase> _purchase = new SDictionary<int, Purchase>();

        public static SDictionary<int, Purchase> Purchase
        {
            get { return _purchase; }
            set { _purchase = value; }
        }
        /// <summary>
        /// Sales cache keyed by SalesID; its Add, Update and Query writes run under a lock on this
        /// object.
        /// </summary>
        private static SDictionary<int, Sales> _sales = new SDictionary<int, Sales>();

        public static SDictionary<int, Sales> Sales
        {
            get { return _sales; }
            set { _sales = value; }
        }
        /// <summary>
        /// 客户详情操作事件
        /// </summary>
        internal static event ClientInfoOperationEventHandler ClientInfoOperation;
        /// <summary>
        /// 客户详情类别操作事件
        /// </summary>
        internal static event ClientTypeOperationEventHandler ClientTypeOperation;
        /// <summary>
        /// 科室录入操作事件
        /// </summary>
        internal static event DepartmentKeyinOperationEventHandler DepartmentKeyinOperation;
        /// <summary>
        /// 客户跟进操作事件
        /// </summary>
        internal static event GenJinOperationEventHandler GenJinOperation;
        /// <summary>
        /// 客户跟进
        /// </summary>
        internal static event GenJinXiangXiOperationEventHandler GenJinXiangXiOperation;
        /// <summary>
        /// 产品详情操作事件
        /// </summary>
        internal static event ProductInfoOperationEventHandler ProductInfoOperation;
        /// <summary>
        /// 产品类型操作事件
        /// </summary>
        internal static event ProductTypeOperationEventHandler ProductTypeOperation;
        /// <summary>
        /// 产品品牌操作事件
        /// </summary>
        internal static event ProductBrandOperationEventHandler ProductBrandOperation;
        /// <summary>
        /// 日提示操作事件
        /// </summary>
        internal static event DayPromptingOperationEventHandler DayPromptingOperation;
        /// <summary>
        /// 会议记录操作事件
        /// </summary>
        internal static event ConferenceOperationEventHandler ConferenceOperation;
        /// <summary>
        /// 计划指标操作事件
        /// </summary>
        internal static event PlannedTargetOperationEventHandler PlannedTargetOperation;
        /// <summary>
        /// 课程进度表操作事件
        /// </summary>
        internal static event CourseOperationEventHandler CourseOperation;
        /// <summary>
        /// 网页素材集操作事件
        /// </summary>
        internal static event WyscOperationEventHandler WyscOperation;
        /// <summary>
        /// 采购单操作事件
        /// </summary>
        internal static event PurchaseOperationEventHandler PurchaseOperation;
        /// <summary>
        /// 任务操作事件
        /// </summary>
        internal static event TempOperationEventHandler TmpOparation;
        /// <summary>
        /// 销售单操作事件
        /// </summary>
        internal static event SalesOperationEventHandler SalesOperation;

        /// <summary>
        /// 客户详情数据uhe操作
        /// </summary>
        /// <param name="model">数据uhe</param>
        static void OnClientInfoOperation(List<ClientInfo> model, OperationType type)
        {
            // One BLL object serves the whole list. Every list handler in this class works the
            // same way: it edits the list it was given in place, so afterwards the list holds only
            // the items whose database call returned non-zero, and that filtered list is what the
            // cache update and the event see. The caller's own list is changed too.
            BLL.ClientInfo bll = new BLL.ClientInfo();
            // The loop runs from the end so that RemoveAt(i) shifts only items already handled.
            // Example: with three items where the middle write returns 0, i=2 succeeds, i=1 is
            // removed, and the old item 0 is still at index 0 when i=0 runs. A forward loop would
            // skip the item after each removal.
            for (int i = model.Count - 1; i >= 0; i--)
            {
                // Query and Clear have no case here, so they make no database call and every Query
                // item is kept.
                switch (type)
                {
                    case OperationType.Add:
                        // A 0 result from Add is taken as failure, and the item is dropped so that
                        // it reaches neither the cache nor the event.
                        if (0 == bll.Add(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    
                    case OperationType.Update:
                        if (0 == bll.Update(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
               
                    case OperationType.Remove:
                        // Deletes by ClientID; a 0 result drops the client from the list and skips
                        // the cascade in the else branch.
                        if (0 == bll.Delete(model[i].ClientID))
                        {
                            model.RemoveAt(i);
                        }
                        else
                        {
                            // After a successful delete, the client's follow-ups are read from the
                            // database by [CID] and removed through RemoveGenJin, which in turn
                            // removes each follow-up's detail rows. All of that finishes, raising
                            // its own events, before this client's cache entry is dropped and
                            // ClientInfoOperation is raised.
                            string wh = string.Format("[CID]={0}", model[i].ClientID);
                            BLL.GenJin bgenjin = new BLL.GenJin();
                            List<GenJin> genj = bgenjin.GetModelList(wh);
                            // No cascade call is made when the client has no follow-ups, so no
                            // empty GenJin Remove event is raised in that case.
                            if (genj.Count > 0)
                            {
                                RemoveGenJin(genj);
                            }
                        }
                        break;
                }
            }
            //每次数据操作成功之后,刷新公共可引用的数据
            if (_productInfo == null)
            {
                _clientInfos = new SDictionary<int, ClientInfo>();
            }
            // The cache is refreshed from the already filtered list: Remove drops each remaining
            // ClientID, and Add, Update and Query store each item by key, replacing any entry with
            // the same ClientID. If one list holds two items with the same key, the later one in
            // the list is what stays cached.
            switch (type)
            {
                // Empties the cache without any database call; no method in this class passes
                // Clear to this handler, since the Clear methods raise the event directly.
                case OperationType.Clear:
                    _clientInfos.Clear();
                    break;
                case OperationType.Remove:
                    foreach (var m in model)
                    {
                        _clientInfos.Remove(m.ClientID);
                    }
                    break;
                case OperationType.Add:
                case OperationType.Update:
                case OperationType.Query:
                    foreach (var m in model)
                    {
                        _clientInfos[m.ClientID] = m;
                    }
                    break;
            }
            //触发事件
            if (ClientInfoOperation != null)
            {
                // Subscribers get the filtered list object together with the operation type. A
                // failed item is simply missing, and when every item failed the list is empty but
                // the event is still raised.
                ClientInfoOperation(model, type);
            }
        }


        /// <summary>
        /// 客户类别数据uhe操作
        /// </summary>
        /// <param name="model">数据uhe</param>
        static void OnClientTypeOperation(List<ClientType> model, OperationType type)
        {
            // Same pattern as the client handler without any cascade: a removed client type
            // deletes only its own row and cache entry.
            BLL.ClientType bll = new BLL.ClientType();
            for (int i = model.Count - 1; i >= 0; i--)
            {
                switch (type)
                {
                    case OperationType.Add:
                        if (0 == bll.Add(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    
                    case OperationType.Update:
                        if (0 == bll.Update(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    
                    case OperationType.Remove:
                        // A 0 result from the delete keeps the type cached and leaves it out of
                        // the event.
                        if (0 == bll.Delete(model[i].ClientTypeID))
                        {
                            model.RemoveAt(i);
                        } break;
                }
            }
            //每次数据操作成功之后,刷新公共可引用的数据
            if (_clientTypes == null)
            {
                _clientTypes = new SDictionary<int, ClientType>();
            }
            // Cache entries are keyed by ClientTypeID; Query results are written back the same way
            // as Add and Update.
            switch (type)
            {
                case OperationType.Clear:
                    _clientTypes.Clear();
                    break;
                case OperationType.Remove:
                    foreach (var m in model)
                    {
                        _clientTypes.Remove(m.ClientTypeID);
                    }
                    break;
                case OperationType.Add:
                case OperationType.Update:
                case OperationType.Query:
                    foreach (var m in model)
                    {
                        _clientTypes[m.ClientTypeID] = m;
                    }
                    break;
            }
            //触发事件
            if (ClientTypeOperation != null)
            {
                // Client type subscribers are raised after the cache already reflects the change.
                ClientTypeOperation(model, type);
            }
        }

        /// <summary>
        /// 科室录入数据uhe操作
        /// </summary>
        /// <param name="model">数据uhe</param>
        static void OnDepartmentKeyinOperation(List<DepartmentKeyin> model, OperationType type)
        {
            // Department entries follow the plain pattern: write, filter the list, refresh the
            // cache by DepartmentID, raise the event.
            BLL.DepartmentKeyin bll = new BLL.DepartmentKeyin();
            for (int i = model.Count - 1; i >= 0; i--)
            {
                switch (type)
                {
                    case OperationType.Add:
                        if (0 == bll.Add(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    
                    case OperationType.Update:
                        if (0 == bll.Update(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                   
                    case OperationType.Remove:
                        // Deletes by DepartmentID; nothing else is removed along with a
                        // department.
                        if (0 == bll.Delete(model[i].DepartmentID))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                }
            }
            //每次数据操作成功之后,刷新公共可引用的数据
            if (_departmentKeyin == null)
            {
                _departmentKeyin = new SDictionary<int, DepartmentKeyin>();
            }
            // Cache entries are keyed by DepartmentID.
            switch (type)
            {
                case OperationType.Clear:
                    _departmentKeyin.Clear();
                    break;
                case OperationType.Remove:
                    foreach (var m in model)
                    {
                        _departmentKeyin.Remove(m.DepartmentID);
                    }
                    break;
                case OperationType.Add:
                case OperationType.Update:
                case OperationType.Query:
                    foreach (var m in model)
                    {
                        _departmentKeyin[m.DepartmentID] = m;
                    }
                    break;
            }
            //触发事件
            if (DepartmentKeyinOperation != null)
            {
                DepartmentKeyinOperation(model, type);
            }
        }

        /// <summary>
        /// 客户跟进数据uhe操作
        /// </summary>
        /// <param name="model">数据uhe</param>
        static void OnGenJinOperation(List<GenJin> model, OperationType type)
        {
            BLL.GenJin bll = new BLL.GenJin();
            // Collects the names of clients rejected as duplicates so that one message box can
            // list them all after the loop.
            string ifexit = string.Empty;
            for (int i = model.Count - 1; i >= 0; i--)
            {
                switch (type)
                {
                    case OperationType.Add:
                        // Refuses a new follow-up when the database already has one for the same
                        // CID whose Marking is anything other than 成功. Such an item is dropped
                        // from the list without calling Add, so a client with an open follow-up
                        // can't get another one through this path.
                        if (bll.GetModelList(string.Format(@"CID={0} and Marking<>'成功'",
                                                                     model[i].CID)).Count > 0)
                        {
                            // Adds a comma only between names, never before the first.
                            if (string.Empty != ifexit)
                            {
                                ifexit += ",";
                            }
                            // Uses the cached client name when ClientInfos has the CID, otherwise
                            // the CID number itself. Because the loop runs backwards, names come
                            // out in reverse order: rejecting CIDs 5 and then 7 in list order,
                            // with only 5 cached under the name N, gives "7,N".
                            ifexit += ClientInfos.ContainsKey(model[i].CID) ?
                                              ClientInfos[model[i].CID].ClientName
                                              : model[i].CID.ToString();
                            model.RemoveAt(i);
                        }
                        else if (0 == bll.Add(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Update:
                        // Updates skip the duplicate check, so changing Marking or CID on an
                        // existing follow-up is not limited here.
                        if (0 == bll.Update(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Remove:
                        //删除跟进，还要级联删除 自定义跟进
                        if (0 == bll.Delete(model[i].InFoID))
                        {
                            model.RemoveAt(i);
                        }
                        else
                        {
                            string wh = string.Format("[InFoID]={0}", model[i].InFoID);
                            BLL.GenJinXiangXi bgenjx = new BLL.GenJinXiangXi();
                            List<GenJinXiangXi> genjx = bgenjx.GetModelList(wh);
                            RemoveGenJinXiangXi(genjx);
                        }
                        break;
                }
            }
            // The message box appears before the cache is touched or the event raised, and on
            // whatever thread runs this handler; only the Add branch fills ifexit, so queries
            // never show it.
            if (string.Empty != ifexit)
            {
                MsgBox.Show(string.Format("客户：{0}已在跟进进行中，请勿重复添加", ifexit), "提示");
            }
            //每次数据操作成功之后,刷新公共可引用的数据
            if (_genJin == null)
            {
                _genJin = new SDictionary<int, GenJin>();
            }
            // Follow-up cache entries are keyed by InFoID.
            switch (type)
            {
                case OperationType.Clear:
                    _genJin.Clear();
                    break;
                case OperationType.Remove:
                    foreach (var m in model)
                    {
                        _genJin.Remove(m.InFoID);
                    }
                    break;
                case OperationType.Add:
                case OperationType.Update:
                case OperationType.Query:
                    foreach (var m in model)
                    {
                        _genJin[m.InFoID] = m;
                    }
                    break;
            }
            //触发事件
            if (GenJinOperation != null)
            {
                // Subscribers see only the follow-ups that were written; rejected duplicates have
                // already been reported through the message box.
                GenJinOperation(model, type);
            }
        }

        /// <summary>
        /// 客户跟进详情数据uhe操作
        /// </summary>
        /// <param name="model">数据uhe</param>
        static void OnGenJinXiangXiOperation(List<GenJinXiangXi> model, OperationType type)
        {
            // Detail rows follow the plain pattern except for the two ways a Remove can be carried
            // out, shown below.
            BLL.GenJinXiangXi bll = new BLL.GenJinXiangXi();
            for (int i = model.Count - 1; i >= 0; i--)
            {
                switch (type)
                {
                    case OperationType.Add:
                        if (0 == bll.Add(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Update:
                        if (0 == bll.Update(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Remove:
                        // A detail with its own positive id is deleted by GenJinXiangXiID.
                        // Otherwise, if it carries a positive InFoID, every detail row of that
                        // follow-up is deleted by condition in one call.
                        if (model[i].GenJinXiangXiID > 0)
                        {
                            if (0 == bll.Delete(model[i].GenJinXiangXiID))
                            {
                                model.RemoveAt(i);
                            }
                        }
                        else if (model[i].InFoID > 0 && 0 == bll.Delete("InFoID=" + model[i].InFoID))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                }
            }
            //每次数据操作成功之后,刷新公共可引用的数据
            if (_genJinXinXi == null)
            {
                _genJinXinXi = new SDictionary<int, GenJinXiangXi>();
            }
            // Detail cache entries are keyed by GenJinXiangXiID.
            switch (type)
            {
                case OperationType.Clear:
                    _genJinXinXi.Clear();
                    break;
                case OperationType.Remove:
                    foreach (var m in model)
                    {
                        _genJinXinXi.Remove(m.GenJinXiangXiID);
                    }
                    break;
                case OperationType.Add:
                case OperationType.Update:
                case OperationType.Query:
                    foreach (var m in model)
                    {
                        _genJinXinXi[m.GenJinXiangXiID] = m;
                    }
                    break;
            }
            //触发事件
            if (GenJinXiangXiOperation != null)
            {
                GenJinXiangXiOperation(model, type);
            }
        }

        /// <summary>
        /// 产品类型数据uhe操作
        /// </summary>
        /// <param name="model">数据uhe</param>
        static void OnProductTypeOperation(List<ProductType> model, OperationType type)
        {
            // Product types follow the plain pattern, with a cascade to products on removal.
            BLL.ProductType bll = new BLL.ProductType();
            for (int i = model.Count - 1; i >= 0; i--)
            {
                switch (type)
                {
                    case OperationType.Add:
                        if (0 == bll.Add(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Update:
                        if (0 == bll.Update(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Remove:
                        // A successful type delete then collects every cached product whose
                        // TypeKeyinID equals the type's TypeID and removes them with
                        // RemoveProductInfo. The lookup scans the ProductInfo cache rather than
                        // querying the database, so only products loaded into that cache are part
                        // of the cascade.
                        if (0 == bll.Delete(model[i].TypeID))
                        {
                            model.RemoveAt(i);
                        }
                        else
                        {
                            // The matches are copied into a new list before removal, so the
                            // dictionary is no longer being enumerated when RemoveProductInfo
                            // changes it.
                            List<ProductInfo> ProInfos = new List<ProductInfo>();
                            foreach (KeyValuePair<int, ProductInfo> item in ProductInfo)
                            {
                                if (item.Value.TypeKeyinID == model[i].TypeID)
                                {
                                    ProInfos.Add(item.Value);
                                }
                            }
                            // No call is made when the type has no cached products, which avoids
                            // raising an empty ProductInfo event.
                            if (ProInfos.Count > 0)
                            {
                                RemoveProductInfo(ProInfos);
                            }
                        }
                        break;
                }
            }
            //每次数据操作成功之后,刷新公共可引用的数据
            if (_productType == null)
            {
                _productType = new SDictionary<int, ProductType>();
            }
            // Type cache entries are keyed by TypeID.
            switch (type)
            {
                case OperationType.Clear:
                    _productType.Clear();
                    break;
                case OperationType.Remove:
                    foreach (var m in model)
                    {
                        _productType.Remove(m.TypeID);
                    }
                    break;
                case OperationType.Add:
                case OperationType.Update:
                case OperationType.Query:
                    foreach (var m in model)
                    {
                        _productType[m.TypeID] = m;
                    }
                    break;
            }
            //触发事件
            if (ProductTypeOperation != null)
            {
                ProductTypeOperation(model, type);
            }
        }

        /// <summary>
        /// 产品品牌数据uhe操作
        /// </summary>
        /// <param name="model">数据uhe</param>
        static void OnProductBrandOperation(List<ProductBrand> model, OperationType type)
        {
            // Brands are the top of the product chain: removing one can remove its types, their
            // products, and those products' purchases and sales.
            BLL.ProductBrand bll = new BLL.ProductBrand();
            for (int i = model.Count - 1; i >= 0; i--)
            {
                switch (type)
                {
                    case OperationType.Add:
                        if (0 == bll.Add(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Update:
                        if (0 == bll.Update(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Remove:
                        // Deletes by BrandID; a 0 result leaves the brand and everything under it
                        // untouched.
                        if (0 == bll.Delete(model[i].BrandID))
                        {
                            model.RemoveAt(i);
                        }
                        else
                        {
                            // Types are found by BrandID in the ProductType cache, again without a
                            // database query, then removed through RemoveProductType, which runs
                            // the type cascade for each of them. Example: a brand with two cached
                            // types, each with one cached product, leads to one type Remove event,
                            // then product Remove events, then the purchase and sales removals for
                            // those products.
                            List<ProductType> types = new List<ProductType>();
                            foreach (KeyValuePair<int, ProductType> item in ProductType)
                            {
                                if (item.Value.BrandID == model[i].BrandID)
                                {
                                    types.Add(item.Value);
                                }
                            }
                            if (types.Count > 0)
                            {
                                RemoveProductType(types);
                            }
                        }
                        break;
                }
            }
            //每次数据操作成功之后,刷新公共可引用的数据
            if (_productBrand == null)
            {
                _productBrand = new SDictionary<int, ProductBrand>();
            }
            // Brand cache entries are keyed by BrandID.
            switch (type)
            {
                case OperationType.Clear:
                    _productBrand.Clear();
                    break;
                case OperationType.Remove:
                    foreach (var m in model)
                    {
                        _productBrand.Remove(m.BrandID);
                    }
                    break;
                case OperationType.Add:
                case OperationType.Update:
                case OperationType.Query:
                    foreach (var m in model)
                    {
                        _productBrand[m.BrandID] = m;
                    }
                    break;
            }
            //触发事件
            if (ProductBrandOperation != null)
            {
                ProductBrandOperation(model, type);
            }
        }

        /// <summary>
        /// 产品详情数据uhe操作
        /// </summary>
        /// <param name="model">数据uhe</param>
        static void OnProductInfoOperation(List<ProductInfo> model, OperationType type)
        {
            // Products follow the plain pattern, with a cascade to purchases and sales on removal.
            BLL.ProductInfo bll = new BLL.ProductInfo();
            for (int i = model.Count - 1; i >= 0; i--)
            {
                switch (type)
                {
                    case OperationType.Add:
                        if (0 == bll.Add(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Update:
                        if (0 == bll.Update(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Remove:
                        if (0 == bll.Delete(model[i].ProductID))
                        {
                            model.RemoveAt(i);
                        }
                        else
                        {
                            // A successful product delete reads purchases and then sales with the
                            // same [ProductID] condition from the database and removes them. Both
                            // Remove calls run even when the lists are empty, and each then raises
                            // its event, possibly with an empty list.
                            string wh = string.Format("[ProductID]={0}", model[i].ProductID);
                            //删除采购
                            BLL.Purchase bpur = new BLL.Purchase();
                            List<Purchase> purs = bpur.GetModelList(wh);
                            RemovePurchase(purs);
                            //删除销售
                            BLL.Sales bsal = new BLL.Sales();
                            List<Sales> sals = bsal.GetModelList(wh);
                            RemoveSales(sals);
                        }
                        break;
                }
            }
            //每次数据操作成功之后,刷新公共可引用的数据
            if (_productInfo == null)
            {
                _productInfo = new SDictionary<int, ProductInfo>();
            }
            // Product cache entries are keyed by ProductID; Update replaces the cached product
            // with the instance in the list.
            switch (type)
            {
                case OperationType.Clear:
                    _productInfo.Clear();
                    break;
                case OperationType.Remove:
                    foreach (var m in model)
                    {
                        _productInfo.Remove(m.ProductID);
                    }
                    break;
                case OperationType.Add:
                case OperationType.Update:
                case OperationType.Query:
                    foreach (var m in model)
                    {
                        _productInfo[m.ProductID] = m;
                    }
                    break;
            }
            //触发事件
            if (ProductInfoOperation != null)
            {
                ProductInfoOperation(model, type);
            }
        }

        /// <summary>
        /// 网页素材集数据uhe操作
        /// </summary>
        /// <param name="model">数据uhe</param>
        static void OnWyscOperation(List<Wzscj> model, OperationType type)
        {
            // Writes each item and filters the list like the other handlers, but Wzscj has no
            // cache in this class, so the event is the only place the results go.
            BLL.Wzscj bll = new BLL.Wzscj();
            for (int i = model.Count - 1; i >= 0; i--)
            {
                switch (type)
                {
                    case OperationType.Add:
                        if (0 == bll.Add(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Update:
                        if (0 == bll.Update(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Remove:
                        // Deletes by WID; nothing else is removed along with it.
                        if (0 == bll.Delete(model[i].WID))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                }
            }
            //触发事件
            if (WyscOperation != null)
            {
                WyscOperation(model, type);
            }
        }

        /// <summary>
        /// 临时任务数据uhe操作
        /// </summary>
        /// <param name="model">数据uhe</param>
        static void OnTmpOperation(Tmp1007 model, OperationType type)
        {
            // Clear is ignored here: no database call and no event.
            if (OperationType.Clear == type)
            {
                return;
            }
            // Works on a single record rather than a list. invoke starts true, so a Query, which
            // has no case in the switch, always reaches the event.
            BLL.Tmp1007 btmp = new BLL.Tmp1007();
            bool invoke = true;
            switch (type)
            {
                case OperationType.Add:
                case OperationType.Update:
                    // Add and Update are both written through btmp.Update; a 0 result sets invoke
                    // to false and suppresses the event, so subscribers hear only of writes that
                    // returned non-zero.
                    invoke = 0 != btmp.Update(model);
                    break;
                case OperationType.Remove:
                    // Deletes by TmpId with the same rule: no event unless the delete returned
                    // non-zero.
                    invoke = 0 != btmp.Delete(model.TmpId);
                    break;
            }
            if (invoke)//触发事件
            {
                if (TmpOparation != null)
                {
                    TmpOparation(model, type);
                }
            }
        }

        /// <summary>
        /// 日提示数据uhe操作
        /// </summary>
        /// <param name="model">数据uhe</param>
        static void OnDayPromptingOperation(List<DayPrompting> model, OperationType type)
        {
            // Day prompts have no cache here; the filtered list goes straight to the event.
            BLL.DayPrompting bll = new BLL.DayPrompting();
            for (int i = model.Count - 1; i >= 0; i--)
            {
                switch (type)
                {
                    case OperationType.Add:
                        if (0 == bll.Add(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Update:
                        if (0 == bll.Update(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Remove:
                        // Deletes by DayPromptingID.
                        if (0 == bll.Delete(model[i].DayPromptingID))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                }
            }
            //触发事件
            if (DayPromptingOperation != null)
            {
                DayPromptingOperation(model, type);
            }
        }

        /// <summary>
        /// 会议记录数据uhe操作
        /// </summary>
        /// <param name="model">数据uhe</param>
        static void OnConferenceOperation(List<Conference> model, OperationType type)
        {
            // Conference records have no cache here; the filtered list goes straight to the event.
            BLL.Conference bll = new BLL.Conference();
            for (int i = model.Count - 1; i >= 0; i--)
            {
                switch (type)
                {
                    case OperationType.Add:
                        if (0 == bll.Add(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Update:
                        if (0 == bll.Update(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Remove:
                        // Deletes by ConferenceID.
                        if (0 == bll.Delete(model[i].ConferenceID))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                }
            }
            //触发事件
            if (ConferenceOperation != null)
            {
                ConferenceOperation(model, type);
            }
        }

        /// <summary>
        /// 计划指标数据uhe操作
        /// </summary>
        /// <param name="model">数据uhe</param>
        static void OnPlannedTargetOperation(List<PlannedTarget> model, OperationType type)
        {
            // Planned targets follow the plain pattern with a cache keyed by PlannedTargetID.
            BLL.PlannedTarget bll = new BLL.PlannedTarget();
            for (int i = model.Count - 1; i >= 0; i--)
            {
                switch (type)
                {
                    case OperationType.Add:
                        if (0 == bll.Add(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Update:
                        if (0 == bll.Update(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Remove:
                        if (0 == bll.Delete(model[i].PlannedTargetID))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                }
            }
            //每次数据操作成功之后,刷新公共可引用的数据
            switch (type)
            {
                // Clear empties the cache directly, the same way as the other handlers.
                case OperationType.Clear:
                    _plannedTarget.Clear();
                    break;
                case OperationType.Remove:
                    foreach (var m in model)
                    {
                        _plannedTarget.Remove(m.PlannedTargetID);
                    }
                    break;
                case OperationType.Add:
                case OperationType.Update:
                case OperationType.Query:
                    foreach (var m in model)
                    {
                        _plannedTarget[m.PlannedTargetID] = m;
                    }
                    break;
            }
            //触发事件
            if (PlannedTargetOperation != null)
            {
                PlannedTargetOperation(model, type);
            }
        }

        /// <summary>
        ///课程数据操作
        /// </summary>
        ///  <param name="model">数据uhe</param>
        static void OnCourseOperation(List<Course> model, OperationType type)
        {
            // Course records have no cache here; the filtered list goes straight to the event.
            BLL.Course bll = new BLL.Course();
            for (int i = model.Count - 1; i >= 0; i--)
            {
                switch (type)
                {
                    case OperationType.Add:
                        if (0 == bll.Add(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Update:
                        if (0 == bll.Update(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Remove:
                        // Deletes by CourseID.
                        if (0 == bll.Delete(model[i].CourseID))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                }
            }
            //触发事件
            if (CourseOperation != null)
            {
                CourseOperation(model, type);
            }
        }

        /// <summary>
        /// 采购单数据操作
        /// </summary>
        ///  <param name="model">数据uhe</param>
        static void OnPurchaseOperation(List<Purchase> model, OperationType type)
        {
            // Purchases follow the plain pattern; removing one also gives back the stock it added
            // to its product.
            BLL.Purchase bll = new BLL.Purchase();
            for (int i = model.Count - 1; i >= 0; i--)
            {
                switch (type)
                {
                    case OperationType.Add:
                        if (0 == bll.Add(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Update:
                        if (0 == bll.Update(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Remove:
                        // Deletes by PurchaseID; a failed delete leaves the product's Count
                        // untouched.
                        if (0 == bll.Delete(model[i].PurchaseID))
                        {
                            model.RemoveAt(i);
                        }
                        else if (ProductInfo.ContainsKey(model[i].ProductID))
                        {
                            // After a successful delete, a purchase whose product is cached lowers
                            // that product's Count by the purchase's ProductCount, and the result
                            // is saved through UpdateProductInfo, which rewrites the product row,
                            // refreshes the cache and raises ProductInfoOperation. A product
                            // missing from the cache is left unchanged.
                            ProductInfo pinfo = ProductInfo[model[i].ProductID];
                            pinfo.Count -= model[i].ProductCount;
                            // Keeps Count from going below 0. Example: Count 10 and ProductCount 4
                            // give 6; Count 3 and ProductCount 4 give -1, which becomes 0.
                            pinfo.Count = pinfo.Count > 0 ? pinfo.Count : 0;
                            UpdateProductInfo(pinfo);
                        }
                        break;
                }
            }
            //每次数据操作成功之后,刷新公共可引用的数据
            if (_purchase == null)
            {
                _purchase = new SDictionary<int, Purchase>();
            }
            switch (type)
            {
                case OperationType.Clear:
                    _purchase.Clear();
                    break;
                case OperationType.Remove:
                    //锁定
                    lock (_purchase)
                    {
                        // The cache changes run inside lock(_purchase), the same object
                        // QueryPurchase locks while it copies the cache, so a copy and these
                        // writes wait for each other.
                        foreach (var m in model)
                        {
                            _purchase.Remove(m.PurchaseID);
                        }
                    }
                    break;
                case OperationType.Add:
                case OperationType.Update:
                case OperationType.Query:
                    //锁定
                    lock (_purchase)
                    {
                        // Writes each purchase by PurchaseID under the same lock.
                        foreach (var m in model)
                        {
                            _purchase[m.PurchaseID] = m;
                        }
                    }
                    break;
            }
            //触发事件
            if (PurchaseOperation != null)
            {
                PurchaseOperation(model, type);
            }
        }

        /// <summary>
        /// 销售单数据操作
        /// </summary>
        ///  <param name="model">数据uhe</param>
        static void OnSalesOperation(List<Sales> model, OperationType type)
        {
            // Sales follow the plain pattern; removing one gives back the stock it took from its
            // product.
            BLL.Sales bll = new BLL.Sales();
            for (int i = model.Count - 1; i >= 0; i--)
            {
                switch (type)
                {
                    case OperationType.Add:
                        if (0 == bll.Add(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Update:
                        if (0 == bll.Update(model[i]))
                        {
                            model.RemoveAt(i);
                        }
                        break;
                    case OperationType.Remove:
                        // Deletes by SalesID; a failed delete leaves the product's Count
                        // untouched.
                        if (0 == bll.Delete(model[i].SalesID))
                        {
                            model.RemoveAt(i);
                        }
                        else if (ProductInfo.ContainsKey(model[i].ProductID))
                        {
                            // After a successful delete, a sale whose product is cached raises
                            // that product's Count by SellCount, for example 10 and 3 give 13, and
                            // the product is saved through UpdateProductInfo.
                            ProductInfo pinfo = ProductInfo[model[i].ProductID];
                            pinfo.Count += model[i].SellCount;
                            // The clamp changes the value only when the sum is still negative,
                            // such as Count -5 plus SellCount 2, which becomes 0.
                            pinfo.Count = pinfo.Count > 0 ? pinfo.Count : 0;
                            UpdateProductInfo(pinfo);
                        }
                        break;
                }
            }
            //每次数据操作成功之后,刷新公共可引用的数据
            if (_sales == null)
            {
                _sales = new SDictionary<int, Sales>();
            }
            switch (type)
            {
                case OperationType.Clear:
                    _sales.Clear();
                    break;
                case OperationType.Remove:
                    foreach (var m in model)
                    {
                        _sales.Remove(m.SalesID);
                    }
                    break;
                case OperationType.Add:
                case OperationType.Update:
                case OperationType.Query:
                    //锁定
                    lock (_sales)
                    {
                        // Writes each sale by SalesID while holding the lock on _sales.
                        foreach (var m in model)
                        {
                            _sales[m.SalesID] = m;
                        }
                    }
                    break;
            }
            //触发事件
            if (SalesOperation != null)
            {
                SalesOperation(model, type);
            }
        }

        /// <summary>
        /// 客户详情数据查询
        /// </summary>
        static internal void QueryClientInfo()
        {
            // An empty condition lets the overload below serve from the cache when the cache has
            // entries.
            QueryClientInfo(string.Empty);
        }

        /// <summary>
        /// 客户详情数据带条件查询
        /// </summary>
        /// <param name="where">查询条件</param>
        static internal void QueryClientInfo(string @where)
        {
            // With an empty condition and a non-empty cache, the list is rebuilt from the cache
            // under its lock and no database call is made; any other condition, or an empty cache,
            // goes to the database through GetModelList.
            List<ClientInfo> model = new List<ClientInfo>();
            BLL.ClientInfo bll;
            // String == compares values, so only an empty string takes the cache path; a null
            // condition goes to the database.
            if (string.Empty == where && ClientInfos.Count > 0)
            {
                lock (ClientInfos)
                {
                    foreach (KeyValuePair<int, ClientInfo> one in ClientInfos)
                    {
                        model.Add(one.Value);
                    }
                }
            }
            else
            {
                bll = new BLL.ClientInfo();
                model = bll.GetModelList(where);
            }
            // Query results are merged into the cache by key rather than replacing it, so a
            // filtered query adds or refreshes the matching entries and every other cached entry
            // stays.
            OnClientInfoOperation(model, OperationType.Query);
        }

        /// <summary>
        /// 客户详情添加
        /// </summary>
        /// <param name="info">客户信息</param>
        static internal void AddClientInfo(ClientInfo info)
        {
            // Single-item overloads build a fresh list, so the caller can't see whether the item
            // was kept; only the event subscribers learn the outcome.
            AddClientInfo(new List<ClientInfo> { info });
        }

        /// <summary>
        /// 客户详情添加（可多个）
        /// </summary>
        /// <param name="infos">多个客户信息</param>
        static internal void AddClientInfo(List<ClientInfo> infos)
        {
            // The list passed in is filtered in place; afterwards it holds only the clients whose
            // Add returned non-zero.
            OnClientInfoOperation(infos, OperationType.Add);
        }

        /// <summary>
        /// 客户详情更新
        /// </summary>
        /// <param name="info">客户信息</param>
        static internal void UpdateClientInfo(ClientInfo info)
        {
            UpdateClientInfo(new List<ClientInfo> { info });
        }

        /// <summary>
        /// 客户详情更新（可多个）
        /// </summary>
        /// <param name="infos">多个客户信息</param>
        static internal void UpdateClientInfo(List<ClientInfo> infos)
        {
            // The list passed in is filtered in place; afterwards it holds only the clients whose
            // Update returned non-zero.
            OnClientInfoOperation(infos, OperationType.Update);
        }

        /// <summary>
        /// 客户详情删除
        /// </summary>
        /// <param name="info">客户信息</param>
        static internal void RemoveClientInfo(ClientInfo info)
        {
            RemoveClientInfo(new List<ClientInfo> { info });
        }

        /// <summary>
        /// 客户详情删除（可多个）
        /// </summary>
        /// <param name="infos">多个客户信息</param>
        static internal void RemoveClientInfo(List<ClientInfo> infos)
        {
            // Also reached from nothing else in this class; removing clients starts the follow-up
            // cascade for each one deleted.
            OnClientInfoOperation(infos, OperationType.Remove);
        }

        /// <summary>
        /// 客户详情类别数据查询
        /// </summary>
        static internal void QueryClientType()
        {
            QueryClientType(string.Empty);
        }

        /// <summary>
        /// 客户详情类别数据带条件查询
        /// </summary>
        /// <param name="where">查询条件</param>
        static internal void QueryClientType(string @where)
        {
            List<ClientType> model = new List<ClientType>();
            BLL.ClientType bll;
            // Uses the ClientTypes cache when it has entries and no condition is given; otherwise
            // reads from the database.
            if (string.Empty == where && ClientTypes.Count > 0)
            {
                lock (ClientTypes)
                {
                    foreach (KeyValuePair<int, ClientType> one in ClientTypes)
                    {
                        model.Add(one.Value);
                    }
                }
            }
            else
            {
                bll = new BLL.ClientType();
                model = bll.GetModelList(where);
            }
            OnClientTypeOperation(model, OperationType.Query);
        }

        /// <summary>
        /// 客户详情类别添加
        /// </summary>
        /// <param name="type">客户信息类别</param>
        static internal void AddClientType(ClientType type)
        {
            AddClientType(new List<ClientType> { type });
        }

        /// <summary>
        /// 客户详情类别添加（可多个）
        /// </summary>
        /// <param name="types">多个客户信息类别</param>
        static internal void AddClientType(List<ClientType> types)
        {
            OnClientTypeOperation(types, OperationType.Add);
        }

        /// <summary>
        /// 客户详情类别更新
        /// </summary>
        /// <param name="type">客户信息类别</param>
        static internal void UpdateClientType(ClientType type)
        {
            UpdateClientType(new List<ClientType> { type });
        }

        /// <summary>
        /// 客户详情类别更新（可多个）
        /// </summary>
        /// <param name="types">多个客户信息类别</param>
        static internal void UpdateClientType(List<ClientType> types)
        {
            OnClientTypeOperation(types, OperationType.Update);
        }

        /// <summary>
        /// 客户详情类别删除
        /// </summary>
        /// <param name="type">客户信息类别</param>
        static internal void RemoveClientType(ClientType type)
        {
            RemoveClientType(new List<ClientType> { type });
        }

        /// <summary>
        /// 客户详情类别删除（可多个）
        /// </summary>
        /// <param name="types">多个客户信息类别</param>
        static internal void RemoveClientType(List<ClientType> types)
        {
            OnClientTypeOperation(types, OperationType.Remove);
        }

        /// <summary>
        /// 科室录入数据查询
        /// </summary>
        static internal void QueryDepartmentKeyin()
        {
            QueryDepartmentKeyin(string.Empty);
        }

        /// <summary>
        /// 科室录入数据带条件查询
        /// </summary>
        /// <param name="where">查询条件</param>
        static internal void QueryDepartmentKeyin(string @where)
        {
            List<DepartmentKeyin> model = new List<DepartmentKeyin>();
            BLL.DepartmentKeyin bll;
            // Uses the DepartmentKeyin cache when it has entries and no condition is given;
            // otherwise reads from the database.
            if (string.Empty == where && DepartmentKeyin.Count > 0)
            {
                lock (DepartmentKeyin)
                {
                    foreach (KeyValuePair<int, DepartmentKeyin> one in DepartmentKeyin)
                    {
                        model.Add(one.Value);
                    }
                }
            }
            else
            {
                bll = new BLL.DepartmentKeyin();
                model = bll.GetModelList(where);
            }
            OnDepartmentKeyinOperation(model, OperationType.Query);
        }

        /// <summary>
        /// 科室录入添加
        /// </summary>
        /// <param name="keyin">科室信息</param>
        static internal void AddDepartmentKeyin(DepartmentKeyin keyin)
        {
            AddDepartmentKeyin(new List<DepartmentKeyin> { keyin });
        }

        /// <summary>
        /// 科室录入添加（可多个）
        /// </summary>
        /// <param name="keyins">多个科室信息</param>
        static internal void AddDepartmentKeyin(List<DepartmentKeyin> keyins)
        {
            OnDepartmentKeyinOperation(keyins, OperationType.Add);
        }

        /// <summary>
        /// 科室录入更新
        /// </summary>
        /// <param name="keyin">科室信息</param>
        static internal void UpdateDepartmentKeyin(DepartmentKeyin keyin)
        {
            UpdateDepartmentKeyin(new List<DepartmentKeyin> { keyin });
        }

        /// <summary>
        /// 科室录入更新（可多个）
        /// </summary>
        /// <param name="keyins">多个科室信息</param>
        static internal void UpdateDepartmentKeyin(List<DepartmentKeyin> keyins)
        {
            OnDepartmentKeyinOperation(keyins, OperationType.Update);
        }

        /// <summary>
        /// 科室录入删除
        /// </summary>
        /// <param name="keyin">科室信息</param>
        static internal void RemoveDepartmentKeyin(DepartmentKeyin keyin)
        {
            RemoveDepartmentKeyin(new List<DepartmentKeyin> { keyin });
        }

        /// <summary>
        /// 科室录入删除（可多个）
        /// </summary>
        /// <param name="keyins">多个科室信息</param>
        static internal void RemoveDepartmentKeyin(List<DepartmentKeyin> keyins)
        {
            OnDepartmentKeyinOperation(keyins, OperationType.Remove);
        }

        /// <summary>
        /// 客户跟进数据查询
        /// </summary>
        static internal void QueryGenJin()
        {
            QueryGenJin(string.Empty);
        }

        /// <summary>
        /// 客户跟进数据带条件查询
        /// </summary>
        /// <param name="where">查询条件</param>
        static internal void QueryGenJin(string @where)
        {
            List<GenJin> model = new List<GenJin>();
            BLL.GenJin bll;
            // Uses the GenJin cache when it has entries and no condition is given; because this
            // runs as Query, the duplicate check in the handler does not apply.
            if (string.Empty == where && GenJin.Count > 0)
            {
                lock (GenJin)
                {
                    foreach (KeyValuePair<int, GenJin> one in GenJin)
                    {
                        model.Add(one.Value);
                    }
                }
            }
            else
            {
                bll = new BLL.GenJin();
                model = bll.GetModelList(where);
            }
            OnGenJinOperation(model, OperationType.Query);
        }

        /// <summary>
        /// 客户跟进添加
        /// </summary>
        /// <param name="model">客户跟进</param>
        static internal void AddGenJin(GenJin model)
        {
            AddGenJin(new List<GenJin> { model });
        }

        /// <summary>
        /// 客户跟进添加（可多个）
        /// </summary>
        /// <param name="model">多个客户跟进</param>
        static internal void AddGenJin(List<GenJin> model)
        {
            // Each follow-up passes the open-follow-up check in OnGenJinOperation before it is
            // written.
            OnGenJinOperation(model, OperationType.Add);
        }

        /// <summary>
        /// 客户跟进更新
        /// </summary>
        /// <param name="model">客户跟进</param>
        static internal void UpdateGenJin(GenJin model)
        {
            UpdateGenJin(new List<GenJin> { model });
        }

        /// <summary>
        /// 客户跟进更新（可多个）
        /// </summary>
        /// <param name="model">多个客户跟进</param>
        static internal void UpdateGenJin(List<GenJin> model)
        {
            OnGenJinOperation(model, OperationType.Update);
        }

        /// <summary>
        /// 客户跟进删除
        /// </summary>
        /// <param name="model">客户跟进</param>
        static internal void RemoveGenJin(GenJin model)
        {
            RemoveGenJin(new List<GenJin> { model });
        }

        /// <summary>
        /// 客户跟进删除（可多个）
        /// </summary>
        /// <param name="model">多个客户跟进</param>
        static internal void RemoveGenJin(List<GenJin> model)
        {
            // Called by the client handler's cascade as well as by callers; each deleted follow-up
            // then removes its detail rows.
            OnGenJinOperation(model, OperationType.Remove);
        }

        /// <summary>
        /// 客户跟进详情数据查询
        /// </summary>
        static internal void QueryGenJinXiangXi()
        {
            QueryGenJinXiangXi(string.Empty);
        }

        /// <summary>
        /// 客户跟进详情数据带条件查询
        /// </summary>
        /// <param name="where">查询条件</param>
        static internal void QueryGenJinXiangXi(string @where)
        {
            List<GenJinXiangXi> model = new List<GenJinXiangXi>();
            BLL.GenJinXiangXi bll;
            // Uses the GenJinXinXi cache when it has entries and no condition is given; otherwise
            // reads from the database.
            if (string.Empty == where && GenJinXinXi.Count > 0)
            {
                lock (GenJinXinXi)
                {
                    foreach (KeyValuePair<int, GenJinXiangXi> one in GenJinXinXi)
                    {
                        model.Add(one.Value);
                    }
                }
            }
            else
            {
                bll = new BLL.GenJinXiangXi();
                model = bll.GetModelList(where);
            }
            OnGenJinXiangXiOperation(model, OperationType.Query);
        }

        /// <summary>
        /// 客户跟进详情添加
        /// </summary>
        /// <param name="model">客户跟进详情</param>
        static internal void AddGenJinXiangXi(GenJinXiangXi model)
        {
            AddGenJinXiangXi(new List<GenJinXiangXi> { model });
        }

        /// <summary>
        /// 客户跟进详情添加（可多个）
        /// </summary>
        /// <param name="model">多个客户跟进详情</param>
        static internal void AddGenJinXiangXi(List<GenJinXiangXi> model)
        {
            OnGenJinXiangXiOperation(model, OperationType.Add);
        }

        /// <summary>
        /// 客户跟进详情更新
        /// </summary>
        /// <param name="model">客户跟进详情</param>
        static internal void UpdateGenJinXiangXi(GenJinXiangXi model)
        {
            UpdateGenJinXiangXi(new List<GenJinXiangXi> { model });
        }

        /// <summary>
        /// 客户跟进详情更新（可多个）
        /// </summary>
        /// <param name="model">多个客户跟进详情</param>
        static internal void UpdateGenJinXiangXi(List<GenJinXiangXi> model)
        {
            OnGenJinXiangXiOperation(model, OperationType.Update);
        }

        /// <summary>
        /// 客户跟进详情删除
        /// </summary>
        /// <param name="model">客户跟进详情</param>
        static internal void RemoveGenJinXiangXi(GenJinXiangXi model)
        {
            RemoveGenJinXiangXi(new List<GenJinXiangXi> { model });
        }

        /// <summary>
        /// 客户跟进详情删除（可多个）
        /// </summary>
        /// <param name="model">多个客户跟进详情</param>
        static internal void RemoveGenJinXiangXi(List<GenJinXiangXi> model)
        {
            // Called by the follow-up handler's cascade with the rows read by InFoID.
            OnGenJinXiangXiOperation(model, OperationType.Remove);
        }

        /// <summary>
        /// 产品详情数据查询
        /// </summary>
        static internal void QueryProductInfo()
        {
            QueryProductInfo(string.Empty);
        }

        /// <summary>
        /// 产品详情数据带条件查询
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        static internal void QueryProductInfo(string strWhere)
        {
            List<ProductInfo> model = new List<ProductInfo>();
            BLL.ProductInfo bll;
            // Uses the ProductInfo cache when it has entries and no condition is given; otherwise
            // reads from the database.
            if (string.Empty == strWhere && ProductInfo.Count > 0)
            {
                lock (ProductInfo)
                {
                    foreach (KeyValuePair<int, ProductInfo> one in ProductInfo)
                    {
                        model.Add(one.Value);
                    }
                }
            }
            else
            {
                bll = new BLL.ProductInfo();
                model = bll.GetModelList(strWhere);
            }
            OnProductInfoOperation(model, OperationType.Query);
        }

        /// <summary>
        /// 产品详情添加
        /// </summary>
        /// <param name="model">产品信息</param>
        static internal void AddProductInfo(ProductInfo model)
        {
            AddProductInfo(new List<ProductInfo> { model });
        }

        /// <summary>
        /// 产品详情添加（可多个）
        /// </summary>
        /// <param name="model">多个产品信息</param>
        static internal void AddProductInfo(List<ProductInfo> model)
        {
            OnProductInfoOperation(model, OperationType.Add);
        }

        /// <summary>
        /// 产品详情更新
        /// </summary>
        /// <param name="model">产品信息</param>
        static internal void UpdateProductInfo(ProductInfo model)
        {
            UpdateProductInfo(new List<ProductInfo> { model });
        }

        /// <summary>
        /// 产品详情更新（可多个）
        /// </summary>
        /// <param name="model">多个产品信息</param>
        static internal void UpdateProductInfo(List<ProductInfo> model)
        {
            // Also used by purchase and sale removal to save the adjusted Count, which raises
            // ProductInfoOperation from inside those handlers.
            OnProductInfoOperation(model, OperationType.Update);
        }

        /// <summary>
        /// 产品详情删除
        /// </summary>
        /// <param name="model">产品信息</param>
        static internal void RemoveProductInfo(ProductInfo model)
        {
            RemoveProductInfo(new List<ProductInfo> { model });
        }

        /// <summary>
        /// 产品详情删除（可多个）
        /// </summary>
        /// <param name="model">多个产品信息</param>
        static internal void RemoveProductInfo(List<ProductInfo> model)
        {
            // Called by the type cascade with products taken from the cache; each deleted product
            // then removes its purchases and sales.
            OnProductInfoOperation(model, OperationType.Remove);
        }


        /// <summary>
        /// 产品类型数据查询
        /// </summary>
        static internal void QueryProductType()
        {
            QueryProductType(string.Empty);
        }

        /// <summary>
        /// 产品类型数据带条件查询
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        static internal void QueryProductType(string strWhere)
        {
            List<ProductType> model = new List<ProductType>();
            BLL.ProductType bll;
            // Uses the ProductType cache when it has entries and no condition is given; otherwise
            // reads from the database.
            if (string.Empty == strWhere && ProductType.Count > 0)
            {
                lock (ProductType)
                {
                    foreach (KeyValuePair<int, ProductType> one in ProductType)
                    {
                        model.Add(one.Value);
                    }
                }
            }
            else
            {
                bll = new BLL.ProductType();
                model = bll.GetModelList(strWhere);
            }
            OnProductTypeOperation(model, OperationType.Query);
        }

        /// <summary>
        /// 产品类型添加
        /// </summary>
        /// <param name="model">产品类型</param>
        static internal void AddProductType(ProductType model)
        {
            AddProductType(new List<ProductType> { model });
        }

        /// <summary>
        /// 产品类型添加（可多个）
        /// </summary>
        /// <param name="model">多个产品类型</param>
        static internal void AddProductType(List<ProductType> model)
        {
            OnProductTypeOperation(model, OperationType.Add);
        }

        /// <summary>
        /// 产品类型更新
        /// </summary>
        /// <param name="model">产品类型</param>
        static internal void UpdateProductType(ProductType model)
        {
            UpdateProductType(new List<ProductType> { model });
        }

        /// <summary>
        /// 产品类型更新（可多个）
        /// </summary>
        /// <param name="model">多个产品类型</param>
        static internal void UpdateProductType(List<ProductType> model)
        {
            OnProductTypeOperation(model, OperationType.Update);
        }

        /// <summary>
        /// 产品类型删除
        /// </summary>
        /// <param name="model">产品类型</param>
        static internal void RemoveProductType(ProductType model)
        {
            RemoveProductType(new List<ProductType> { model });
        }

        /// <summary>
        /// 产品类型删除（可多个）
        /// </summary>
        /// <param name="model">多个产品类型</param>
        static internal void RemoveProductType(List<ProductType> model)
        {
            // Called by the brand cascade with types taken from the cache.
            OnProductTypeOperation(model, OperationType.Remove);
        }

        /// <summary>
        /// 产品品牌数据查询
        /// </summary>
        static internal void QueryProductBrand()
        {
            QueryProductBrand(string.Empty);
        }

        /// <summary>
        /// 产品品牌数据带条件查询
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        static internal void QueryProductBrand(string strWhere)
        {
            List<ProductBrand> model = new List<ProductBrand>();
            BLL.ProductBrand bll;
            // Uses the ProductBrand cache when it has entries and no condition is given; otherwise
            // reads from the database.
            if (string.Empty == strWhere && ProductBrand.Count > 0)
            {
                foreach (KeyValuePair<int, ProductBrand> one in ProductBrand)
                {
                    model.Add(one.Value);
                }
            }
            else
            {
                bll = new BLL.ProductBrand();
                model = bll.GetModelList(strWhere);
            }
            OnProductBrandOperation(model, OperationType.Query);
        }

        /// <summary>
        /// 产品品牌添加
        /// </summary>
        /// <param name="model">产品品牌</param>
        static internal void AddProductBrand(ProductBrand model)
        {
            AddProductBrand(new List<ProductBrand> { model });
        }

        /// <summary>
        /// 产品品牌添加（可多个）
        /// </summary>
        /// <param name="model">多个产品品牌</param>
        static internal void AddProductBrand(List<ProductBrand> model)
        {
            OnProductBrandOperation(model, OperationType.Add);
        }

        /// <summary>
        /// 产品品牌更新
        /// </summary>
        /// <param name="model">产品品牌</param>
        static internal void UpdateProductBrand(ProductBrand model)
        {
            UpdateProductBrand(new List<ProductBrand> { model });
        }

        /// <summary>
        /// 产品品牌更新（可多个）
        /// </summary>
        /// <param name="model">多个产品品牌</param>
        static internal void UpdateProductBrand(List<ProductBrand> model)
        {
            OnProductBrandOperation(model, OperationType.Update);
        }

        /// <summary>
        /// 产品品牌删除
        /// </summary>
        /// <param name="model">产品品牌</param>
        static internal void RemoveProductBrand(ProductBrand model)
        {
            RemoveProductBrand(new List<ProductBrand> { model });
        }

        /// <summary>
        /// 产品品牌删除（可多个）
        /// </summary>
        /// <param name="model">多个产品品牌</param>
        static internal void RemoveProductBrand(List<ProductBrand> model)
        {
            OnProductBrandOperation(model, OperationType.Remove);
        }


        /// <summary>
        /// 日提示数据查询
        /// </summary>
        static internal void QueryDayPrompting()
        {
            QueryDayPrompting(string.Empty);
        }

        /// <summary>
        /// 日提示数据带条件查询
        /// </summary>
        /// <param name="where">查询条件</param>
        static internal void QueryDayPrompting(string @where)
        {
            // Always reads from the database, since day prompts have no cache to serve from; the
            // condition is passed through unchanged, even when empty.
            BLL.DayPrompting bll = new BLL.DayPrompting();
            OnDayPromptingOperation(bll.GetModelList(where), OperationType.Query);
        }

        /// <summary>
        /// 日提示添加
        /// </summary>
        /// <param name="model">日提示</param>
        static internal void AddDayPrompting(DayPrompting model)
        {
            AddDayPrompting(new List<DayPrompting> { model });
        }

        /// <summary>
        /// 日提示添加（可多个）
        /// </summary>
        /// <param name="model">多个日提示</param>
        static internal void AddDayPrompting(List<DayPrompting> model)
        {
            OnDayPromptingOperation(model, OperationType.Add);
        }

        /// <summary>
        /// 日提示更新
        /// </summary>
        /// <param name="model">日提示</param>
        static internal void UpdateDayPrompting(DayPrompting model)
        {
            UpdateDayPrompting(new List<DayPrompting> { model });
        }

        /// <summary>
        /// 日提示更新（可多个）
        /// </summary>
        /// <param name="model">多个日提示</param>
        static internal void UpdateDayPrompting(List<DayPrompting> model)
        {
            OnDayPromptingOperation(model, OperationType.Update);
        }

        /// <summary>
        /// 日提示删除
        /// </summary>
        /// <param name="model">日提示</param>
        static internal void RemoveDayPrompting(DayPrompting model)
        {
            RemoveDayPrompting(new List<DayPrompting> { model });
        }

        /// <summary>
        /// 日提示删除（可多个）
        /// </summary>
        /// <param name="model">多个日提示</param>
        static internal void RemoveDayPrompting(List<DayPrompting> model)
        {
            OnDayPromptingOperation(model, OperationType.Remove);
        }


        /// <summary>
        /// 会议记录数据查询
        /// </summary>
        static internal void QueryConference()
        {
            QueryConference(string.Empty);
        }

        /// <summary>
        /// 会议记录数据带条件查询
        /// </summary>
        /// <param name="where">查询条件</param>
        static internal void QueryConference(string @where)
        {
            // Always reads from the database, since conference records have no cache.
            BLL.Conference bll = new BLL.Conference();
            OnConferenceOperation(bll.GetModelList(where), OperationType.Query);
        }

        /// <summary>
        /// 会议记录添加
        /// </summary>
        /// <param name="model">会议记录</param>
        static internal void AddConference(Conference model)
        {
            AddConference(new List<Conference> { model });
        }

        /// <summary>
        /// 会议记录添加（可多个）
        /// </summary>
        /// <param name="model">多个会议记录</param>
        static internal void AddConference(List<Conference> model)
        {
            OnConferenceOperation(model, OperationType.Add);
        }

        /// <summary>
        /// 会议记录更新
        /// </summary>
        /// <param name="model">会议记录</param>
        static internal void UpdateConference(Conference model)
        {
            UpdateConference(new List<Conference> { model });
        }

        /// <summary>
        /// 会议记录更新（可多个）
        /// </summary>
        /// <param name="model">多个会议记录</param>
        static internal void UpdateConference(List<Conference> model)
        {
            OnConferenceOperation(model, OperationType.Update);
        }

        /// <summary>
        /// 会议记录删除
        /// </summary>
        /// <param name="model">会议记录</param>
        static internal void RemoveConference(Conference model)
        {
            RemoveConference(new List<Conference> { model });
        }

        /// <summary>
        /// 会议记录删除（可多个）
        /// </summary>
        /// <param name="model">多个会议记录</param>
        static internal void RemoveConference(List<Conference> model)
        {
            OnConferenceOperation(model, OperationType.Remove);
        }

        /// <summary>
        /// 计划指标数据查询
        /// </summary>
        static internal void QueryPlannedTarget()
        {
            QueryPlannedTarget(string.Empty);
        }

        /// <summary>
        /// 计划指标数据带条件查询
        /// </summary>
        /// <param name="where">查询条件</param>
        static internal void QueryPlannedTarget(string @where)
        {
            List<PlannedTarget> model = new List<PlannedTarget>();
            BLL.PlannedTarget bll;
            // Uses the PlannedTarget cache when it has entries and no condition is given;
            // otherwise reads from the database.
            if (string.Empty == where && PlannedTarget.Count > 0)
            {
                lock (PlannedTarget)
                {
                    foreach (KeyValuePair<int, PlannedTarget> one in PlannedTarget)
                    {
                        model.Add(one.Value);
                    }
                }
            }
            else
            {
                bll = new BLL.PlannedTarget();
                model = bll.GetModelList(where);
            }
            OnPlannedTargetOperation(model, OperationType.Query);
        }

        /// <summary>
        /// 计划指标添加
        /// </summary>
        /// <param name="model">计划指标</param>
        static internal void AddPlannedTarget(PlannedTarget model)
        {
            AddPlannedTarget(new List<PlannedTarget> { model });
        }

        /// <summary>
        /// 计划指标添加（可多个）
        /// </summary>
        /// <param name="model">多个计划指标</param>
        static internal void AddPlannedTarget(List<PlannedTarget> model)
        {
            OnPlannedTargetOperation(model, OperationType.Add);
        }

        /// <summary>
        /// 计划指标更新
        /// </summary>
        /// <param name="model">计划指标</param>
        static internal void UpdatePlannedTarget(PlannedTarget model)
        {
            UpdatePlannedTarget(new List<PlannedTarget> { model });
        }

        /// <summary>
        /// 计划指标更新（可多个）
        /// </summary>
        /// <param name="model">多个计划指标</param>
        static internal void UpdatePlannedTarget(List<PlannedTarget> model)
        {
            OnPlannedTargetOperation(model, OperationType.Update);
        }

        /// <summary>
        /// 计划指标删除
        /// </summary>
        /// <param name="model">计划指标</param>
        static internal void RemovePlannedTarget(PlannedTarget model)
        {
            RemovePlannedTarget(new List<PlannedTarget> { model });
        }

        /// <summary>
        /// 计划指标删除（可多个）
        /// </summary>
        /// <param name="model">多个计划指标</param>
        static internal void RemovePlannedTarget(List<PlannedTarget> model)
        {
            OnPlannedTargetOperation(model, OperationType.Remove);
        }

        /// <summary>
        /// 采购单数据查询
        /// </summary>
        static internal void QueryPurchase()
        {
            QueryPurchase(string.Empty);
        }

        /// <summary>
        /// 采购单数据带条件查询
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        static internal void QueryPurchase(string strWhere)
        {
            List<Purchase> model = new List<Purchase>();
            BLL.Purchase bll;
            // Uses the Purchase cache when it has entries and no condition is given; the copy is
            // taken under the same lock as the handler's cache writes.
            if (string.Empty == strWhere && Purchase.Count > 0)
            {
                lock (Purchase)
                {
                    foreach (KeyValuePair<int, Purchase> one in Purchase)
                    {
                        model.Add(one.Value);
                    }
                }
            }
            else
            {
                bll = new BLL.Purchase();
                model = bll.GetModelList(strWhere);
            }
            OnPurchaseOperation(model, OperationType.Query);
        }

        /// <summary>
        /// 采购单添加
        /// </summary>
        /// <param name="model">采购单</param>
        static internal void AddPurchase(Purchase model)
        {
            AddPurchase(new List<Purchase> { model });
        }

        /// <summary>
        /// 采购单添加（可多个）
        /// </summary>
        /// <param name="model">多个采购单</param>
        static internal void AddPurchase(List<Purchase> model)
        {
            OnPurchaseOperation(model, OperationType.Add);
        }

        /// <summary>
        /// 采购单更新
        /// </summary>
        /// <param name="model">采购单</param>
        static internal void UpdatePurchase(Purchase model)
        {
            UpdatePurchase(new List<Purchase> { model });
        }

        /// <summary>
        /// 采购单更新（可多个）
        /// </summary>
        /// <param name="model">多个采购单</param>
        static internal void UpdatePurchase(List<Purchase> model)
        {
            OnPurchaseOperation(model, OperationType.Update);
        }

        /// <summary>
        /// 采购单删除
        /// </summary>
        /// <param name="model">采购单</param>
        static internal void RemovePurchase(Purchase model)
        {
            RemovePurchase(new List<Purchase> { model });
        }

        /// <summary>
        /// 采购单删除（可多个）
        /// </summary>
        /// <param name="model">多个采购单</param>
        static internal void RemovePurchase(List<Purchase> model)
        {
            // Called by the product cascade with purchases read by ProductID; each one deleted
            // lowers its cached product's Count.
            OnPurchaseOperation(model, OperationType.Remove);
        }

        /// <summary>
        /// 销售单数据查询
        /// </summary>
        static internal void QuerySales()
        {
            QuerySales(string.Empty);
        }

        /// <summary>
        /// 销售单数据带条件查询
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        static internal void QuerySales(string strWhere)
        {
            List<Sales> model = new List<Sales>();
            BLL.Sales bll;
            // Uses the Sales cache when it has entries and no condition is given; otherwise reads
            // from the database.
            if (string.Empty == strWhere && Sales.Count > 0)
            {
                lock (Sales)
                {
                    foreach (KeyValuePair<int, Sales> one in Sales)
                    {
                        model.Add(one.Value);
                    }
                }
            }
            else
            {
                bll = new BLL.Sales();
                model = bll.GetModelList(strWhere);
            }
            OnSalesOperation(model, OperationType.Query);
        }

        /// <summary>
        /// 销售单添加
        /// </summary>
        /// <param name="model">销售单</param>
        static internal void AddSales(Sales model)
        {
            AddSales(new List<Sales> { model });
        }

        /// <summary>
        /// 销售单添加（可多个）
        /// </summary>
        /// <param name="model">多个销售单</param>
        static internal void AddSales(List<Sales> model)
        {
            OnSalesOperation(model, OperationType.Add);
        }

        /// <summary>
        /// 销售单更新
        /// </summary>
        /// <param name="model">销售单</param>
        static internal void UpdateSales(Sales model)
        {
            UpdateSales(new List<Sales> { model });
        }

        /// <summary>
        /// 销售单更新（可多个）
        /// </summary>
        /// <param name="model">多个销售单</param>
        static internal void UpdateSales(List<Sales> model)
        {
            OnSalesOperation(model, OperationType.Update);
        }

        /// <summary>
        /// 销售单删除
        /// </summary>
        /// <param name="model">销售单</param>
        static internal void RemoveSales(Sales model)
        {
            RemoveSales(new List<Sales> { model });
        }

        /// <summary>
        /// 销售单删除（可多个）
        /// </summary>
        /// <param name="model">多个销售单</param>
        static internal void RemoveSales(List<Sales> model)
        {
            // Called by the product cascade with sales read by ProductID; each one deleted raises
            // its cached product's Count.
            OnSalesOperation(model, OperationType.Remove);
        }

        /// <summary>
        /// 课程进度表数据查询
        /// </summary>
        static internal void QueryCourse()
        {
            QueryCourse(string.Empty);
        }

        /// <summary>
        /// 课程进度表数据带条件查询
        /// </summary>
        /// <param name="where">查询条件</param>
        static internal void QueryCourse(string @where)
        {
            // Always reads from the database, since course records have no cache.
            BLL.Course bll = new BLL.Course();
            OnCourseOperation(bll.GetModelList(where), OperationType.Query);
        }

        /// <summary>
        /// 课程进度表添加
        /// </summary>
        /// <param name="model">课程进度</param>
        static internal void AddCourse(Course model)
        {
            AddCourse(new List<Course> { model });
        }

        /// <summary>
        /// 课程进度表添加（可多个）
        /// </summary>
        /// <param name="model">多个课程进度</param>
        static internal void AddCourse(List<Course> model)
        {
            OnCourseOperation(model, OperationType.Add);
        }

        /// <summary>
        /// 课程进度表更新
        /// </summary>
        /// <param name="model">课程进度</param>
        static internal void UpdateCourse(Course model)
        {
            UpdateCourse(new List<Course> { model });
        }

        /// <summary>
        /// 课程进度表更新（可多个）
        /// </summary>
        /// <param name="model">多个课程进度</param>
        static internal void UpdateCourse(List<Course> model)
        {
            OnCourseOperation(model, OperationType.Update);
        }

        /// <summary>
        /// 课程进度表删除
        /// </summary>
        /// <param name="model">课程进度</param>
        static internal void RemoveCourse(Course model)
        {
            RemoveCourse(new List<Course> { model });
        }

        /// <summary>
        /// 课程进度表删除（可多个）
        /// </summary>
        /// <param name="model">多个课程进度</param>
        static internal void RemoveCourse(List<Course> model)
        {
            OnCourseOperation(model, OperationType.Remove);
        }

        /// <summary>
        /// 网页素材集数据查询
        /// </summary>
        static internal void QueryWysc()
        {
            QueryWysc(string.Empty);
        }

        /// <summary>
        /// 网页素材集数据带条件查询
        /// </summary>
        /// <param name="where">查询条件</param>
        static internal void QueryWysc(string @where)
        {
            // Always reads from the database, since Wzscj records have no cache.
            BLL.Wzscj bll = new BLL.Wzscj();
            OnWyscOperation(bll.GetModelList(where), OperationType.Query);
        }

        /// <summary>
        /// 网页素材集添加
        /// </summary>
        /// <param name="model">网页素材集</param>
        static internal void AddWzsc(Wzscj model)
        {
            AddWzsc(new List<Wzscj> { model });
        }

        /// <summary>
        /// 网页素材集添加（可多个）
        /// </summary>
        /// <param name="model">多个网页素材集</param>
        static internal void AddWzsc(List<Wzscj> model)
        {
            OnWyscOperation(model, OperationType.Add);
        }

        /// <summary>
        /// 网页素材集更新
        /// </summary>
        /// <param name="model">网页素材集</param>
        static internal void UpdateWysc(Wzscj model)
        {
            UpdateWysc(new List<Wzscj> { model });
        }

        /// <summary>
        /// 网页素材集更新（可多个）
        /// </summary>
        /// <param name="model">多个网页素材集</param>
        static internal void UpdateWysc(List<Wzscj> model)
        {
            OnWyscOperation(model, OperationType.Update);
        }

        /// <summary>
        /// 网页素材集删除
        /// </summary>
        /// <param name="model">网页素材集</param>
        static internal void RemoveWysc(Wzscj model)
        {
            RemoveWysc(new List<Wzscj> { model });
        }

        /// <summary>
        /// 网页素材集删除（可多个）
        /// </summary>
        /// <param name="model">多个网页素材集</param>
        static internal void RemoveWysc(List<Wzscj> model)
        {
            OnWyscOperation(model, OperationType.Remove);
        }

        /// <summary>
        /// 临时描述数据查询
        /// </summary>
        /// <param name="id">临时描述编号</param>
        static internal void QueryTemp(int id)
        {
            // Looks up one record by TmpId and raises the event only when a row is found; when
            // several rows match, only the first is used.
            string where = string.Format("TmpId={0}",id);
            BLL.Tmp1007 bll = new BLL.Tmp1007();
            List<Tmp1007> model = bll.GetModelList(where);
            if (model.Count > 0)
            {
                OnTmpOperation(model[0], OperationType.Query);
            }
        }

        /// <summary>
        /// 临时描述添加
        /// </summary>
        /// <param name="model">临时描述</param>
        static internal void ADDTemp(Tmp1007 model)
        {
            // Sent as Add, which OnTmpOperation writes through the same Update call it uses for
            // updates.
            OnTmpOperation(model, OperationType.Add);
        }

        /// <summary>
        /// 临时描述更新
        /// </summary>
        /// <param name="model">临时描述</param>
        static internal void UpdateTemp(Tmp1007 model)
        {
            OnTmpOperation(model, OperationType.Update);
        }

        /// <summary>
        /// 数据更新
        /// </summary>
        static internal void ShuaXin()
        {
            // Runs every query in the order listed, on one new thread. Each query with an empty
            // condition serves from its cache when that cache already has entries, so on a later
            // call only empty caches and the uncached kinds are read from the database.
            ThreadStart start = new ThreadStart(() =>
            {
                QueryClientInfo();
                QueryClientType();
                QueryConference();
                QueryCourse();
                QueryDayPrompting();
                QueryDepartmentKeyin();
                QueryGenJin();
                QueryGenJinXiangXi();
                QueryPlannedTarget();
                QueryProductBrand();
                QueryProductInfo();
                QueryProductType();
                QueryPurchase();
                QuerySales();
                QueryWysc();
            });
            // The thread is started and never joined, so ShuaXin returns at once. Every event
            // raised by these queries runs on that worker thread, and a Windows Forms control may
            // be changed only from its own UI thread, so handlers that touch controls have to
            // marshal with Invoke or BeginInvoke.
            new Thread(start).Start();
        }

        /// <summary>
        /// 全部清除
        /// </summary>
        static internal void QuanBuClear()
        {
            // Each table is emptied through DbHelperOleDb.Clear, then subscribers are told with a
            // null list and OperationType.Clear, then the cache is emptied. Handlers must
            // therefore accept a null list, and while the event runs they still see the old cache
            // contents.
            DBUtility.DbHelperOleDb.Clear("[ProductInfo]");
            if (ProductInfoOperation != null)
            {
                ProductInfoOperation(null, OperationType.Clear);
            }
            _productInfo.Clear();

            DBUtility.DbHelperOleDb.Clear("[ClientInfo]");
            if (ClientInfoOperation != null)
            {
                ClientInfoOperation(null, OperationType.Clear);
            }
            _clientInfos.Clear();

            // Conference, Course and DayPrompting keep no cache, so for them only the table and
            // the event are handled.
            DBUtility.DbHelperOleDb.Clear("[Conference]");
            if (ConferenceOperation != null)
            {
                ConferenceOperation(null, OperationType.Clear);
            }

            DBUtility.DbHelperOleDb.Clear("[Course]");
            if (CourseOperation != null)
            {
                CourseOperation(null, OperationType.Clear);
            }

            DBUtility.DbHelperOleDb.Clear("[DepartmentKeyin]");
            if (DepartmentKeyinOperation != null)
            {
                DepartmentKeyinOperation(null, OperationType.Clear);
            }
            _departmentKeyin.Clear();

            DBUtility.DbHelperOleDb.Clear("[DayPrompting]");
            if (DayPromptingOperation != null)
            {
                DayPromptingOperation(null, OperationType.Clear);
            }

            DBUtility.DbHelperOleDb.Clear("[GenJin]");
            if (GenJinOperation != null)
            {
                GenJinOperation(null, OperationType.Clear);
            }
            _genJin.Clear();

            DBUtility.DbHelperOleDb.Clear("[GenJinXiangXi]");
            if (GenJinXiangXiOperation != null)
            {
                GenJinXiangXiOperation(null, OperationType.Clear);
            }
            _genJinXinXi.Clear();

            DBUtility.DbHelperOleDb.Clear("[PlannedTarget]");
            if (PlannedTargetOperation != null)
            {
                PlannedTargetOperation(null, OperationType.Clear);
            }
            _plannedTarget.Clear();

            DBUtility.DbHelperOleDb.Clear("[ProductBrand]");
            if (ProductBrandOperation != null)
            {
                ProductBrandOperation(null, OperationType.Clear);
            }
            _productBrand.Clear();

            DBUtility.DbHelperOleDb.Clear("[ProductType]");
            if (ProductTypeOperation != null)
            {
                ProductTypeOperation(null, OperationType.Clear);
            }
            _productType.Clear();

            DBUtility.DbHelperOleDb.Clear("[Purchase]");
            if (PurchaseOperation != null)
            {
                PurchaseOperation(null, OperationType.Clear);
            }
            _purchase.Clear();

            DBUtility.DbHelperOleDb.Clear("[Sales]");
            if (SalesOperation != null)
            {
                SalesOperation(null, OperationType.Clear);
            }
            _sales.Clear();

            // The Wzscj table is emptied, and this step raises no event.
            DBUtility.DbHelperOleDb.Clear("[Wzscj]");

            // Client types go the other way round: the cache is emptied first and the event raised
            // after, so handlers already see an empty ClientTypes.
            _clientTypes.Clear();
            if (ClientTypeOperation != null)
            {
                ClientTypeOperation(null, OperationType.Clear);
            }
        }

        /// <summary>
        /// 产品清除
        /// </summary>
        static internal void ProductClear()
        {
            // Empties the product, brand, type, purchase and sales tables and caches, and leaves
            // client and daily tables alone; each step runs table, event, cache in that order.
            DBUtility.DbHelperOleDb.Clear("[ProductInfo]");
            if (ProductInfoOperation != null)
            {
                ProductInfoOperation(null, OperationType.Clear);
            }
            _productInfo.Clear();

            DBUtility.DbHelperOleDb.Clear("[ProductBrand]");
            if (ProductBrandOperation != null)
            {
                ProductBrandOperation(null, OperationType.Clear);
            }
            _productBrand.Clear();

            DBUtility.DbHelperOleDb.Clear("[ProductType]");
            if (ProductTypeOperation != null)
            {
                ProductTypeOperation(null, OperationType.Clear);
            }
            _productType.Clear();

            DBUtility.DbHelperOleDb.Clear("[Purchase]");
            if (PurchaseOperation != null)
            {
                PurchaseOperation(null, OperationType.Clear);
            }
            _purchase.Clear();

            DBUtility.DbHelperOleDb.Clear("[Sales]");
            if (SalesOperation != null)
            {
                SalesOperation(null, OperationType.Clear);
            }
            _sales.Clear();
        }

        /// <summary>
        /// 客户清除
        /// </summary>
        static internal void ClineClear()
        {
            // Empties client, department, follow-up and follow-up detail tables and caches; client
            // types are left in place.
            DBUtility.DbHelperOleDb.Clear("[ClientInfo]");
            if (ClientInfoOperation != null)
            {
                ClientInfoOperation(null, OperationType.Clear);
            }
            _clientInfos.Clear();

            DBUtility.DbHelperOleDb.Clear("[DepartmentKeyin]");
            if (DepartmentKeyinOperation != null)
            {
                DepartmentKeyinOperation(null, OperationType.Clear);
            }
            _departmentKeyin.Clear();

            DBUtility.DbHelperOleDb.Clear("[GenJin]");
            if (GenJinOperation != null)
            {
                GenJinOperation(null, OperationType.Clear);
            }
            _genJin.Clear();

            DBUtility.DbHelperOleDb.Clear("[GenJinXiangXi]");
            if (GenJinXiangXiOperation != null)
            {
                GenJinXiangXiOperation(null, OperationType.Clear);
            }
            _genJinXinXi.Clear();
        }

        /// <summary>
        /// 日常事务清除
        /// </summary>
        static internal void DayClear()
        {
            // Empties the conference, course, day prompt and planned target tables; of these only
            // planned targets have a cache to empty.
            DBUtility.DbHelperOleDb.Clear("[Conference]");
            if (ConferenceOperation != null)
            {
                ConferenceOperation(null, OperationType.Clear);
            }

            DBUtility.DbHelperOleDb.Clear("[Course]");
            if (CourseOperation != null)
            {
                CourseOperation(null, OperationType.Clear);
            }

            DBUtility.DbHelperOleDb.Clear("[DayPrompting]");
            if (DayPromptingOperation != null)
            {
                DayPromptingOperation(null, OperationType.Clear);
            }

            DBUtility.DbHelperOleDb.Clear("[PlannedTarget]");
            if (PlannedTargetOperation != null)
            {
                PlannedTargetOperation(null, OperationType.Clear);
            }
            _plannedTarget.Clear();
        }

        /// <summary>
        /// 进销存清除
        /// </summary>
        static internal void JXCClear()
        {
            // Empties only purchases and sales; product Count values are not changed, so stock
            // already added or taken by those records stays as it is.
            DBUtility.DbHelperOleDb.Clear("[Purchase]");
            if (PurchaseOperation != null)
            {
                PurchaseOperation(null, OperationType.Clear);
            }
            _purchase.Clear();

            DBUtility.DbHelperOleDb.Clear("[Sales]");
            if (SalesOperation != null)
            {
                SalesOperation(null, OperationType.Clear);
            }
            _sales.Clear();
        }

        internal static void ExportListViewToExcel(ListView listview, string tableName, string path)
        {
            // Converts the ListView through Common.Excel into a DataTable named by tableName.
            DataTable dt = Common.Excel.ListViewToDataTable(listview, tableName);
            // Nothing is written when the ListView yields no rows.
            if (dt.Rows.Count > 0)
            {
                // The table is created at the path before the rows are inserted into it, so the
                // two calls have to stay in this order.
                Common.Excel.CreateExeclTable(dt, path);
                Common.Excel.InsertExeclTable(dt, path);
            }
        }

        static internal void Query()
        {
            // UserName and UserPwd must already be set; the password is encrypted with DESEncrypt
            // before it is put into the request.
            Parameter.UserLogin login = new UserLogin();
            login.UserName = UserName;
            login.UserPwd = DBUtility.DESEncrypt.Encrypt(UserPwd);
            // Runs the login against Connection.SqlConnection and leaves the outcome in
            // login.Result and login.UserallData.
            login.ExecuteQuery(Connection.SqlConnection);
            // A null result leaves UserId, UserAllData and Login unchanged.
            if (login.Result != null)
            {
                // The unboxing cast requires Result to be a boxed Int32; any other type throws
                // InvalidCastException.
                UserId = (Int32)login.Result;
                // Only a positive id counts as a successful login; 0 or a negative id is stored in
                // UserId but loads no permissions and leaves Login as it was.
                if (UserId > 0)
                {
                    // Permission items are merged into UserAllData by ALL_ID before Login is set,
                    // so RefUserAll handlers already see the loaded data.
                    foreach (userallData item in login.UserallData)
                    {
                        UserAllData[item.ALL_ID] = item;
                    }
                    // Setting Login to true raises RefUserAll, on whatever thread called Query.
                    Login = true;
                }
            }
        }
    }
}
