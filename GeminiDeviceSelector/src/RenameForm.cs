/*
 * A small, fixed, always-on-top dialog with a text box and an OK button, centred on its owner. The
 * caller reads returnRenameString once the dialog has closed with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace GeminiDeviceSelector
{
    /// <summary>
    /// Asks the new name of a unit; OK closes with DialogResult.OK and returnRenameString holds the
    /// text.
    /// </summary>
    public class RenameForm : Form
    {
        /// <summary>
        /// Stays empty until OK is pressed. Closing the window any other way leaves it unchanged
        /// and the result not OK.
        /// </summary>
        public String returnRenameString = "";
        private TextBox tbRename;
        private Button btnRenameOK;

        public RenameForm()
        {
            tbRename = new TextBox();
            tbRename.Dock = DockStyle.Top;
            tbRename.Font = new System.Drawing.Font("Arial", 11);
            btnRenameOK = new Button();
            btnRenameOK.Text = "OK";
            btnRenameOK.Dock = DockStyle.Bottom;
            btnRenameOK.Height = 35;
            btnRenameOK.Click += new EventHandler(btnRenameOK_Click);
            Controls.Add(tbRename);
            Controls.Add(btnRenameOK);
            // Pressing Enter in the text box acts as a click on OK.
            AcceptButton = btnRenameOK;
            ClientSize = new System.Drawing.Size(260, 70);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            TopMost = true;
            Text = "Gemini";
        }

        private void btnRenameOK_Click(object sender, EventArgs e)
        {
            // The text is taken exactly as typed: it is not trimmed, and it may be empty.
            returnRenameString = tbRename.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
