/*
 * Starts the Windows Forms app, opening a PrintSelections form for the file named by the first
 * command-line argument, or showing a message and quitting if that file is missing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RaldaLin
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main(string [] pdfFileLocation)
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            // The Length < 1 test short-circuits, so an empty argument list never reaches the [0]
            // index.
            if (pdfFileLocation.Length < 1 ||
                (pdfFileLocation.Length > 0 && !File.Exists(pdfFileLocation[0])))
            {
                MessageBox.Show("Cannot find file to send");
                Application.Exit();
            }
            else
                Application.Run(new PrintSelections(pdfFileLocation[0]));
        }
    }
}
