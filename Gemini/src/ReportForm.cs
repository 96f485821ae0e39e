/*
 * Builds a plain window with one multiline, read-only text box that fills it, with both scroll
 * bars and a fixed-width font; the box is public so that its owner can set the text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Gemini
{
    /// <summary>
    /// Shows the report file, read-only.
    /// </summary>
    public class ReportForm : Form
    {
        public TextBox tbReport;

        public ReportForm()
        {
            tbReport = new TextBox();
            tbReport.Dock = DockStyle.Fill;
            tbReport.Multiline = true;
            tbReport.ReadOnly = true;
            tbReport.ScrollBars = ScrollBars.Both;
            tbReport.Font = new Font("Courier New", 9F);
            Controls.Add(tbReport);
            ClientSize = new Size(700, 400);
            Text = "Report";
            // ImpostaLingua matches this Name to retitle the form.
            Name = "ReportForm";
        }
    }
}
