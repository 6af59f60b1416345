/*
 * Starts the editor form and drives it by a manual loop, not Application.Run: update, render, pump
 * messages, until looping turns false.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
 
namespace Animtion_Manager
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Stopwatch timer = Stopwatch.StartNew();

            Form1 thisApp = new Form1();
            thisApp.Show();

            while (thisApp.looping == true)
            {
                thisApp.UpdateEditor();
                thisApp.Render();
                // DoEvents handles pending window messages; without it the form could never
                // receive input.
                Application.DoEvents();
            }
        }
    }
}
