namespace VelvaTro.Frameworks.ViewModels.SignIn
{
    public class PasswordResetCViewModel : ViewModelBase
    {
        /// <summary>
        /// From the password-reset link, set by App before the page is shown.
        /// </summary>
        public string UserId { get; set; }

        public string Code { get; set; }
    }
}
