using System;
using System.IO;
using Android.Runtime;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SylaDor.Tests
{
    /// <summary>The app on the device stand-in, driven by the device's own commands; the screen is read as text.</summary>
    public class DeviceSession
    {
        readonly StringWriter output = new StringWriter();
        readonly Device.Screen screen;
        public readonly string DataDir;

        public DeviceSession(string dataDir = null)
        {
            DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "sylador-test-" + Guid.NewGuid().ToString("N"));
            Host.Out = output;
            Host.Load(typeof(SplashActivity).Assembly, DataDir);
            screen = new Device.Screen(output);
            screen.Start();
        }

        /// <summary>Runs one device command; a tap waits out the app's double-tap guard first.</summary>
        public DeviceSession Run(string command)
        {
            if (command.StartsWith("tap")) System.Threading.Thread.Sleep(550);
            Assert.True(screen.Run(command), command + " failed:\n" + output);
            return this;
        }

        /// <summary>What the screen shows now.</summary>
        public string Screen()
        {
            var start = output.GetStringBuilder().Length;
            screen.Print();
            return output.ToString().Substring(start);
        }

        /// <summary>Everything printed so far (toasts, logs, screens).</summary>
        public string Output { get { return output.ToString(); } }
    }
}
