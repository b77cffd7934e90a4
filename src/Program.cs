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
                var arguments = new System.Text.StringBuilder();
                foreach (var a in args)
                {
                    if (arguments.Length > 0) arguments.Append(" ");
                    // Each argument is quoted and space-separated, so args x and y z become "x" "y
                    // z".
                    arguments.Append("\"" + a + "\"");
                }

                // Main returns right after this call; the launcher never waits for the script.
                Process.Start(new ProcessStartInfo
                {
                    FileName = Path.Combine(baseDir, batchPath),
                    Arguments = arguments.ToString(),
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                });
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
