/*
 * Profile card page: returns to the previous page once the card is saved.
 */
using System.Threading.Tasks;

namespace VelvaTro.Frameworks.ViewModels.Profile
{
    public class EditCreditCardViewModel : CreditCardFormViewModel
    {
        protected override Task OnSavedAsync()
        {
            return Navigator.PopAsync();
        }
    }
}
