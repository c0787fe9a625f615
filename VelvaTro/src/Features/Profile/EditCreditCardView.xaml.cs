using System.CodeDom.Compiler;
using System.Reflection;

using VelvaTro.Shared;
using VelvaTro.Shared.Forms;

using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Profile
{
    [XamlFilePath("Features\\Profile\\EditCreditCardView.xaml")]
    public class EditCreditCardView : TabbedMenuPageWrapperView
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EditCreditCardView"/> class.
        /// </summary>
        public EditCreditCardView()
        {
            InitializeComponent ();
        }

        #endregion

        #region Properties

        /// <summary>
        /// <see cref="TabbedMenuPageWrapperView.ContentViewType"/>
        /// </summary>
        public override System.Type ContentViewType => typeof(CreditCardContentView);

        #endregion

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            if (global::Xamarin.Forms.Internals.ResourceLoader.CanProvideContentFor(new global::Xamarin.Forms.Internals.ResourceLoader.ResourceLoadingQuery { AssemblyName = typeof(EditCreditCardView).GetTypeInfo().Assembly.GetName(), ResourcePath = "Features/Profile/EditCreditCardView.xaml", Instance = this }))
            {
                __InitComponentRuntime();
                return;
            }

            if (global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider?.Invoke(GetType()) != null)
            {
                __InitComponentRuntime();
                return;
            }


            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(this, new System.Uri("Features\\Profile\\EditCreditCardView.xaml" + ";assembly=" + "VelvaTro", System.UriKind.RelativeOrAbsolute), 2, 2);
            global::Xamarin.Forms.Internals.INameScope namescope;
            global::Xamarin.Forms.Internals.NameScope.SetNameScope(this, namescope = global::Xamarin.Forms.Internals.NameScope.GetNameScope(this) ?? new global::Xamarin.Forms.Internals.NameScope());
        }

        void __InitComponentRuntime()
        {
          global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(EditCreditCardView));
        }
    }
}
