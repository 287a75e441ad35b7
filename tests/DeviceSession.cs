using System;
using System.IO;
using Android.Runtime;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SylaDor.Tests
{
    /// <summary>The game-server stand-in, one for the whole test run: the app reads its address once per process.</summary>
    public static class TestServer
    {
        /// <summary>
        /// Built once, on first use, for the whole run: the address goes into the environment
        /// before any app loads, because the app reads it once per process.
        /// </summary>
        public static readonly SylaDorServer.GameServer Instance = Start();

        static SylaDorServer.GameServer Start()
        {
            var server = new SylaDorServer.GameServer(timeScale: 10);
            Environment.SetEnvironmentVariable("SYLADOR_SERVER", server.BaseAddress);
            return server;
        }

        /// <summary>
        /// Seeded from the clock so runs started at different times hand out different numbers;
        /// Interlocked keeps each call's number unique. D8 pads to eight digits, so 42 gives
        /// 13700000042.
        /// </summary>
        static int next = (int)(DateTime.UtcNow.Ticks % 1000000);

        /// <summary>A phone number no other test has used.</summary>
        public static string NewPhone() { return "137" + System.Threading.Interlocked.Increment(ref next).ToString("D8"); }
    }

    /// <summary>The app on the device stand-in, driven by the device's own commands; the screen is read as text.</summary>
    public class DeviceSession
    {
        readonly StringWriter output = new StringWriter();
        readonly Device.Screen screen;
        public readonly string DataDir;

        public DeviceSession(string dataDir = null)
        {
            // Reading Instance forces the server to start and its address to be set before the app
            // is loaded below.
            Assert.NotNull(TestServer.Instance);
            // With no directory given, each session gets a fresh one and starts as a first
            // install; passing an earlier DataDir resumes that install.
            DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "sylador-test-" + Guid.NewGuid().ToString("N"));
            // Host is static, so each session points its output at its own writer before loading
            // the app.
            Host.Out = output;
            Host.Load(typeof(SplashActivity).Assembly, DataDir);
            screen = new Device.Screen(output);
            screen.Start();
        }

        /// <summary>Runs one device command; a tap waits out the app's double-tap guard first.</summary>
        public DeviceSession Run(string command)
        {
            // Without this pause, consecutive taps would fall inside the app's double-tap guard
            // and be dropped.
            if (command.StartsWith("tap")) System.Threading.Thread.Sleep(550);
            Assert.True(screen.Run(command), command + " failed:\n" + output);
            return this;
        }

        /// <summary>Runs the commands in order.</summary>
        public DeviceSession Do(params string[] commands)
        {
            foreach (var c in commands) Run(c);
            return this;
        }

        /// <summary>Runs the commands with the device's network off.</summary>
        public DeviceSession Offline(params string[] commands)
        {
            Android.Net.ConnectivityManager.Connected = false;
            // The network flag is shared by every later test, so finally restores it even when a
            // command's assert fails.
            try { return Do(commands); }
            finally { Android.Net.ConnectivityManager.Connected = true; }
        }

        /// <summary>Runs the commands while the server is down, so each request the app makes fails.</summary>
        public DeviceSession ServerDown(params string[] commands)
        {
            TestServer.Instance.Down = true;
            try { return Do(commands); }
            finally { TestServer.Instance.Down = false; }
        }

        /// <summary>Types the code the server last texted to the phone into the view.</summary>
        public DeviceSession TypeCode(string phone, string id) { return Run("type " + id + " " + TestServer.Instance.LastCode(phone)); }

        /// <summary>What the screen shows now.</summary>
        public string Screen()
        {
            // Only what this Print adds is returned; earlier output stays available through
            // Output.
            var start = output.GetStringBuilder().Length;
            screen.Print();
            return output.ToString().Substring(start);
        }

        /// <summary>Everything printed so far (toasts, logs, screens).</summary>
        public string Output { get { return output.ToString(); } }
    }
}
