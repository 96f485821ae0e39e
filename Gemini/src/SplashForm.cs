/*
 * A borderless window centred on the screen, 360 by 120, with one bold label filling it. lblSplash
 * is public, so its text can be changed from outside while startup runs.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Gemini
{
    /// <summary>
    /// Shown while MainForm starts and connects to the unit.
    /// </summary>
    public class SplashForm : Form
    {
        public Label lblSplash;

        public SplashForm()
        {
            lblSplash = new Label();
            // Fill docking together with middle-centre alignment keeps the text centred over the
            // whole client area.
            lblSplash.Dock = DockStyle.Fill;
            lblSplash.Font = new Font("Arial", 14F, FontStyle.Bold);
            lblSplash.TextAlign = ContentAlignment.MiddleCenter;
            lblSplash.Text = "Gemini";
            Controls.Add(lblSplash);
            ClientSize = new Size(360, 120);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }
    }
}
