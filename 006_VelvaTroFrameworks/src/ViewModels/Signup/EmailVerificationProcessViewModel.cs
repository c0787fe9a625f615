namespace VelvaTro.Frameworks.ViewModels.Signup
{
    public class EmailVerificationProcessViewModel : ViewModelBase
    {
        /// <summary>
        /// From the verification link, set by App before the page is shown.
        /// </summary>
        public string UserId { get; set; }

        public string Code { get; set; }
    }
}
