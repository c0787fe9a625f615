using System;
using System.IO;
using System.Linq;
using VelvaTro.Api;
using VelvaTro.BLL;
using VelvaTro.Core.Extensions;
using VelvaTro.Device;
using VelvaTro.Frameworks.ViewModels.SignIn;
using VelvaTro.Frameworks.ViewServices;
using Xamarin.Forms;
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

        /// <summary>
        /// The web view's address on the shown page.
        /// </summary>
        public string WebAddress()
        {
            return Phone.Screen().Split('\n').Select(l => l.Trim()).First(l => l.StartsWith("[web] ")).Substring(6);
        }

        /// <summary>
        /// Starts a session for a seeded user through the business layer and shows a tab (0
        /// Bookings, 1 GO Play, 2 Contact, 3 Profile) as the app's navigator does.
        /// </summary>
        public void SignIn(string email, string password, int tab = 0)
        {
            Phone.Act(async () =>
            {
                // From the sign-in page, as after a sign-out, so the tab's page is built anew.
                Phone.App.SetMainPage<SignInViewModel>();
                await TelreRexManager.Instance.UserProfileManager.SignInAsync(email, password);
                Application.Current.GetContainer().Resolve<IViewModelNavigator>().SetTabbedMenu(tab);
            });
        }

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
