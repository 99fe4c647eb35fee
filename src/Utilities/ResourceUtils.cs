using System.Drawing;
using System.Windows.Media;

namespace B1CustomPropertyMULTI.Utilities
{
    public class ResourceUtils
    {
        /// <summary>
        /// A resource bitmap as a WPF image source for the ribbon buttons.
        /// </summary>
        public static ImageSource ConvertToImageSource(Bitmap bitmap)
        {
            return Common.GetImageSource(bitmap.GetHbitmap());
        }
    }
}
