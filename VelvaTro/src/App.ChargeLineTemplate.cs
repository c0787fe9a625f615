/*
 * Builds the cell template for one charge line in a list, with bindings that resolve against
 * property names taken from CatalogueBO. A description sits above a grid that holds the quantity
 * or days, the unit rate and the subtotal. AddToGrid places each view at its row and column. The
 * styles and MoneyConverter come from the running application's resources, so those keys must
 * already be present when this runs.
 */
using VelvaTro.BO;
using VelvaTro.Core.Controls;
using Xamarin.Forms;

namespace VelvaTro
{
    public partial class App : Application
    {
        /// <summary>
        /// Each call creates a new cell with its own views and bindings, so the result can serve as
        /// the factory for a list's DataTemplate.
        /// </summary>
        private static ViewCell LoadChargeLineTemplate()
        {
            CssLayout layout = new CssLayout();
            layout.SetValue(CssLayout.CssProperty, "padding: 0");

            layout.Children.Add(new ResponsiveLabel { Style = (Style)Current.Resources["StyleLabel"], Text = "Description of Service" });

            ResponsiveLabel descriptionLabel = new ResponsiveLabel { Style = (Style)Current.Resources["StyleText"] };
            descriptionLabel.SetBinding(Label.TextProperty, nameof(CatalogueBO.Description));
            layout.Children.Add(descriptionLabel);

            // The star columns split the width 0.7 to 0.3, so a 400-unit-wide cell gives 280 to
            // the captions and 120 to the values. The three auto rows take the height of their
            // content.
            Grid grid = new Grid
            {
                ColumnDefinitions =
                {
                        new ColumnDefinition { Width = new GridLength(0.7, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.3, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(0, GridUnitType.Auto) },
                    new RowDefinition { Height = new GridLength(0, GridUnitType.Auto) },
                    new RowDefinition { Height = new GridLength(0, GridUnitType.Auto) }
                }
            };

            // The Qty and Days pairs share row 0. IsPerRental and IsPerDay decide which pair is
            // visible, and both would draw in the same cells if both flags were true.
            ResponsiveLabel quantityCaption = new ResponsiveLabel { Style = (Style)Current.Resources["StyleText"], Text = "Qty" };
            quantityCaption.SetBinding(Label.IsVisibleProperty, nameof(CatalogueBO.IsPerRental));
            AddToGrid(grid, quantityCaption, 0, 0);

            ResponsiveLabel quantityValue = new ResponsiveLabel { Style = (Style)Current.Resources["StyleText"] };
            quantityValue.SetBinding(Label.TextProperty, nameof(CatalogueBO.Quantity));
            quantityValue.SetBinding(Label.IsVisibleProperty, nameof(CatalogueBO.IsPerRental));
            AddToGrid(grid, quantityValue, 0, 1);

            ResponsiveLabel daysCaption = new ResponsiveLabel { Style = (Style)Current.Resources["StyleText"], Text = "Days" };
            daysCaption.SetBinding(Label.IsVisibleProperty, nameof(CatalogueBO.IsPerDay));
            AddToGrid(grid, daysCaption, 0, 0);

            ResponsiveLabel daysValue = new ResponsiveLabel { Style = (Style)Current.Resources["StyleText"] };
            // Days shows the same Quantity value as Qty, but under a different caption.
            daysValue.SetBinding(Label.TextProperty, nameof(CatalogueBO.Quantity));
            daysValue.SetBinding(Label.IsVisibleProperty, nameof(CatalogueBO.IsPerDay));
            AddToGrid(grid, daysValue, 0, 1);

            AddToGrid(grid, new ResponsiveLabel { Style = (Style)Current.Resources["StyleText"], Text = "Unit Rate" }, 1, 0);

            ResponsiveLabel unitRateValue = new ResponsiveLabel { Style = (Style)Current.Resources["StyleText"] };
            // Because of the 'as' cast, a MoneyConverter resource that is not an IValueConverter
            // leaves the binding without a converter, so the raw value is shown.
            unitRateValue.SetBinding(Label.TextProperty, new Binding(nameof(CatalogueBO.UnitRate), converter: Current.Resources["MoneyConverter"] as IValueConverter));
            AddToGrid(grid, unitRateValue, 1, 1);

            AddToGrid(grid, new ResponsiveLabel { Style = (Style)Current.Resources["StyleLabel"], Text = "Subtotal" }, 2, 0);

            ResponsiveLabel subtotalValue = new ResponsiveLabel { Style = (Style)Current.Resources["StyleLabel"] };
            subtotalValue.SetBinding(Label.TextProperty, new Binding(nameof(CatalogueBO.TotalCharge), converter: Current.Resources["MoneyConverter"] as IValueConverter));
            AddToGrid(grid, subtotalValue, 2, 1);

            layout.Children.Add(grid);

            return new ViewCell
            {
                View = layout
            };
        }

        /// <summary>
        /// The row and column are attached properties, so they are set on the view itself before it
        /// is added to the grid.
        /// </summary>
        private static void AddToGrid(Grid grid, View view, int row, int column)
        {
            Grid.SetColumn(view, column);
            Grid.SetRow(view, row);
            grid.Children.Add(view);
        }
    }
}
