using System.Windows.Input;
using VelvaTro.MessageTypes;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// The signature pad: Save hands the pad's image to the signing page for this Mode ("Both":
    /// the hirer's and the card holder's), then the page pops.
    /// </summary>
    public class RentalAgreementSignatureViewModel : ViewModelBase
    {
        public RentalAgreementSignatureViewModel()
        {
            SignCommand = new Command<string>(async target =>
            {
                byte[] image = null;
                MessagingCenter.Subscribe<SignatureStatus, SignatureMessage>(this, MessageKeys.RentalAgreementSignature.Completed, (sender, message) => image = message.Image);
                MessagingCenter.Send(new SignatureStatus(), MessageKeys.RentalAgreementSignature.Save);
                MessagingCenter.Unsubscribe<SignatureStatus, SignatureMessage>(this, MessageKeys.RentalAgreementSignature.Completed);
                if (image == null)
                {
                    FormError = "Please sign in the box first.";
                    return;
                }

                Signing.SetSignature(target == "Both" ? target : Mode, image);
                await Navigator.PopAsync();
            });
            ClearCommand = new Command(() => MessagingCenter.Send(new SignatureStatus(), MessageKeys.RentalAgreementSignature.Clear));
        }

        public string Mode { get; set; }

        public SignRentalAgreementViewModel Signing { get; set; }

        public bool IsSaveBoth => Mode == "Hirer" || Mode == "Card";

        public ICommand SignCommand { get; }

        public ICommand ClearCommand { get; }

        /// <summary>
        /// The pad starts empty each time.
        /// </summary>
        public override void OnAppearing()
        {
            ClearCommand.Execute(null);
        }
    }
}
