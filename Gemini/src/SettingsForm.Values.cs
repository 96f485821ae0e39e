/*
 * Moves the numeric settings between SettingsForm's fields and its text boxes, with the
 * tenth-of-a-degree steps for the cut rotation. MostraValori writes fields to boxes and
 * LeggiValori parses the boxes back. Callers run ControlloValoriSettings first, as
 * btnSaveNewDefaultSet_Click does, because LeggiValori's conversions throw on text that isn't a
 * number.
 */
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
            // The two arrays run in parallel: when box i fails, message i is shown, so both
            // blackmark boxes share a message and the last two boxes use their label text.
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
            // Both ends are allowed: 0 and 10 pass, 10.1 fails.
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
            // The Delta fields hold the value times 40 as whole numbers, so DeltaX_int 100 shows
            // 2.5.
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

        /// <summary>
        /// Reads the values shown in the text boxes into the fields.
        /// </summary>
        public void LeggiValori()
        {
            // The cast cuts toward zero: "2.51" gives 100.4 and stores 100, which shows as 2.5
            // afterwards.
            DeltaX_int = (Int32)(Convert.ToDouble(tbDeltaX.Text) * 40);
            DeltaY_int = (Int32)(Convert.ToDouble(tbDeltaY.Text) * 40);
            blackmark_const = Convert.ToDouble(tbBlackmarkConst.Text);
            blackmark_const_Y = Convert.ToDouble(tbBlackmarkConstY.Text);

            distortion_found_X = Convert.ToDouble(tbDistortionFoundX.Text);
            distortion_found_Y = Convert.ToDouble(tbDistortionFoundY.Text);

            overcut_start_length = Convert.ToDouble(tbOvercutStart.Text);
            overcut_end_length = Convert.ToDouble(tbOvercutEnd.Text);

            cutting_rotation = Convert.ToDouble(tbCutRotation.Text);

            // Cut toward zero as well: "12.7" stores 12.
            tool_up_speed = (Int32)Convert.ToDouble(tbToolUpSpeed.Text);

            dmtx_sheet_advm_const = Convert.ToDouble(tbSheetAdvancementConst.Text);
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
            // Text that doesn't parse counts as 0, so one step click puts 0.1 or -0.1 in the box.
            Double.TryParse(tbCutRotation.Text, out rotation);
            // Rounding to one decimal stops drift: 0.2 + 0.1 shows 0.3 instead of
            // 0.30000000000000004.
            tbCutRotation.Text = Convert.ToString(Math.Round(rotation + gradi, 1));
        }
    }
}
