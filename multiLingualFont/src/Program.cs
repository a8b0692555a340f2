/*
 * Starts the application with visual styles enabled and GDI text rendering as the default, and
 * runs the font settings dialog as its main form.
 */
using System;
using System.Windows.Forms;

namespace multiLingualFont
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FontSettings());
        }
    }
}
