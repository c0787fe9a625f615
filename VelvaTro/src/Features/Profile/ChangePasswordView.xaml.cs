using System.CodeDom.Compiler;
using System.Reflection;

using VelvaTro.Shared;

using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Profile
{
    [XamlFilePath("Features\\Profile\\ChangePasswordView.xaml")]
    public class ChangePasswordView : TabbedMenuPageWrapperView
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangePasswordView"/> class.
        /// </summary>
        public ChangePasswordView()
        {
            InitializeComponent ();
        }

        #endregion

        #region Properties

        public override System.Type ContentViewType => typeof(ChangePasswordContentView);

        #endregion

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            if (global::Xamarin.Forms.Internals.ResourceLoader.CanProvideContentFor(new global::Xamarin.Forms.Internals.ResourceLoader.ResourceLoadingQuery { AssemblyName = typeof(ChangePasswordView).GetTypeInfo().Assembly.GetName(), ResourcePath = "Features/Profile/ChangePasswordView.xaml", Instance = this }))
            {
                __InitComponentRuntime();
                return;
            }

            if (global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider?.Invoke(GetType()) != null)
            {
                __InitComponentRuntime();
                return;
            }


            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(this, new System.Uri("Features\\Profile\\ChangePasswordView.xaml" + ";assembly=" + "VelvaTro", System.UriKind.RelativeOrAbsolute), 2, 2);
            global::Xamarin.Forms.Internals.INameScope namescope;
            global::Xamarin.Forms.Internals.NameScope.SetNameScope(this, namescope = global::Xamarin.Forms.Internals.NameScope.GetNameScope(this) ?? new global::Xamarin.Forms.Internals.NameScope());
        }

        void __InitComponentRuntime()
        {
          global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(ChangePasswordView));
        }
    }
}
