using System.Drawing;
using System.Windows.Forms;

namespace DiectMaketing.Skin
{
    public class SkinFormBorderRenderEventArgs : PaintEventArgs
    {
        private SkinForm _skinForm;
        private bool _active;
        /// <summary>
        /// Initializes a new instance
        /// </summary>
        /// <param name="skinForm">The skin form that owns the border</param>
        public SkinFormBorderRenderEventArgs(
            SkinForm skinForm, Graphics g, Rectangle clipRect, bool active)
            : base(g, clipRect)
        {
            this._skinForm = skinForm;
            this._active = active;
        }

        /// <summary>
        /// The skin form that owns the border
        /// </summary>
        public SkinForm SkinForm
        {
            get
            {
                return _skinForm;
            }
        }

        /// <summary>
        /// Indicates whether the skin form is active
        /// </summary>
        public bool Active
        {
            get { return _active; }
        }

    }
}
