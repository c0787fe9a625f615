namespace VelvaTro.Frameworks.ViewModels.Contact
{
    public class ContactViewModel : ViewModelBase
    {
    }
}
