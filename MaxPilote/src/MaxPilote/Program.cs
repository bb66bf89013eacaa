/*
 * Runs the MaxSuite window in a loop, building a new one each time a closed window has set its
 * restart flag.
 */
using System;
using System.Windows.Forms;
namespace MaxPilote
{
	static class Program
	{
		/// <summary>
		/// Point d'entrée principal de l'application.
		/// </summary>
		[STAThread]
        static void Main()
        {
            Boolean restart = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            do
            {
                MaxSuite form = new MaxSuite();
                Application.Run(form);
                // Read after Run returns, once the window has closed.
                restart = form.restart;
            } while (restart);
        }
	}
}
