/*
 * Sets up visual styles and GDI text rendering, then runs the editor's main window as the
 * application loop.
 */
using System;
using System.Windows.Forms;

namespace Kraeuterh
{
    /// - starts the main window.
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Texteditor.Form1());
        }
    }
}
