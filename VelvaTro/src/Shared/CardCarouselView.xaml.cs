/*
 * Hosts a paged card strip (CardScroll) above a dot pager (CardPager) in a three-row grid. Sizes
 * are scaled to the screen once in the constructor, and a change to CardsSource re-lays out both
 * the cards and the dots. Each card change reported by the strip is broadcast through
 * MessagingCenter, so other parts of the app can follow the selected index.
 */
using System.Collections.Generic;
using System.Linq;
using VelvaTro.Core.Extensions;
using VelvaTro.Frameworks.ViewModels;
using VelvaTro.MessageTypes;
using Xamarin.Forms;

namespace VelvaTro.Shared
{
    public partial class CardCarouselView : Grid
    {
        /// <summary>
        /// Reads straight from the card strip, so it gives the current scroll position rather than
        /// a stored value.
        /// </summary>
        public int CardIndex => CardScroll.CardIndex;

        public IEnumerable<IViewModel> CardsSource
        {
            get { return (IEnumerable<IViewModel>)GetValue(CardsSourceProperty); }
            set { SetValue(CardsSourceProperty, value); }
        }

        /// <summary>
        /// The binding mode defaults to two-way, so a binding on this property also receives values
        /// set from the view.
        /// </summary>
        public static BindableProperty CardsSourceProperty =
            BindableProperty.Create(nameof(CardsSource), typeof(IEnumerable<IViewModel>), typeof(CardCarouselView),
                null, BindingMode.TwoWay);

        /// <summary>
        /// Platform values are given in iOS, Android, Windows Phone order, and the last platform
        /// gets 0.
        /// </summary>
        public double TopPadding { get; set; } = Device.OnPlatform<double>(25, 25, 0);
        public double SidePadding { get; set; } = 25;
        public double BottomPadding { get; set; } = Device.OnPlatform<double>(10, 5, 0);
        public double PagerHeight { get; set; } = 28;
        public double PagerDotHeight { get; set; } = 8;
        public double CardHeight { get; set; } = Device.OnPlatform<double>(377, 433, 0);

        public CardCarouselView()
        {
            InitializeComponent();

            // Scaling happens here, before SetupGrid, so the row heights use the scaled sizes;
            // PagerDotHeight stays unscaled.
            var screenScale = Application.Current.Scale();

            TopPadding *= screenScale.Height;
            SidePadding *= screenScale.Width;
            BottomPadding *= screenScale.Height;

            PagerHeight *= screenScale.Height;
            CardHeight *= screenScale.Height;

            SetupGrid();

            // Each index change is sent as a CarouselCardChanged message under the booking summary
            // key.
            this.CardScroll.OnCardChanged += index =>
            {
                MessagingCenter.Send(new CarouselCardChanged() { NextIndex = index }, MessageKeys.BookingSummaryCardChanged);
            };
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Cards and pager dots are rebuilt only when the source changes; the padding and dot
            // values are read at that moment, so later edits to them have no effect until the next
            // source change. A null source clears the dots.
            if (propertyName == nameof(CardsSource))
            {
                CardScroll.LayoutCards(CardsSource, new Thickness(this.SidePadding, this.TopPadding, this.SidePadding, this.BottomPadding));
                CardPager.LayoutDots(CardsSource?.Count() ?? 0, this.PagerDotHeight, this.CardIndex);
            }
        }

        private void SetupGrid()
        {
            this.RowDefinitions.Clear();
            // The first row holds the padded card: on iOS at a scale of 1 this is 25 + 377 + 10 =
            // 412 units.
            this.RowDefinitions.Add(new RowDefinition { Height = new GridLength(TopPadding + CardHeight + BottomPadding) });
            // The middle row takes the remaining height, and the last row reserves the bottom
            // padding again.
            this.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            this.RowDefinitions.Add(new RowDefinition { Height = new GridLength(BottomPadding) });
        }

    }
}
