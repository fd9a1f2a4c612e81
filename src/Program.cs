/*
 * Starts the application on an STA thread with visual styles and runs the main form until it
 * closes.
 */
using System;
using System.Windows.Forms;


namespace Hogaku
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FmMain());
        }
    }
}
