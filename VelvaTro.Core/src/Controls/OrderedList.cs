/*
 * Rebuilds its labels from scratch whenever ItemsSource or LabelStyle changes, numbering the items
 * from 1 with their ToString text. The items are read once per change, so changes made inside the
 * same collection later do not show until one of the properties is set again.
 */
using System.Collections;
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    /// <summary>
    /// One label per item of ItemsSource, numbered "1. ", "2. ", ...
    /// </summary>
    public class OrderedList : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(OrderedList), null, propertyChanged: OnListChanged);

        public static readonly BindableProperty LabelStyleProperty =
            BindableProperty.Create(nameof(LabelStyle), typeof(Style), typeof(OrderedList), null, propertyChanged: OnListChanged);

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public Style LabelStyle
        {
            get => (Style)GetValue(LabelStyleProperty);
            set => SetValue(LabelStyleProperty, value);
        }

        private static void OnListChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var list = (OrderedList)bindable;
            list.Children.Clear();
            // A null source leaves the list empty rather than failing.
            if (list.ItemsSource == null)
            {
                return;
            }

            var number = 1;
            foreach (var item in list.ItemsSource)
            {
                // A null item prints as just its number, e.g. "2. ".
                list.Children.Add(new Label { Text = $"{number++}. {item}", Style = list.LabelStyle });
            }
        }
    }
}
