namespace VelvaTro.Constants.Enums
{
    /// <summary>
    /// Lowercase names, matched as text against incoming link methods; renaming breaks that match.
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
