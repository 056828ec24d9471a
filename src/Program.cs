/*
 * Entry point: opens the main window once a saved license acceptance is found, and otherwise shows
 * the license window.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TCT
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
            string agreement = Application.UserAppDataPath + "\\licenseAgreement.txt";
            // Acceptance means a licenseAgreement.txt file in the per-user app data folder that
            // contains the fixed agreement sentence.
            if(File.Exists(agreement) && File.ReadAllText(agreement).Contains("The user of this software has agreed to the terms and conditions for this software"))
                Application.Run(new Form1());
            else
                Application.Run(new License());
        }
    }
}
