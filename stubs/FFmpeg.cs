// Stand-in for the Javi.FFmpeg library, which no package registry here serves: it runs the ffmpeg
// executable that it is given (here a link to Debian's ffmpeg) with the caller's command line.
using System;
using System.Diagnostics;

namespace Javi.FFmpeg
{
    public class FFmpeg : IDisposable
    {
        private readonly string executable;

        public FFmpeg(string executable)
        {
            this.executable = executable;
        }

        /// <summary>
        /// Runs ffmpeg with commandLine and waits for it to end; throws when it ends in an error.
        /// Windows paths reach ffmpeg with '/' in place of '\'.
        /// </summary>
        public void Run(string input, string output, string commandLine)
        {
            ProcessStartInfo start = new ProcessStartInfo(executable.Replace('\\', '/'), "-nostdin " + commandLine.Replace('\\', '/'));
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            using (Process process = Process.Start(start))
            {
                string errors = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new Exception(errors);
            }
        }

        public void Dispose()
        {
        }
    }
}
