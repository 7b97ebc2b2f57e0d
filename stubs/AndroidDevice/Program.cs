// Stand-in for the phone the app runs on. It does what a phone does and no more: starts QuateLor.Droid.MainActivity
// the way Android does, runs the main thread, prints the screen as text on stdout and takes commands on stdin
// (see Commands.cs). Lines the app's host prints (OPEN <url>, TOAST <text>, NOTIFY ..., ERROR <message>) pass through.
//   AndroidDevice [--app <assembly path>] [--activity <type name>]
// By default the activity is QuateLor.Droid.MainActivity from the app's assembly QuateLor.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Android.Runtime;

namespace AndroidDevice
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var stdout = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)) { AutoFlush = true };
            Console.SetOut(TextWriter.Synchronized(stdout));
            var appPath = Option(args, "--app");
            var activityName = Option(args, "--activity") ?? "QuateLor.Droid.MainActivity";
            var app = appPath == null ? Assembly.Load("QuateLor") : Load(Path.GetFullPath(appPath));
            var activityType = app.GetType(activityName);
            if (activityType == null)
            {
                Console.Error.WriteLine("No activity " + activityName + " in " + app.GetName().Name);
                return 2;
            }
            Looper.PrepareMainLooper();
            AndroidEnvironment.UnhandledExceptionRaiser += (s, e) =>
            {
                Phone.Report(e.Exception);
                e.Handled = true;
            };
            TaskScheduler.UnobservedTaskException += (s, e) => e.SetObserved();
            var phone = new Phone(activityType);
            new Handler(Looper.MainLooper).Post(phone.Boot);
            new Thread(phone.ReadCommands) { IsBackground = true, Name = "stdin" }.Start();
            Looper.Loop();
            return 0;
        }

        private static string Option(string[] args, string name)
        {
            var index = Array.IndexOf(args, name);
            return index >= 0 && index + 1 < args.Length ? args[index + 1] : null;
        }

        /// <summary>An app built elsewhere: its own dependencies are looked up beside it.</summary>
        private static Assembly Load(string path)
        {
            var folder = Path.GetDirectoryName(path);
            AssemblyLoadContext.Default.Resolving += (context, name) =>
            {
                var candidate = Path.Combine(folder, name.Name + ".dll");
                return File.Exists(candidate) ? context.LoadFromAssemblyPath(candidate) : null;
            };
            return AssemblyLoadContext.Default.LoadFromAssemblyPath(path);
        }
    }
}
