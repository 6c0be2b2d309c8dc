/*
 * Fills a fixed tree of six date groups (today, tomorrow, the day after, yesterday, this month,
 * next month) with reminder nodes on a background thread started from OnLoad. For each group
 * GetAlertNode works out a date range and calls five builders in a fixed order: events, birthdays,
 * products, meetings and follow-ups. Each builder queries the BLL layer or the shared MainHandle
 * dictionaries and builds one category node with leaf children off the UI thread. Only the final
 * Nodes.Add is handed to the UI thread through BeginInvoke. The six group nodes are reached by
 * index 0 to 5, so their order in InitializeComponent must match, and the expand and collapse
 * handlers swap the group icons.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using DiectMaketing.Model;
using DiectMaketing.BLL;

using System.Threading;

namespace DiectMaketing.UserControls
{
    public partial class UCTreeAlert : UserControl
    {
        public UCTreeAlert()
        {
            InitializeComponent();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Nothing is loaded in the designer, so no BLL queries run there. At run time the tree
            // is filled on a new thread, so the data access runs outside the UI thread.
            if (!DesignMode)
            {
                Thread thread = new Thread(new ThreadStart(GetAlertNode));
                thread.Start();
            }
        }

        /// <summary>
        /// 获得提示树
        /// </summary>
        void GetAlertNode()
        {
            // Single-day groups pass the same date as begin and end. The builders treat begin.Date
            // == end.Date as the single-day case and add one day to end to get an exclusive upper
            // bound.
            DateTime now = DateTime.Now;
            #region 本日提示
            // Within a group each builder queues its BeginInvoke addition in call order, so the
            // group's children appear as events, birthdays, products, meetings and follow-ups.
            SetDayPrompting(now, now, treeView1.Nodes[0]);
            SetBirthday(now, now, treeView1.Nodes[0]);
            // SetProducts takes no dates, so all six groups receive the same product list.
            SetProducts(treeView1.Nodes[0]);
            SetCourse(now, now, treeView1.Nodes[0]);
            SetGenJin(now, now, treeView1.Nodes[0]);
            #endregion
            #region 次日提示
            DateTime dt = DateTime.Now.AddDays(1);
            SetDayPrompting(dt, dt, treeView1.Nodes[1]);
            SetBirthday(dt, dt, treeView1.Nodes[1]);
            SetProducts(treeView1.Nodes[1]);
            SetCourse(dt, dt, treeView1.Nodes[1]);
            SetGenJin(dt, dt, treeView1.Nodes[1]);
            #endregion
            #region 后天提示
            DateTime dtt = DateTime.Now.AddDays(2);
            SetDayPrompting(dtt, dtt, treeView1.Nodes[2]);
            SetBirthday(dtt, dtt, treeView1.Nodes[2]);
            SetProducts(treeView1.Nodes[2]);
            SetCourse(dtt, dtt, treeView1.Nodes[2]);
            SetGenJin(dtt, dtt, treeView1.Nodes[2]);
            #endregion
            #region 昨天提示
            DateTime ydt = DateTime.Now.AddDays(-1);
            SetDayPrompting(ydt, ydt, treeView1.Nodes[3]);
            SetBirthday(ydt, ydt, treeView1.Nodes[3]);
            SetProducts(treeView1.Nodes[3]);
            SetCourse(ydt, ydt, treeView1.Nodes[3]);
            SetGenJin(ydt, ydt, treeView1.Nodes[3]);
            #endregion
            #region 本月提示
            // This month runs from the 1st to DaysInMonth. For May 2024 that is 2024-05-01 to
            // 2024-05-31, and the builders' end+1 bound becomes 2024-06-01.
            DateTime bm = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DateTime nowbm = DateTime.Now;
            DateTime benmend = new DateTime(nowbm.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));

            SetDayPrompting(bm, benmend, treeView1.Nodes[4]);
            SetBirthday(bm, benmend, treeView1.Nodes[4]);
            SetProducts(treeView1.Nodes[4]);
            SetCourse(bm, benmend, treeView1.Nodes[4]);
            SetGenJin(bm, benmend, treeView1.Nodes[4]);
            #endregion
            #region 下月提示
            // AddMonths clamps the day (2024-01-31 becomes 2024-02-29), but only Year and Month
            // are used. The year comes from the shifted date, so from 2024-12-15 the range is
            // 2025-01-01 to 2025-01-31.
            DateTime bexnmm = DateTime.Now.AddMonths(1);
            DateTime benm = new DateTime(bexnmm.Year, DateTime.Now.AddMonths(1).Month, 1);
            DateTime benmend1 = new DateTime(benm.Year, benm.Month, DateTime.DaysInMonth(benm.Year, benm.Month));

            SetDayPrompting(benm, benmend1, treeView1.Nodes[5]);
            SetBirthday(benm, benmend1, treeView1.Nodes[5]);
            SetProducts(treeView1.Nodes[5]);
            SetCourse(benm, benmend1, treeView1.Nodes[5]);
            SetGenJin(benm, benmend1, treeView1.Nodes[5]);
            #endregion
        }

        /// <summary>
        /// 设置事件提示
        /// </summary>
        void SetDayPrompting(DateTime begin, DateTime end, TreeNode node)
        {
            // For a one-day range the event category queries broadly, then keeps only the rows
            // GetFiltering accepts for that day. For a longer range it takes every row whose start
            // DateTime falls inside the range.
            TreeNode alert = new TreeNode();
            alert.Name = "alert";
            alert.Text = "事件提示";
            alert.ImageKey = "Library.ico";
            string Comparison = string.Empty;
            if (begin.Date == end.Date)
            {
                // 'and' binds tighter than 'or', so this reads as (started before the day ends
                // and still in effect on it) or (NextPrompting within the day). end+1 day is an
                // exclusive bound: for 2024-05-10 it gives NextPrompting>=#2024-05-10# and
                // <#2024-05-11#.
                Comparison = string.Format("[DateTime]<#{1}# and [LoseEfficacyPrompting]>=#{0}# or NextPrompting>=#{0}# and NextPrompting<#{1}#", begin.ToString("yyyy-MM-dd"), end.AddDays(1).ToString("yyyy-MM-dd"));
            }
            else
            {
                // Multi-day ranges match on the start DateTime alone, so NextPrompting and the
                // recurrence fields are not consulted and GetFiltering is skipped.
                Comparison = string.Format("[DateTime]>=#{0}# and [DateTime]<#{1}#", begin.ToString("yyyy-MM-dd"), end.AddDays(1).ToString("yyyy-MM-dd"));
            }
            BLL.DayPrompting bll = new BLL.DayPrompting();
            List<Model.DayPrompting> models = bll.GetModelList(Comparison);
            List<TreeNode> items = new List<TreeNode>();
            if (begin.Date == end.Date)
            {
                foreach (var model in models)
                {
                    // begin.Date is the single day being checked. Rows the broad query returned
                    // but the recurrence rules reject are dropped here.
                    if (GetFiltering(model, begin.Date))
                    {
                        items.Add(getDayPromptingNode(model));
                    }
                }
            }
            else
            {
                foreach (var model in models)
                {
                    items.Add(getDayPromptingNode(model));
                }
            }
            // The category node is added below even when it has no children, so every group shows
            // all five categories.
            if (items.Count > 0)
            {
                alert.Nodes.AddRange(items.ToArray());
            }
            // alert and its children are built on the worker thread. Only the Add runs on the UI
            // thread, and BeginInvoke returns without waiting for it.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                treeView1.BeginUpdate();
                node.Nodes.Add(alert);
                treeView1.EndUpdate();
            }));
        }
        /// <summary>
        /// 获得每日提示树节点
        /// </summary>
        TreeNode getDayPromptingNode(Model.DayPrompting info)
        {

            TreeNode root = new TreeNode();
            root.Name = info.DayPromptingID.ToString();
            root.ImageKey = "Documents.ico";
            root.SelectedImageKey = "Applications.ico";
            // Name carries the DayPromptingID and Tag keeps the whole model. The text shows the
            // start DateTime to the minute, not NextPrompting.
            root.Text = string.Format("提醒时间:{0};提醒内容:{1};", info.DateTime.ToString("yyyy-MM-dd HH:mm"), info.EventPrompting);
            root.Tag = info;
            return root;
        }
        /// <summary>
        /// 是不是符合条件
        /// </summary>
        bool GetFiltering(Model.DayPrompting model, DateTime now)
        {
            // Only the first block and the WeekPrompting block can return true. The DayInterval
            // and WeekInterval blocks can only return false early, so a row that just passes them
            // still ends as false.
            bool t = false;
            // The first rule accepts the day when it lies within DateTime..LoseEfficacyPrompting
            // (both inclusive) and is either the start day or the NextPrompting day.
            if (now.Date >= model.DateTime.Date)
            {
                if (now.Date <= model.LoseEfficacyPrompting.Date)
                {
                    if (model.DateTime.Date == now.Date || model.NextPrompting.Date == now.Date)
                    {
                        t = true;
                        return t;
                    }
                }
            }
            // DayInterval steps the start date by DayInterval+1 months and requires one step to
            // land in now's month. Example: start 2024-01-15, DayInterval 2, now 2024-05-10 gives
            // 202401, then 202404, then 202407; the loop ends there with no match, so the result
            // is false.
            if (model.DayInterval > 0)
            {
                if (model.DateTime.Date != now.Date)
                {
                    bool r = false;
                    DateTime dt = model.DateTime;
                    // Backing off one step first makes the loop's first pass test the start month
                    // itself.
                    dt = dt.AddMonths(-(model.DayInterval + 1));
                    do
                    {
                        dt = dt.AddMonths(model.DayInterval + 1);
                        if (dt.ToString("yyyyMM").Equals(now.ToString("yyyyMM")))
                        {
                            r = true;
                            break;
                        }
                    } while (int.Parse(dt.ToString("yyyyMM")) < int.Parse(now.ToString("yyyyMM")));
                    if (!r)
                    {
                        return t;
                    }
                }
            }
            // WeekInterval steps by (WeekInterval+1)*7 days and compares week indexes computed as
            // DayOfYear/7. Example: start 2024-01-03 (index 0), WeekInterval 1, now 2024-01-17
            // (index 2); the steps land on Jan 3 (0), then Jan 17 (2), which matches.
            if (model.WeekInterval > 0)
            {
                if (model.DateTime.Date != now.Date)
                {
                    bool r = false;
                    DateTime dt = model.DateTime;
                    // Backing off one step makes the first pass test the start date's own week.
                    dt = dt.AddDays(-(model.WeekInterval * 7 + 7));
                    int n = now.DayOfYear / 7;
                    do
                    {
                        dt = dt.AddDays(model.WeekInterval * 7 + 7);
                        int d = dt.DayOfYear / 7;
                        int g = dt.DayOfYear % 7;
                        bool match;
                        // When a month interval is also set, the step's week must also touch now's
                        // month. Either the date g days back or the date 7-g days forward must
                        // share now's yyyyMM.
                        if (model.DayInterval > 0 && model.DateTime.Date != now.Date)
                        {
                            match = (dt.AddDays(-g).ToString("yyyyMM").Equals(now.ToString("yyyyMM"))
                                || dt.AddDays(7 - g).ToString("yyyyMM").Equals(now.ToString("yyyyMM")))
                                && d == n;
                        }
                        else
                        {
                            match = d == n || model.DateTime.Date == now.Date;
                        }
                        if (match)
                        {
                            r = true;
                            break;
                        }
                        // Once a step passes now's week index in the same year, no later step can
                        // match, so the search stops. The loop condition also ends it once the
                        // step's year or month passes now's.
                        if (dt.Year == now.Year && d > n)
                        {
                            break;
                        }
                    } while (dt.Year <= now.Year && int.Parse(dt.ToString("yyyyMM")) <= int.Parse(now.ToString("yyyyMM")));
                    if (!r)
                    {
                        return t;
                    }
                }
            }
            // WeekPrompting lists weekday characters. A listed weekday matches only while now is
            // on or after the start date and before LoseEfficacyPrompting; this end bound is
            // exclusive, while the one in the first block is inclusive.
            if (model.WeekPrompting != null && string.Empty != model.WeekPrompting)
            {
                // GetHashCode on an enum yields its integer value, 0 to 6 with Sunday as 0, so it
                // indexes the seven-character string.
                string s = "日一二三四五六".Substring(now.DayOfWeek.GetHashCode(), 1);
                foreach (var item in model.WeekPrompting.ToCharArray())
                {
                    if (item.ToString().Equals(s))
                    {
                        if (now.Date >= model.DateTime.Date)
                        {
                            if (now.Date < model.LoseEfficacyPrompting.Date)
                            {
                                t = true;
                                return t;
                            }
                        }
                    }
                }
            }
            // Reached when neither the first rule nor a listed weekday accepted the day.
            return t;
        }

        /// <summary>
        /// 设置跟进
        /// </summary>
        void SetGenJin(DateTime begin, DateTime end, TreeNode node)
        {
            TreeNode follow = new TreeNode();
            follow.Name = "follow";
            follow.Text = "跟进提示";
            follow.ImageKey = "Library.ico";

            // A row matches when any of three date columns across [GenJin] and [GenJinXiangXi]
            // falls in [begin, end+1 day). For 2024-05-10 the bounds are #2024-05-10# and
            // #2024-05-11#.
            string Comparison = string.Format("([GenJin].[GenJinDataTime]>=#{0}# and [GenJin].[GenJinDataTime]<#{1}#) or ([GenJin].[NextDataTime]>=#{0}# and [GenJin].[NextDataTime]<#{1}#) or ([GenJinXiangXi].[GenJinDataTime]>=#{0}# and [GenJinXiangXi].[GenJinDataTime]<#{1}#)", begin.ToString("yyyy-MM-dd"), end.AddDays(1).ToString("yyyy-MM-dd"));
            BLL.GenJin bll = new BLL.GenJin();
            List<Model.GenJin> models = bll.GetAlertModelList(Comparison);
            List<TreeNode> items = new List<TreeNode>();
            foreach (var model in models)
            {
                items.Add(getGenJin(model));
            }
            if (items.Count > 0)
            {
                follow.Nodes.AddRange(items.ToArray());
            }
            this.BeginInvoke(new MethodInvoker(() =>
            {
                treeView1.BeginUpdate();
                node.Nodes.Add(follow);
                treeView1.EndUpdate();
            }));
        }
        /// <summary>
        /// 获得跟进节点
        /// </summary>
        TreeNode getGenJin(Model.GenJin info)
        {
            TreeNode root = new TreeNode();
            root.ImageKey = "Documents.ico";
            root.SelectedImageKey = "Applications.ico";
            root.Name = info.InFoID.ToString();
            // The client name comes from the shared MainHandle.ClientInfos, keyed by CID. When the
            // key is missing, the numeric CID is shown instead.
            root.Text = string.Format("跟进时间:{0};跟进内容:{1};跟进标识:{2};跟进客户:{3}", info.GenJinDataTime.ToString("yyyy-MM-dd HH:mm"), info.GenJinYuanYin, info.Marking, MainHandle.ClientInfos.ContainsKey(info.CID) ? MainHandle.ClientInfos[info.CID].ClientName : info.CID.ToString());
            root.Tag = info;
            return root;
        }

        /// <summary>
        /// 设置会议提示
        /// </summary>
        void SetCourse(DateTime begin, DateTime end, TreeNode node)
        {
            TreeNode meeting = new TreeNode();
            meeting.Name = "meeting";
            meeting.Text = "会议提示";
            meeting.ImageKey = "Library.ico";

            // Meetings match on CData alone, using the same exclusive end+1 bound. The node text
            // shows the date without a time.
            string Comparison = string.Format("[CData]>=#{0}# and [CData]<#{1}#", begin.ToString("yyyy-MM-dd"), end.AddDays(1).ToString("yyyy-MM-dd"));
            BLL.Course bll = new BLL.Course();
            List<Model.Course> models = bll.GetModelList(Comparison);
            List<TreeNode> items = new List<TreeNode>();
            foreach (var model in models)
            {
                items.Add(getCourse(model));
            }
            if (items.Count > 0)
            {
                meeting.Nodes.AddRange(items.ToArray());
            }
            this.BeginInvoke(new MethodInvoker(() =>
            {
                treeView1.BeginUpdate();
                node.Nodes.Add(meeting);
                treeView1.EndUpdate();
            }));
        }
        /// <summary>
        /// 获得会议节点
        /// </summary>
        TreeNode getCourse(Model.Course course)
        {
            return new TreeNode() { ImageKey = "Documents.ico", SelectedImageKey = "Applications.ico", Name = course.CourseID.ToString(), Text = string.Format("会议时间:{0} 会议文件路径:{1}", course.CData.ToString("yyyy-MM-dd"), course.CPath), Tag = course };
        }

        /// <summary>
        /// 设置产品用完提示
        /// </summary>
        void SetProducts(TreeNode node)
        {
            TreeNode products = new TreeNode();
            products.Name = "products";
            products.Text = "产品用完";
            products.ImageKey = "Library.ico";
            List<TreeNode> items = new List<TreeNode>();
            // A product is listed when at least one entry in MainHandle.Purchase has its ProductID
            // and its Count is 1 or less. A product with no purchase entry is skipped however low
            // its count.
            foreach (var item in MainHandle.ProductInfo)
            {
                Model.ProductInfo pinfo = item.Value;
                bool t = false;
                foreach (var pit in MainHandle.Purchase)
                {
                    if (pit.Value.ProductID.Equals(pinfo.ProductID))
                    {
                        t = true;
                        break;
                    }
                }
                if (t)
                {
                    if (pinfo.Count <= 1)
                    {
                        items.Add(getProductInfo(pinfo));
                    }
                }
            }
            if (items.Count > 0)
            {
                products.Nodes.AddRange(items.ToArray());
            }
            this.BeginInvoke(new MethodInvoker(() =>
            {
                treeView1.BeginUpdate();
                node.Nodes.Add(products);
                treeView1.EndUpdate();
            }));

        }
        /// <summary>
        /// 获得产品剩余量预警节点
        /// </summary>
        TreeNode getProductInfo(Model.ProductInfo info)
        {
            return new TreeNode() { ImageKey = "Documents.ico", SelectedImageKey = "Applications.ico", Name = info.ProductID.ToString(), Text = string.Format("产品:{0} 剩余量:{1},请及时补充入库", info.ProductName, info.Count), Tag = info };
        }

        /// <summary>
        /// 设置生日提示
        /// </summary>
        void SetBirthday(DateTime begin, DateTime end, TreeNode node)
        {
            TreeNode tbirthday = new TreeNode();
            tbirthday.Name = "birthday";
            tbirthday.Text = "生日提示";
            tbirthday.ImageKey = "Library.ico";
            List<TreeNode> items = new List<TreeNode>();
            // Each client can add up to five nodes, one for each person whose birthday lands in
            // the range. The five checks are independent of each other.
            foreach (var item in MainHandle.ClientInfos)
            {
                // A range that crosses a year end is compared as MMdd integers, matching dates on
                // or after begin's or on or before end's. Example: begin 12-20 and end 01-10 give
                // bg 1220 and ed 110; a birthday on 01-05 (105) matches, while one on 06-01 (601)
                // does not.
                if (end.Year > begin.Year)
                {
                    int bg = int.Parse(begin.ToString("MMdd"));
                    int ed = int.Parse(end.ToString("MMdd"));
                    int ca = int.Parse(item.Value.Birthday.ToString("MMdd"));
                    int fa = int.Parse(item.Value.FatherBirthday.ToString("MMdd"));
                    int ma = int.Parse(item.Value.MotherBirthday.ToString("MMdd"));
                    int sa = int.Parse(item.Value.SpouseBirthday.ToString("MMdd"));
                    int cha = int.Parse(item.Value.ChildrenBirthday.ToString("MMdd"));

                    if (ca >= bg || ca <= ed)
                    {
                        getbnode(items, item);
                    }
                    if (fa >= bg || fa <= ed)
                    {
                        getfnode(items, item);
                    }
                    if (ma >= bg || ma <= ed)
                    {
                        getmnode(items, item);
                    }
                    if (sa >= bg || sa <= ed)
                    {
                        getsnode(items, item);
                    }
                    if (cha >= bg || cha <= ed)
                    {
                        getcnode(items, item);
                    }
                }
                else
                {
                    // Each birthday is moved into begin's year so only month and day are compared
                    // with the range; 29 February falls on the 28th in other years.
                    DateTime time = item.Value.Birthday.AddYears(begin.Year - item.Value.Birthday.Year);
                    DateTime tfatime = item.Value.FatherBirthday.AddYears(begin.Year - item.Value.FatherBirthday.Year);
                    DateTime tmotime = item.Value.MotherBirthday.AddYears(begin.Year - item.Value.MotherBirthday.Year);
                    DateTime tsptime = item.Value.SpouseBirthday.AddYears(begin.Year - item.Value.SpouseBirthday.Year);
                    DateTime tchtime = item.Value.ChildrenBirthday.AddYears(begin.Year - item.Value.ChildrenBirthday.Year);
                    // Both bounds are inclusive. For a single day begin equals end, so only a
                    // birthday on that exact month and day matches.
                    if (time.Date >= begin.Date && time.Date <= end.Date)
                    {
                        getbnode(items, item);
                    }
                    if (tfatime.Date >= begin.Date && tfatime.Date <= end.Date)
                    {
                        getfnode(items, item);
                    }
                    if (tmotime.Date >= begin.Date && tmotime.Date <= end.Date)
                    {
                        getmnode(items, item);
                    }
                    if (tsptime.Date >= begin.Date && tsptime.Date <= end.Date)
                    {
                        getsnode(items, item);
                    }
                    if (tchtime.Date >= begin.Date && tchtime.Date <= end.Date)
                    {
                        getcnode(items, item);
                    }
                }
            }
            if (items.Count > 0)
            {
                tbirthday.Nodes.AddRange(items.ToArray());
            }
            this.BeginInvoke(new MethodInvoker(() =>
            {
                treeView1.BeginUpdate();
                node.Nodes.Add(tbirthday);
                treeView1.EndUpdate();
            }));
        }
        /// <summary>
        /// 子亲的的节点预警
        /// </summary>
        void getcnode(List<TreeNode> items, KeyValuePair<int, Model.ClientInfo> info)
        {
            TreeNode tb = getBirthday(info.Value);
            // Names are prefixed c, s, m or f for the child, spouse, mother and father birthdays,
            // and the client's own node has no prefix. This keeps one client's nodes distinctly
            // named within a category.
            tb.Name = "c" + info.Value.ClientID.ToString();
            tb.Text = string.Format("客戶:{0} 的孩子生日:{1} 手机:{2}", info.Value.ClientName, info.Value.ChildrenBirthday.ToString("yyyy年MM月dd日"), info.Value.MobileNumber);
            items.Add(tb);
        }
        /// <summary>
        /// 配偶的生日预警节点
        /// </summary>
        void getsnode(List<TreeNode> items, KeyValuePair<int, Model.ClientInfo> info)
        {
            TreeNode tb = getBirthday(info.Value);
            tb.Name = "s" + info.Value.ClientID.ToString();
            tb.Text = string.Format("客戶:{0} 的配偶生日:{1} 手机:{2}", info.Value.ClientName, info.Value.SpouseBirthday.ToString("yyyy年MM月dd日"), info.Value.MobileNumber);
            items.Add(tb);
        }
        /// <summary>
        /// 母亲的生日预警节点
        /// </summary>
        void getmnode(List<TreeNode> items, KeyValuePair<int, Model.ClientInfo> info)
        {
            TreeNode tb = getBirthday(info.Value);
            tb.Name = "m" + info.Value.ClientID.ToString();
            tb.Text = string.Format("客戶:{0} 的母亲生日:{1} 手机:{2}", info.Value.ClientName, info.Value.MotherBirthday.ToString("yyyy年MM月dd日"), info.Value.MobileNumber);
            items.Add(tb);
        }
        /// <summary>
        /// 父亲的生日预警节点
        /// </summary>
        void getfnode(List<TreeNode> items, KeyValuePair<int, Model.ClientInfo> info)
        {
            TreeNode tb = getBirthday(info.Value);
            tb.Name = "f" + info.Value.ClientID.ToString();
            tb.Text = string.Format("客戶:{0} 的父亲生日:{1} 手机:{2}", info.Value.ClientName, info.Value.FatherBirthday.ToString("yyyy年MM月dd日"), info.Value.MobileNumber);
            items.Add(tb);
        }
        /// <summary>
        /// 会员的生日预警节点
        /// </summary>
        void getbnode(List<TreeNode> items, KeyValuePair<int, Model.ClientInfo> info)
        {
            TreeNode tb = getBirthday(info.Value);
            tb.Name = info.Value.ClientID.ToString();
            tb.Text = string.Format("客戶:{0} 生日:{1} 手机:{2}", info.Value.ClientName, info.Value.Birthday.ToString("yyyy年MM月dd日"), info.Value.MobileNumber);
            items.Add(tb);
        }
        /// <summary>
        /// 获得生日
        /// </summary>
        TreeNode getBirthday(Model.ClientInfo info)
        {

            // Shared base for the five birthday builders: it sets the icons and the Tag (the whole
            // ClientInfo), and each caller sets Name and Text.
            return new TreeNode() { ImageKey = "SimsXP.ico", SelectedImageKey = "Documents.ico", Tag = info };
        }

        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Group nodes are recognised by their caption text, not by Name or index. A caption
            // renamed in InitializeComponent needs the same change here and in the collapse
            // handler.
            if (e.Node.Text == "本日提示" || e.Node.Text == "明天提示" || e.Node.Text == "后天提示" || e.Node.Text == "昨天提示" || e.Node.Text == "本月提示" || e.Node.Text == "下月提示")
            {
                // Both keys are set, so the icon stays the same while the group node is selected.
                e.Node.SelectedImageKey = e.Node.ImageKey = "1.ico";
            }
        }

        private void treeView1_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Text == "本日提示" || e.Node.Text == "明天提示" || e.Node.Text == "后天提示" || e.Node.Text == "昨天提示" || e.Node.Text == "本月提示" || e.Node.Text == "下月提示")
            {
                // Restores the closed-group icon, the same key InitializeComponent gives the first
                // group.
                e.Node.SelectedImageKey = e.Node.ImageKey = "2.ico";
            }
        }
    }
}
