using System.Windows.Input;

namespace VelvaTro.Frameworks.ViewModels
{
    /// <summary>
    /// One button of an SvgButtonsGroup: an icon over a title, running Command when tapped.
    /// </summary>
    public class SvgButtonViewModel : ViewModelBase
    {
        public string IconSource { get; set; }

        public string Title { get; set; }

        public ICommand Command { get; set; }
    }
}
