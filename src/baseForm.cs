using System.Windows.Forms;

namespace DiectMaketing
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public class baseForm : Form
    {
    }
}
