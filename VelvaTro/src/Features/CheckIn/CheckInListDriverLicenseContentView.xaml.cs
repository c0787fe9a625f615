/*
 * Code-behind for a check-in content view that loads its XAML layout, then gives four driver edit
 * controls (main driver and drivers 1–3) the same platform-dependent padding string through their
 * Css property.
 */
using Autofac;
using VelvaTro.BLL;
using VelvaTro.BO;
using VelvaTro.Constants.Enums;
using VelvaTro.Core;
using VelvaTro.Core.Controls;
using VelvaTro.Features;
using VelvaTro.Features.CheckIn;
using VelvaTro.Graphics;
using VelvaTro.MessageTypes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInListDriverLicenseContentView : ContentView
    {
        public CheckInListDriverLicenseContentView()
        {
            // The XAML must load first, because the named Edit controls are only assigned by
            // InitializeComponent.
            InitializeComponent();

            // The arguments are ordered iOS, Android, Windows Phone, and the shorthand reads top,
            // right, bottom, left, so iOS drops the left padding (0px), Android keeps 10px on all
            // but the top, and Windows Phone gets an empty string.
            EditMainDriver.Css = Device.OnPlatform("padding: 0px 10px 10px 0px",
                                                            "padding: 0px 10px 10px 10px",
                                                            "");
            EditDriver1.Css = Device.OnPlatform("padding: 0px 10px 10px 0px",
                                                            "padding: 0px 10px 10px 10px",
                                                            "");
            EditDriver2.Css = Device.OnPlatform("padding: 0px 10px 10px 0px",
                                                            "padding: 0px 10px 10px 10px",
                                                            "");
            EditDriver3.Css = Device.OnPlatform("padding: 0px 10px 10px 0px",
                                                            "padding: 0px 10px 10px 10px",
                                                            "");
        }
    }
}
