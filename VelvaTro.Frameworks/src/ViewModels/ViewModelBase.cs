using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using VelvaTro.Core.Controls;
using VelvaTro.Core.Extensions;
using VelvaTro.Frameworks.ViewServices;
using VelvaTro.MessageTypes;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels
{
    /// <summary>
    /// The base of every view model: change notification, the busy flag, the form error and the
    /// device's connection for the alert banners, and the navigator.
    /// </summary>
    public abstract class ViewModelBase : IViewModel, INotifyPropertyChanged, IAlertBannerSource
    {
        private static readonly object ConnectionSubscriber = new object();

        /// <summary>
        /// The last connection state the device reported; online until told otherwise.
        /// </summary>
        private static bool _deviceIsOnline = true;

        private bool _dataLoaded = true;

        private string _formError;

        private IViewModelNavigator _navigator;

        static ViewModelBase()
        {
            MessagingCenter.Subscribe<DeviceConnectionChanged, bool>(ConnectionSubscriber, MessageKeys.DeviceConnectedStatus, (sender, isConnected) =>
            {
                _deviceIsOnline = isConnected;
            });
        }

        protected ViewModelBase()
        {
            MessagingCenter.Subscribe<DeviceConnectionChanged, bool>(this, MessageKeys.DeviceConnectedStatus, (sender, isConnected) =>
            {
                _deviceIsOnline = isConnected;
                OnPropertyChanged(nameof(IsOnline));
            });
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// False while a request runs.
        /// </summary>
        public bool DataLoaded
        {
            get => _dataLoaded;
            protected set => SetProperty(ref _dataLoaded, value);
        }

        /// <summary>
        /// The message of the last failed check or request; null for none.
        /// </summary>
        public string FormError
        {
            get => _formError;
            protected set => SetProperty(ref _formError, value);
        }

        public bool IsOnline => _deviceIsOnline;

        protected IViewModelNavigator Navigator => _navigator ?? (_navigator = Application.Current.GetContainer().Resolve<IViewModelNavigator>());

        /// <summary>
        /// Called when the page of this view model shows.
        /// </summary>
        public virtual void OnAppearing()
        {
        }

        /// <summary>
        /// The rule for a new password: at least 8 characters, typed the same twice. The message
        /// of the rule broken, else null.
        /// </summary>
        protected static string CheckNewPassword(string password, string confirm)
        {
            return (password?.Length ?? 0) < 8 ? "Your password needs at least 8 characters."
                : password != confirm ? "The passwords do not match."
                : null;
        }

        /// <summary>
        /// Opens the camera page until its picture (or its stop) arrives; a picture goes to
        /// onPicture, unless the permission was denied or the camera stopped.
        /// </summary>
        protected Task CapturePictureAsync(Action<byte[]> onPicture)
        {
            MessagingCenter.Unsubscribe<CameraCaptureStatus, CameraCaptureMessage>(this, MessageKeys.CameraCapture);
            MessagingCenter.Subscribe<CameraCaptureStatus, CameraCaptureMessage>(this, MessageKeys.CameraCapture, async (sender, message) =>
            {
                MessagingCenter.Unsubscribe<CameraCaptureStatus, CameraCaptureMessage>(this, MessageKeys.CameraCapture);
                if (!message.PermissionDenied && !message.IsStopped)
                {
                    onPicture(message.Image);
                }

                await Navigator.PopAsync();
            });
            return Navigator.PushAsync<CameraViewModel>();
        }

        /// <summary>
        /// Runs work as one request: busy meanwhile, and a failure's message becomes the form
        /// error.
        /// </summary>
        protected async Task RunAsync(Func<Task> work)
        {
            DataLoaded = false;
            FormError = null;

            try
            {
                await work();
            }
            catch (Exception ex)
            {
                FormError = ex.Message;
            }
            finally
            {
                DataLoaded = true;
            }
        }

        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
