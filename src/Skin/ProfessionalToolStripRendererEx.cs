using System.Windows.Forms;

namespace DiectMaketing.Skin
{
    /// <summary>
    /// 右键菜单的呈现器
    /// </summary>
    public class ProfessionalToolStripRendererEx : ToolStripProfessionalRenderer
    {
    }
}
