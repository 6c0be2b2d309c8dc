namespace DiectMaketing.DBUtility
{
    /// <summary>
    /// 异步执行之后的下一步操作类型
    /// </summary>
    public enum EffentNextType
    {
        ///<summary>
        /// 无任何动作
        ///</summary>
        None,
        /// <summary>
        /// 当且仅当有后续操作时才执行，该用法需要进行异步状态判断
        /// </summary>
        WhenHaveContine,
        /// <summary>
        /// 当且仅当无后续操作时才执行，该用法需要进行异步状态判断
        /// </summary>
        WhenNoHaveContine,
        /// <summary>
        /// 强制执行
        /// </summary>
        ExcuteEffectRows,
        /// <summary>
        /// 触发事件通知
        /// </summary>
        SolicitationEvent
    }
}
