using System.Runtime.CompilerServices;
using VelvaTro.Core.DI;
using Xamarin.Forms;

namespace VelvaTro.Core.Extensions
{
    public static class ApplicationExt
    {
        private static readonly Size DefaultScreen = new Size(360, 640);

        private static readonly ConditionalWeakTable<Application, IApplicationContainer> Containers = new ConditionalWeakTable<Application, IApplicationContainer>();

        public static void SetContainer(this Application app, IApplicationContainer container)
        {
            Containers.Remove(app);
            Containers.Add(app, container);
        }

        public static IApplicationContainer GetContainer(this Application app)
        {
            return Containers.TryGetValue(app, out var container) ? container : null;
        }

        /// <summary>
        /// The screen size relative to the 360x640 phone the layouts were drawn for.
        /// </summary>
        public static Size Scale(this Application app)
        {
            var screen = app.ScreenSize();
            return new Size(screen.Width / DefaultScreen.Width, screen.Height / DefaultScreen.Height);
        }

        /// <summary>
        /// The main page's size once it is laid out, else a 360x640 phone.
        /// </summary>
        public static Size ScreenSize(this Application app)
        {
            var page = app?.MainPage;
            return page != null && page.Width > 0 && page.Height > 0 ? new Size(page.Width, page.Height) : DefaultScreen;
        }
    }
}
