using System.Windows.Input;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// The start of a booking's check-in (BookingNumber): Begin goes to step 1 or to the step the
    /// booking reached.
    /// </summary>
    public class BeginOnlineCheckInViewModel : CheckInStepViewModel
    {
        public BeginOnlineCheckInViewModel()
        {
            BeginCheckInCommand = RunCommand(async () =>
            {
                await LoadAsync();
                await PushStepAsync(CheckIn.Step);
            });
        }

        public ICommand BeginCheckInCommand { get; }
    }
}
