using System;
using System.Linq;
using System.IO;
using System.Diagnostics;

namespace QRun
{
    [Serializable()]
    public class MagicWord
    {
        //Type of link (InstalledApp, File, ...)
        public string Type { get; set; }

        //Keyword (what the user search)
        public string Name { get; set; }

        //Real file, url or application to run
        public string FileNameOrURL { get; set; }

        // Working directory used when executing the process
        public string WorkingDir { get; set; }

        //Parameters that will be passed to the process
        public string Parameters { get; set; }

        /// <summary>
        /// Returns the process configured but not started. The caller must call Start.
        /// </summary>
        public Process GetProcess(string[] arguments)
        {
            Process process = new Process();

            string command = ParseParameterizedCommand(arguments);

            // The token is substituted only in the command. Parameters pass unchanged.
            ProcessStartInfo info = new ProcessStartInfo(command);
            info.WorkingDirectory = this.WorkingDir;
            info.Arguments = this.Parameters;

            process.StartInfo = info;

            return process;
        }

        private string ParseParameterizedCommand(string[] arguments)
        {
            string command = FileNameOrURL;

            // Null arguments leave the token in place, and an empty array removes it. Example:
            // "q=$W$" with {"a","b"} becomes "q=a b".
            if (arguments != null)
            {
                string replacement = string.Join(" ", arguments);
                command = command.Replace(Constants.Token, replacement);
            }

            return command;
        }
    }
}
