/*
 * Declares internal void delegate types for passing one value to a handler: a string, bool or int,
 * a model object or a List of them, or a DataGridView paired with an int or bool. None holds
 * state; the methods that match them live elsewhere.
 */
using System.Collections.Generic;
using DiectMaketing.Model;
using System.Windows.Forms;

namespace DiectMaketing.Common
{
    //字符串参数处理
    internal delegate void StringEventHandler(string value);
    //布尔值参数处理
    internal delegate void BoolEventHandler(bool value);
    //客户信息参数处理
    internal delegate void ClientInfoEventHandler(ClientInfo infos);
    //客户信息数据集参数处理
    internal delegate void ClientInfoListEventHandler(List<ClientInfo> infos);
    //设置值（从0开始记）
    internal delegate void SetValueEventHandler(DataGridView dgv, int value);
    //DataGridView数据绑定
    internal delegate void BindDataSourceEventHandler(DataGridView dgv, bool value);
    //整型参数处理
    internal delegate void IntEventHandler(int value);

    /// <summary>
    /// Takes a single ClientType, while the delegate below takes a List of them.
    /// </summary>
    internal delegate void ClientTypeEventHandler(ClientType type);
    internal delegate void ClientTypeListEventHandler(List<ClientType> types);

    /// <summary>
    /// Same single-or-list pairing as above, for DepartmentKeyin.
    /// </summary>
    internal delegate void DepartmentKeyinEventHandler(DepartmentKeyin keyin);
    internal delegate void DepartmentKeyinListEventHandler(List<DepartmentKeyin> keyin);

    // 包含帮助信息的委托
    internal delegate void helpwordEventHandler(helpword help);

}
