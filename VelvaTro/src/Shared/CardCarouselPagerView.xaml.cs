/*
 * Shows a row of page-indicator dots for a card carousel, with one grid column per card. Each
 * column stacks a pink dot over a grey dot, and only the current card's pink dot is visible.
 * LayoutDots rebuilds the row and records the start index in _lastIndex. SetCurrent is driven by
 * BookingSummaryCardChanged messages: it hides the pink dot at _lastIndex and shows the one at the
 * new index.
 */
using System;
using System.Collections.Generic;
using VelvaTro.Core.Controls;
using VelvaTro.Core.Extensions;
using VelvaTro.Graphics;
using VelvaTro.MessageTypes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Shared
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CardCarouselPagerView : Grid
	{
		private List<Svg> _dots;
		private int _lastIndex;

		public CardCarouselPagerView ()
		{
			InitializeComponent ();

			MessagingCenter.Subscribe<CarouselCardChanged>(this, MessageKeys.BookingSummaryCardChanged, message => {
				SetCurrent(message.NextIndex);
			}, null);
		}

		public void LayoutDots(int count, double dotHeight, int startIndex)
		{
			Children.Clear();
			ColumnDefinitions.Clear();

			// With zero or one card, the row is left empty and the method returns before touching
			// _dots or _lastIndex.
			if (count <= 1)
			{
				return;
			}

			_dots = new List<Svg>();
			var scale = Application.Current.Scale();
			for (int i = 0; i < count; i++)
			{
				// Column width is 17 units scaled by the app's width scale, independent of
				// dotHeight.
				ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(17 * scale.Width, GridUnitType.Absolute) });
				var dot = new Svg { SvgSource = SvgNames.Pink(SvgNames.Keys.Dot), IsVisible = i == startIndex };
				var greyDot = new Svg { SvgSource = SvgNames.Grey(SvgNames.Keys.Dot) };

				dot.HeightRequest = greyDot.HeightRequest = dotHeight;
				dot.WidthRequest = greyDot.WidthRequest = dotHeight;
				dot.HorizontalOptions = LayoutOptions.CenterAndExpand;
				greyDot.HorizontalOptions = LayoutOptions.CenterAndExpand;
				SetColumn(dot, i);
				SetColumn(greyDot, i);
				// The grey dot is added before the pink one so the pink dot draws on top in the
				// same cell.
				Children.Add(greyDot);
				Children.Add(dot);
				_dots.Add(dot);
			}

			// Setting _lastIndex first makes the following SetCurrent return early, so the
			// visibility set when the dots were created stands.
			_lastIndex = startIndex;
			SetCurrent(startIndex);
		}

		void SetCurrent(int index)
		{
			// There is nothing to toggle before dots exist, repeating the current index changes
			// nothing, and another carousel's index past these dots is ignored.
			if (_dots == null || _dots.Count == 0 || index == _lastIndex || index < 0 || index >= _dots.Count)
			{
				return;
			}

			_dots[_lastIndex].IsVisible = false;
			_dots[index].IsVisible = true;

			_lastIndex = index;
		}
	}
}
