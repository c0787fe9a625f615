/*
 * Picks the data template for each item of a Xamarin.Forms templated view from two settable
 * template properties.
 */
using Xamarin.Forms;

namespace VelvaTro.Features.Booking.Custom
{
    public class MyDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate Summary { get; set; }
        public DataTemplate NewBooking { get; set; }

        public MyDataTemplateSelector()
        {
      
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Neither the item nor the container is inspected, so every call returns Summary.
            return Summary;
        }
    }
}
