/*
 * Builds the selector's list of connected units by reading the Windows registry. It also opens the
 * cutting manager for a chosen unit and loads the interface language. GetConnectedDevices walks
 * the usbprint list and adds one button per matching instance id, then sets the window title from
 * how many buttons exist. DeviceButtonClick splits a button's stored "serial location" text and
 * passes the two parts to the manager as quoted arguments. ImpostaLingua must run before the
 * titles use the localized strings, and it relabels rename buttons that already exist.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace GeminiDeviceSelector
{
    public partial class DeviceSelectorForm : Form
    {
        /// <summary>
        /// Title shown whenever at least one unit button exists; with none, the title switches to
        /// GeminiNotFoundString.
        /// </summary>
        String title_String = "Gemini - Device Selector";

        /// <summary>
        /// Every printer-class device of the plotter's vendor present now gets its button, with
        /// the serial (last part of the instance id) and its LocationInformation.
        /// </summary>
        private void GetConnectedDevices()
        {
            try
            {
                // The Enum key holds the instance ids as values named "0", "1" and so on, up to
                // Count minus one. A missing key gives a count of 0, so no button is added.
                RegistryKey usbprint = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\usbprint\\Enum");
                int count = (usbprint == null) ? 0 : Convert.ToInt32(usbprint.GetValue("Count", 0));
                for (int i = 0; i < count; i++)
                {
                    String instanceId = Convert.ToString(usbprint.GetValue(i.ToString()));
                    // The id is upper-cased before the Contains test, so graphtec_vid is matched
                    // against an upper-case id.
                    if (!instanceId.ToUpperInvariant().Contains(graphtec_vid))
                    {
                        continue;
                    }
                    // The serial is the text after the last backslash: "USB\VID_x&PID_y\ABC" gives
                    // "ABC". An id with no backslash gives the whole id, since LastIndexOf returns
                    // -1.
                    String serial = instanceId.Substring(instanceId.LastIndexOf('\\') + 1);
                    RegistryKey device = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\" + instanceId);
                    if (device != null)
                    {
                        // An id whose Enum key is gone gets no button. A key without
                        // LocationInformation gets an empty location.
                        AddDeviceButton(serial, Convert.ToString(device.GetValue("LocationInformation", "")));
                        device.Close();
                    }
                }
                if (usbprint != null) usbprint.Close();
            }
            catch (Exception e)
            {
                // Any failure is only logged. Buttons added before it stay, and the title step
                // below still runs.
                WriteLog("COULD NOT READ THE CONNECTED DEVICES: " + e.GetType() + "\r\n" + e.Message);
            }
            if (DevicesButtons_List.Count == 0)
            {
                this.Text = GeminiNotFoundString;
            }
            else
            {
                this.Text = title_String;
                // A window left minimized is restored once a unit appears, so the buttons can be
                // seen.
                if (this.WindowState == FormWindowState.Minimized) this.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Finds the device with serial f_sn among the USB devices and takes its location and the
        /// hub part of it.
        /// </summary>
        private void GetDongleDevInst(String f_sn)
        {
            // Without the USB key, DongleHubPort and parent_DongleHubPort keep their previous
            // values.
            RegistryKey usb = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB");
            if (usb == null) return;
            // Every vendor/product subkey that holds f_sn overwrites the two fields, so the last
            // match found wins.
            foreach (String vidpid in usb.GetSubKeyNames())
            {
                RegistryKey device = usb.OpenSubKey(vidpid + "\\" + f_sn);
                if (device != null)
                {
                    DongleHubPort = Convert.ToString(device.GetValue("LocationInformation", ""));
                    // Keeps the text from "Hub_#" on, or the whole location when "Hub_#" is
                    // absent. For example, "Port_#0002.Hub_#0003" gives "Hub_#0003".
                    parent_DongleHubPort = DongleHubPort.Substring(DongleHubPort.IndexOf("Hub_#") < 0 ? 0 : DongleHubPort.IndexOf("Hub_#"));
                    device.Close();
                }
            }
            usb.Close();
        }

        /// <summary>
        /// Opens the cutting manager for the unit of the button: "serial" "location".
        /// </summary>
        private void DeviceButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Only the first two space-separated words are used. A single word makes
                // serialLocation[1] throw, and the catch below shows that as an error box.
                String[] serialLocation = DevicesButtons_List[(Button)sender].Split(new char[] { ' ' });
                // Backslashes in the path become the platform separator, so the stored path also
                // works where '/' separates folders. Each argument is quoted.
                Process.Start(GeminiCMPath.Replace('\\', Path.DirectorySeparatorChar), "\"" + serialLocation[0] + "\" \"" + serialLocation[1] + "\"");
            }
            catch (Exception exc)
            {
                MessageBox.Show(ErrorString + ": " + exc.GetType() + "\r\n" + exc.Message, ErrorString);
            }
        }

        /// <summary>
        /// Reads the chosen language of Data\Languages.xml, which the cutting manager writes.
        /// </summary>
        private void ImpostaLingua(bool f_first)
        {
            try
            {
                LanguagesXml.Load(LanguagesPath);
                // The "selected" attribute is a zero-based index into the root's child elements.
                // If it is out of range, the node list gives null and the next line throws into
                // the catch.
                lingua_selezionata = Convert.ToInt32(LanguagesXml.DocumentElement.GetAttribute("selected"));
                XmlNode lingua = LanguagesXml.DocumentElement.SelectNodes("*")[lingua_selezionata];
                RenameString = lingua["RenameString"].InnerText;
                ErrorString = lingua["ErrorString"].InnerText;
                GeminiNotFoundString = lingua["GeminiNotFoundString"].InnerText;
                DongleNotFoundString = lingua["DongleNotFoundString"].InnerText;
                foreach (Button renameButton in RenameButtons_List.Keys)
                {
                    renameButton.Text = RenameString;
                }
            }
            catch (Exception e)
            {
                String message = "COULD NOT SET THE LANGUAGE: " + e.GetType() + "\r\n" + e.Message;
                WriteLog(message);
                // The message box appears only on the first call. Later failures are logged
                // silently and keep the strings already set.
                if (f_first) MessageBox.Show(message, "ERROR");
            }
        }
    }
}
