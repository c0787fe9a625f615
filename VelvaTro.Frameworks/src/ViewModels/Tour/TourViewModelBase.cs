using System.Windows.Input;
using VelvaTro.Frameworks.ViewModels.Signup;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Tour
{
    /// <summary>
    /// A page of the tour: "Skip" on each page but the last, which shows "Get Started"; both
    /// make the sign-up start page the root.
    /// </summary>
    public abstract class TourViewModelBase : ViewModelBase
    {
        protected TourViewModelBase(string tourImage, string heading, string paragraph, Color paragraphColour, bool isLast = false)
        {
            TourImage = tourImage;
            Heading = heading;
            Paragraph = paragraph;
            ParagraphColour = paragraphColour;
            ShowSkipCommand = isLast;
            SkipText = isLast ? null : "Skip";
            TourSkipCommand = new Command(() => Navigator.SetMainPage<FirstLastNameViewModel>(this));
        }

        public string TourImage { get; }

        public string Heading { get; }

        public string Paragraph { get; }

        public Color ParagraphColour { get; }

        public bool ShowSkipCommand { get; }

        public string SkipText { get; }

        public ICommand TourSkipCommand { get; }
    }
}
