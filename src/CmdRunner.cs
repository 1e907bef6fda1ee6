using System.Diagnostics;

namespace RalvaVia
{
    /// <summary>
    /// Runs a command line through the Windows command interpreter and hands back what it prints.
    /// </summary>
    internal static class CmdRunner
    {
        public static async Task<string> RunCommandAsync(string command)
        {
            var startInfo = new ProcessStartInfo("cmd.exe", "/c " + command)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            using (Process process = Process.Start(startInfo))
            {
                string output = await process.StandardOutput.ReadToEndAsync();
                process.WaitForExit();
                return output;
            }
        }
    }
}
