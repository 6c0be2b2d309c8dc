/*
 * Declares the enums the skin code uses for control and control-box states, control-box buttons,
 * mouse actions, text styles and rounded regions. It also holds a constant with the
 * assembly-qualified name of the WinForms ImageIndexEditor.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;


namespace DiectMaketing.Skin
{
    /// <summary>
    /// 控件状态
    /// </summary>
    public enum ControlState
    {
        Normal,
        Hover,
        Pressed,
        Focused
    }
    /// <summary>
    /// 控制框状态
    /// </summary>
    public enum ControlBoxState
    {
        Normal,
        Hover,
        Pressed,
        PressedLeave
    }
    /// <summary>
    /// 控制框样式
    /// </summary>
    public enum ControlBoxStyle
    {
        None,
        Minimize,
        Maximize,
        Close
    }

    /// <summary>
    /// 鼠标操作类型
    /// </summary>
    internal enum MouseOperate
    {
        Move,
        Down,
        Up,
        Leave,
        Hover
    }

    /// <summary>
    /// 文本艺术样式
    /// </summary>
    public enum ArtTextStyle
    {
        None,
        Border,
        Relievo,
        Forme
    }

    /// <summary>
    /// 过渡区域
    /// </summary>
    [FlagsAttribute]
    public enum RoundStyle
    {
        /// <summary>
        /// None is set to 0 explicitly; the members after it take 1 through 7 in declaration order.
        /// </summary>
        None = 0,
        All,
        Left,
        Right,
        Top,
        Bottom,
        BottomLeft,
        BottomRight
    }

    internal static class EditorAssemblyName
    {
        /// <summary>
        /// Kept as an assembly-qualified name string so it can be given to attributes such as
        /// EditorAttribute that accept an editor type by name rather than by Type.
        /// </summary>
        public const string ImageIndexEditor =
            "System.Windows.Forms.Design.ImageIndexEditor, System.Design, " +
            "Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
    }
}
