/*
 * Writes one log entry per call: a local time stamp, the given message, then the exception's
 * ToString text, each ending a line.
 */
using System;
using System.IO;
using System.Windows.Forms;
namespace CryptIt
{
    static class Error
    {
        //Append one entry to ErrorLog.txt beside the program
        public static void ErrorLog(Exception ex, string message)
        {
            string date = DateTime.Now.ToString("d/MM/yyy hh.mm.ss tt") + " > ";
            File.AppendAllText(Path.Combine(Application.StartupPath, "ErrorLog.txt"), date + message + Environment.NewLine + ex + Environment.NewLine);
        }
    }
}
