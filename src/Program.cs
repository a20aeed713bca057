/*
 * Starts the Windows Forms app on an STA thread with visual styles and runs Form1 until closed.
 */
using System;
using System.Windows.Forms;


namespace adc_monitor_gui
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
