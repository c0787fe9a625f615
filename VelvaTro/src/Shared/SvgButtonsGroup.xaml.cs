/*
 * Builds one view per button view model and lays them out side by side in a single-row grid, with
 * each column taking an equal share of the width. Rebuilding happens in OnBindingContextChanged;
 * the ButtonsSource property declares no change callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;

using VelvaTro.Frameworks;
using VelvaTro.Core.Extensions;
using VelvaTro.Frameworks.ViewModels;
using VelvaTro.MessageTypes;
using VelvaTro.Constants.Enums;

namespace VelvaTro.Shared
{
    public partial class SvgButtonsGroup : Grid
    {
        public static BindableProperty ButtonsSourceProperty = BindableProperty.Create<SvgButtonsGroup, IEnumerable<SvgButtonViewModel>>
            (x => x.ButtonsSource, default(IEnumerable<SvgButtonViewModel>));

        public IEnumerable<SvgButtonViewModel> ButtonsSource
        {
            get { return (IEnumerable<SvgButtonViewModel>)GetValue(ButtonsSourceProperty); }
            set { SetValue(ButtonsSourceProperty, value);  }
        }

        /// <summary>
        /// Resolved once when the type initializes, so Application.Current and its container must
        /// exist before any SvgButtonsGroup is created.
        /// </summary>
        private static readonly IViewFactory ViewFactory = Application.Current.GetContainer().Resolve<IViewFactory>();

        public SvgButtonsGroup()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // A null source leaves any existing children and columns as they are.
            if (ButtonsSource == null) return;

            Children.Clear();
            ColumnDefinitions.Clear();

            // Held as a double so that 1 / count is not integer division, which would give zero.
            double count = ButtonsSource.Count();
            for (int i = 0; i < count; i++)
            {
                // With 4 buttons each column gets 0.25 star, so all columns share the width
                // equally.
                ColumnDefinitions.Add(new ColumnDefinition{ Width = new GridLength(1 / count, GridUnitType.Star)});
                // The view factory supplies the view for each view model.
                var button = ViewFactory.Resolve<SvgButtonViewModel, View>(ButtonsSource.ElementAt(i));                
                button.HorizontalOptions = LayoutOptions.CenterAndExpand;
                Children.Add(button);
                SetRow(button, 0);
                SetColumn(button, i);
            }
        }
    }
}
