/*
 * Waits for another process to exit, runs queued file actions, then optionally reopens a path
 * through Windows Explorer. The first argument token is the process id to wait on. "AC;" tokens
 * are collected in order and run once the wait ends. An "RL;" token supplies the relaunch path.
 * The file actions run only after the wait, so they follow the target's exit or the timeout.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace DravoVia.HelperApplication
{
    class Program
    {
        static List<string> _afterCloseArgs = new List<string>();
        static string _relaunchPath = "";
        static Process _thisProcess = Process.GetCurrentProcess();

        static void Main(string[] args)
        {
            // Joining with spaces and then splitting on 'ʚ' lets one token contain spaces, so
            // "12ʚRL;C:\My App" yields "12" and "RL;C:\My App".
            args = string.Join(" ", args).Split(new char[] { 'ʚ' });

            if (args.Length == 0)
            {
                return;
            }

            for (var i=0; i<args.Length; i++)
            {
                args[i] = args[i].Trim();
            }

            int processIdToEnd = 0;

            // If the first token is not a number, the program ends without touching any files.
            if (!int.TryParse(args[0], out processIdToEnd))
            {
                return;
            }

            foreach(var arg in args)
            {
                if (arg.StartsWith("AC;"))
                {
                    var argWithoutAc = arg.Replace("AC;", "");

                    _afterCloseArgs.Add(argWithoutAc);
                }
                else if (arg.StartsWith("RL;"))
                {
                    // When several "RL;" tokens appear, the last one wins.
                    _relaunchPath = arg.Replace("RL;","");
                }
            }

            try
            {
                var procToEnd = Process.GetProcessById(processIdToEnd);

                // The wait lasts at most 60 seconds; an ArgumentException from GetProcessById, for
                // an id with no running process, is treated as already exited.
                procToEnd.WaitForExit(60 * 1000);
            }
            catch (ArgumentException)
            {
            }

            foreach(var arg in _afterCloseArgs)
            {
                if (arg.StartsWith("DELETE:"))
                {
                    File.Delete(arg.Replace("DELETE:", ""));
                }
                else if (arg.StartsWith("MOVE:"))
                {
                    // Source and destination are separated by 'ȹ'.
                    var moveArgs = arg.Replace("MOVE:", "").Split(new char[] { 'ȹ' });

                    var moveSource = moveArgs[0];
                    var moveDestination = moveArgs[1];

                    File.Copy(moveSource, moveDestination);
                }
            }

            // The quotes keep a path containing spaces as a single explorer argument; the check
            // below strips them, so an unset path skips the relaunch.
            _relaunchPath = "\"" + _relaunchPath + "\"";

            _relaunchPath = _relaunchPath.Replace("\\\\", "\\");

            if (string.IsNullOrEmpty(_relaunchPath.Trim('"')) == false)
            {
                var ps = new ProcessStartInfo()
                {
                    FileName = "explorer.exe"
                };

                ps.FileName = Path.Combine(Environment.GetEnvironmentVariable("windir"), ps.FileName);

                ps.Arguments = _relaunchPath;

                new Process() { StartInfo = ps }.Start();

            }

            _thisProcess.Kill();
        }
    }
}
