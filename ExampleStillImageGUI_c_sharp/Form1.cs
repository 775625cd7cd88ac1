/*
 * Windows Forms front end that loads one still image at a time, passes its path to the recognition
 * library, shows the plate text and draws the image with the found plate outline. Form1_Load
 * initializes the library and creates the single lane kept in lanePtr_, and the Recognize and
 * Setup menu handlers then reuse that lane. A recognition stores the picture in BMP_ and the plate
 * corners in Quad_, and Form1_Paint reads both fields to draw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using anpr_vs_i;

namespace ExampleStillImageGUI_c_sharp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Lane handle written by ANPR_VS_CreateLane in Form1_Load and passed to every later
        /// library call from this form.
        /// </summary>
        IntPtr lanePtr_;
        Bitmap BMP_;
        /// <summary>
        /// Plate corners from the last recognition; reset to all zeros when no plate is found,
        /// which Form1_Paint uses to skip the outline.
        /// </summary>
        ANPR_VS_PlateQuad Quad_;

        public Form1()
        {
            InitializeComponent();
        }

        private void recognizeImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK != openImageDialog.ShowDialog())
                return;

            ANPR_VS_RecognationResult rr = new ANPR_VS_RecognationResult();
            int res = ANPRDLL.ANPR_VS_RecognizeImage(lanePtr_, openImageDialog.FileName, ref rr);
            // Negative results are error codes, so on error the text box and picture stay as they
            // were; 0 means no plate was found and 1 means a plate was read.
            if (res > -1)
            {
                if (ANPRDLL.ANPR_VS_RESULT_FALSE == res)
                {
                    Quad_ = new ANPR_VS_PlateQuad();
                    textBox1.Text = "NOT FOUND";
                }
                else
                {
                    textBox1.Text = AnprUtils.CharArraytoString(rr.PlateNumber);
                    Quad_ = rr.plateQuad;
                }
                // The new bitmap is created before the old one is disposed, so if loading the file
                // throws, BMP_ still holds the previous image.
                Bitmap previous = BMP_;
                BMP_ = new Bitmap(openImageDialog.FileName);
                if (null != previous)
                    previous.Dispose();
                Refresh();
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Each step runs only if the previous one succeeded, so res holds the first failing
            // status.
            int res = ANPRDLL.ANPR_VS_Init();
            if (ANPRDLL.ANPR_VS_RESULT_SUCCESS == res)
                res = ANPRDLL.ANPR_VS_CreateLane(ref lanePtr_);
            if (ANPRDLL.ANPR_VS_RESULT_SUCCESS == res)
                res = ANPRDLL.ANPR_VS_SetAllowLowConfidence(lanePtr_, 1);
            if (ANPRDLL.ANPR_VS_RESULT_SUCCESS != res)
            {
                MessageBox.Show("Cannot create ANPR object. Please check if the ANPR_SDK.dll is either registered and activated or is not used by another application.");
                Close();
            }
        }

        private void setupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog takes a lane list, so the single lane is wrapped in a one-element array.
            IntPtr[] lanes = { lanePtr_ };
            ANPRDLL.ANPR_VS_ShowANPRSDKSettingsDialog(lanes, lanes.Length);
        }

        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            if (null != BMP_)
            {
                Rectangle rc = new Rectangle(10,10, this.ClientSize.Width - 20, this.ClientSize.Height - 50);
                e.Graphics.DrawImage(BMP_, rc);
                // A zero right-bottom x is taken to mean the quad is unset, so only the image is
                // drawn.
                if (0 != Quad_.rightBottom.x)
                {
                    // Scale factors map image pixels into rc, and y is measured up from the bottom
                    // edge of rc. Example: an 800x600 image in a 398x311 rc gives kx 0.4975 and ky
                    // about 0.518, so the point (400,300) lands at (209, 321 - 155.5 = 165.5).
                    float kx = (float)rc.Width / BMP_.Width;
                    float ky = (float)rc.Height / BMP_.Height;
                    int bottom = rc.Top + rc.Height;

                    Pen QuadPen = new Pen(Color.GreenYellow, 2);
                    // The fifth point repeats the first so that DrawLines closes the outline.
                    PointF[] QuadPoints = { 
                                         new PointF(rc.Left + Quad_.leftBottom.x * kx, bottom - Quad_.leftBottom.y * ky)
                                        ,new PointF(rc.Left + Quad_.rightBottom.x * kx, bottom - Quad_.rightBottom.y * ky)
                                        ,new PointF(rc.Left + Quad_.rightTop.x * kx, bottom - Quad_.rightTop.y * ky)
                                        ,new PointF(rc.Left + Quad_.leftTop.x * kx, bottom - Quad_.leftTop.y * ky)
                                        ,new PointF(rc.Left + Quad_.leftBottom.x * kx, bottom - Quad_.leftBottom.y * ky)
                                      };
                    e.Graphics.DrawLines(QuadPen, QuadPoints);
                    QuadPen.Dispose();
                }
            }
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // The drawing rectangle is derived from ClientSize, so any resize needs a full
            // repaint.
            Refresh();
        }
    }
}
