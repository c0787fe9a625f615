using System;
using System.IO;
using VelvaTro.Api;
using VelvaTro.Device;
using Xunit;

namespace VelvaTro.Tests
{
    /// <summary>
    /// One phone (the device stand-in) running the real App for all tests: the App's static parts
    /// allow one App a process. Its Application.Properties live in a fresh temporary folder, and
    /// the server stand-in runs in this process on a free loopback port.
    /// </summary>
    public sealed class PhoneFixture : IDisposable
    {
        public PhoneFixture()
        {
            Server = ApiServer.Start("http://127.0.0.1:0");
            Environment.SetEnvironmentVariable("VELVATRO_API_URL", Server.Address + "/api");
            Environment.SetEnvironmentVariable("VELVATRO_WEB_URL", Server.Address);
            DataFolder = Path.Combine(Path.GetTempPath(), "velvatro-tests-" + Guid.NewGuid().ToString("N"));
            Phone = new Phone(DataFolder, Output);
            Phone.Start();
            StartScreen = Phone.Screen();
        }

        public Phone Phone { get; }

        public ApiServer Server { get; }

        /// <summary>
        /// Everything the phone printed (opened addresses, errors, names that matched nothing).
        /// </summary>
        public StringWriter Output { get; } = new StringWriter();

        public string DataFolder { get; }

        /// <summary>
        /// The screen right after the App started.
        /// </summary>
        public string StartScreen { get; }

        public void Dispose()
        {
            Phone.Stop();
            Server.Stop();
            Directory.Delete(DataFolder, true);
        }
    }

    /// <summary>
    /// Every test class that drives the App joins this collection, so they share the one phone
    /// and run one after another.
    /// </summary>
    [CollectionDefinition(Name)]
    public sealed class PhoneCollection : ICollectionFixture<PhoneFixture>
    {
        public const string Name = "Phone";
    }
}
