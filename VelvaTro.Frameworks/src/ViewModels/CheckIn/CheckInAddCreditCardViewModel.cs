using System.Windows.Input;
using VelvaTro.Constants.Enums;
using VelvaTro.Frameworks.Commands;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// The web site's add-a-card page of the check-in; when the card is stored the page pops to
    /// its caller, which reads the card again.
    /// </summary>
    public class CheckInAddCreditCardViewModel : CheckInStepViewModel
    {
        public CheckInAddCreditCardViewModel()
        {
            WebCallbackCommand = new WebCallbackRelayCommand(async method =>
            {
                if (method == WebViewCallbackMethod.OnlineCheckInCreditCardComplete)
                {
                    await Navigator.PopAsync();
                }
            });
        }

        /// <summary>
        /// Whether the new card's bond must be pre-authorised anew.
        /// </summary>
        public bool PreAuthorize { get; set; }

        public string Url => Manager.AddCreditCardUrl(BookingNumber, PreAuthorize);

        public ICommand WebCallbackCommand { get; }

        public override void OnAppearing()
        {
        }
    }
}
