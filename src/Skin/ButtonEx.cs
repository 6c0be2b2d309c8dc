using System.Windows.Forms;

namespace DiectMaketing.Skin
{
    /// <summary>
    /// 按钮
    /// </summary>
    public class ButtonEx : Button
    {
    }
}
