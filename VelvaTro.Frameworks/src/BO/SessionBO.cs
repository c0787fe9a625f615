namespace VelvaTro.BO
{
    /// <summary>
    /// The server's answer to a sign-in or an email verification: Token is null while the
    /// account is unverified.
    /// </summary>
    public class SessionBO
    {
        public string Token { get; set; }

        public bool IsVerified { get; set; }

        public UserBO User { get; set; }
    }
}
