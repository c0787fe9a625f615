/*
 * Shows the check-in's insurance options and marks the one the user picks. Save stores the marked
 * position under "insurance" and moves to step 6; save later stores the same position without
 * moving on.
 */
using System.Collections.Generic;
using System.Windows.Input;
using VelvaTro.BO;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// Step 5: the insurance options, the one chosen marked; then step 6.
    /// </summary>
    public class InsuranceViewModel : CheckInStepViewModel
    {
        public InsuranceViewModel()
        {
            // The comparison is by reference, so only the item the view passed in stays selected
            // and every other item in the list is cleared.
            SelectInsuranceCommand = new Command<InsuranceInfo>(chosen => Insurances.ForEach(i => i.IsSelected = i == chosen));
            SaveCommand = SaveCommandFor("insurance", Choice, 6);
            SaveLaterCommand = SaveLaterCommandFor("insurance", Choice);
        }

        public List<InsuranceInfo> Insurances => CheckIn?.Insurances;

        public ICommand SelectInsuranceCommand { get; }

        public ICommand SaveCommand { get; }

        public ICommand SaveLaterCommand { get; }

        private object Choice()
        {
            // FindIndex gives -1 when no option is marked, so the saved object then carries Index
            // -1.
            return new { Index = Insurances.FindIndex(i => i.IsSelected) };
        }
    }
}
