namespace VelvaTro.Frameworks.ViewModels
{
    /// <summary>
    /// Marks the view models that the view factory pairs with views.
    /// </summary>
    public interface IViewModel
    {
    }
}
