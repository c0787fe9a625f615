namespace VelvaTro.Constants.Enums
{
    /// <summary>
    /// Names matched as text against incoming link methods (a link's last path segment); renaming
    /// breaks that match.
    /// </summary>
    public enum OpenUrlMethod
    {
        none,
        verifyemail,
        forgotpassword,
        resetpassword,
        verifyaccount,
        preauthorize,
        aplyidreturn,
        aplyidsuccess,
        checkinreminder,
        POST_EmailVerification,
        GET_EmailVerification_Pc,
        POST_Reset_Pass,
        GET_Reset_Pass_Srp,
        GET_AplyidRedirectHandler,
        POST_AplyidRedirectHandler,
    }
}
