/*
 * Thin static wrapper over MessageBox.Show that passes the text, caption and optional buttons
 * straight through and returns the button the user chose.
 */
using System.Windows.Forms;

namespace DiectMaketing
{
    /// <summary>
    /// 提示框
    /// </summary>
    internal static class MsgBox
    {
        internal static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        internal static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }
    }
}
