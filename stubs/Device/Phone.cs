// Stand-in for the phone's platform part (what the Android project does for the app, and no
// more): it sets up Xamarin.Forms' platform, creates and starts the real App, shows the current
// page as text and acts on it as a user's touches would. Program.cs and the tests drive it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Rg.Plugins.Popup.Services;
using VelvaTro.Constants.Enums;
using VelvaTro.Core.Controls;
using VelvaTro.Core.Platforms;
using VelvaTro.Frameworks;
using VelvaTro.MessageTypes;
using VelvaTro.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace VelvaTro.Device
{
    public sealed class Phone : IApplicationEntry
    {
        /// <summary>
        /// What the signature pad delivers on `sign`: a one-pixel PNG.
        /// </summary>
        private static readonly byte[] Signature = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

        private static readonly PropertyInfo IsPlatformEnabled = typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        private static readonly HttpClient Browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });

        private readonly string _dataFolder;

        private readonly TextWriter _output;

        private readonly MainLoop _loop;

        private readonly HttpWatch _http = new HttpWatch();

        private readonly ScreenReader _reader = new ScreenReader();

        /// <summary>
        /// Open alerts and action sheets (AlertArguments, ActionSheetArguments), oldest first.
        /// </summary>
        private readonly List<object> _alerts = new List<object>();

        /// <summary>
        /// The addresses each web view has shown, oldest first, for its back button.
        /// </summary>
        private readonly Dictionary<WebView, List<string>> _webHistory = new Dictionary<WebView, List<string>>();

        private App _app;

        private Page _shownPage;

        /// <summary>
        /// The main page _shownPage showed in: a page kept for a new main page shows anew.
        /// </summary>
        private Page _shownIn;

        public Phone(string dataFolder, TextWriter output)
        {
            _dataFolder = dataFolder;
            _output = output;
            _loop = new MainLoop(ex => Say("error: " + ex.GetBaseException().GetType().Name + ": " + ex.GetBaseException().Message))
            {
                Idle = SyncPlatform,
                PendingRequests = () => _http.Pending,
            };
        }

        /// <summary>
        /// The last message the phone printed (opened addresses, errors, names that matched nothing).
        /// </summary>
        public string LastMessage { get; private set; }

        public App App => _app;

        /// <summary>
        /// Sets up the platform as the phone's platform project does, creates the App and starts it.
        /// An App that fails to start throws here.
        /// </summary>
        public void Start()
        {
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(_loop);
            try
            {
                Xamarin.Forms.Device.PlatformServices = new PhonePlatformServices(_loop, Say);
                Xamarin.Forms.Device.Info = new PhoneDeviceInfo();
                ExpressionSearch.Default = new PhoneExpressionSearch();
                Xamarin.Forms.Device.SetIdiom(TargetIdiom.Phone);
                DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
                DependencyService.Register<IDeviceInfo, DeviceInfoService>();
                DependencyService.Register<IApplicationInfo, ApplicationInfoService>();
                DependencyService.RegisterSingleton<IDeserializer>(new PropertiesStore(_dataFolder));
                App.ScreenWidth = 360;
                App.ScreenHeight = 640;
                MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) => _alerts.Add(args));
                MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) => _alerts.Add(args));

                _app = new App();
                _app.PropertyChanged += (sender, e) =>
                {
                    // As on the phone, a new main page starts without the old modal pages.
                    if (e.PropertyName == nameof(Application.MainPage))
                    {
                        while (_app.NavigationProxy.ModalStack.Count > 0)
                        {
                            _app.NavigationProxy.PopModalAsync(false);
                        }
                    }
                };
                _app.SendStart();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }

            // The first page shows before its timers (the splash's) run.
            _loop.RunUntilQuiet(false);
        }

        /// <summary>
        /// The app goes to sleep (it saves Application.Properties), as when the phone leaves it.
        /// </summary>
        public void Stop()
        {
            Act(() => _app.SendSleep());
        }

        /// <summary>
        /// Runs one command line; false once the command was quit.
        /// </summary>
        public bool Run(string line)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 2);
            var rest = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            switch (parts[0].ToLowerInvariant())
            {
                case "":
                case "show":
                    Show();
                    break;
                case "tap":
                    Tap(rest);
                    break;
                case "type":
                    var typed = SplitField(rest);
                    Type(typed.Field, typed.Value);
                    break;
                case "pick":
                    var picked = SplitField(rest);
                    Pick(picked.Field, picked.Value);
                    break;
                case "date":
                    var dated = SplitField(rest);
                    Date(dated.Field, dated.Value);
                    break;
                case "check":
                    Check(rest);
                    break;
                case "back":
                    Back();
                    break;
                case "open":
                    Open(rest);
                    break;
                case "web":
                    Web(rest);
                    break;
                case "photo":
                    Photo(rest);
                    break;
                case "sign":
                    Sign();
                    break;
                case "scroll":
                    Scroll();
                    break;
                case "swipe":
                    Swipe();
                    break;
                case "answer":
                    Answer(rest);
                    break;
                case "offline":
                    SetOnline(false);
                    break;
                case "online":
                    SetOnline(true);
                    break;
                case "quit":
                    Stop();
                    return false;
                default:
                    Say("unknown command: " + parts[0] + " (tap, type, pick, date, check, back, open, web, photo, sign, scroll, swipe, answer, offline, online, show, quit)");
                    break;
            }

            return true;
        }

        /// <summary>
        /// The shown page as text: the page, an open alert with its answers, then its elements.
        /// </summary>
        public string Screen()
        {
            var lines = Read().Select(i => i.ToString()).ToList();
            var alertLines = new List<string>();
            switch (_alerts.FirstOrDefault())
            {
                case AlertArguments alert:
                    alertLines.Add("[alert] " + string.Join(": ", new[] { alert.Title, alert.Message }.Where(t => !string.IsNullOrEmpty(t))));
                    alertLines.AddRange(new[] { alert.Accept, alert.Cancel }.Where(a => a != null).Select(a => "  [answer] " + a));
                    break;
                case ActionSheetArguments sheet:
                    alertLines.Add("[alert] " + sheet.Title);
                    alertLines.AddRange(SheetAnswers(sheet).Select(a => "  [answer] " + a));
                    break;
            }

            lines.InsertRange(1, alertLines);
            return string.Join(Environment.NewLine, lines);
        }

        public void Show()
        {
            _loop.RunUntilQuiet();
        }

        public void Tap(string text)
        {
            var item = Find(Read().Where(i => i.Tap != null), text);
            if (item == null)
            {
                Say("nothing to tap matches \"" + text + "\"");
                return;
            }

            Act(item.Tap);
        }

        public void Type(string field, string text)
        {
            var input = Find(Read().Where(i => i.Element is InputView { IsEnabled: true }), field)?.Element;
            if (input == null)
            {
                Say("no field matches \"" + field + "\"");
                return;
            }

            // The whole text replaces the field's value in one change. Typing on the phone reports
            // each keystroke as its own change.
            Act(() => ((IElementController)input).SetValueFromRenderer(InputView.TextProperty, text));
        }

        public void Pick(string field, string item)
        {
            var picker = Find(Read().Where(i => i.Element is Picker), field)?.Element as Picker;
            if (picker == null)
            {
                Say("no picker matches \"" + field + "\"");
                return;
            }

            var index = picker.Items.IndexOf(item);
            if (index < 0)
            {
                index = picker.Items.ToList().FindIndex(i => i != null && i.IndexOf(item, StringComparison.OrdinalIgnoreCase) >= 0);
            }

            if (index < 0)
            {
                Say("no choice of \"" + field + "\" matches \"" + item + "\"");
                return;
            }

            Act(() => ((IElementController)picker).SetValueFromRenderer(Picker.SelectedIndexProperty, index));
        }

        public void Date(string field, string text)
        {
            var picker = Find(Read().Where(i => i.Element is DatePicker), field)?.Element as DatePicker;
            if (picker == null)
            {
                Say("no date field matches \"" + field + "\"");
                return;
            }

            if (!DateTime.TryParseExact(text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
            {
                Say("not a date (dd/MM/yyyy): " + text);
                return;
            }

            Act(() =>
            {
                ((IElementController)picker).SetValueFromRenderer(DatePicker.DateProperty, date);
                if (picker is ResponsiveDatePicker)
                {
                    ((IElementController)picker).SetValueFromRenderer(ResponsiveDatePicker.NullableDateProperty, date);
                }
            });
        }

        public void Check(string field)
        {
            var element = Find(Read().Where(i => i.Element is Switch || i.Element is CheckBox), field)?.Element;
            switch (element)
            {
                case Switch toggle:
                    Act(() => ((IElementController)toggle).SetValueFromRenderer(Switch.IsToggledProperty, !toggle.IsToggled));
                    break;
                case CheckBox checkBox:
                    Act(() => ((IElementController)checkBox).SetValueFromRenderer(CheckBox.IsCheckedProperty, !checkBox.IsChecked));
                    break;
                default:
                    Say("no switch or check box matches \"" + field + "\"");
                    break;
            }
        }

        /// <summary>
        /// The phone's back button: a web page's own back action first, then the top popup, then
        /// the top modal page, then the navigation stack.
        /// </summary>
        public void Back()
        {
            var modalStack = _app.MainPage.Navigation.ModalStack;
            if (PageBelowPopups() is IWebViewPage webPage && webPage.CustomBackAction != null)
            {
                Act(webPage.CustomBackAction);
            }
            else if (PopupNavigation.PopupStack.Count > 0)
            {
                Act(() => PopupNavigation.PopAsync());
            }
            else if (modalStack.Count > 0)
            {
                Act(() =>
                {
                    if (!modalStack.Last().SendBackButtonPressed())
                    {
                        _app.MainPage.Navigation.PopModalAsync();
                    }
                });
            }
            else
            {
                Act(() =>
                {
                    if (!_app.MainPage.SendBackButtonPressed())
                    {
                        Say("back: nothing to go back to");
                    }
                });
            }
        }

        /// <summary>
        /// A link to the app (as from a mail): the last path segment names the OpenUrlMethod, the
        /// query becomes QueryString.
        /// </summary>
        public void Open(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                Say("not an address: " + url);
                return;
            }

            var segment = uri.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault() ?? uri.Host;
            if (!Enum.TryParse(segment, true, out OpenUrlMethod method))
            {
                Say("no link method \"" + segment + "\" in " + url);
                return;
            }

            var message = new OpenUrlMessage { Method = method, QueryString = ParseQuery(uri.Query) };
            Act(() => MessagingCenter.Send<IApplicationEntry, OpenUrlMessage>(this, MessageKeys.OpenUrl, message));
        }

        /// <summary>
        /// The web view on the page goes to the address, following redirects and submitting a
        /// page's form, until the site calls the app back or shows a page without a form.
        /// </summary>
        public void Web(string url)
        {
            Read();
            var webView = _reader.Visible.OfType<WebView>().FirstOrDefault();
            if (webView == null)
            {
                Say("no web view on this page");
                return;
            }

            Act(() => Browse(webView, url));
        }

        /// <summary>
        /// The camera delivers the file as the captured photo.
        /// </summary>
        public void Photo(string file)
        {
            if (!File.Exists(file))
            {
                Say("no such file: " + file);
                return;
            }

            var message = new CameraCaptureMessage { Image = File.ReadAllBytes(file) };
            Act(() => MessagingCenter.Send(new CameraCaptureStatus(), MessageKeys.CameraCapture, message));
        }

        public void Sign()
        {
            Read();
            var pad = _reader.Visible.OfType<ResponsiveSignature>().FirstOrDefault();
            if (pad == null)
            {
                Say("no signature pad on this page");
                return;
            }

            Act(() => pad.Image = Signature);
        }

        /// <summary>
        /// Scrolls the page's scroll views to their end. Headless sizes are 0, so the position
        /// sent is past ContentSize.Height - Height and differs from the current one.
        /// </summary>
        public void Scroll()
        {
            Read();
            var scrollViews = _reader.Visible.OfType<ScrollView>().ToList();
            if (scrollViews.Count == 0)
            {
                Say("nothing to scroll on this page");
                return;
            }

            Act(() =>
            {
                foreach (var scrollView in scrollViews)
                {
                    var end = Math.Max(0, scrollView.ContentSize.Height - scrollView.Height);
                    scrollView.SetScrolledPosition(scrollView.ScrollX, end > scrollView.ScrollY ? end : scrollView.ScrollY + 1);
                }
            });
        }

        /// <summary>
        /// The next item of the page's carousel view, else the next page of the carousel page.
        /// </summary>
        public void Swipe()
        {
            Read();
            var carousel = _reader.Visible.OfType<CarouselView>().FirstOrDefault();
            if (carousel != null)
            {
                var items = carousel.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
                var next = carousel.Position + 1;
                if (next >= items.Count)
                {
                    Say("already at the last item");
                    return;
                }

                Act(() =>
                {
                    ((IElementController)carousel).SetValueFromRenderer(CarouselView.PositionProperty, next);
                    ((IElementController)carousel).SetValueFromRenderer(CarouselView.CurrentItemProperty, items[next]);
                });
                return;
            }

            var carouselPage = Containers(TopPage()).OfType<CarouselPage>().FirstOrDefault();
            if (carouselPage == null)
            {
                Say("nothing to swipe on this page");
                return;
            }

            var index = carouselPage.Children.IndexOf(carouselPage.CurrentPage);
            if (index + 1 >= carouselPage.Children.Count)
            {
                Say("already at the last page");
                return;
            }

            Act(() => carouselPage.CurrentPage = carouselPage.Children[index + 1]);
        }

        /// <summary>
        /// Presses a button of the open alert or action sheet.
        /// </summary>
        public void Answer(string text)
        {
            switch (_alerts.FirstOrDefault())
            {
                case AlertArguments alert:
                    var accept = Matches(alert.Accept, text);
                    if (!accept && !Matches(alert.Cancel, text))
                    {
                        Say("the alert has no answer \"" + text + "\"");
                        return;
                    }

                    _alerts.Remove(alert);
                    Act(() => alert.SetResult(accept));
                    break;
                case ActionSheetArguments sheet:
                    var answer = SheetAnswers(sheet).FirstOrDefault(a => Matches(a, text));
                    if (answer == null)
                    {
                        Say("the alert has no answer \"" + text + "\"");
                        return;
                    }

                    _alerts.Remove(sheet);
                    Act(() => sheet.SetResult(answer));
                    break;
                default:
                    Say("no alert is open");
                    break;
            }
        }

        /// <summary>
        /// The phone's connection changes, as the platform reports it.
        /// </summary>
        public void SetOnline(bool online)
        {
            Act(() => MessagingCenter.Send(new DeviceConnectionChanged(), MessageKeys.DeviceConnectedStatus, online));
        }

        /// <summary>
        /// Runs an action on the phone's main thread, then lets the app settle (tests use it to
        /// reach the App as the platform would).
        /// </summary>
        public void Act(Action action)
        {
            _loop.Run(action);
            _loop.RunUntilQuiet();
        }

        private void Say(string message)
        {
            LastMessage = message;
            _output.WriteLine(message);
        }

        private List<ScreenItem> Read()
        {
            var popup = PopupNavigation.PopupStack.LastOrDefault();
            return _reader.Read(popup ?? PageBelowPopups(), popup != null);
        }

        /// <summary>
        /// The top of the modal stack, else the main page.
        /// </summary>
        private Page TopPage()
        {
            return _app?.MainPage?.Navigation.ModalStack.LastOrDefault() ?? _app?.MainPage;
        }

        private Page PageBelowPopups()
        {
            return Containers(TopPage()).LastOrDefault();
        }

        /// <summary>
        /// A page and, inside it, the current page of each navigation, carousel, tabbed or
        /// flyout page, down to the page that shows.
        /// </summary>
        private static IEnumerable<Page> Containers(Page page)
        {
            while (page != null)
            {
                yield return page;
                switch (page)
                {
                    case NavigationPage navigation:
                        page = navigation.CurrentPage;
                        break;
                    case CarouselPage carousel:
                        page = carousel.CurrentPage;
                        break;
                    case TabbedPage tabbed:
                        page = tabbed.CurrentPage;
                        break;
                    case FlyoutPage flyout:
                        page = flyout.Detail;
                        break;
                    default:
                        page = null;
                        break;
                }
            }
        }

        /// <summary>
        /// What the platform does when the app has changed its pages: pages on screen get a
        /// renderer (so their alerts show), the page that now shows appears and the one before
        /// disappears, and a carousel view reports its item.
        /// Returns true if it changed anything.
        /// </summary>
        private bool SyncPlatform()
        {
            if (_app?.MainPage == null)
            {
                return false;
            }

            var changed = false;
            var pages = new[] { _app.MainPage }.Concat(_app.NavigationProxy.ModalStack).SelectMany(Containers).Concat(PopupNavigation.PopupStack);
            foreach (var page in pages.Where(p => !(bool)IsPlatformEnabled.GetValue(p)))
            {
                // Only the flag is set here and no renderer is created, unlike the Xamarin.Forms
                // platform, where attaching a renderer sets it. Turning the flag on still releases
                // the alerts and action sheets a page queued with DisplayAlert or
                // DisplayActionSheet while it was off, so they reach the subscriptions made in
                // Start.
                IsPlatformEnabled.SetValue(page, true);
                changed = true;
            }

            var shown = PageBelowPopups();
            if (shown != _shownPage || _app.MainPage != _shownIn)
            {
                var old = _shownPage;
                _shownPage = shown;
                _shownIn = _app.MainPage;
                old?.SendDisappearing();
                shown?.SendAppearing();
                changed = true;
            }

            Read();
            foreach (var (carousel, item) in _reader.Carousels.Where(c => !Equals(c.View.CurrentItem, c.Item)))
            {
                ((IElementController)carousel).SetValueFromRenderer(CarouselView.CurrentItemProperty, item);
                changed = true;
            }

            return changed;
        }

        private void Browse(WebView webView, string url)
        {
            HttpContent body = null;
            for (var hop = 0; hop < 10; hop++)
            {
                var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url);
                ((IWebViewController)webView).SendNavigating(navigating);
                if (navigating.Cancel || !url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                using (var response = body == null ? Browser.GetAsync(url).GetAwaiter().GetResult() : Browser.PostAsync(url, body).GetAwaiter().GetResult())
                {
                    body = null;
                    var code = (int)response.StatusCode;
                    if (code >= 300 && code < 400 && response.Headers.Location != null)
                    {
                        url = new Uri(new Uri(url), response.Headers.Location).ToString();
                        continue;
                    }

                    var history = History(webView);
                    history.Add(url);
                    ShowAddress(webView, history);

                    var result = response.IsSuccessStatusCode ? WebNavigationResult.Success : WebNavigationResult.Failure;
                    ((IWebViewController)webView).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url, result));
                    // Only the first form on the page is read, using regular expressions, and no
                    // script on the page runs, unlike a real web view. Textarea and button
                    // elements add no field.
                    var form = HtmlForm.Find(response.Content.ReadAsStringAsync().GetAwaiter().GetResult(), url);
                    if (form == null)
                    {
                        return;
                    }

                    // The page is a form: it is sent as it is filled in.
                    url = form.Action;
                    if (form.IsPost)
                    {
                        body = new FormUrlEncodedContent(form.Fields);
                    }
                    else
                    {
                        // A GET form's fields are added after any query the action already has. A
                        // browser replaces that query with the fields.
                        url += (url.Contains("?") ? "&" : "?") + string.Join("&", form.Fields.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value)));
                    }
                }
            }
        }

        /// <summary>
        /// The web view's history, begun anew from the address it shows when that is not the last
        /// one the device took it to (the app gave it a new address).
        /// </summary>
        private List<string> History(WebView webView)
        {
            if (!_webHistory.TryGetValue(webView, out var history))
            {
                history = _webHistory[webView] = new List<string>();
                ((IWebViewController)webView).GoBackRequested += (sender, e) =>
                {
                    // Going back here only drops the last address and shows the one before it. No
                    // request is made and no Navigating or Navigated event is raised, unlike a
                    // real web view, which loads the earlier page.
                    history.RemoveAt(history.Count - 1);
                    ShowAddress(webView, history);
                };
            }

            var shown = (webView as VelvaTro.Core.EnhancedWebView)?.Uri ?? (webView.Source as UrlWebViewSource)?.Url;
            if (history.LastOrDefault() != shown)
            {
                history.Clear();
                history.Add(shown);
            }

            return history;
        }

        /// <summary>
        /// Shows the last address of the history, as the browser does.
        /// </summary>
        private static void ShowAddress(WebView webView, List<string> history)
        {
            var url = history.Last();
            if (webView is VelvaTro.Core.EnhancedWebView enhanced)
            {
                ((IElementController)enhanced).SetValueFromRenderer(VelvaTro.Core.EnhancedWebView.UriProperty, url);
            }
            else
            {
                ((IElementController)webView).SetValueFromRenderer(WebView.SourceProperty, new UrlWebViewSource { Url = url });
            }

            ((IWebViewController)webView).CanGoBack = history.Count > 1;
        }

        private static ScreenItem Find(IEnumerable<ScreenItem> items, string name)
        {
            var list = items.ToList();
            return list.FirstOrDefault(i => i.Keys.Contains(name))
                ?? list.FirstOrDefault(i => i.Keys.Any(k => k.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        private static bool Matches(string answer, string text)
        {
            return answer != null && string.Equals(answer, text, StringComparison.OrdinalIgnoreCase);
        }

        private static IEnumerable<string> SheetAnswers(ActionSheetArguments sheet)
        {
            return (sheet.Buttons ?? Enumerable.Empty<string>()).Concat(new[] { sheet.Destruction, sheet.Cancel }).Where(a => a != null);
        }

        /// <summary>
        /// FIELD is a quoted name or the first word; the rest is the value.
        /// </summary>
        private static (string Field, string Value) SplitField(string text)
        {
            if (text.StartsWith("\""))
            {
                var end = text.IndexOf('"', 1);
                if (end > 0)
                {
                    return (text.Substring(1, end - 1), text.Substring(end + 1).Trim());
                }
            }

            var parts = text.Split(new[] { ' ' }, 2);
            return (parts[0], parts.Length > 1 ? parts[1].Trim() : string.Empty);
        }

        private static Dictionary<string, string> ParseQuery(string query)
        {
            var result = new Dictionary<string, string>();
            foreach (var pair in query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                result[WebUtility.UrlDecode(parts[0])] = parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : string.Empty;
            }

            return result;
        }

        /// <summary>
        /// The first form of an HTML page: where it goes, how, and its fields as filled in.
        /// </summary>
        private sealed class HtmlForm
        {
            public string Action;

            public bool IsPost;

            public List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();

            public static HtmlForm Find(string html, string pageUrl)
            {
                var match = Regex.Match(html, @"<form\b([^>]*)>(.*?)</form>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                if (!match.Success)
                {
                    return null;
                }

                var attributes = Attributes(match.Groups[1].Value);
                attributes.TryGetValue("action", out var action);
                attributes.TryGetValue("method", out var method);
                var form = new HtmlForm
                {
                    Action = new Uri(new Uri(pageUrl), action ?? string.Empty).ToString(),
                    IsPost = string.Equals(method, "post", StringComparison.OrdinalIgnoreCase),
                };

                var content = match.Groups[2].Value;
                foreach (Match input in Regex.Matches(content, @"<input\b[^>]*>", RegexOptions.IgnoreCase))
                {
                    var field = Attributes(input.Value);
                    field.TryGetValue("type", out var type);
                    var isChoice = string.Equals(type, "checkbox", StringComparison.OrdinalIgnoreCase) || string.Equals(type, "radio", StringComparison.OrdinalIgnoreCase);
                    // Disabled inputs and every named submit input are sent too. A browser leaves
                    // out disabled fields and sends only the button that submitted the form.
                    if (field.TryGetValue("name", out var name) && (!isChoice || Regex.IsMatch(input.Value, @"\schecked\b", RegexOptions.IgnoreCase)))
                    {
                        field.TryGetValue("value", out var value);
                        form.Fields.Add(new KeyValuePair<string, string>(name, value ?? (isChoice ? "on" : string.Empty)));
                    }
                }

                foreach (Match select in Regex.Matches(content, @"<select\b([^>]*)>(.*?)</select>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
                {
                    var options = Regex.Matches(select.Groups[2].Value, @"<option\b[^>]*>", RegexOptions.IgnoreCase).Cast<Match>().ToList();
                    var option = options.FirstOrDefault(o => Regex.IsMatch(o.Value, @"\sselected\b", RegexOptions.IgnoreCase)) ?? options.FirstOrDefault();
                    if (Attributes(select.Groups[1].Value).TryGetValue("name", out var name) && option != null)
                    {
                        Attributes(option.Value).TryGetValue("value", out var value);
                        form.Fields.Add(new KeyValuePair<string, string>(name, value ?? string.Empty));
                    }
                }

                return form;
            }

            private static Dictionary<string, string> Attributes(string tag)
            {
                var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (Match attribute in Regex.Matches(tag, @"([\w-]+)\s*=\s*(?:""([^""]*)""|'([^']*)')"))
                {
                    result[attribute.Groups[1].Value] = WebUtility.HtmlDecode(attribute.Groups[2].Success ? attribute.Groups[2].Value : attribute.Groups[3].Value);
                }

                return result;
            }
        }
    }
}
