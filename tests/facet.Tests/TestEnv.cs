using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace facet.Tests
{
    static class RunStart
    {
        /// <summary>Sets the run's folders up before any test, one without Ui too, reaches the stand-in device.</summary>
        [ModuleInitializer]
        internal static void Start()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Ui).TypeHandle);
        }
    }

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
            // The program loads pictures from "image" and "Image", two folders here. MONO_IOMAP
            // folds file names that differ in case only, so a shell copies the two folders.
            Process.Start(new ProcessStartInfo("cp", "-r \"" + Path.Combine(bin, "image") + "\" \"" + Path.Combine(bin, "Image") + "\" .")
            {
                UseShellExecute = false,
                WorkingDirectory = WorkDir
            }).WaitForExit();
            File.Copy(Path.Combine(bin, "DEP.csv"), Path.Combine(WorkDir, "DEP.csv"));
            File.Copy(Path.Combine(bin, "kintai.txt"), Path.Combine(WorkDir, "kintai.txt"));
            Environment.CurrentDirectory = WorkDir;
            // The program's user settings go to this run's own folder; so does its registry, since
            // facet.runsettings gives the test host the home "." and this is the current folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(WorkDir, "home"));
            Environment.SetEnvironmentVariable("FACET_CAMERA_DIR", Path.Combine(WorkDir, "camera"));
            Environment.SetEnvironmentVariable("FACET_DEVICE_DIR", Path.Combine(WorkDir, "device"));
            EventHandler cleanUp = (s, e) =>
            {
                try { Directory.Delete(WorkDir, true); } catch (IOException) { }
            };
            AppDomain.CurrentDomain.DomainUnload += cleanUp;
            AppDomain.CurrentDomain.ProcessExit += cleanUp;

            thread = new Thread(() =>
            {
                // An exception the program lets escape on this thread fails the test instead of
                // opening Mono's modal exception dialog.
                Application.ThreadException += (s, e) => uiError = e.Exception;
                while (true)
                {
                    ready.WaitOne();
                    try { work(); error = uiError; }
                    catch (Exception e) { error = e; }
                    uiError = null;
                    done.Set();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        static readonly AutoResetEvent done = new AutoResetEvent(false);
        static Exception uiError;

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
                if (uiError != null)
                {
                    Exception e = uiError;
                    uiError = null;
                    throw new Exception("UI thread: " + e.Message, e);
                }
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

namespace System.Runtime.CompilerServices
{
    /// <summary>Not in .NET Framework; the compiler looks for it by name.</summary>
    sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
