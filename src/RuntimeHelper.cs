using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Jallavia.Breeze.Client.Core
{
    /// <summary>
    /// Methods for starting, locating, and closing the BreezeRuntime
    /// </summary>
    public static class RuntimeHelper
    {
        /// <summary>
        /// Set only by StartRuntime, so CloseRuntime can stop only a process started here, not one
        /// found through the pid file.
        /// </summary>
        private static Process _runtimeProcess;

        public static bool IsRuntimeStarted()
        {
            // The runtime counts as started only if runtime.pid names a live process with the
            // expected runtime name. A reused pid that now belongs to another process counts as
            // not started.
            var pidFilePath = Path.Combine(BreezePaths.BreezeSettingsFolderPath, "runtime.pid");
            if (File.Exists(pidFilePath))
            {
                // Only the first line is read; an empty file counts as not started.
                var pid = File.ReadLines(pidFilePath).FirstOrDefault();
                if (!string.IsNullOrEmpty(pid))
                {
                    try
                    {
                        // A non-numeric pid or a process that has exited throws here, and the
                        // method falls through to false.
                        var p = Process.GetProcessById(Convert.ToInt32(pid));
                        if (p.ProcessName.Equals("BreezeRuntime"))
                        {
                            return true;
                        }
                    }
                    catch
                    {
                        // Invalid pid | process not found
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Call to start the BreezeRuntime.
        /// </summary>
        /// <param name="release">Start in release (=true) or debug=false</param>
        /// <returns cref="Process">The process handle</returns>
        public static Process StartRuntime(bool release = true)
        {
            // Refuses to start a second instance while one is detected.
            if (IsRuntimeStarted())
            {
                throw new Exception("BreezeRuntime is already running - please stop before running this example.");
            }

            // Locate runtime
            var exePath = LocateBreezeRuntimeExe(release);
            // An empty result means no search path held the executable. The user is then asked on
            // the console, which blocks until a line is entered.
            if (exePath.Equals(string.Empty))
            {
                Console.WriteLine("Path to BreezeRuntime not found, please type the path end press ENTER. ");
                exePath = Console.ReadLine();
                // ReadLine returns null at end of input, for example with redirected stdin.
                if (exePath == null || exePath.Equals(string.Empty))
                {
                    throw new Exception("Path cannot be empty, exiting...");
                }
            }

            // Start runtime
            var startInfo = new ProcessStartInfo
            {
                CreateNoWindow = false,
                UseShellExecute = true,
                FileName = exePath,
                WindowStyle = ProcessWindowStyle.Normal
            };

            try
            {
                // The handle is kept for CloseRuntime. With shell execute, Process.Start can
                // return null, and that null is passed on.
                return _runtimeProcess = Process.Start(startInfo);
            }
            catch (Exception e)
            {
                // Start failures are printed, not thrown, and callers get null.
                Console.WriteLine(e.Message);
            }

            return null;
        }

        public static void CloseRuntime()
        {
            // Does nothing if StartRuntime never produced a process.
            _runtimeProcess?.Kill();
        }

        /// <summary>
        /// Checks that the given paths exist.
        /// Throws Exception if at least one path does not exist, providing a simple check of the paths
        /// provided in the examples.
        /// </summary>
        /// <param name="rawDataPath"></param>
        /// <param name="darkRefPath"></param>
        /// <param name="whiteRefPath"></param>
        /// <exception cref="Exception"></exception>
        public static void VerifyPaths(string rawDataPath, string darkRefPath, string whiteRefPath)
        {
            // The files are checked in order, so only the first missing one is reported.
            if (!File.Exists(rawDataPath))
            {
                throw new Exception("File " + rawDataPath + " does not exist. Is the correct workspace selected in Breeze?");
            }

            if (!File.Exists(darkRefPath))
            {
                throw new Exception("File " + darkRefPath + " does not exist. Is the correct workspace selected in Breeze?");
            }

            if (!File.Exists(whiteRefPath))
            {
                throw new Exception("File " + whiteRefPath + " does not exist. Is the correct workspace selected in Breeze?");
            }
        }

        /// <summary>
        /// Attempts to find your BreezeRuntime installation.
        /// Assumes that your repo is located in C:\Jallavia.
        /// If this does not match your installation the method will also do
        /// a search in the default Program Files and Program Files (x86) folder.
        /// </summary>
        private static string LocateBreezeRuntimeExe(bool release)
        {
            // Only the first search path depends on the configuration; the others are searched in
            // both modes.
            var configuration = release ? "Release" : "Debug";
            var defaultSearchPaths = new List<string>();

            // Assume that repo is located in C:\Jallavia
            defaultSearchPaths.Add(@"C:\Jallavia\breeze-runtime\src\BreezeRuntime\bin\x64\" + configuration + @"\net9.0\");

            // Then, add some basic paths where we might find a release of BreezeRuntime
            defaultSearchPaths.Add(@"C:\Program Files\Jallavia");
            defaultSearchPaths.Add(@"C:\Program Files (x86)\Prediktera");
            defaultSearchPaths.Add(@"D:\Program Files\Jallavia");
            defaultSearchPaths.Add(@"D:\Program Files (x86)\Prediktera");

            // Paths are tried in order and the first match wins, so the configuration-specific
            // path takes precedence.
            foreach (var searchPath in defaultSearchPaths)
            {
                try
                {
                    // Searches recursively. A missing or unreadable folder throws and is skipped.
                    var files = Directory.GetFiles(searchPath, "BreezeRuntime.exe", SearchOption.AllDirectories);
                    if (files.Any())
                    {
                        // With several matches, the one the file system lists first is used.
                        return files.First();
                    }
                }
                catch
                {
                    // Directory did not exist, try next
                }
            }

            return string.Empty;
        }

        public static void QuitExample(string message)
        {
            Console.WriteLine(message);
            // Waits for a key so the message can be read before the process exits with -1.
            Wait();
            // Aborts the run of the example without raising an exception.
            Environment.Exit(-1);
        }

        /// <summary>
        /// Waits for user action to continue
        /// </summary>
        public static void Wait()
        {
            Console.ReadKey();
            Thread.Sleep(300); // Let Runtime respond to input if any
        }
    }
}
