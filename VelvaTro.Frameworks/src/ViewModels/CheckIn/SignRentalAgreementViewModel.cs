/*
 * Collects the signature images by mode in one dictionary. The signature pad page fills it: the
 * pad gets this instance through Signing and calls SetSignature back. The Has and image properties
 * read from the same dictionary. Save sends the whole dictionary under "signatures", then pushes
 * the step that CheckIn.Step holds, not a fixed number.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// Step 7: the signatures and initials, each taken on the signature page (a mode: "Hirer",
    /// "Card", "HirerInitial", "InsuranceInitial"); saved, step 8, or the completed check-in when
    /// nothing is left to pay.
    /// </summary>
    public class SignRentalAgreementViewModel : CheckInStepViewModel
    {
        /// <summary>
        /// Keys are the pad modes; signing a mode again replaces its earlier image.
        /// </summary>
        private readonly Dictionary<string, byte[]> _signatures = new Dictionary<string, byte[]>();

        public SignRentalAgreementViewModel()
        {
            // An initial uses the person's mode plus "Initial", so "Hirer" opens the pad as
            // "HirerInitial".
            InitialSignCommand = new Command<string>(async who => await OpenPadAsync(who + "Initial"));
            SignCommand = new Command<string>(async who => await OpenPadAsync(who));
            ReadTermsAndConditionsCommand = new Command(() => Device.OpenUri(new Uri(Manager.TermsUrl)));
            SaveCommand = RunCommand(async () =>
            {
                await SaveAsync("signatures", _signatures);
                // CheckIn.Step is read after SaveAsync returns, so the next page depends on the
                // step the check-in holds at that point.
                await PushStepAsync(CheckIn.Step);
            });
            FinishLaterCommand = new Command(ShowBookings);
        }

        /// <summary>
        /// True only with an agreement whose insurance costs 0; with no agreement, the comparison
        /// with null gives false.
        /// </summary>
        public bool IsBasicInsurance => RentalAgreement?.Insurance.InsuranceCost == 0;

        /// <summary>
        /// With no agreement, the lifted comparison with null gives false, so the bond section
        /// stays hidden.
        /// </summary>
        public bool HasInsuranceBond => RentalAgreement?.Insurance.Excess > 0;

        public bool HasInsuranceInitialSignature => _signatures.ContainsKey("InsuranceInitial");

        public ImageSource InsuranceInitialSignature => Signature("InsuranceInitial");

        public bool HasHirerSignature => _signatures.ContainsKey("Hirer");

        public ImageSource HirerSignature => Signature("Hirer");

        public bool HasCardHolderSignature => _signatures.ContainsKey("Card");

        public ImageSource CardHolderSignature => Signature("Card");

        public bool HasHirerInitialSignature => _signatures.ContainsKey("HirerInitial");

        public ImageSource HirerInitialSignature => Signature("HirerInitial");

        public ICommand InitialSignCommand { get; }

        public ICommand SignCommand { get; }

        public ICommand ReadTermsAndConditionsCommand { get; }

        public ICommand SaveCommand { get; }

        public ICommand FinishLaterCommand { get; }

        /// <summary>
        /// Keeps a signature of a mode; "Both" is the hirer's and the card holder's.
        /// </summary>
        public void SetSignature(string mode, byte[] image)
        {
            // "Both" stores the same image under "Hirer" and "Card".
            foreach (var key in mode == "Both" ? new[] { "Hirer", "Card" } : new[] { mode })
            {
                _signatures[key] = image;
            }

            // Every binding is refreshed because one call can change two pairs of Has and image
            // properties.
            OnPropertyChanged(string.Empty);
        }

        private Task OpenPadAsync(string mode)
        {
            return Navigator.PushAsync<RentalAgreementSignatureViewModel>(vm =>
            {
                vm.Mode = mode;
                // The pad keeps a reference to this page so that SetSignature reaches this
                // dictionary.
                vm.Signing = this;
            });
        }

        private ImageSource Signature(string mode)
        {
            // A mode that is not yet signed passes null to ImageOf.
            return ImageOf(_signatures.TryGetValue(mode, out var image) ? image : null);
        }
    }
}
