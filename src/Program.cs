/*
 * Sets visual styles and GDI text rendering before any window is created, then runs MainForm's
 * message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace MHGS
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
