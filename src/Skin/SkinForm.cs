using System.Windows.Forms;

namespace DiectMaketing.Skin
{
    /// <summary>
    /// 皮肤窗体
    /// </summary>
    public class SkinForm : Form
    {
    }
}
