/*
 * Picks a base folder (32-bit Program Files on 64-bit Windows, plain Program Files otherwise, or
 * the first argument), ensures a FourJs subfolder exists there, then runs cacls to grant Everyone
 * full control over it. Main sets the shared path field before the folder routine reads it.
 */
using System;

namespace futils
{
    class Program
    {
        private static string strProgPath;

        static void Main(string[] args)
        {
            if (Environment.Is64BitOperatingSystem)
            {
                strProgPath = "C:\\Program Files (x86)\\";
            }
            else
            {
                strProgPath = "C:\\Program Files\\";
            }

            // An argument replaces the default path, is echoed, and the program waits for Enter
            // before continuing.
            if (args.Length != 0)
            {
                try
                {
                    strProgPath = args[0];
                    Console.WriteLine(strProgPath);
                }
                catch (Exception exception)
                {
                    Console.Write(exception.Message);
                }
                Console.ReadLine();
            }

            fixfourjs();
        }

        private static void fixfourjs()
        {

            // create base Dir C:\Program Files (x86)\FourJs
            string basedir = strProgPath + "\\FourJs";
            if (!System.IO.Directory.Exists(basedir))
            {
                System.IO.Directory.CreateDirectory(basedir);
            }

            // rights for everyone with full control
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo("cacls.exe");
            // Quotes are stripped from the path so one surrounding pair stays valid; /E edits the
            // existing ACL and /T recurses.
            startInfo.Arguments = "\"" + strProgPath.Replace("\"", "") + "\\FourJs\" /E /T /G Everyone:F";
            startInfo.UseShellExecute = false;

            // Failures to start cacls are ignored silently.
            try
            {
                System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo);
                process.WaitForExit();
            }
            catch (Exception)
            {
            }

        }
    }
}
