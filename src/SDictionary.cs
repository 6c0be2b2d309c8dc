using System.Collections.Generic;

namespace DiectMaketing
{
    /// <summary>
    /// 以编号为键的数据字典(MainHandle 的公共数据、UCSectorList 的节点索引)
    /// </summary>
    public class SDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
    }
}
