/*
 * The tab page that MaxSuite builds from a page: it adopts the page's panel, docked to fill it. A page
 * that closes itself (Close() on a page never shown disposes it) closes the window that holds it.
 */
using System.Windows.Forms;

namespace MaxPiloteDll
{
    public class MyTabPage : TabPage
    {
        public MyTabPage(MyFromPage page)
        {
            Text = page.Text.Length > 0 ? page.Text : page.Name;
            page.pnl.Dock = DockStyle.Fill;
            Controls.Add(page.pnl);
            page.Disposed += delegate
            {
                Form suite = FindForm();
                if (suite != null && !suite.IsDisposed) suite.Close();
            };
        }
    }
}
