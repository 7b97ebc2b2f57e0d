using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace QuateLor.Tests
{
    /// <summary>
    /// A user with a phone: the gateway stand-in on a free loopback port and the app started from
    /// MainActivity (or the activity named) on the device stand-in (its own process), driven by typed commands.
    /// </summary>
    public sealed class Phone : IDisposable
    {
        private static readonly string DeviceDll = FindDevice();
        private readonly Process _process;
        private readonly List<string> _screens = new List<string>();
        private readonly object _lock = new object();
        private readonly IDisposable _gateway;
        private string _current = "";

        public Phone(Phone previous = null, string activity = null)
        {
            if (previous == null)
            {
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                Server = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                _gateway = Gateway.GatewayHost.Start(Server);
                DataFolder = Path.Combine(Path.GetTempPath(), "quatelor-" + Guid.NewGuid().ToString("N"));
            }
            else
            {
                Server = previous.Server;
                DataFolder = previous.DataFolder;
                _gateway = previous.TakeGateway();
            }
            var start = new ProcessStartInfo("dotnet", "\"" + DeviceDll + "\"" + (activity == null ? "" : " --activity " + activity))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            start.Environment["QUATELOR_SERVER"] = Server;
            start.Environment["XDG_DATA_HOME"] = DataFolder;
            start.Environment["HOME"] = DataFolder;
            _process = Process.Start(start);
            _process.OutputDataReceived += (s, e) => Read(e.Data);
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
        }

        /// <summary>The device stand-in's build beside the tests' (stubs/AndroidDevice/bin/…).</summary>
        private static string FindDevice()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "QuateLor.sln")))
            {
                dir = dir.Parent;
            }
            var config = new DirectoryInfo(AppContext.BaseDirectory).Parent.Name;
            return Path.Combine(dir.FullName, "stubs", "AndroidDevice", "bin", config, "net10.0", "AndroidDevice.dll");
        }

        public string Server { get; }

        public string DataFolder { get; }

        /// <summary>The screen printed last.</summary>
        public string Screen
        {
            get
            {
                lock (_lock)
                {
                    return _screens.Count == 0 ? "" : _screens[_screens.Count - 1];
                }
            }
        }

        /// <summary>Waits until the screen shows every text given, and returns it.</summary>
        public string WaitFor(params string[] texts)
        {
            var deadline = DateTime.UtcNow.AddSeconds(30);
            while (DateTime.UtcNow < deadline)
            {
                var screen = Screen;
                if (Array.TrueForAll(texts, t => screen.Contains(t)))
                {
                    return screen;
                }
                Thread.Sleep(100);
            }
            Assert.Fail("The screen never showed " + string.Join(", ", texts) + ":\n" + Screen);
            return null;
        }

        public void Do(string command)
        {
            _process.StandardInput.WriteLine(command);
            _process.StandardInput.Flush();
        }

        public void Tap(string text) => Do("tap " + text);

        /// <summary>Posts to one of the gateway stand-in's own /_admin/ paths (the tests' hand on the servers).</summary>
        public void Admin(string path)
        {
            using var client = new HttpClient();
            client.PostAsync(Server + path, null).Result.EnsureSuccessStatusCode();
        }

        public void Type(string field, string text) => Do("type \"" + field + "\" " + text);

        /// <summary>Logs in with the seed client and waits for the main page's tabs.</summary>
        public void LogIn(string client, string password)
        {
            WaitFor("Đăng nhập");
            Type("Tên đăng nhập", client);
            Type("Mật khẩu", password);
            Tap("Đăng nhập");
        }

        /// <summary>Logs in and closes the guide that a fresh install shows over the overview.</summary>
        public void LogInPastTheGuide(string client = "068C100001", string password = "An@123456")
        {
            LogIn(client, password);
            WaitFor("page GuidePoup");
            Tap("Đóng");
            Assert.True(SpinWait.SpinUntil(() => !Screen.Contains("page GuidePoup"), 10000));
        }

        /// <summary>Opens a menu item, unfolding its group when the menu shows it folded.</summary>
        public void OpenMenuItem(string group, string item)
        {
            Do("menu");
            var menu = WaitFor("--- menu ---", "- " + group);
            if (!menu.Contains("| " + item))
            {
                Tap(group);
                WaitFor("| " + item);
            }
            Tap(item);
        }

        private void Read(string line)
        {
            if (line == null)
            {
                return;
            }
            lock (_lock)
            {
                if (line == "=== screen ===")
                {
                    _current = "";
                }
                else if (line == "=== end ===")
                {
                    _screens.Add(_current);
                }
                else
                {
                    _current += line + "\n";
                }
            }
        }

        private IDisposable _taken;

        private IDisposable TakeGateway()
        {
            _taken = _gateway;
            return _gateway;
        }

        /// <summary>Quits the app; the gateway goes on when a later phone took it over.</summary>
        public void Quit()
        {
            if (!_process.HasExited)
            {
                Do("quit");
                if (!_process.WaitForExit(5000))
                {
                    _process.Kill(true);
                }
            }
        }

        public void Dispose()
        {
            Quit();
            if (_taken == null)
            {
                _gateway.Dispose();
                try
                {
                    Directory.Delete(DataFolder, true);
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Runs a command and waits until the device prints, outside the screen, a line starting with the given
        /// text (OPEN &lt;uri&gt;, ROW ...); returns that line.
        /// </summary>
        public string DoAndWaitForLine(string command, string start)
        {
            using var seen = new ManualResetEventSlim();
            string found = null;
            DataReceivedEventHandler handler = (s, e) =>
            {
                if (found == null && e.Data != null && e.Data.StartsWith(start))
                {
                    found = e.Data;
                    seen.Set();
                }
            };
            _process.OutputDataReceived += handler;
            Do(command);
            var printed = seen.Wait(30000);
            _process.OutputDataReceived -= handler;
            Assert.True(printed, "The device never printed " + start + ":\n" + Screen);
            return found;
        }
    }
}
