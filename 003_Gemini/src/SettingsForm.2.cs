using System;
using System.Windows.Forms;

namespace Gemini
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// True, after showing the message of the first wrong box, when a box is not a number or
        /// an overcut length is outside 0-10 mm.
        /// </summary>
        public bool ControlloValoriSettings()
        {
            TextBox[] boxes = { tbDeltaX, tbDeltaY, tbBlackmarkConst, tbBlackmarkConstY, tbDistortionFoundX, tbDistortionFoundY,
                tbOvercutStart, tbOvercutEnd, tbCutRotation, tbToolUpSpeed, tbSheetAdvancementConst };
            string[] messages = { MsgDeltaXDecimal_String, MsgDeltaYDecimal_String, MsgBlackmarkConstDouble_String, MsgBlackmarkConstDouble_String,
                MsgDistortionXDecimal_String, MsgDistortionYDecimal_String, MsgOvercutStartDecimal_String, MsgOvercutEndDecimal_String,
                MsgCutRotDecimal_String, lblToolUpSpeed.Text, lblSheetAdvancementConst.Text };
            double value;
            for (int i = 0; i < boxes.Length; i++)
            {
                if (!Double.TryParse(boxes[i].Text, out value))
                {
                    MessageBox.Show(messages[i], SettingsError_String);
                    return true;
                }
            }
            if (Convert.ToDouble(tbOvercutStart.Text) < 0 || Convert.ToDouble(tbOvercutStart.Text) > 10)
            {
                MessageBox.Show(MsgOvercutStartRange_String, SettingsError_String);
                return true;
            }
            if (Convert.ToDouble(tbOvercutEnd.Text) < 0 || Convert.ToDouble(tbOvercutEnd.Text) > 10)
            {
                MessageBox.Show(MsgOvercutEndRange_String, SettingsError_String);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows the values in the text boxes.
        /// </summary>
        public void MostraValori()
        {
            tbDeltaX.Text = Convert.ToString((double)DeltaX_int/40);
            tbDeltaY.Text = Convert.ToString((double)DeltaY_int/40);
            tbBlackmarkConst.Text = Convert.ToString(blackmark_const);
            tbBlackmarkConstY.Text = Convert.ToString(blackmark_const_Y);

            tbDistortionFoundX.Text = Convert.ToString(distortion_found_X);
            tbDistortionFoundY.Text = Convert.ToString(distortion_found_Y);

            tbOvercutStart.Text = Convert.ToString(overcut_start_length);
            tbOvercutEnd.Text = Convert.ToString(overcut_end_length);

            tbCutRotation.Text = Convert.ToString(cutting_rotation);

            tbToolUpSpeed.Text = Convert.ToString(tool_up_speed);

            tbSheetAdvancementConst.Text = Convert.ToString(dmtx_sheet_advm_const);
        }

        private void btnRotOrario_Click(object sender, EventArgs e)
        {
            RuotaTaglio(0.1);
        }

        private void btnRotAntiorario_Click(object sender, EventArgs e)
        {
            RuotaTaglio(-0.1);
        }

        private void RuotaTaglio(double gradi)
        {
            double rotation;
            Double.TryParse(tbCutRotation.Text, out rotation);
            tbCutRotation.Text = Convert.ToString(Math.Round(rotation + gradi, 1));
        }
    }
}
