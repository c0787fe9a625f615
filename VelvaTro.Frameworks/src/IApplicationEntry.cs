namespace VelvaTro.Frameworks
{
    /// <summary>
    /// The host (the phone's platform project) that delivers links to the app: it sends
    /// "OpenUrl" with an OpenUrlMessage, typed as this interface.
    /// </summary>
    public interface IApplicationEntry
    {
    }
}
