using System.Collections.Generic;
using System.Windows.Input;
using VelvaTro.BO;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// Step 7: the key terms, accepted once scrolled to the end; then the signing page.
    /// </summary>
    public class SummaryOfKeyTermsViewModel : CheckInStepViewModel
    {
        private bool _isContinue;

        public SummaryOfKeyTermsViewModel()
        {
            SaveCommand = RunCommand(async () =>
            {
                await SaveAsync("keyterms");
                await PushAsync<SignRentalAgreementViewModel>();
            });
        }

        /// <summary>
        /// The view renders these once, when it is first bound: set them before the page is pushed.
        /// </summary>
        public IEnumerable<KeyTerm> Terms { get; set; } = new List<KeyTerm>();

        public FormattedString Description { get; } = new FormattedString
        {
            Spans = { new Span { Text = "By accepting, you agree to these key terms and to the full terms and conditions of your rental agreement." } }
        };

        /// <summary>
        /// Set by the view once the terms are scrolled to the end.
        /// </summary>
        public bool IsContinue
        {
            get => _isContinue;
            set => SetProperty(ref _isContinue, value);
        }

        public ICommand SaveCommand { get; }
    }
}
