/*
 * Starts the program: enables visual styles, reads the licence key and, only if that succeeds,
 * stores the key and a new 8192-byte image in ETPData before running the main window; a failed
 * read shows the reason and ends.
 */
using System;
using System.Windows.Forms;
using CylaTo.Data;
using CylaTo.Licenses;
using CylaTo.UI;

namespace CylaTo
{
    static class Program
    {
        /// <summary>
        /// Reads the licence key first; without one the program shows why and ends.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            KeyData keyData;
            string reason;
            if (!KeyReader.TryRead(out keyData, out reason))
            {
                MessageBox.Show(reason, "CylaTo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ETPData.KeyData = keyData;
            ETPData.Instance = new EepromData(8192, 256);
            Application.Run(new FormMain());
        }
    }
}
