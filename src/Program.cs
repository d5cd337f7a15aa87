/*
 * Runs Form1 as the main window until it closes, which ends the program.
 */
using System;
using System.Windows.Forms;

namespace FlowPlayer
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for COM-based features like dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
