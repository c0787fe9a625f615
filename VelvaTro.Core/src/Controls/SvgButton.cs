/*
 * Builds a 30 by 30 centred icon above a centred title and makes the whole view tappable.
 */
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    /// <summary>
    /// The view of SvgButtonViewModel: its icon over its title, tapping runs its Command.
    /// </summary>
    public class SvgButton : ContentView
    {
        public SvgButton()
        {
            var icon = new Svg { HeightRequest = 30, WidthRequest = 30, HorizontalOptions = LayoutOptions.Center };
            // Each path is bound by name against the inherited BindingContext, so IconSource,
            // Title and Command must exist there or those bindings resolve to nothing.
            icon.SetBinding(Svg.SvgSourceProperty, "IconSource");

            var title = new Label { HorizontalTextAlignment = TextAlignment.Center };
            title.SetBinding(Label.TextProperty, "Title");

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, "Command");
            GestureRecognizers.Add(tap);

            Content = new StackLayout
            {
                Children = { icon, title }
            };
        }
    }
}
