using System.Runtime;
using System.Runtime.CompilerServices;
using System.Threading;

namespace System.Threading
{
    /// <summary>
    /// 用于锁定策略是否允许递归。
    /// </summary>
    public enum LockRecursionPolicy
    {
        /// <summary>
        /// 不允许递归。
        /// </summary>
        NoRecursion,
        /// <summary>
        /// 允许递归。
        /// </summary>
        SupportsRecursion
    }
}
