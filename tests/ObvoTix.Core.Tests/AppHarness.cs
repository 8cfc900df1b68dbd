using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using MvvmCross;
using MvvmCross.ViewModels;
using ObvoTix.ConsoleHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObvoTix.Core.Tests
{
    /// <summary>
    /// Starts the API stand-in (stubs/ApiServer, built with the tests) on a free loopback port for
    /// the whole run.
    /// </summary>
    public sealed class ApiServerFixture : IDisposable
    {
        private readonly Process _server;
        private readonly Dictionary<string, string> _codes = new Dictionary<string, string>();

        public string Url { get; }

        public ApiServerFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = $"http://127.0.0.1:{port}";

            var root = new DirectoryInfo(AppContext.BaseDirectory);
            var configuration = root.Parent.Name;
            while (!File.Exists(Path.Combine(root.FullName, "ObvoTix.sln")))
                root = root.Parent;
            var dll = Path.Combine(root.FullName, "stubs", "ApiServer", "bin", configuration, "net10.0", "ApiServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --urls {Url}") { RedirectStandardOutput = true, UseShellExecute = false });
            _server.OutputDataReceived += (s, e) =>
            {
                // "[SMS] <phone> (<user>): Su código de confirmación es <code>"
                var sms = Regex.Match(e.Data ?? "", @"\((\S+)\): .+ (\d{6})$");
                if (!sms.Success)
                    return;
                lock (_codes)
                {
                    _codes[sms.Groups[1].Value] = sms.Groups[2].Value;
                    Monitor.PulseAll(_codes);
                }
            };
            _server.BeginOutputReadLine();

            using (var client = new HttpClient())
            {
                for (var i = 0; ; i++)
                {
                    try
                    {
                        client.GetAsync(Url + "/").Wait();
                        break;
                    }
                    catch (AggregateException) when (i < 100)
                    {
                        Thread.Sleep(200);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the confirmation code the server last sent by SMS to the user; its console line may
        /// come a moment after the answer.
        /// </summary>
        public string TakeCode(string user)
        {
            lock (_codes)
            {
                while (!_codes.ContainsKey(user))
                    Assert.True(Monitor.Wait(_codes, 5000), "No confirmation code was sent to " + user);
                var code = _codes[user];
                _codes.Remove(user);
                return code;
            }
        }

        public void Dispose()
        {
            _server.Kill(true);
            _server.WaitForExit();
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<ApiServerFixture>
    {
    }

    /// <summary>
    /// Each test starts the app as the console host does, on Home, and types its commands; what
    /// the dialogs print is kept in Output.
    /// </summary>
    [Collection("App")]
    public abstract class AppTest : IDisposable
    {
        private readonly StringWriter _output = new StringWriter();
        private readonly CommandRunner _host;
        private readonly SynchronizationContext _hostContext;
        private readonly SynchronizationContext _testContext = SynchronizationContext.Current;

        /// <summary>
        /// The host's main-thread context is current only while a command runs, so the test
        /// runner's own work never waits in its queue.
        /// </summary>
        protected AppTest(ApiServerFixture server)
        {
            Console.SetOut(_output);
            _host = Program.Start(server.Url);
            _hostContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(_testContext);
        }

        /// <summary>
        /// Back to Home, which closes the screens, so none of them follows a later test's session.
        /// </summary>
        public void Dispose()
        {
            Execute("open HomeViewModel");
        }

        private void Execute(string line)
        {
            SynchronizationContext.SetSynchronizationContext(_hostContext);
            try
            {
                _host.Execute(line);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(_testContext);
            }
        }

        protected string Output => _output.ToString();

        protected IMvxViewModel Screen => Mvx.IoCProvider.Resolve<ConsolePresenter>().Current;

        /// <summary>
        /// Types the lines and returns the screen they end on.
        /// </summary>
        protected T Type<T>(params string[] lines) where T : class
        {
            foreach (var line in lines)
                Execute(line);
            return Assert.IsAssignableFrom<T>(Screen);
        }

        protected T SignIn<T>(string user, string password) where T : class
        {
            return Type<T>("set Username " + user, "set Password " + password, "do DoLoginCommand");
        }

        /// <summary>
        /// Closes the screens on top (a welcome or an announcement) until T is the current one.
        /// </summary>
        protected T BackTo<T>() where T : class
        {
            while (!(Screen is T))
            {
                var closed = Screen;
                Assert.NotSame(closed, Type<object>("back"));
            }
            return (T)Screen;
        }
    }
}
