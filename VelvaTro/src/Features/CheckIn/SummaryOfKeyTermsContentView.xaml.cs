/*
 * Builds a scrollable list of terms from a SummaryOfKeyTermsViewModel and marks the view model
 * once the user scrolls near the end. The first non-null binding context triggers BindData, which
 * adds one block per term to TermsLayout: a title with an optional subtitle, then a two-column
 * grid of bullet rows. OnScrolled reads the same binding context and sets IsContinue when the
 * remaining scroll distance is 50 units or less.
 */
using VelvaTro.Frameworks.ViewModels.CheckIn;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SummaryOfKeyTermsContentView : ContentView
    {
        /// <summary>
        /// Stays true after the first build, so if a different view model is later assigned, its
        /// terms are not shown.
        /// </summary>
        private bool _loaded { get; set; }

        public SummaryOfKeyTermsContentView()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Runs only on the first non-null binding context. BindData only appends to TermsLayout,
            // so a second run would list every term twice.
            if (BindingContext != null && !_loaded)
            {
                BindData();
                _loaded = true;
            }
        }

        #region Private Methods

        private void BindData()
        {
            // A non-null context of any other type casts to null, and reading Terms then throws a
            // NullReferenceException.
            var viewModel = BindingContext as SummaryOfKeyTermsViewModel;
            foreach (var term in viewModel.Terms)
            {
                var titleLabel = new Core.Controls.ResponsiveLabel
                {
                    Text = term.Title,
                    Style = (Style)Application.Current.Resources["StyleHeading2"],
                    HorizontalOptions = new LayoutOptions { Alignment = LayoutAlignment.Start }
                };

                // The title and subtitle share one padded CssLayout, so the subtitle's 10-unit top
                // margin applies inside that padding.
                var titleLayout = new Core.Controls.CssLayout { Css = "padding: 10px 0" };
                titleLayout.Children.Add(titleLabel);

                // A null or empty SubTitle adds no subtitle label.
                if (!string.IsNullOrEmpty(term.SubTitle))
                {
                    var subTitleLabel = new Core.Controls.ResponsiveLabel
                    {
                        Text = term.SubTitle,
                        Style = (Style)Application.Current.Resources["StyleParagraph"],
                        LineSpacing = 4,
                        Margin = new Thickness(0, 10, 0, 0)
                    };
                    titleLayout.Children.Add(subTitleLabel);
                }

                // Column 0 is a fixed 7-unit strip for the bullet icon. Column 1 is the only star
                // column, so it takes all the remaining width.
                var grid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition {Width = new GridLength(7, GridUnitType.Absolute)},
                        new ColumnDefinition {Width = new GridLength(0.8, GridUnitType.Star)},
                    }
                };
                
                grid.RowDefinitions = new RowDefinitionCollection();

                // Each bullet gets its own Auto-height row, which grows to fit wrapped text. A
                // term with no Items gets a grid with no rows.
                var rowIndex = 0;
                foreach (var bullet in term.Items)
                {
                    grid.RowDefinitions.Add(new RowDefinition
                    {
                        Height = new GridLength(1, GridUnitType.Auto)
                    });

                    var bulletLayout = new Core.Controls.CssLayout();
                    bulletLayout.Children.Add(new Core.Controls.Svg { Style = (Style)Application.Current.Resources["ParagraphBullet"] });
                    bulletLayout.Style = (Style)Application.Current.Resources["ParagraphBulletWrapper"];
                    // The index arguments are column, then row.
                    grid.Children.Add(bulletLayout, 0, rowIndex);

                    grid.Children.Add(new Core.Controls.ResponsiveLabel
                    {
                        Text = bullet,
                        Style = (Style)Application.Current.Resources["StyleParagraph"],
                        LineSpacing = 4
                    }, 1, rowIndex);

                    rowIndex++;
                }

                TermsLayout.Children.Add(new StackLayout
                {
                    Children =
                    {
                        titleLayout,
                        grid
                    }
                });
            }
        }

        #endregion

        #region Events

        private void OnScrolled(object sender, ScrolledEventArgs e)
        {
            var scrollView = sender as ScrollView;
            // Example: with a content height of 2000 and a viewport of 800, the maximum scroll is
            // 1200, so the flag is set once ScrollY reaches 1150.
            if (scrollView.ContentSize.Height - scrollView.Height <= e.ScrollY + 50)
            {
                var viewModel = BindingContext as SummaryOfKeyTermsViewModel;
                viewModel.IsContinue = true;
                // If this assignment raises OnBindingContextChanged, _loaded keeps BindData from
                // adding the terms again.
                BindingContext = viewModel;
            }
        }

        #endregion
    }
}
