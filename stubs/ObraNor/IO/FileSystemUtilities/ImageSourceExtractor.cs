// Stand-in for the outside library that reads a path's shell icon. There is no shell here: every path gets the
// same small drawn folder glyph.
using System.Windows.Media;

namespace ObraNor.IO.FileSystemUtilities
{
    public static class ImageSourceExtractor
    {
        public static ImageSource GetFolderImageSource(string path, IconSize size)
        {
            Geometry folder = Geometry.Parse("M0,3 L6,3 L7,5 L16,5 L16,14 L0,14 Z");
            var drawing = new GeometryDrawing(Brushes.Goldenrod, new Pen(Brushes.DarkGoldenrod, 1), folder);
            var image = new DrawingImage(drawing);
            image.Freeze();
            return image;
        }
    }
}
