/*
 * Drives Form1 through its own menu items and reads its private fields by reflection, all on the
 * one Ui thread that owns the form. Recognize answers the open-file dialog from a timer while the
 * dialog's modal loop runs. Drawn renders the form to a bitmap, so the outline and the plate text
 * can be found by colour. Each test shows the form, which must make a lane, then checks the text
 * box, the kept image and the drawn outline.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using anpr_vs_i;
using ExampleStillImageGUI_c_sharp;
using Xunit;

/// <summary>Drives Form1 as a user would: its menu, the file dialog, the engine and the drawing.</summary>
public class Form1Tests : IDisposable
{
    Form1 form;

    public Form1Tests()
    {
        // The form is created, and later disposed, on the Ui thread, because a window belongs to
        // the thread that creates it.
        Ui.Run(() => form = new Form1());
    }

    public void Dispose()
    {
        Ui.Run(form.Dispose);
    }

    static object Field(Type type, object o, string name)
    {
        // GetField returns null for an unknown name, so a renamed private field fails here with a
        // NullReferenceException.
        return type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
    }

    object Field(string name)
    {
        return Field(typeof(Form1), form, name);
    }

    string Plate
    {
        get { return form.Controls["textBox1"].Text; }
    }

    /// <summary>Runs start; meanwhile answer is tried every 50 ms until it returns true.</summary>
    static void WhileShowing(Func<bool> answer, Action start)
    {
        // A Windows Forms timer ticks on this thread, so its ticks run only while start pumps
        // messages, as a modal dialog does. Disposing the timer afterwards stops any ticking that
        // is left.
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                if (answer())
                    timer.Stop();
            };
            timer.Start();
            start();
        }
    }

    /// <summary>Clicks Recognize Image and chooses path in the dialog, or cancels it for null.</summary>
    void Recognize(string path)
    {
        // The dialog's window and controls are reached through private fields of FileDialog, so
        // this code depends on those field names.
        var dialog = (FileDialog)Field("openImageDialog");
        int shown = 0;
        WhileShowing(() =>
        {
            // Closing the dialog while it still makes the folder's thumbnails deadlocks Mono's
            // dialog, so it is answered once it has shown for a second, as a person would.
            if (((Form)Field(typeof(FileDialog), dialog, "form")).Visible)
                shown++;
            // Ticks come 50 ms apart, so 20 visible ticks make up the one second.
            if (shown < 20)
                return false;
            if (path == null)
            {
                ((Button)Field(typeof(FileDialog), dialog, "cancelButton")).PerformClick();
                return true;
            }
            ((ComboBox)Field(typeof(FileDialog), dialog, "fileNameComboBox")).Text = path;
            ((Button)Field(typeof(FileDialog), dialog, "openSaveButton")).PerformClick();
            return true;
        }, form.MainMenuStrip.Items["recognizeImageToolStripMenuItem"].PerformClick);
    }

    /// <summary>The bounds of the pixels that match, in the form as drawn now; empty if none.</summary>
    Rectangle Drawn(Func<Color, bool> match)
    {
        using (var bmp = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
        {
            form.DrawToBitmap(bmp, new Rectangle(Point.Empty, form.ClientSize));
            int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                    if (match(bmp.GetPixel(x, y)))
                    {
                        left = Math.Min(left, x);
                        top = Math.Min(top, y);
                        right = Math.Max(right, x);
                        bottom = Math.Max(bottom, y);
                    }
            // right stays at -1 when nothing matches. Otherwise the bounds are exclusive, so
            // matches from x 10 to x 20 give a width of 11.
            return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }
    }

    Rectangle Outline()
    {
        // Pixels with high green, middling red and low blue are taken as the outline's pen. The
        // grey background, the light plate and the black text all fall outside this range.
        return Drawn(c => c.G > 200 && c.R > 130 && c.R < 210 && c.B < 110);
    }

    /// <summary>The outline must frame the plate's text as drawn, give or take the pen.</summary>
    void AssertOutlineOnThePlate()
    {
        // Pixels below 80 in every channel are the plate's black text; the grey background and the
        // light plate do not match.
        Rectangle text = Drawn(c => c.R < 80 && c.G < 80 && c.B < 80), outline = Outline();
        // The outline grown by 3 px must hold the text, and the text grown by 12 px must hold the
        // outline, so the outline neither cuts into the text nor strays far from it.
        Assert.True(Rectangle.Inflate(outline, 3, 3).Contains(text), outline + " does not hold " + text);
        Assert.True(Rectangle.Inflate(text, 12, 12).Contains(outline), outline + " is far from " + text);
    }

    [Fact]
    public void StartMakesALane()
    {
        Ui.Run(() =>
        {
            form.Show();
            Assert.StartsWith("Lane ", ANPRDLL.ANPR_VS_GetLaneName((IntPtr)Field("lanePtr_")));
        });
    }

    [Fact]
    public void StartTellsAndClosesWhenTheRecognizerCannotStart()
    {
        Ui.Run(() =>
        {
            string text = null;
            EngineTests.WithoutTessdata(() => WhileShowing(() =>
            {
                // Any open form other than Form1 is taken as the message box raised while Form1
                // starts.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (box == null)
                    return false;
                text = (string)Field(box.GetType(), box, "msgbox_text");
                box.Close();
                return true;
            }, form.Show));
            Assert.StartsWith("Cannot create ANPR object.", text);
            Assert.True(form.IsDisposed);
        });
    }

    [Fact]
    public void RecognizeImageShowsThePlateAndOutlinesIt()
    {
        Ui.Run(() =>
        {
            form.Show();
            Recognize(Images.Plate);
            Assert.Equal("AB123CD", Plate);
            AssertOutlineOnThePlate();
        });
    }

    [Fact]
    public void RecognizeImageWithoutAPlateShowsNotFoundAndNoOutline()
    {
        Ui.Run(() =>
        {
            form.Show();
            Recognize(Images.Plate);
            // The plate is recognized first, so the plateless image that follows must clear both
            // the text and the outline.
            Recognize(Images.NoPlate);
            Assert.Equal("NOT FOUND", Plate);
            Assert.Equal(Rectangle.Empty, Outline());
        });
    }

    [Theory]
    [InlineData(null)]
    [InlineData("not an image")]
    public void CancelOrAnUnreadableFileLeavesAllAsItWas(string choice)
    {
        Ui.Run(() =>
        {
            form.Show();
            Recognize(Images.Plate);
            // The image and outline from the good recognition are kept to show that the cancelled
            // or failed choice replaces neither. Assert.Same compares identity, not pixels.
            object image = Field("BMP_");
            Rectangle outline = Outline();
            // Both theory cases pass through here: null cancels the dialog, and any other value
            // picks the unreadable file.
            Recognize(choice == null ? null : Images.NotAnImage);
            Assert.Equal("AB123CD", Plate);
            Assert.Same(image, Field("BMP_"));
            Assert.Equal(outline, Outline());
        });
    }

    [Fact]
    public void ResizingRedrawsTheImageAndOutlineToTheNewSize()
    {
        Ui.Run(() =>
        {
            form.Show();
            Recognize(Images.Plate);
            Rectangle before = Outline();
            int paints = 0;
            // The counter is attached after the first recognition, so only paints caused by the
            // resize are counted.
            form.Paint += (s, e) => paints++;
            form.ClientSize = new Size(form.ClientSize.Width + 200, form.ClientSize.Height + 150);
            Assert.True(paints > 0);
            // A client area 200 px wider must give a wider outline, and the outline must still sit
            // on the redrawn text.
            Assert.True(Outline().Width > before.Width);
            AssertOutlineOnThePlate();
        });
    }

    [DllImport("libc")]
    static extern int dup(int fd);

    [DllImport("libc")]
    static extern int dup2(int fd, int fd2);

    [DllImport("libc")]
    static extern int close(int fd);

    [Fact]
    public void SetupReportsTheLaneSettings()
    {
        Ui.Run(() =>
        {
            form.Show();
            string log = Path.GetTempFileName(), name = ANPRDLL.ANPR_VS_GetLaneName((IntPtr)Field("lanePtr_"));
            using (var file = File.OpenWrite(log))
            {
                // The engine writes to the process's standard error, so file descriptor 2 is redirected.
                int stderr = dup(2);
                // The file's handle is used as its descriptor and duplicated onto 2. The saved
                // copy is put back and closed afterwards, so later standard error output still
                // reaches its usual target.
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 2);
                form.MainMenuStrip.Items["setupToolStripMenuItem"].PerformClick();
                dup2(stderr, 2);
                close(stderr);
            }
            // The log must hold the lane's own name with its settings: an empty country, with low
            // confidence allowed.
            Assert.Contains(name + ": country \"\", allow low confidence 1", File.ReadAllText(log));
        });
    }
}
