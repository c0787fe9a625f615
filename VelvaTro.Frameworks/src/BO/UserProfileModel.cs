namespace VelvaTro.BO
{
    /// <summary>
    /// The edit-profile form: the names to change and the email, which is shown only.
    /// </summary>
    public class UserProfileModel
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string UserEmailAddress { get; set; }
    }
}
