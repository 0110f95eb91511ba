/*
 * Entry point that enables visual styles and runs the starter window on an STA thread until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace finder_starter
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
