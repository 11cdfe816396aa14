/*
 * Shows a borderless splash form with a centred image that fades in, then out. Show builds the
 * timer, picture box and form in one go. Each 25 ms tick moves the opacity by 0.01, and when the
 * fall reaches 0.01 the tick tears everything down and sets Heart.RePaint.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace CalA
{
    public partial class Duben2008
    {
        public class Logo : Form
        {

            private static Timer LTimer;
            private static PictureBox LPicBox;

            private static Form LForm;

            private static bool Zoom = true;

            public static void Show()
            {
                LogoMake();
            }

            private static void LogoMake()
            {
                LTimer = new Timer();
                LTimer.Enabled = true;
                LTimer.Interval = 25;
                LTimer.Tick += new EventHandler(LTimer_Tick);

                LPicBox = new PictureBox();
                LPicBox.BackColor = Color.Black;
                LPicBox.Dock = DockStyle.Fill;
                LPicBox.SizeMode = PictureBoxSizeMode.CenterImage;
                LPicBox.Image = Image.FromFile(System.IO.Path.Combine(Heart.Dict, "Mark.dll"));

                LForm = new Duben2008.Logo();
                LForm.ClientSize = new Size(963, 369);
                LForm.FormBorderStyle = FormBorderStyle.None;
                LForm.StartPosition = FormStartPosition.CenterScreen;
                LForm.Opacity = 0.05;
                LForm.Name = "Logo";
                LForm.Text = Duben2008.Firma;

                LForm.Controls.Add(LPicBox);
                LForm.Show();
            }

            private static void LTimer_Tick(object sender, System.EventArgs e)
            {
                // Zoom holds the direction: true while rising until the opacity reaches 1, then
                // false for the fade-out.
                if (LForm.Opacity < 1 & Zoom == true) { LForm.Opacity = LForm.Opacity + 0.01; }
                else { Zoom = false; }
                if (LForm.Opacity > 0 & Zoom == false) { LForm.Opacity = LForm.Opacity - 0.01; }
                else { Zoom = true; }
                if (LForm.Opacity == 0.01)
                {
                    LTimer.Enabled = false;
                    // Disposing the image releases the file that Image.FromFile holds open.
                    LPicBox.Image.Dispose();
                    LForm.Close();
                    Heart.RePaint = true;
                }
            }

        }
    }
}
