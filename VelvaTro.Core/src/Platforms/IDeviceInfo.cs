namespace VelvaTro.Core.Platforms
{
    /// <summary>
    /// Implemented by the platform project and registered with DependencyService.
    /// </summary>
    public interface IDeviceInfo
    {
        double TabbedMenuHeight { get; }
    }
}
