// Stand-in for the phone's platform part: the phone's screen as text. It walks the shown page's
// element tree the way the platform's renderers would and lists what a user sees, one element a
// line, with what a tap on it does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using VelvaTro.Core;
using VelvaTro.Core.Controls;
using Xamarin.Forms;

namespace VelvaTro.Device
{
    public sealed class ScreenItem
    {
        public ScreenItem(string kind, string text, Element element, int depth, params string[] keys)
        {
            Kind = kind;
            Text = text;
            Element = element;
            Depth = depth;
            Keys = keys;
        }

        public string Kind { get; }

        public string Text { get; }

        public Element Element { get; }

        public int Depth { get; }

        /// <summary>
        /// The names the element answers to in a command: its text, AutomationId, placeholder or
        /// the label just before it.
        /// </summary>
        public string[] Keys { get; }

        public Action Tap { get; set; }

        public override string ToString()
        {
            return new string(' ', Depth * 2) + "[" + Kind + "] " + Text;
        }
    }

    public sealed class ScreenReader
    {
        private readonly ConditionalWeakTable<CarouselView, Dictionary<object, View>> _carouselViews = new ConditionalWeakTable<CarouselView, Dictionary<object, View>>();

        private List<ScreenItem> _items;

        private string _lastLabel;

        /// <summary>
        /// Every visible element of the last read, containers included.
        /// </summary>
        public List<Element> Visible { get; private set; } = new List<Element>();

        /// <summary>
        /// The item each carousel view of the last read shows.
        /// </summary>
        public List<(CarouselView View, object Item)> Carousels { get; private set; } = new List<(CarouselView, object)>();

        public List<ScreenItem> Read(Page page, bool isPopup)
        {
            _items = new List<ScreenItem>();
            _lastLabel = null;
            Visible = new List<Element>();
            Carousels = new List<(CarouselView, object)>();
            if (page == null)
            {
                _items.Add(new ScreenItem("page", "(none)", null, 0));
                return _items;
            }

            var name = page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? string.Empty : ": " + page.Title);
            _items.Add(new ScreenItem(isPopup ? "popup" : "page", name, page, 0));
            // A toolbar item with neither text nor icon shows nothing, as on the phone.
            foreach (var toolbarItem in page.ToolbarItems.Where(t => t.IsEnabled && (!string.IsNullOrEmpty(t.Text) || t.IconImageSource != null)))
            {
                Add("toolbar", toolbarItem.Text, toolbarItem, 1, () => ((IMenuItemController)toolbarItem).Activate(), toolbarItem.Text, toolbarItem.AutomationId);
            }

            Walk(page, 1, false);
            return _items;
        }

        /// <summary>
        /// The view built for a carousel's item from its ItemTemplate, kept per item so its
        /// state lasts while the user swipes.
        /// </summary>
        public View CarouselItemView(CarouselView carousel, object item)
        {
            var views = _carouselViews.GetOrCreateValue(carousel);
            if (!views.TryGetValue(item, out var view))
            {
                var template = carousel.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, carousel) : carousel.ItemTemplate;
                view = template?.CreateContent() as View ?? new Label { Text = item?.ToString() };
                carousel.AddLogicalChild(view);
                view.BindingContext = item;
                views[item] = view;
            }

            return view;
        }

        private void Walk(Element element, int depth, bool folded)
        {
            if (element == null || (element is VisualElement visual && !visual.IsVisible))
            {
                return;
            }

            Visible.Add(element);
            var tap = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            if (tap != null && !(element is Button))
            {
                // A tappable element shows as one line with its texts; the buttons and fields
                // inside it still show on their own.
                var view = (View)element;
                var text = FoldedText(view);
                Add("tap", text, view, depth, () => tap.SendTapped(view), text, view.AutomationId);
                if (view is Label label)
                {
                    AddLinks(label, depth + 1);
                }

                foreach (var child in Children(element))
                {
                    Walk(child, depth + 1, true);
                }

                return;
            }

            switch (element)
            {
                case Svg svg:
                    if (!folded)
                    {
                        Add("svg", svg.SvgSource, svg, depth, null, svg.SvgSource, svg.AutomationId);
                    }

                    return;
                case EnhancedWebView enhancedWebView:
                    Add("web", First(enhancedWebView.Uri, "(blank)"), enhancedWebView, depth, null, enhancedWebView.AutomationId);
                    return;
                case WebView webView:
                    // Only a URL source is named; an HTML source shows as "(blank)", where a phone
                    // would render its HTML.
                    Add("web", First((webView.Source as UrlWebViewSource)?.Url, "(blank)"), webView, depth, null, webView.AutomationId);
                    return;
                case ResponsiveSignature signature:
                    Add("signature", signature.Image == null ? "(empty)" : "(signed)", signature, depth, null, signature.AutomationId);
                    return;
                case Label label:
                    AddLabel(label, depth, folded);
                    return;
                case Button button:
                    // A disabled button is left out entirely, while a phone still draws it, only
                    // not tappable.
                    if (button.IsEnabled)
                    {
                        var text = First(button.Text, button.AutomationId, ImageName(button.ImageSource), "(no text)");
                        Add("button", text, button, depth, () => ((IButtonController)button).SendClicked(), button.Text, button.AutomationId, ImageName(button.ImageSource));
                    }

                    return;
                case ImageButton imageButton:
                    if (imageButton.IsEnabled)
                    {
                        Add("button", First(imageButton.AutomationId, ImageName(imageButton.Source), "(no text)"), imageButton, depth, () => ((IButtonController)imageButton).SendClicked(), imageButton.AutomationId, ImageName(imageButton.Source));
                    }

                    return;
                case InputView input:
                    var inputName = First(input.Placeholder, _lastLabel, input.AutomationId);
                    var value = input is Entry entry && entry.IsPassword ? new string('*', input.Text?.Length ?? 0) : input.Text;
                    Add("entry", inputName + ": " + value, input, depth, null, input.Placeholder, input.AutomationId, _lastLabel);
                    return;
                case Picker picker:
                    var selected = picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : string.Empty;
                    Add("picker", First(picker.Title, _lastLabel, picker.AutomationId) + ": " + selected, picker, depth, null, picker.Title, picker.AutomationId, _lastLabel);
                    return;
                case DatePicker datePicker:
                    // Always shown as dd/MM/yyyy, whatever the picker's Format is; a phone's
                    // renderer formats the date with Format, which defaults to "d".
                    var date = datePicker is ResponsiveDatePicker responsive && responsive.NullableDate == null ? string.Empty : datePicker.Date.ToString("dd/MM/yyyy");
                    var dateName = First(_lastLabel, datePicker.AutomationId, "date");
                    Add("date", dateName + ": " + date, datePicker, depth, null, datePicker.AutomationId, _lastLabel, dateName);
                    return;
                case Switch toggle:
                    var switchName = First(_lastLabel, toggle.AutomationId, "switch");
                    Add("switch", switchName + ": " + (toggle.IsToggled ? "on" : "off"), toggle, depth, null, toggle.AutomationId, _lastLabel, switchName);
                    return;
                case CheckBox checkBox:
                    var checkName = First(_lastLabel, checkBox.AutomationId, "check");
                    Add("check", checkName + ": " + (checkBox.IsChecked ? "on" : "off"), checkBox, depth, null, checkBox.AutomationId, _lastLabel, checkName);
                    return;
                case Image image:
                    if (!folded && image.Source != null)
                    {
                        Add("image", ImageName(image.Source), image, depth, null, image.AutomationId);
                    }

                    return;
                case ListView list:
                    WalkList(list, depth, folded);
                    return;
                case CarouselView carousel:
                    WalkCarousel(carousel, depth, folded);
                    return;
                default:
                    foreach (var child in Children(element))
                    {
                        Walk(child, depth, folded);
                    }

                    return;
            }
        }

        private void WalkList(ListView list, int depth, bool folded)
        {
            Walk(list.HeaderElement, depth, folded);
            var index = 0;
            foreach (Cell cell in list.TemplatedItems)
            {
                var row = index++;
                var view = (cell as ViewCell)?.View;
                if (view != null && !view.IsVisible)
                {
                    continue;
                }

                var text = cell is TextCell textCell ? string.Join(" | ", new[] { textCell.Text, textCell.Detail }.Where(t => !string.IsNullOrEmpty(t))) : FoldedText(view);
                Add("item", text, cell, depth, () => list.NotifyRowTapped(row, cell), text, view?.AutomationId);
                Walk(view, depth + 1, true);
            }

            Walk(list.FooterElement, depth, folded);
        }

        private void WalkCarousel(CarouselView carousel, int depth, bool folded)
        {
            var items = carousel.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            var position = Math.Max(0, Math.Min(carousel.Position, items.Count - 1));
            Add("carousel", "(" + (items.Count == 0 ? 0 : position + 1) + "/" + items.Count + ")", carousel, depth, null, carousel.AutomationId);
            if (items.Count == 0)
            {
                return;
            }

            Carousels.Add((carousel, items[position]));
            Walk(CarouselItemView(carousel, items[position]), depth + 1, folded);
        }

        private void AddLabel(Label label, int depth, bool folded)
        {
            var text = LabelText(label);
            if (label.AutomationId == "FormErrorBanner" || label.AutomationId == "OfflineBanner")
            {
                Add("banner", text, label, depth, null, label.AutomationId);
                return;
            }

            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            _lastLabel = text;
            if (!folded)
            {
                Add("label", text, label, depth, null, text, label.AutomationId);
            }

            AddLinks(label, depth + 1);
        }

        /// <summary>
        /// Spans with a tap gesture show as links under their label.
        /// </summary>
        private void AddLinks(Label label, int depth)
        {
            foreach (var span in label.FormattedText?.Spans ?? Enumerable.Empty<Span>())
            {
                var spanTap = span.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (spanTap != null)
                {
                    Add("link", span.Text, span, depth, () => spanTap.SendTapped(label), span.Text);
                }
            }
        }

        private void Add(string kind, string text, Element element, int depth, Action tap, params string[] keys)
        {
            _items.Add(new ScreenItem(kind, text, element, depth, keys.Where(k => !string.IsNullOrEmpty(k)).ToArray()) { Tap = tap });
        }

        private static IEnumerable<Element> Children(Element element)
        {
            switch (element)
            {
                case ContentPage page:
                    return new Element[] { page.Content };
                case ScrollView scroll:
                    return new Element[] { scroll.Content };
                case ContentPresenter presenter:
                    return new Element[] { presenter.Content };
                case TemplatedView templated when templated.ControlTemplate != null:
                    return ((IElementController)templated).LogicalChildren;
                case ContentView content:
                    return new Element[] { content.Content };
                case Layout layout:
                    return layout.Children;
                default:
                    return Enumerable.Empty<Element>();
            }
        }

        /// <summary>
        /// The visible texts inside an element, for the one line a tappable element or list item
        /// shows; without texts, its SVG or image name.
        /// </summary>
        private static string FoldedText(Element element)
        {
            var texts = new List<string>();
            var names = new List<string>();
            CollectTexts(element, texts, names);
            return texts.Count > 0 ? string.Join(" | ", texts) : First(names.FirstOrDefault(), (element as VisualElement)?.AutomationId, "(no text)");
        }

        private static void CollectTexts(Element element, List<string> texts, List<string> names)
        {
            if (element == null || (element is VisualElement visual && !visual.IsVisible))
            {
                return;
            }

            switch (element)
            {
                case Label label:
                    var text = LabelText(label);
                    if (!string.IsNullOrEmpty(text))
                    {
                        texts.Add(text);
                    }

                    return;
                case Svg svg:
                    names.Add(svg.SvgSource);
                    return;
                case Image image:
                    names.Add(ImageName(image.Source));
                    return;
            }

            foreach (var child in Children(element))
            {
                CollectTexts(child, texts, names);
            }
        }

        private static string LabelText(Label label)
        {
            return label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
        }

        private static string ImageName(ImageSource source)
        {
            switch (source)
            {
                case FileImageSource file:
                    return System.IO.Path.GetFileName(file.File);
                case UriImageSource uri:
                    return uri.Uri?.ToString();
                case null:
                    return null;
                default:
                    return "(" + source.GetType().Name + ")";
            }
        }

        private static string First(params string[] values)
        {
            return values.FirstOrDefault(v => !string.IsNullOrEmpty(v));
        }
    }
}
