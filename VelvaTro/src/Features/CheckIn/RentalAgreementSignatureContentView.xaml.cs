/*
 * Connects messages to the signature pad: a Save message reads the pad's image bytes and
 * broadcasts them with a Completed message, and a Clear message empties the pad.
 */
using System;
using VelvaTro.MessageTypes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class RentalAgreementSignatureContentView : ContentView
	{
		public RentalAgreementSignatureContentView()
		{
			InitializeComponent();

            // Subscribed only after InitializeComponent, because the handlers use SignaturePad.
            MessagingCenter.Subscribe<SignatureStatus>(this, MessageKeys.RentalAgreementSignature.Save, (sender) =>
            {
                // If ToBytes is unset, imgBytes is null and Completed is still sent with a null
                // Image.
                byte[] imgBytes = SignaturePad.ToBytes?.Invoke();

                MessagingCenter.Send<SignatureStatus, SignatureMessage>(new SignatureStatus(), MessageKeys.RentalAgreementSignature.Completed,new SignatureMessage { Image = imgBytes });
            });

            MessagingCenter.Subscribe<SignatureStatus>(this, MessageKeys.RentalAgreementSignature.Clear, (sender) =>
            {
                SignaturePad.Clear?.Invoke();
            });
		}
	}
}
