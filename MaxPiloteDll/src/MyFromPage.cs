/*
 * Base of the suite's pages. A page is a Form that is never shown: its whole surface lies in pnl,
 * which the MyTabPage built from it takes over inside MaxSuite.
 */
using System.Windows.Forms;

namespace MaxPiloteDll
{
    public class MyFromPage : Form
    {
        public Panel pnl;
    }
}
