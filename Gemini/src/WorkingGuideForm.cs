/*
 * A 500 by 420 window with a 90-pixel text band on top and a picture under it, zoomed to fit. Both
 * controls are public, so the text and the image of the chosen side are set from outside, after
 * construction.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Gemini
{
    /// <summary>
    /// Explains the working view: a text and the picture of the chosen side.
    /// </summary>
    public class WorkingGuideForm : Form
    {
        public Label lblWorkingGuide;
        public PictureBox pbWorkingGuide;

        public WorkingGuideForm()
        {
            lblWorkingGuide = new Label();
            lblWorkingGuide.Dock = DockStyle.Top;
            lblWorkingGuide.Height = 90;
            lblWorkingGuide.Font = new Font("Arial", 10F);
            pbWorkingGuide = new PictureBox();
            pbWorkingGuide.Dock = DockStyle.Fill;
            pbWorkingGuide.SizeMode = PictureBoxSizeMode.Zoom;
            // The picture is added before the label, so the label docks first and the picture
            // fills only the space left under it.
            Controls.Add(pbWorkingGuide);
            Controls.Add(lblWorkingGuide);
            ClientSize = new Size(500, 420);
            StartPosition = FormStartPosition.CenterParent;
            Name = "WorkingGuideForm";
        }
    }
}
