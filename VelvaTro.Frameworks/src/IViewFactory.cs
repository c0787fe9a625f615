/*
 * Maps view-model types to views: Register records a pair, and Resolve returns the registered view
 * for a view model, either as a Page or as a chosen Element type.
 */
using VelvaTro.Frameworks.ViewModels;
using Xamarin.Forms;

namespace VelvaTro.Frameworks
{
    public interface IViewFactory
    {
        void Register<TViewModel, TView>()
            where TViewModel : class, IViewModel
            where TView : Element;

        Page Resolve<TViewModel>(TViewModel viewModel)
            where TViewModel : class, IViewModel;

        TView Resolve<TViewModel, TView>(TViewModel viewModel)
            where TViewModel : class, IViewModel
            where TView : Element;
    }
}
