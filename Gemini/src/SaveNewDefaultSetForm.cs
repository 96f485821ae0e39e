/*
 * Builds a small fixed dialog with a label across the top and two buttons; the result the buttons
 * return tells btnSaveNewDefaultSet_Click whether to save the default set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Gemini
{
    /// <summary>
    /// Confirms that the current settings become the default set: OK or Cancel.
    /// </summary>
    public class SaveNewDefaultSetForm : Form
    {
        public Label lblSaveNewDefaultSet;
        public Button btnSaveNewDefaultSetOK;
        public Button btnSaveNewDefaultSetCancel;

        public SaveNewDefaultSetForm()
        {
            lblSaveNewDefaultSet = new Label();
            lblSaveNewDefaultSet.Dock = DockStyle.Top;
            lblSaveNewDefaultSet.Height = 60;
            lblSaveNewDefaultSet.Font = new Font("Arial", 10F);
            btnSaveNewDefaultSetOK = new Button();
            // A button with a DialogResult closes the modal dialog with that value; AcceptButton
            // and CancelButton give Enter and Esc the same two results.
            btnSaveNewDefaultSetOK.DialogResult = DialogResult.OK;
            btnSaveNewDefaultSetOK.SetBounds(20, 70, 110, 35);
            btnSaveNewDefaultSetCancel = new Button();
            btnSaveNewDefaultSetCancel.DialogResult = DialogResult.Cancel;
            btnSaveNewDefaultSetCancel.SetBounds(170, 70, 110, 35);
            Controls.Add(lblSaveNewDefaultSet);
            Controls.Add(btnSaveNewDefaultSetOK);
            Controls.Add(btnSaveNewDefaultSetCancel);
            AcceptButton = btnSaveNewDefaultSetOK;
            CancelButton = btnSaveNewDefaultSetCancel;
            ClientSize = new Size(300, 115);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            // The language file fills the label and button texts and uses this Name to set the
            // title.
            Name = "SaveNewDefaultSetForm";
        }
    }
}
