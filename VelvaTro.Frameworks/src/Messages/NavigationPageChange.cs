using VelvaTro.Core.Constants;
using VelvaTro.Frameworks.ViewModels;

namespace VelvaTro.Frameworks.Messages
{
    /// <summary>
    /// The arguments of "SetMainPage", sent as IViewModel.
    /// </summary>
    public class NavigationPageChange
    {
        public IViewModel RootViewModel { get; set; }

        public PageType PageType { get; set; }

        public IViewModel[] ChildrenViewModels { get; set; }
    }
}
