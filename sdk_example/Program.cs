using System;
using anpr_sdkLib;

namespace sdk_example
{
    /// <summary>
    /// Loads an image and converts it to RGB, looks for a plate and reads it, then saves the image
    /// in the format of the second path's extension.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: sdk_example IMAGE SAVED_IMAGE");
                return 2;
            }
            AnprImage image = new AnprImage();
            image.LoadFromFile(args[0]);
            image.ToRGB();

            Anpr anpr = new Anpr();
            IPlateQuads quads;
            anpr.FindPlate(image, out quads);
            Console.WriteLine(null == quads ? "No plate found." : "A plate was found.");
            IRecognitionResult result;
            anpr.RecognizePlate(image, quads as PlateQuad, out result);
            Console.WriteLine(null == result ? "No plate read." : "The plate was read.");

            image.SaveToFile(args[1]);
            Console.WriteLine("Saved " + args[1] + ".");
            return 0;
        }
    }
}
