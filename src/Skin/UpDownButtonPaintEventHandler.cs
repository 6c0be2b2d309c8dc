namespace DiectMaketing.Skin
{
    /// <summary>
    /// 用于上下按钮背景绘制事件(UpDownButtonPaint)的委托
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">包含事件数据的对象</param>
    public delegate void UpDownButtonPaintEventHandler(object sender, UpDownButtonPaintEventArgs e);
}
