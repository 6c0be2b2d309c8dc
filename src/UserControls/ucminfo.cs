/*
 * Rotates short text entries through a label, one per timer tick (every 2000 ms), and opens an
 * entry's stored link in the default browser when the label is clicked. OnLoad fills lists from
 * bll.GetModelList("mark=2") when con.IsConnected() returns true, or with two built-in entries
 * otherwise. It starts the timer only if lists is not empty. Each entry's text goes to
 * lbminfo.Text and its link to lbminfo.Tag, which the click handler reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DiectMaketing.BLL;
using DiectMaketing.Model;
using internet;

namespace DiectMaketing.UserControls
{
    public partial class ucminfo : UserControl
    {
        public ucminfo()
        {
            InitializeComponent();

        }
        DiectMaketing.BLL.helpword bll = new DiectMaketing.BLL.helpword();
        List<DiectMaketing.Model.helpword> lists;
        Class1 con = new Class1();
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                if (con.IsConnected())
                {
                    lists = bll.GetModelList("mark=2");
                }
                else
                {
                    lists = new List<DiectMaketing.Model.helpword>();

                    // Two passes: the first, while lists is still empty, adds the first built-in
                    // entry, and the second adds the other.
                    for (int i = 0; i < 2; i++)
                    {
                        DiectMaketing.Model.helpword word = new DiectMaketing.Model.helpword();
                        if (lists.Count == 0)
                        {
                            word.strtext = "一天五元，轻松做直销";
                            word.names = "http://www.school-site.example/school_view.asp?id=85";
                        }
                        else
                        {
                            word.strtext = "团队招募计划";
                            word.names = "http://www.school-site.example/school_view.asp?id=86";
                        }
                        lists.Add(word);

                    }

                }
                if (lists.Count > 0)
                {
                    timer1.Enabled = true;
                }
                Disposed += new EventHandler(ucminfo_Disposed);
            }
        }

        /// <summary>
        /// Stops the timer so that Tick no longer fires into a disposed control.
        /// </summary>
        private void ucminfo_Disposed(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Disposed -= new EventHandler(ucminfo_Disposed);
        }

        int _index = 0;

        private void SetInfo(string sinfo, string urls)
        {
            // Invoke runs the label update on the UI thread, where a Forms timer Tick already
            // runs.
            this.Invoke(new MethodInvoker(() =>
              {
                  lbminfo.Text = sinfo;
                  lbminfo.Tag = urls;
              })
                );
        }
        private void lbminfo_Click(object sender, EventArgs e)
        {
            if (lbminfo.Tag != null)
            {
                string url = lbminfo.Tag.ToString();
                Uri uri;
                // Only absolute http or https links are opened; any other Tag text is ignored.
                if (Uri.TryCreate(url, UriKind.Absolute, out uri)
                    && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                {
                    System.Diagnostics.Process.Start(uri.AbsoluteUri);
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // After the last entry, one tick only resets _index and leaves the label unchanged.
            // With two entries the label shows entry 0, entry 1, unchanged, then entry 0 again.
            if (_index < lists.Count)
            {
                var item = lists[_index++];
                SetInfo(item.strtext, item.names);
            }
            else
            {
                _index = 0;
            }
        }

    }
}
