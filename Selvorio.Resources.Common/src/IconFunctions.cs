using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;


namespace Selvorio.Resources.Common
   {
   /// <summary>
   /// Encapsulates image functions related to MS Windows icon files.
   /// </summary>
   public static class IconFunctions
      {
      /// <summary>
      /// Converts the specified image to a WinForms icon.
      /// </summary>
      /// <param name="image">The image to convert.</param>
      public static Icon ToWinformsIcon(this BitmapSource image)
         {
         return Icon.FromHandle(ToWinformsImage(image).GetHicon());
         }

      /// <summary>
      /// Converts the specified image to a WinForms image.
      /// </summary>
      /// <param name="image">The image to convert.</param>
      public static Bitmap ToWinformsImage(this BitmapSource image)
         {
         PngBitmapEncoder bitmapEncoder = new PngBitmapEncoder();
         bitmapEncoder.Frames.Add(BitmapFrame.Create(image));

         // The PNG round trip keeps the alpha channel; the stream stays open because Bitmap needs
         // it for the image's lifetime.
         MemoryStream stream = new MemoryStream();
         bitmapEncoder.Save(stream);

         return new Bitmap(stream);
         }

      /// <summary>
      /// Gets the specified embedded resource icon or image, such as 'MyFlower.ico'.
      /// </summary>
      /// <param name="name">The resource name.</param>
      public static BitmapSource GetImage(string name)
         {
         EnsurePackUrisAvailable();

         // A name without an extension is treated as an icon, so 'MyFlower' loads 'MyFlower.ico'.
         if (GetFullName(name).EndsWith(".ico", StringComparison.CurrentCultureIgnoreCase))
            return GetIconFrame(name);

         return new BitmapImage(GetResourceUri(name));
         }

      static void EnsurePackUrisAvailable()
         {
         // The pack URI scheme is registered only once WPF's application infrastructure has
         // loaded; constructing a Control forces that, so pack URIs resolve even when no WPF
         // Application exists.
         if (!UriParser.IsKnownScheme("pack"))
            new Control();
         }

      static BitmapFrame GetIconFrame(string name)
         {
         IconBitmapDecoder iconBitmapDecoder = new IconBitmapDecoder(GetResourceUri(name), BitmapCreateOptions.None, BitmapCacheOption.Default);
         // Picks the frame with the smallest pixel area, e.g. 16x16 (256) over 32x32 (1024); Min
         // throws on an icon with no frames.
         double minSize = iconBitmapDecoder.Frames.Min(f => (f.Width) * (f.Height));
         // When several frames share the smallest area, the first in file order is returned.
         return iconBitmapDecoder.Frames.First(f => (f.Width) * (f.Height) == minSize);
         }

      static string GetFullName(string name)
         {
         if (string.IsNullOrEmpty(Path.GetExtension(name)))
            name += ".ico";

         return name;
         }

      static Uri GetResourceUri(string name)
         {
         return new Uri($"pack://application:,,,/Selvorio.Resources.Common;component/Icons/" + GetFullName(name), UriKind.RelativeOrAbsolute);
         }
      }
   }
