/*
 * Checks the data layer without screens. Each model type is added, queried, updated and removed
 * through MainHandle, with the table read back by SQL through DbHelperOleDb and MainHandle's
 * events watched through reflection. RoundTrip drives one model through that cycle and expects the
 * events Add, Query, Update and Remove, in that order and no others. The other tests cover
 * cascades on removal, a stock floor, refusal of a second open follow-up, Jet date literals in
 * where strings, and the module clear methods. The database is reset once for the class, and the
 * tests share it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DiectMaketing.DBUtility;
using DiectMaketing.Model;
using Xunit;

namespace DiectMaketing.Tests
{
    /// <summary>
    /// The data jobs as the screens call them: MainHandle → BLL → DAL → DbHelperOleDb → the Jet stand-in.
    /// </summary>
    public class DataTests
    {
        static DataTests()
        {
            TestBase.FreshDatabase();
        }

        /// <summary>
        /// Collects the OperationType of each event raised; On matches the parameter shape of
        /// MainHandle's handlers, so CreateDelegate can bind to it.
        /// </summary>
        class Recorder<T>
        {
            internal readonly List<OperationType> Types = new List<OperationType>();
            public void On(List<T> model, OperationType type) { Types.Add(type); }
        }

        static object Scalar(string sql)
        {
            return DbHelperOleDb.GetSingle(sql);
        }

        /// <summary>Add, query, update and remove one row, checking the table and the event raised each time.</summary>
        static void RoundTrip<T>(string events, T model, Func<T, int> id, string table, string key, string column, Action<T, string> set,
            Action<T> add, Action<string> query, Action<T> update, Action<T> remove)
        {
            var recorder = new Recorder<T>();
            // The event is looked up by name, so one helper serves every model type; its add and
            // remove accessors are then invoked directly.
            var evt = typeof(MainHandle).GetEvent(events, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            var handler = Delegate.CreateDelegate(evt.EventHandlerType, recorder, "On");
            evt.GetAddMethod(true).Invoke(null, new object[] { handler });
            try
            {
                set(model, "一");
                // The add must give the model a positive ID, which every later statement uses; the
                // table name labels the failure.
                add(model);
                Assert.True(id(model) > 0, table);
                // The clause shared by the checks, for example: from [ClientInfo] where
                // [ClientID]=7.
                string row = string.Format("from [{0}] where [{1}]={2}", table, key, id(model));
                Assert.Equal("一", Scalar("select [" + column + "] " + row));
                // The query takes the same condition without the from part, and raises the Query
                // event.
                query(string.Format("[{0}]={1}", key, id(model)));
                set(model, "二");
                update(model);
                Assert.Equal("二", Scalar("select [" + column + "] " + row));
                remove(model);
                // count(*) comes back as a long, so the expected value is written 0L to match its
                // type.
                Assert.Equal(0L, Scalar("select count(*) " + row));
                // The events must arrive in exactly this order and number.
                Assert.Equal(new[] { OperationType.Add, OperationType.Query, OperationType.Update, OperationType.Remove }, recorder.Types.ToArray());
            }
            finally
            {
                // Detached in finally, so a failed assertion does not leave the recorder attached
                // for later round trips.
                evt.GetRemoveMethod(true).Invoke(null, new object[] { handler });
            }
        }

        [Fact]
        public void EachTableRoundTripsThroughMainHandle()
        {
            // Each call names the event, the ID, the table, its key and one text column, which the
            // setter fills with 一 and then 二.
            DateTime day = new DateTime(2026, 3, 5);
            RoundTrip("ClientInfoOperation", new ClientInfo { Birthday = day, DepartmentID = -1 }, m => m.ClientID, "ClientInfo", "ClientID", "ClientName",
                (m, v) => { m.ClientName = v; m.Jiguang = v; }, MainHandle.AddClientInfo, MainHandle.QueryClientInfo, MainHandle.UpdateClientInfo, MainHandle.RemoveClientInfo);
            RoundTrip("ClientTypeOperation", new ClientType { TypeColor = "White" }, m => m.ClientTypeID, "ClientType", "ClientTypeID", "ClientTypeName",
                (m, v) => m.ClientTypeName = v, MainHandle.AddClientType, MainHandle.QueryClientType, MainHandle.UpdateClientType, MainHandle.RemoveClientType);
            RoundTrip("DepartmentKeyinOperation", new DepartmentKeyin(), m => m.DepartmentID, "DepartmentKeyin", "DepartmentID", "DepartmentName",
                (m, v) => m.DepartmentName = v, MainHandle.AddDepartmentKeyin, MainHandle.QueryDepartmentKeyin, MainHandle.UpdateDepartmentKeyin, MainHandle.RemoveDepartmentKeyin);
            RoundTrip("GenJinOperation", new GenJin { CID = 900, LDate = day, GenJinDataTime = day, NextDataTime = day, Marking = "成功" }, m => m.InFoID, "GenJin", "InFoID", "GenJinYuanYin",
                (m, v) => m.GenJinYuanYin = v, MainHandle.AddGenJin, MainHandle.QueryGenJin, MainHandle.UpdateGenJin, MainHandle.RemoveGenJin);
            RoundTrip("GenJinXiangXiOperation", new GenJinXiangXi { InFoID = 900, GenJinDataTime = day }, m => m.GenJinXiangXiID, "GenJinXiangXi", "GenJinXiangXiID", "DuiFaDaFu",
                (m, v) => m.DuiFaDaFu = v, MainHandle.AddGenJinXiangXi, MainHandle.QueryGenJinXiangXi, MainHandle.UpdateGenJinXiangXi, MainHandle.RemoveGenJinXiangXi);
            RoundTrip("ProductInfoOperation", new ProductInfo { ProductionDate = day, Pricing = 12.5f, ProductImagePath = new byte[0] }, m => m.ProductID, "ProductInfo", "ProductID", "ProductName",
                (m, v) => m.ProductName = v, MainHandle.AddProductInfo, MainHandle.QueryProductInfo, MainHandle.UpdateProductInfo, MainHandle.RemoveProductInfo);
            RoundTrip("ProductTypeOperation", new ProductType(), m => m.TypeID, "ProductType", "TypeID", "TypeName",
                (m, v) => m.TypeName = v, MainHandle.AddProductType, MainHandle.QueryProductType, MainHandle.UpdateProductType, MainHandle.RemoveProductType);
            RoundTrip("ProductBrandOperation", new ProductBrand(), m => m.BrandID, "ProductBrand", "BrandID", "BrandName",
                (m, v) => m.BrandName = v, MainHandle.AddProductBrand, MainHandle.QueryProductBrand, MainHandle.UpdateProductBrand, MainHandle.RemoveProductBrand);
            RoundTrip("DayPromptingOperation", new DayPrompting { DateTime = day, NextPrompting = day, LoseEfficacyPrompting = day }, m => m.DayPromptingID, "DayPrompting", "DayPromptingID", "EventPrompting",
                (m, v) => m.EventPrompting = v, MainHandle.AddDayPrompting, MainHandle.QueryDayPrompting, MainHandle.UpdateDayPrompting, MainHandle.RemoveDayPrompting);
            RoundTrip("ConferenceOperation", new Conference { DataTimes = day }, m => m.ConferenceID, "Conference", "ConferenceID", "Harvest",
                (m, v) => m.Harvest = v, MainHandle.AddConference, MainHandle.QueryConference, MainHandle.UpdateConference, MainHandle.RemoveConference);
            RoundTrip("PlannedTargetOperation", new PlannedTarget { DateTimes = day, CID = "" }, m => m.PlannedTargetID, "PlannedTarget", "PlannedTargetID", "BeiZhu",
                (m, v) => m.BeiZhu = v, MainHandle.AddPlannedTarget, MainHandle.QueryPlannedTarget, MainHandle.UpdatePlannedTarget, MainHandle.RemovePlannedTarget);
            RoundTrip("PurchaseOperation", new Purchase { ProductID = 900, PDate = day, Sdate = day }, m => m.PurchaseID, "Purchase", "PurchaseID", "Remark",
                (m, v) => m.Remark = v, MainHandle.AddPurchase, MainHandle.QueryPurchase, MainHandle.UpdatePurchase, MainHandle.RemovePurchase);
            RoundTrip("SalesOperation", new Sales { ProductID = 900, SDate = day }, m => m.SalesID, "Sales", "SalesID", "Status",
                (m, v) => m.Status = v, MainHandle.AddSales, MainHandle.QuerySales, MainHandle.UpdateSales, MainHandle.RemoveSales);
            RoundTrip("CourseOperation", new Course { CData = day }, m => m.CourseID, "Course", "CourseID", "CPath",
                (m, v) => m.CPath = v, MainHandle.AddCourse, MainHandle.QueryCourse, MainHandle.UpdateCourse, MainHandle.RemoveCourse);
            RoundTrip("WyscOperation", new Wzscj { Url = "http://localhost/" }, m => m.WID, "Wzscj", "WID", "UrlName",
                (m, v) => m.UrlName = v, MainHandle.AddWzsc, MainHandle.QueryWysc, MainHandle.UpdateWysc, MainHandle.RemoveWysc);

            // Tmp1007 is not round-tripped: row 4 is updated and queried, and the value is read
            // from the TmpOparation event.
            Tmp1007 notice = null;
            TempOperationEventHandler onTemp = (m, t) => notice = m;
            MainHandle.TmpOparation += onTemp;
            MainHandle.UpdateTemp(new Tmp1007 { TmpId = 4, TmpValue = "公告" });
            MainHandle.QueryTemp(4);
            MainHandle.TmpOparation -= onTemp;
            // Checks the value sent with the event rather than the table.
            Assert.Equal("公告", notice.TmpValue);
        }

        /// <summary>
        /// count(*) comes back as a long, hence the cast; the where clause defaults to all rows.
        /// </summary>
        static long Count(string table, string where = "1=1")
        {
            return (long)Scalar("select count(*) from [" + table + "] where " + where);
        }

        [Fact]
        public void RemovingAClientRemovesItsFollowUpsAndTheirDetails()
        {
            // A client, a follow-up for it and a detail under that follow-up form a chain for the
            // cascade to remove.
            var client = new ClientInfo { ClientName = "甲", DepartmentID = -1 };
            MainHandle.AddClientInfo(client);
            var followUp = new GenJin { CID = client.ClientID, Marking = "成功" };
            MainHandle.AddGenJin(followUp);
            MainHandle.AddGenJinXiangXi(new GenJinXiangXi { InFoID = followUp.InFoID, DuiFaDaFu = "好" });

            // Removing the client must delete the follow-up by CID and the detail by InFoID, and
            // drop the follow-up from the cache.
            MainHandle.RemoveClientInfo(client);

            Assert.Equal(0L, Count("GenJin", "[CID]=" + client.ClientID));
            Assert.Equal(0L, Count("GenJinXiangXi", "[InFoID]=" + followUp.InFoID));
            Assert.False(MainHandle.GenJin.ContainsKey(followUp.InFoID));
        }

        [Fact]
        public void RemovingAPurchaseLowersStockButNotBelowZero()
        {
            var product = new ProductInfo { ProductName = "乙", Count = 10, ProductImagePath = new byte[0] };
            MainHandle.AddProductInfo(product);
            // The expected 0 fits a removal that lowers stock by the bought count and stops at
            // zero: 10 − 4 = 6, then 6 − 9 is held at 0 rather than −3.
            foreach (int bought in new[] { 4, 9 })
            {
                var purchase = new Purchase { ProductID = product.ProductID, ProductCount = bought };
                MainHandle.AddPurchase(purchase);
                MainHandle.RemovePurchase(purchase);
            }
            // An int 0 is expected, both in the column and in the cached product.
            Assert.Equal(0, Scalar("select [Count] from [ProductInfo] where [ProductID]=" + product.ProductID));
            Assert.Equal(0, MainHandle.ProductInfo[product.ProductID].Count);
        }

        [Fact]
        public void ASecondOpenFollowUpForOneClientIsRefused()
        {
            // An open follow-up, marked 进行中, for client 901.
            var first = new GenJin { CID = 901, Marking = "进行中" };
            MainHandle.AddGenJin(first);
            Ui.Messages.Clear();
            // A second open follow-up for the same client must raise one message containing
            // 已在跟进进行中 and add no row.
            Ui.Modal(() => MainHandle.AddGenJin(new GenJin { CID = 901, Marking = "进行中" }));
            Assert.Contains("已在跟进进行中", Ui.Messages.Single());
            Assert.Equal(1L, Count("GenJin", "[CID]=901"));

            // Once the first is marked 成功, another open follow-up is accepted, giving two rows.
            first.Marking = "成功";
            MainHandle.UpdateGenJin(first);
            MainHandle.AddGenJin(new GenJin { CID = 901, Marking = "进行中" });
            Assert.Equal(2L, Count("GenJin", "[CID]=901"));
        }

        [Fact]
        public void JetDatesAndDatePartsInWhereStringsAreAnswered()
        {
            var followUp = new GenJin { CID = 902, Marking = "成功", GenJinDataTime = new DateTime(2026, 5, 10, 9, 30, 0), NextDataTime = new DateTime(2026, 6, 1) };
            MainHandle.AddGenJin(followUp);
            // Jet #date# literals; a follow-up matches when its GenJinDataTime or its NextDataTime
            // falls in [start, end).
            string comparison = "([GenJin].[GenJinDataTime]>=#{0}# and [GenJin].[GenJinDataTime]<#{1}#) or ([GenJin].[NextDataTime]>=#{0}# and [GenJin].[NextDataTime]<#{1}#)";
            var bll = new BLL.GenJin();
            // 10 May catches the 09:30 GenJinDataTime, 1 June catches NextDataTime, and 11 to 30
            // May catches neither.
            Assert.Contains(bll.GetAlertModelList(string.Format(comparison, "2026-05-10", "2026-05-11")), m => m.InFoID == followUp.InFoID);
            Assert.Contains(bll.GetAlertModelList(string.Format(comparison, "2026-06-01", "2026-06-02")), m => m.InFoID == followUp.InFoID);
            Assert.DoesNotContain(bll.GetAlertModelList(string.Format(comparison, "2026-05-11", "2026-05-31")), m => m.InFoID == followUp.InFoID);

            MainHandle.AddClientInfo(new ClientInfo { ClientName = "丙", DepartmentID = -1, Birthday = new DateTime(1980, 2, 29) });
            // month(#2026-02-28#) is 2 and day(#2024-02-29#) is 29, so the condition picks 29
            // February birthdays; exactly one client is expected.
            Assert.Equal(1, new BLL.ClientInfo().GetModelList("month([Birthday])=month(#2026-02-28#) and day([Birthday]) = day(#2024-02-29#) ").Count);
        }

        [Fact]
        public void InitialisingClearsEachModulesTables()
        {
            // Maps each clear method to the tables it must empty; QuanBuClear's list also serves
            // as the full set of tables checked.
            var clears = new Dictionary<Action, string[]>
            {
                { MainHandle.JXCClear, new[] { "Purchase", "Sales" } },
                { MainHandle.ProductClear, new[] { "ProductInfo", "ProductBrand", "ProductType", "Purchase", "Sales" } },
                { MainHandle.ClineClear, new[] { "ClientInfo", "DepartmentKeyin", "GenJin", "GenJinXiangXi" } },
                { MainHandle.DayClear, new[] { "Conference", "Course", "DayPrompting", "PlannedTarget" } },
                { MainHandle.QuanBuClear, new[] { "ProductInfo", "ClientInfo", "Conference", "Course", "DepartmentKeyin", "DayPrompting",
                    "GenJin", "GenJinXiangXi", "PlannedTarget", "ProductBrand", "ProductType", "Purchase", "Sales", "Wzscj" } },
            };
            string[] all = clears[MainHandle.QuanBuClear];
            var type = new ProductType { TypeName = "丁" };
            MainHandle.AddProductType(type);
            // JXCClear empties Purchase and Sales, so the cached product type must survive it.
            MainHandle.JXCClear();
            Assert.True(MainHandle.ProductType.ContainsKey(type.TypeID), "stock clear keeps the product types");
            foreach (var clear in clears)
            {
                // Each table gets one row of defaults before each clear, so a table that is empty
                // afterwards was emptied by that clear.
                foreach (string table in all)
                    DbHelperOleDb.ExecuteSql("insert into [" + table + "] default values");
                clear.Key();
                foreach (string table in all)
                    Assert.True(clear.Value.Contains(table) == (Count(table) == 0), clear.Key.Method.Name + " " + table);
            }
            // Tmp1007 is in none of the lists, and its row 4 is expected to remain after all the
            // clears.
            Assert.Equal(1L, Count("Tmp1007", "[TmpId]=4"));
        }
    }
}
