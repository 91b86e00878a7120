using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace facet.Tests
{
    /// <summary>
    /// Runs test code on one long-lived UI thread, in a scratch working folder that holds the
    /// program's files, so the program's relative paths, settings and registry stay out of the
    /// user's home.
    /// </summary>
    public static class Ui
    {
        static readonly Thread thread;
        static readonly AutoResetEvent ready = new AutoResetEvent(false);
        static Action work;
        static Exception error;
        public static readonly string WorkDir;

        static Ui()
        {
            WorkDir = Path.Combine(Path.GetTempPath(), "facet-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(WorkDir);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string dir in new[] { "image", "Image" })
            {
                Directory.CreateDirectory(Path.Combine(WorkDir, dir));
                foreach (string f in Directory.GetFiles(Path.Combine(bin, dir)))
                {
                    File.Copy(f, Path.Combine(WorkDir, dir, Path.GetFileName(f)));
                }
            }
            File.Copy(Path.Combine(bin, "DEP.csv"), Path.Combine(WorkDir, "DEP.csv"));
            File.Copy(Path.Combine(bin, "kintai.txt"), Path.Combine(WorkDir, "kintai.txt"));
            Environment.CurrentDirectory = WorkDir;
            Environment.SetEnvironmentVariable("FACET_CAMERA_DIR", Path.Combine(WorkDir, "camera"));
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                // The run's own home (facet.runsettings) holds the settings and registry it wrote.
                foreach (string dir in new[] { WorkDir, Environment.GetEnvironmentVariable("HOME") })
                {
                    try { if (dir.Contains("facet-tests")) Directory.Delete(dir, true); } catch (IOException) { }
                }
            };

            thread = new Thread(() =>
            {
                while (true)
                {
                    ready.WaitOne();
                    try { work(); error = null; }
                    catch (Exception e) { error = e; }
                    done.Set();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        static readonly AutoResetEvent done = new AutoResetEvent(false);

        /// <summary>Runs the action on the UI thread and rethrows what it threw.</summary>
        public static void Run(Action action)
        {
            lock (thread)
            {
                work = action;
                ready.Set();
                done.WaitOne();
                if (error != null)
                {
                    throw new Exception(error.Message, error);
                }
            }
        }

        /// <summary>Pumps the UI thread's messages until the condition holds; false on timeout.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
