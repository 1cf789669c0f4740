/*
 * Shows an icon and keeps a second, grayed copy of it in the read-only GraySource property.
 * Setting Source runs SourceChanged, which rebuilds GraySource through GetGrayImage, so the two
 * always change together.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Selvorio.Controls.Common
{
    public class IconImage : Control
    {
        public static readonly DependencyProperty SourceProperty = Image.SourceProperty.AddOwner(typeof(IconImage),
            new FrameworkPropertyMetadata(default(ImageSource), SourceChanged));

        public static readonly DependencyProperty GraySourceProperty;
        private static readonly DependencyPropertyKey GraySourcePropertyKey = DependencyProperty.RegisterReadOnly("GraySource", typeof(ImageSource), typeof(IconImage), new FrameworkPropertyMetadata(null));

        static IconImage()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(IconImage), new FrameworkPropertyMetadata(typeof(IconImage)));

            GraySourceProperty = GraySourcePropertyKey.DependencyProperty;
        }

        private static void SourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var iconImage = (IconImage)d;
            iconImage.GraySource = iconImage.Source == null ? null : GetGrayImage(iconImage.Source);
        }

        public static ImageSource GetGrayImage(ImageSource orig)
        {
            var image = orig as BitmapSource;
            // Only 32-bit BGRA bitmaps are converted; any other image source or pixel format is
            // returned unchanged as its own gray version.
            if (image == null || image.Format != PixelFormats.Bgra32) return orig;

            byte[] pixels = new byte[image.PixelHeight * image.PixelWidth * 4];
            byte[] newPixels = new byte[pixels.Length];

            image.CopyPixels(pixels, image.PixelWidth * 4, 0);

            // Each pixel is four bytes in B, G, R, A order, so i steps through the alpha bytes and
            // i-3, i-2 and i-1 are blue, green and red.
            for (int i = 3; i < pixels.Length; i += 4)
            {
                // Luminance-weighted gray is then lifted 40% toward white. For pure red, 255*0.30
                // gives 76, plus (255-76)*0.4 = 71, which makes 147.
                uint gray = (uint)(pixels[i - 3] * 0.11 + pixels[i - 2] * 0.59 + pixels[i - 1] * 0.30);
                gray += (byte)((255 - gray) * 0.4);
                if (gray > 255)
                {
                    gray = 255;
                }

                newPixels[i] = pixels[i];
                newPixels[i - 3] = (byte)gray;
                newPixels[i - 2] = (byte)gray;
                newPixels[i - 1] = (byte)gray;
            }

            // The new bitmap keeps the pixel size, uses four bytes per pixel as the stride and is
            // fixed at 96 DPI; alpha is copied unchanged, so transparency is kept.
            return BitmapSource.Create(image.PixelWidth, image.PixelHeight, 96, 96, PixelFormats.Bgra32, null, newPixels, image.PixelWidth * 4);
        }

        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public ImageSource GraySource
        {
            get { return (ImageSource)GetValue(GraySourceProperty); }
            private set { SetValue(GraySourcePropertyKey, value); }
        }
    }
}
