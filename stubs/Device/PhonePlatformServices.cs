// Stand-in for the phone's platform part: what Xamarin.Forms asks of the platform
// (Device.PlatformServices), answered by an Android phone without a screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace VelvaTro.Device
{
    public sealed class PhonePlatformServices : IPlatformServices
    {
        private static readonly HttpClient Http = new HttpClient();

        private readonly MainLoop _loop;

        private readonly Action<string> _say;

        public PhonePlatformServices(MainLoop loop, Action<string> say)
        {
            _loop = loop;
            _say = say;
        }

        /// <summary>
        /// Always false here, so Xamarin.Forms runs main-thread work inline; the Android platform
        /// answers true off the main looper's thread.
        /// </summary>
        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Xamarin.Forms.Device.Android;

        public void BeginInvokeOnMainThread(Action action)
        {
            _loop.Post(_ => action(), null);
        }

        public Ticker CreateTicker()
        {
            return new LoopTicker(_loop);
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public string GetHash(string input)
        {
            return GetMD5Hash(input);
        }

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", string.Empty).ToLowerInvariant();
            }
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro:
                    return 10;
                case NamedSize.Small:
                case NamedSize.Caption:
                    return 12;
                case NamedSize.Medium:
                case NamedSize.Subtitle:
                    return 16;
                case NamedSize.Large:
                case NamedSize.Header:
                    return 20;
                case NamedSize.Title:
                    return 24;
                default:
                    return 14;
            }
        }

        public Color GetNamedColor(string name)
        {
            return Color.Default;
        }

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            // The cancellation token is not passed on here, so a cancelled request still runs to
            // its end, unlike Android, which hands the token to its request.
            return Http.GetStreamAsync(uri);
        }

        public IIsolatedStorageFile GetUserStoreForApplication()
        {
            throw new NotSupportedException("The device stand-in keeps no isolated storage.");
        }

        public void OpenUriAction(Uri uri)
        {
            // Only reports the link; the Android platform starts a view intent that opens it in
            // another app.
            _say("opened: " + uri.OriginalString);
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            _loop.StartTimer(interval, callback);
        }

        public void QuitApplication()
        {
            _say("the app asked to quit");
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            // Every view measures 0 by 0 here, unlike Android, where the view's native renderer is
            // measured against the constraints.
            return new SizeRequest(new Size(0, 0));
        }

        /// <summary>
        /// Drives Xamarin.Forms animations from the main loop, one frame each 16 ms.
        /// </summary>
        private sealed class LoopTicker : Ticker
        {
            private readonly MainLoop _loop;

            private int _run;

            public LoopTicker(MainLoop loop)
            {
                _loop = loop;
            }

            protected override void EnableTimer()
            {
                var run = ++_run;
                _loop.StartTimer(TimeSpan.FromMilliseconds(16), () =>
                {
                    if (run != _run)
                    {
                        return false;
                    }

                    SendSignals(16);
                    return run == _run;
                });
            }

            protected override void DisableTimer()
            {
                _run++;
            }
        }
    }

    /// <summary>
    /// A 360x640 phone at three pixels a point, held upright.
    /// </summary>
    public sealed class PhoneDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);

        public override Size ScaledScreenSize => new Size(360, 640);

        public override double ScalingFactor => 3;
    }

    /// <summary>
    /// Finds the views a RelativeLayout constraint expression reads (the fields it captures), as
    /// each platform does for Xamarin.Forms (ExpressionSearch.Default).
    /// </summary>
    public sealed class PhoneExpressionSearch : ExpressionVisitor, IExpressionSearch
    {
        private List<object> _results;

        private Type _targetType;

        public List<T> FindObjects<T>(Expression expression) where T : class
        {
            _results = new List<object>();
            _targetType = typeof(T);
            Visit(expression);
            return _results.Cast<T>().ToList();
        }

        protected override Expression VisitMember(MemberExpression node)
        {
            if (node.Expression is ConstantExpression constant && node.Member is FieldInfo field)
            {
                var value = field.GetValue(constant.Value);
                if (_targetType.IsInstanceOfType(value))
                {
                    _results.Add(value);
                }
            }

            return base.VisitMember(node);
        }
    }
}
