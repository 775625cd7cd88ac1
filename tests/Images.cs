using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

// The engine and its lanes are one per process, and the forms need one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Test images, drawn once: 800×600 and grey, the text black on a light plate.</summary>
static class Images
{
    static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "anpr-tests")).FullName;
    public static readonly string Plate = Make("plate.bmp", "AB123CD", 60, 250);
    public static readonly string NoPlate = Make("blank.bmp", "", 60, 250);
    /// <summary>A plate so small that it is read with low confidence.</summary>
    public static readonly string SmallPlate = Make("small.bmp", "AB123CD", 14, 250);
    /// <summary>A plate below the place where Plate has its own.</summary>
    public static readonly string LowPlate = Make("low.bmp", "XY987Z", 60, 450);
    public static readonly string NotAnImage = Path.Combine(Folder, "not-an-image.bmp");

    static Images()
    {
        File.WriteAllText(NotAnImage, "not an image");
    }

    static string Make(string name, string text, int points, int top)
    {
        string path = Path.Combine(Folder, name);
        using (var bmp = new Bitmap(800, 600))
        {
            using (var g = Graphics.FromImage(bmp))
            {
                var font = new Font("DejaVu Sans", points, FontStyle.Bold);
                g.Clear(Color.Gray);
                if (text != "")
                    g.FillRectangle(Brushes.WhiteSmoke, new RectangleF(new PointF(150, top), g.MeasureString(text, font)));
                g.DrawString(text, font, Brushes.Black, 150, top);
            }
            bmp.Save(path, ImageFormat.Bmp);
        }
        return path;
    }
}
