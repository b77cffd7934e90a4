/*
 * Starts a batch file that sits next to this executable and is named after it. The batch file gets
 * this program's arguments and runs with its window hidden. Any exception raised while starting it
 * is shown in an error dialog.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.IO;

namespace dalvador
{
    sealed class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var assemblyFile = Assembly.GetExecutingAssembly().Location;
            // For a launcher named tool.exe this yields tool-cmd.bat, started from baseDir, the
            // launcher's own folder.
            var batchPath = Path.GetFileNameWithoutExtension(assemblyFile) + "-cmd.bat";
            var baseDir = Path.GetDirectoryName(assemblyFile);

            try
            {
                var arg_sb = new System.Text.StringBuilder();
                foreach (var a in args)
                {
                    if (arg_sb.Length > 0) arg_sb.Append(" ");
                    // Each argument is wrapped in double quotes so one containing spaces stays
                    // whole, e.g. args a and b c become "a" "b c".
                    arg_sb.Append("\"" + a + "\"");
                }

                // Main does not wait for the batch file to finish.
                Process.Start(new ProcessStartInfo
                {
                    FileName = Path.Combine(baseDir, batchPath),
                    Arguments = arg_sb.ToString(),
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                });
            }
            catch (Exception e)
            {
                // The full exception text goes to a dialog because a Windows Forms program has no
                // console to print to.
                MessageBox.Show(e.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
