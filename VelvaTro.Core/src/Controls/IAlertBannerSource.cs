namespace VelvaTro.Core.Controls
{
    /// <summary>
    /// What the alert banner wrappers read from their BindingContext: the form error of the
    /// last check or request (null for none) and the device's connection.
    /// </summary>
    public interface IAlertBannerSource
    {
        string FormError { get; }

        bool IsOnline { get; }
    }
}
