/*
 * Exercises the anpr_sdkLib COM types directly. Images are loaded from files or a memory stream,
 * saved in the format of their extension, searched by FindPlate and read by RecognizePlate. Events
 * are joined by building the provider named on IAnprEvents_Event over the test's own AnprClass.
 * PostImage then raises them, and the handlers record what arrived.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using anpr_sdkLib;
using Xunit;

/// <summary>anpr_sdkLib's image, plate and event calls, against the engine's COM objects.</summary>
public class SdkTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test drives its own AnprClass.
    /// </summary>
    readonly AnprClass anpr = new AnprClass();

    static AnprImage Load(string path)
    {
        AnprImage image = new AnprImageClass();
        image.LoadFromFile(path);
        return image;
    }

    static string Saved(AnprImage image, string extension)
    {
        // Every call for an extension writes the same file, so a later save overwrites an earlier
        // one.
        string path = Path.Combine(Path.GetTempPath(), "anpr-tests", "saved" + extension);
        image.SaveToFile(path);
        return path;
    }

    IPlateQuads Find(AnprImage image)
    {
        IPlateQuads quads;
        anpr.FindPlate(image, out quads);
        return quads;
    }

    IRecognitionResult Read(AnprImage image, PlateQuad quad)
    {
        IRecognitionResult result;
        // A null quad makes RecognizePlate read the whole image.
        anpr.RecognizePlate(image, quad, out result);
        return result;
    }

    /// <summary>The events of anpr, joined as .NET Framework joins them: through the provider that
    /// IAnprEvents_Event names.</summary>
    IAnprEvents_Event Events()
    {
        var attribute = (ComEventInterfaceAttribute)typeof(IAnprEvents_Event)
            .GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
        // The provider is internal, hence the non-public flags, and it takes the event source as
        // its one argument. Each call makes a new provider, so a handler must be removed through
        // the provider it was added to.
        return (IAnprEvents_Event)Activator.CreateInstance(attribute.EventProvider,
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { anpr }, null);
    }

    [Fact]
    public void AnImageSavesInTheFormatOfItsExtensionAndLoadsBack()
    {
        AnprImage image = Load(Images.Plate);
        // The first bytes must be the PNG signature and the JPEG start marker, so the format
        // follows from the extension alone.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(Saved(image, ".png")).Take(4));
        Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(Saved(image, ".jpg")).Take(2));
        Assert.NotNull(Find(Load(Saved(image, ".bmp"))));
    }

    [Fact]
    public void ToRGBMakesAGreyImageColour()
    {
        string grey = Path.Combine(Path.GetTempPath(), "anpr-tests", "grey.pgm");
        // A binary PGM header for a 2 by 2 image with a maximum of 255, followed by its four grey
        // pixel bytes.
        File.WriteAllBytes(grey, Encoding.ASCII.GetBytes("P5 2 2 255\n").Concat(new byte[] { 0, 80, 160, 240 }).ToArray());
        AnprImage image = Load(grey);
        // A PNG's colour type, byte 25: 0 is grey, 2 is RGB.
        Assert.Equal(0, File.ReadAllBytes(Saved(image, ".png"))[25]);
        image.ToRGB();
        Assert.Equal(2, File.ReadAllBytes(Saved(image, ".png"))[25]);
    }

    [Fact]
    public void AnImageGoesThroughAStreamAndBack()
    {
        var stream = new Stream();
        Load(Images.Plate).SaveToStream(stream);
        // SaveToStream leaves the position at the end, so it is rewound for LoadFromStream to read
        // from the start.
        stream.Memory.Position = 0;
        AnprImage image = new AnprImageClass();
        image.LoadFromStream(stream);
        Assert.NotNull(Find(image));
    }

    [Fact]
    public void ALoadFromAMissingFileThrows()
    {
        Assert.Throws<COMException>(() => Load(Path.Combine(Path.GetTempPath(), "anpr-tests", "missing.bmp")));
    }

    [Fact]
    public void FindPlateGivesThePlatesOrNull()
    {
        Assert.NotNull(Find(Load(Images.Plate)));
        Assert.Null(Find(Load(Images.NoPlate)));
    }

    [Fact]
    public void RecognizePlateReadsInsideTheQuadOrTheWholeImage()
    {
        AnprImage low = Load(Images.LowPlate);
        // The cast queries the found plates object for PlateQuad, so the found plate serves as the
        // region to read.
        var quad = (PlateQuad)Find(Load(Images.Plate));
        Assert.NotNull(Read(Load(Images.Plate), quad));
        // LowPlate's text sits at 450 instead of 250, outside the quad found on Plate, so reading
        // inside that quad finds nothing.
        Assert.Null(Read(low, quad));
        Assert.NotNull(Read(low, null));
    }

    [Fact]
    public void PostImageRaisesOnNpFoundThenOnRecognition()
    {
        var calls = new List<string>();
        IAnprEvents_Event events = Events();
        events.OnNpFound += quads => calls.Add("found " + (null != quads));
        events.OnRecognition += result => calls.Add("read " + (null != result));
        anpr.PostImage(Load(Images.NoPlate), null, DateTime.Now);
        // A plateless image raises neither event. The checks straight after PostImage expect the
        // handlers to have run before it returns.
        Assert.Empty(calls);
        PostPlate();
        Assert.Equal(new[] { "found True", "read True" }, calls);
    }

    void PostPlate()
    {
        anpr.PostImage(Load(Images.Plate), null, DateTime.Now);
    }

    [Fact]
    public void AHandlerAddedTwiceNeedsTwoRemovals()
    {
        int found = 0;
        IAnprEvents_OnNpFoundEventHandler handler = quads => found++;
        IAnprEvents_Event events = Events();
        events.OnNpFound += handler;
        events.OnNpFound += handler;
        // The same delegate added twice is registered twice, so one removal leaves one
        // registration and a single post counts 1.
        events.OnNpFound -= handler;
        PostPlate();
        Assert.Equal(1, found);
        events.OnNpFound -= handler;
        PostPlate();
        Assert.Equal(1, found);
    }

    [Fact]
    public void RemovingAnUnknownHandlerDoesNothing()
    {
        int found = 0;
        IAnprEvents_Event events = Events();
        events.OnNpFound += quads => found++;
        // A new lambda is a different delegate, so this removal matches nothing and the first
        // handler stays.
        events.OnNpFound -= quads => { };
        PostPlate();
        Assert.Equal(1, found);
    }

    [Fact]
    public void TheLastRemovalReleasesTheConnectionAndALaterAddAdvisesAgain()
    {
        int found = 0;
        IAnprEvents_OnNpFoundEventHandler handler = quads => found++;
        IAnprEvents_Event events = Events();
        events.OnNpFound += handler;
        events.OnNpFound -= handler;
        // Removing the last handler leaves the provider's m_ConnectionPoint null, so the next add
        // must connect again before the handler can run.
        Assert.Null(events.GetType().GetField("m_ConnectionPoint", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(events));
        events.OnNpFound += handler;
        PostPlate();
        Assert.Equal(1, found);
    }

    /// <summary>A COM stream over memory, as a caller hands one to the image.</summary>
    class Stream : UCOMIStream
    {
        public readonly MemoryStream Memory = new MemoryStream();

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            // Memory.Read returns the number of bytes actually copied, 0 at the end, and that
            // count is written through pcbRead.
            Marshal.WriteInt32(pcbRead, Memory.Read(pv, 0, cb));
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            Memory.Write(pv, 0, cb);
            Marshal.WriteInt32(pcbWritten, cb);
        }

        /// <summary>
        /// These members throw, so the round trip passes only while the image reads and writes the
        /// stream in order.
        /// </summary>
        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition) { throw new NotImplementedException(); }
        public void SetSize(long libNewSize) { throw new NotImplementedException(); }
        public void CopyTo(UCOMIStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotImplementedException(); }
        public void Commit(int grfCommitFlags) { throw new NotImplementedException(); }
        public void Revert() { throw new NotImplementedException(); }
        public void LockRegion(long libOffset, long cb, int dwLockType) { throw new NotImplementedException(); }
        public void UnlockRegion(long libOffset, long cb, int dwLockType) { throw new NotImplementedException(); }
        public void Stat(out STATSTG pstatstg, int grfStatFlag) { throw new NotImplementedException(); }
        public void Clone(out UCOMIStream ppstm) { throw new NotImplementedException(); }
    }
}
