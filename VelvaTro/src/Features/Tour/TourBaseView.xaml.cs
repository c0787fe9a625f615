/*
 * Lays out a tour page's grid whenever its binding context changes. The heading and paragraph
 * heights are scaled from base values, and a top-bar height is chosen per platform. The first row
 * then takes whatever screen height is left over.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Autofac;

using VelvaTro.Core;
using VelvaTro.Core.Extensions;
using VelvaTro.Core.Controls;

using Octane.Xamarin.Forms.VideoPlayer;


namespace VelvaTro.Features.Tour
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TourBaseView : ContentPage
    {
        public int TourIndex { get; set; }

        public int TourCount { get; set; } = 4;

        public double HeadingHeight { get; private set; } = 25;

        public double ParagraphHeight { get; private set; } = 170;

        public double TopBarHeight { get; private set; }


        public TourBaseView()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            var scale = Application.Current.Scale();
            var screenSize = Application.Current.ScreenSize();

            // The arguments are in iOS, Android, other order, so the bar is 64 on iOS, 48 on
            // Android and 0 elsewhere.
            TopBarHeight = Device.OnPlatform<double>(64, 48, 0);
            HeadingHeight = 25 * scale.Height;
            ParagraphHeight = 170 * scale.Height;

            ImageBackground.FullScreenBackground();

            // Clearing first keeps rows from piling up when the binding context changes more than
            // once.
            GridLayout.RowDefinitions.Clear();
            // For example, on iOS with a height scale of 1 and a screen height of 640, this row is
            // 640 - 64 - 25 - 170 = 381.
            GridLayout.RowDefinitions.Add(new RowDefinition {Height = new GridLength(screenSize.Height - TopBarHeight - HeadingHeight - ParagraphHeight)});
            GridLayout.RowDefinitions.Add(new RowDefinition {Height = new GridLength(HeadingHeight)});
            GridLayout.RowDefinitions.Add(new RowDefinition {Height = new GridLength(ParagraphHeight)});
        }
    }
}
