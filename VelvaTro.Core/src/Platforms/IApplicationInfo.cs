namespace VelvaTro.Core.Platforms
{
    /// <summary>
    /// Implemented by the platform project and registered with DependencyService.
    /// </summary>
    public interface IApplicationInfo
    {
        string VersionString { get; }
    }
}
