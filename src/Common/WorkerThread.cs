using System;


namespace DiectMaketing.Common
{
    /// <summary>
    /// 子线程异常通知事件委托声明
    /// </summary>
    /// <param name="e">通知的异常</param>
    internal delegate void WorkerThreadExceptionHandlerDelegate(Exception e);
}
