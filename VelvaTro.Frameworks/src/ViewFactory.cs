using System;
using System.Collections.Generic;
using VelvaTro.Core.Extensions;
using VelvaTro.Frameworks.ViewModels;
using Xamarin.Forms;

namespace VelvaTro.Frameworks
{
    /// <summary>
    /// Pairs view-model types with view types, and builds the view of a view model from the
    /// application's container.
    /// </summary>
    public class ViewFactory : IViewFactory
    {
        private readonly Dictionary<Type, Type> _map = new Dictionary<Type, Type>();

        private readonly HashSet<Page> _pagesWatched = new HashSet<Page>();

        public void Register<TViewModel, TView>()
            where TViewModel : class, IViewModel
            where TView : Element
        {
            _map[typeof(TViewModel)] = typeof(TView);
        }

        public Page Resolve<TViewModel>(TViewModel viewModel)
            where TViewModel : class, IViewModel
        {
            return ResolveView(viewModel) as Page;
        }

        public TView Resolve<TViewModel, TView>(TViewModel viewModel)
            where TViewModel : class, IViewModel
            where TView : Element
        {
            return ResolveView(viewModel) as TView;
        }

        private Element ResolveView(IViewModel viewModel)
        {
            if (!_map.TryGetValue(viewModel.GetType(), out var viewType))
            {
                throw new InvalidOperationException("No view is registered for " + viewModel.GetType().FullName);
            }

            var view = (Element)Application.Current.GetContainer().Resolve(viewType);

            view.BindingContext = viewModel;

            // The platform raises Appearing when a page shows; its view model of the moment loads then.
            if (view is Page page && _pagesWatched.Add(page))
            {
                page.Appearing += (sender, e) => (page.BindingContext as ViewModelBase)?.OnAppearing();
            }

            return view;
        }
    }
}
