/*
 * Page 1 of MaxSuite. It holds nothing yet: an empty panel that the tab page takes over, and the calls
 * MaxSuite makes on every page (LoadA once the tabs are built, Aff when the page is shown, CloseW
 * when the suite closes).
 */
using System.Windows.Forms;

using MaxPiloteDll;

namespace MaxPilote
{
    public class MaxSelector : MyFromPage
    {
        public MaxSelector()
        {
            pnl = new Panel();
            Name = "MaxSelector";
            Text = "MaxSelector";
        }

        public void LoadA()
        {
        }

        public void Aff()
        {
        }

        public void CloseW()
        {
        }
    }
}
