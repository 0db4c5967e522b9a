/*
 * Opens the app's only window, holding an encryptFiles panel built from the command-line paths
 * when any are given.
 */
using System;
using System.Windows.Forms;
namespace CryptIt
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            encryptFiles panel = args.Length > 0 ? new encryptFiles(args) : new encryptFiles();
            // The client area takes the panel's size as built, so the window opens just large
            // enough for it.
            Form window = new Form { Text = "Crypt it", ClientSize = panel.Size };
            window.Controls.Add(panel);
            Application.Run(window);
        }
    }
}
