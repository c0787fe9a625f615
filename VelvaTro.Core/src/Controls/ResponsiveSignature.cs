/*
 * Holds a signature as a byte array in Image, with a line colour that defaults to black.
 */
using System;
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    /// <summary>
    /// A signature pad: the platform sets Image to the drawn signature.
    /// </summary>
    public class ResponsiveSignature : View
    {
        public static readonly BindableProperty CurrentLineColorProperty =
            BindableProperty.Create(nameof(CurrentLineColor), typeof(Color), typeof(ResponsiveSignature), Color.Black);

        public ResponsiveSignature()
        {
            // By default, reading the signature returns Image as it is and clearing sets Image to
            // null; both delegates are settable and can be replaced.
            ToBytes = () => Image;
            Clear = () => Image = null;
        }

        public Color CurrentLineColor
        {
            get => (Color)GetValue(CurrentLineColorProperty);
            set => SetValue(CurrentLineColorProperty, value);
        }

        public byte[] Image { get; set; }

        public Func<byte[]> ToBytes { get; set; }

        public Action Clear { get; set; }
    }
}
