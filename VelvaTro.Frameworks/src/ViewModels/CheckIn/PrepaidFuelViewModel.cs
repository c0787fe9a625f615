/*
 * Lets the user choose between pre-paying a full tank and returning the car full. The checkbox
 * images and return notes follow that choice; until the user picks on this page, they show the
 * check-in's saved choice. Both save commands send the choice as Yes, and only SaveCommand moves
 * on to step 5.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// Step 4: pre-pay a full tank ("PrepaidFuel") or return it full ("FullFuel").
    /// </summary>
    public class PrepaidFuelViewModel : CheckInStepViewModel
    {
        /// <summary>
        /// The option chosen on this page; null while it is the saved one.
        /// </summary>
        private bool? _prepaid;

        public PrepaidFuelViewModel()
        {
            SelectFuelTypeCommand = new Command<string>(type =>
            {
                // Any string other than "PrepaidFuel", such as "FullFuel", counts as returning the
                // car full.
                _prepaid = type == "PrepaidFuel";
                // An empty property name tells the bindings that every property changed, so both
                // checkboxes and both notes refresh together.
                OnPropertyChanged(string.Empty);
            });
            SaveCommand = SaveCommandFor("fuel", () => new { Yes = IsPrepaid }, 5);
            SaveLaterCommand = SaveLaterCommandFor("fuel", () => new { Yes = IsPrepaid });
        }

        public string PrepaidFuelCheckBox => IsPrepaid ? "checkbox_checked.png" : "checkbox.png";

        public string FullFuelCheckBox => IsPrepaid ? "checkbox.png" : "checkbox_checked.png";

        public string PrepaidPriceString => CheckIn?.PrepaidPriceString;

        public string PrepaidFullCostString => CheckIn?.PrepaidFullCostString;

        public string PriceString => CheckIn?.PriceString;

        public string FullCostString => CheckIn?.FullCostString;

        public string ReturnFuelNote => IsPrepaid ? "Return empty" : "Return full";

        public string ReturnFuelNoteDescription => IsPrepaid
            ? "You have paid for a full tank: return the car as low on fuel as you like. Unused fuel is not refunded."
            : "Fill the car up before you return it, or we refuel it at the local pump price plus a fee.";

        public ICommand SelectFuelTypeCommand { get; }

        public ICommand SaveCommand { get; }

        public ICommand SaveLaterCommand { get; }

        /// <summary>
        /// A pick on this page wins. Before one, the value is true only when the check-in's
        /// PrepaidFuel is true, so with no check-in loaded FullFuel shows as checked.
        /// </summary>
        private bool IsPrepaid => _prepaid ?? CheckIn?.PrepaidFuel == true;
    }
}
