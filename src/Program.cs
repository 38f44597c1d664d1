/*
 * Starts the Windows Forms app with visual styles and GDI text rendering, then runs DisPlayFrm as
 * its main window.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace ValvaTro
{
    static class Program
    {
        /// <summary>
        /// 与应用程序的该版本相关的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DisPlayFrm());
        }
    }
}
