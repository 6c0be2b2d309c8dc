namespace DiectMaketing
{
    /// <summary>
    /// 操作类型
    /// </summary>
    internal enum OperationType
    {
        Add = 0,
        Update=1,
        Remove=2,
        Query=3,
        Clear=4,
        /// <summary>
        /// 导出
        /// </summary>
        Export=5,
        /// <summary>
        /// 打印
        /// </summary>
        Print=6
    }
}
