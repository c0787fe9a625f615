/*
 * Shows a horizontally scrolling row of screen-width cards. Each card is a view resolved from its
 * view model through the shared view factory and placed in its own column of CardGrid. LayoutCards
 * rebuilds the grid and scrolls to CardIndex. ScrollWidth is the scroll distance from one card's
 * start to the next. Setting CardIndex raises OnCardChanged only when the value differs.
 */
using System.Collections.Generic;
using System.Linq;
using VelvaTro.Core.Extensions;
using VelvaTro.Frameworks;
using VelvaTro.Frameworks.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Shared
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CardCarouselScrollView : ScrollView
	{
		private static readonly IViewFactory ViewFactory = Application.Current.GetContainer().Resolve<IViewFactory>();
		private int _cardIndex;

		public event CardChangeHandler OnCardChanged;

		public int CardCount { get; private set;}

		public int CardIndex {
			get {
				return _cardIndex;	
			}
			set {
				if (value != _cardIndex) {
					_cardIndex = value;
					OnCardChanged?.Invoke(value);
				}
			}
		}
		public double ScrollWidth { get; private set; }

		public CardCarouselScrollView ()
		{
			InitializeComponent();
		}

		public void LayoutCards(IEnumerable<IViewModel> cards, Thickness padding)
		{
			if(cards == null)
			{
				return;
			}
			
			var screenSize = Application.Current.ScreenSize();

			CardGrid.Padding = padding;
			// Padding.Left is subtracted twice, once for each side; a 375-wide screen with 20
			// padding gives 335.
			var width = screenSize.Width - 2 * padding.Left;
			// With a column spacing of 10, ScrollWidth is 345, so card 2 starts at offset 690.
			ScrollWidth = width + CardGrid.ColumnSpacing;
			CardGrid.ColumnDefinitions.Clear();
			CardGrid.Children.Clear();
			CardCount = cards.Count();
			for(var i=0; i < CardCount; i++)
			{
				CardGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = width });
				var card = ViewFactory.Resolve<IViewModel, View>(cards.ElementAt(i));
				CardGrid.Children.Add(card);
				Grid.SetRow(card, 0);
				Grid.SetColumn(card, i);
			}

			// An index left over from a longer list is reset through the field, so OnCardChanged
			// is not raised.
			if (_cardIndex >= CardCount)
			{
				_cardIndex = 0;
			}

			// The scroll is animated and is not awaited.
			ScrollToAsync(ScrollWidth * CardIndex, 0, true);
		}
	}
}
