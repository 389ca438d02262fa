/*
 * Builds a borderless window centred on screen around the logo, sized to the image's height and to
 * its width but at least 360 pixels, and when auto-close is asked for, it arms a one-shot timer
 * once the form loads.
 */
using System;
using System.Windows.Forms;

namespace TalvorixES.Introduction
{
    /// <summary>
    /// The introduction screen: the logo, centred and without a border.
    /// With aAutoClose it closes by itself after a short time.
    /// </summary>
    public class frmIntroduction : Form
    {
        private readonly Timer closeTimer = new Timer();

        public frmIntroduction(bool aAutoClose)
        {
            System.Drawing.Bitmap logo = EuroCodeZaxises.Properties.Resources.TalvoRixESlogo;
            PictureBox aPicture = new PictureBox();
            aPicture.Image = logo;
            aPicture.Dock = DockStyle.Top;
            aPicture.Height = logo.Height;
            aPicture.SizeMode = PictureBoxSizeMode.CenterImage;
            Controls.Add(aPicture);

            // Example: a 300×120 logo gives a 360×120 client area, with the top-docked picture
            // centring the image across it.
            ClientSize = new System.Drawing.Size(Math.Max(logo.Width, 360), logo.Height);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Text = Application.ProductName;

            if (aAutoClose)
            {
                closeTimer.Interval = 2500;
                // Stopping the timer in its first tick makes it fire only once before the form
                // closes.
                closeTimer.Tick += delegate { closeTimer.Stop(); Close(); };
                Load += delegate { closeTimer.Start(); };
            }
        }
    }
}
