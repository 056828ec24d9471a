using System;
using System.IO;
using System.Windows.Forms;

namespace TCT
{
    public partial class License : Form
    {
        public License()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes the agreement where Program looks for it, then opens the main window in this
        /// form's place. Closing the main window closes this form too, which ends the program.
        /// </summary>
        private void agree_Click(object sender, EventArgs e)
        {
            File.WriteAllText(Application.UserAppDataPath + "\\licenseAgreement.txt", "The user of this software has agreed to the terms and conditions for this software");
            Hide();
            Form1 main = new Form1();
            main.FormClosed += (s, args) => Close();
            main.Show();
        }
    }
}
