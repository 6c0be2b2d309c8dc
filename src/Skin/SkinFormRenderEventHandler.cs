namespace DiectMaketing.Skin
{
    /// <summary>
    /// 用于背景呈现事件(BackgroundRender)的委托
    /// </summary>
    public delegate void SkinFormBackgroundRenderEventHandler(object sender, SkinFormBackgroundRenderEventArgs e);

    /// <summary>
    /// 用于边框呈现事件(BorderRender)的委托
    /// </summary>
    public delegate void SkinFormBorderRenderEventHandler(object sender, SkinFormBorderRenderEventArgs e);

    /// <summary>
    /// 用于标题呈现事件(CaptionRender)的委托
    /// </summary>
    public delegate void SkinFormCaptionRenderEventHandler(object sender, SkinFormCaptionRenderEventArgs e);

    /// <summary>
    /// 用于控制框呈现事件(ControlBoxRender)的委托
    /// </summary>
    public delegate void SkinFormControlBoxRenderEventHandler(object sender, SkinFormControlBoxRenderEventArgs e);
}
