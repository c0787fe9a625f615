using System;

using Octane.Xamarin.Forms.VideoPlayer;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Videos
{
    /// <summary>
    /// XAML markup <c>{ex:VideoResource Resource=go.mp4}</c>: a video embedded in this assembly
    /// under its logical name.
    /// </summary>
    [ContentProperty(nameof(Resource))]
    public class VideoResourceExtension : IMarkupExtension<VideoSource>
    {
        public string Resource { get; set; }

        public VideoSource ProvideValue(IServiceProvider serviceProvider)
        {
            return VideoSource.FromResource(this.Resource, typeof(VideoResourceExtension).Assembly);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return this.ProvideValue(serviceProvider);
        }
    }
}
