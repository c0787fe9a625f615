/*
 * Mirrors the picker's non-nullable Date into a bindable two-way NullableDate, so a DateTime?
 * value can be bound in both directions.
 */
using System;
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    /// <summary>
    /// A DatePicker whose NullableDate follows Date both ways; a null NullableDate leaves Date as it is.
    /// </summary>
    public class ResponsiveDatePicker : DatePicker
    {
        public static readonly BindableProperty NullableDateProperty =
            BindableProperty.Create(nameof(NullableDate), typeof(DateTime?), typeof(ResponsiveDatePicker), null, BindingMode.TwoWay, propertyChanged: OnNullableDateChanged);

        public DateTime? NullableDate
        {
            get => (DateTime?)GetValue(NullableDateProperty);
            set => SetValue(NullableDateProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == DateProperty.PropertyName)
            {
                // Each Date change is copied into NullableDate. Its callback then sets Date to the
                // same value, which raises no further change, so the two do not loop.
                NullableDate = Date;
            }
        }

        private static void OnNullableDateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Null is ignored, so clearing NullableDate keeps the picker's last date.
            if (newValue is DateTime date)
            {
                ((ResponsiveDatePicker)bindable).Date = date;
            }
        }
    }
}
