/*
 * Builds a two-column table with one device button per device, each paired with a Rename button,
 * and keeps user-chosen device names in a comma-separated text file. On load it quits if another
 * copy is running, builds data, report, log and language paths next to the executable and may
 * redirect them through READ WRITE PATH.txt. It then loads the saved names and starts
 * bwSearchDevices, whose work only sleeps; each completion runs GetConnectedDevices on the form
 * and restarts the worker, giving a polling loop of about one second. Once a device button exists,
 * a second half-second loop starts that kills the DmtxServer processes and exits the program when
 * no Gemini Cutting Manager process runs and fewer than two device buttons are listed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Security.Permissions;
using System.Security.Principal;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Media;

namespace GeminiDeviceSelector
{
    public partial class DeviceSelectorForm : Form
    {        
        #region "PATH & VARIABLES"
        public RenameForm myRenameForm = new RenameForm();

        /// <summary>
        /// Folder of the executing assembly, set in the load handler; SetReadWritePath swaps this
        /// prefix for the custom folder in the derived paths.
        /// </summary>
        String homePath = "";
        String path_CUSTOM_HOME = "";
        String path_ReadWritePath = "";
        String dataPath = "";
        String reportPath = "";
        String GeminiCMPath = "";
        String DevicesNamesPath = "";
        String LogPath = "";
        String LanguagesPath = "";
        String nome_processo_Server = "";
        String graphtec_vid = "VID_0B4D";
        String DongleSN = "";
        String DongleHubPort = "";
        String parent_DongleHubPort = "";
        int dongles_count = 0;
        ClassSwLicense mySwLicense = new ClassSwLicense();

        #endregion

        #region "XML"       
        XmlDocument LanguagesXml = new XmlDocument();
        #endregion
        #region "INT"
        int lingua_selezionata = (int)eLanguages.eEnglish;
        #endregion
        #region "STRING"
        String RenameString = "Rename";
        String ErrorString = "ERROR";
        String GeminiNotFoundString = "GEMINI NOT FOUND. Please plug the usb and turn on the plotter and the feeder";        
        String DongleNotFoundString = "Dongle not found";
        #endregion        
        #region "DECLARATIONS"
        /// <summary>
        /// Maps each device button to its "identifier location" string; AddDeviceButton and
        /// RenameButtonClick split it on spaces, taking token 0 as the identifier and token 1 as
        /// the location.
        /// </summary>
        Dictionary<Button, String> DevicesButtons_List = new Dictionary<Button, String>();
        /// <summary>
        /// Maps a device identifier to its saved display name; it is loaded from and written back
        /// to DevicesNamesPath as one "identifier,name" line per entry.
        /// </summary>
        Dictionary<String, String> DevicesNames_List = new Dictionary<String, String>();
        /// <summary>
        /// Maps each Rename button to the device button on its table row, so a rename click can
        /// find the button whose text it changes.
        /// </summary>
        Dictionary<Button, Button> RenameButtons_List = new Dictionary<Button, Button>();

        String PlotterSN_String = "PLOTTER SN: ";
        String DoubleMinus_String = "--";

        bool first_device_opened = false;
        bool second_device_opened = false;

        /// <summary>
        /// These are defaults only; DeviceSelectorForm_Load replaces both with the culture's short
        /// date pattern before anything is logged.
        /// </summary>
        String CURRENT_DATE_PATTERN = "dd-MM-yyyy";
        String CURRENT_DATE_AND_HOUR_PATTERN = "dd-MM-yyyy H:mm";


        /// <summary>
        /// Cleared the first time a search pass ends with a device button listed, so
        /// bwCheckOpenedCM is started once and afterwards restarts itself.
        /// </summary>
        bool first_cicle = true;

        #endregion

        public DeviceSelectorForm()
        {
            InitializeComponent();
        }

        #region "Next versions"        
        private void UpdateDonglePorts()
        {            
            #region "Get Dongle HubPort"            
            GetDongleDevInst(DongleSN);            
            #endregion
        }
        #endregion

        /// <summary>
        /// Reads every line of the names file and splits it at commas, with field 0 as key and
        /// field 1 as name, so "ABC1,Cutter" gives key ABC1 and value Cutter, and text after a
        /// second comma is dropped. A missing file gives an empty dictionary. A line without a
        /// comma, or a repeated key, throws; the error is logged and the entries read before that
        /// line are returned.
        /// </summary>
        private Dictionary<String, String> GetDevicesNames()
        {
            Dictionary<String, String> myDevicesNames_List = new Dictionary<String, String>();
            try
            {
                if (File.Exists(DevicesNamesPath))
                {
                    List<String> DevicesNames = new List<String>();
                    // Create an instance of StreamReader to read from a file.
                    // The using statement also closes the StreamReader.
                    using (StreamReader sr = new StreamReader(DevicesNamesPath))
                    {
                        while (sr.Peek() >= 0)
                        {
                            DevicesNames.Add(sr.ReadLine());
                        }
                        sr.Close();
                    }
                    foreach(String s in DevicesNames)
                    {
                        String[] DeviceNameLocation = s.Split(new char[] { ',' });
                        myDevicesNames_List.Add(DeviceNameLocation[0], DeviceNameLocation[1]);
                    }
                }                
            }
            catch (Exception e)
            {
                WriteLog("Couldn't get devices saved names: " + e.GetType() + "\r\n" + e.Message);                
            }
            return myDevicesNames_List;
        }

        /// <summary>
        /// If a listed button has the same identifier but a different location, its stored string
        /// is updated and it keeps its text and Rename pairing. A new exact "identifier location"
        /// pair adds a device button and a Rename button as a new row. A pair already listed
        /// changes nothing, so repeated scans add no duplicates.
        /// </summary>
        private void AddDeviceButton(String f_DeviceName, String f_DeviceLocation)
        {
            String DeviceNameAndLocation = f_DeviceName + " " + f_DeviceLocation;
            foreach (Button b in DevicesButtons_List.Keys)
            {
                String tmpButtonDeviceName = DevicesButtons_List[b].Split(new char[] { ' ' })[0];
                String tmpButtonDeviceLocation = DevicesButtons_List[b].Split(new char[] { ' ' })[1];
                if (tmpButtonDeviceName == f_DeviceName && tmpButtonDeviceLocation != f_DeviceLocation)
                {                                        
                    DevicesButtons_List[b] = DeviceNameAndLocation;
                    return;
                }
            }
            if (!DevicesButtons_List.ContainsValue(DeviceNameAndLocation))
            {
                Button b = new Button();

                #region "Check if the plotter has a name"
                String tmpName = "";
                // TryGetValue leaves tmpName null when no name is saved, and null plus a string is
                // just that string, so the text is "PLOTTER SN: --ID--" alone or the name, a line
                // break, then that text.
                if (DevicesNames_List.TryGetValue(f_DeviceName, out tmpName))
                {
                    tmpName += "\r\n";
                }
                tmpName += PlotterSN_String + DoubleMinus_String + f_DeviceName + DoubleMinus_String; // if device has a name it will add it at button text
                b.Text = tmpName;
                #endregion

                b.Dock = DockStyle.Fill;
                b.Size = new Size(284, 63);
                b.Font = new Font("Arial", 11, FontStyle.Bold);
                tabDevices.RowStyles.Add(new RowStyle(SizeType.Percent)); // add new "line" to the table row style                                    
                #region "This section is needed to resize the table"
                // Gives every row an equal share of the height: with a RowCount of 4 each row is
                // set to 25 percent.
                foreach (RowStyle rs in tabDevices.RowStyles)
                {                    
                    rs.Height = (float)(100d / tabDevices.RowCount); //percentage
                }
                #endregion
                DevicesButtons_List.Add(b, DeviceNameAndLocation);
                // With two columns the controls fill cells in the order added, so the device
                // button goes in the 70 percent column and its Rename button beside it in the 30
                // percent column.
                tabDevices.Controls.Add(b);
                b.Click += new EventHandler(DeviceButtonClick);
                Button renameButton = new Button();
                renameButton.Text = RenameString;
                renameButton.Dock = DockStyle.Fill;
                renameButton.Size = new Size(100, 63);
                renameButton.Font = new Font("Arial", 11);
                RenameButtons_List.Add(renameButton, b); //q- pulsante associato
                tabDevices.Controls.Add(renameButton);
                renameButton.Click += new EventHandler(RenameButtonClick);
            }
        }
                
        #region "Path setup"
        /// <summary>
        /// Reads only the first line of the file, removes the "READ WRITE PATH:" label and
        /// surrounding spaces, and, unless the rest is DEFAULT in any letter case, replaces the
        /// homePath prefix of the data, report, names, log and languages paths. For example "READ
        /// WRITE PATH: D:\Gemini" turns homePath + "\Data" into "D:\Gemini\Data". GeminiCMPath and
        /// path_ReadWritePath stay under homePath. Any failure, including an empty file where
        /// ReadLine returns null, is logged, shown and ends the program with exit code 1.
        /// </summary>
        private void SetReadWritePath()
        {
            try
            {
                StreamReader sr = new StreamReader(path_ReadWritePath);
                path_CUSTOM_HOME = sr.ReadLine();
                path_CUSTOM_HOME = path_CUSTOM_HOME.Replace("READ WRITE PATH:", string.Empty);
                path_CUSTOM_HOME = path_CUSTOM_HOME.Trim(new char[] { ' ' });
                sr.Close();
                sr.Dispose();
                if (path_CUSTOM_HOME.ToUpperInvariant() != "DEFAULT")
                {
                    dataPath = dataPath.Replace(homePath, path_CUSTOM_HOME);
                    reportPath = reportPath.Replace(homePath, path_CUSTOM_HOME);                    
                    DevicesNamesPath = DevicesNamesPath.Replace(homePath, path_CUSTOM_HOME);                    
                    LogPath = LogPath.Replace(homePath, path_CUSTOM_HOME);                    
                    LanguagesPath = LanguagesPath.Replace(homePath, path_CUSTOM_HOME);                    
                }
            }
            catch (Exception e)
            {
                String message = "COULD NOT SET READ WRITE PATH: " + e.GetType() + "\r\n" + e.Message;
                WriteLog(message);
                MessageBox.Show(message);
                Environment.Exit(1);
            }
        }
        #endregion

        #region "Write the log File"
        /// <summary>
        /// Appends one entry to a daily file named LogPath + today's date in CURRENT_DATE_PATTERN +
        /// ".txt", creating it if needed. The entry is a header with date and hour, the text, then
        /// a separator line. Errors go to a message box instead of being thrown, so calls from
        /// catch blocks cannot fail again.
        /// </summary>
        private void WriteLog(String f_LogText)
        {
            try
            {                
                DateTime localDate = DateTime.Now;
                
                String newLine = "\r\n";

                f_LogText = "LOG DEVICE MANAGER " + localDate.ToString(CURRENT_DATE_AND_HOUR_PATTERN) + newLine + f_LogText +
                                                            newLine + "========================================================";

                DateTime date = DateTime.Now;
                String logFilePath = LogPath + date.ToString(CURRENT_DATE_PATTERN) + ".txt";
                StreamWriter SrWriteFile = new StreamWriter(logFilePath, true);
                SrWriteFile.WriteLine(f_LogText);
                SrWriteFile.Close();
                SrWriteFile.Dispose();
            }
            catch (Exception e)
            {
                MessageBox.Show("COULD NOT WRITE LOG: " + e.GetType() + "\r\n" + e.Message, "ERROR");
            }
        }
        /// <summary>
        /// Returns the current culture's short date pattern with slashes turned into dashes,
        /// because the pattern becomes part of log file names and Windows file names cannot contain
        /// '/'. For example "M/d/yyyy" becomes "M-d-yyyy"; if reading the culture fails,
        /// "dd-MM-yyyy" is used.
        /// </summary>
        private String GetDatePattern()
        {
            String datePattern = "";
            try
            {
                datePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                datePattern = datePattern.Replace("/", "-");
            }
            catch (Exception e)
            {
                datePattern = "dd-MM-yyyy";
                MessageBox.Show("COULD NOT GET DATE PATTERN: " + e.GetType() + "\r\n" + e.Message, "ERROR");
            }
            return datePattern;
        }
        #endregion

        #region "EVENTS"        
        /// <summary>
        /// The order of steps matters: the instance check comes first, the date patterns are set
        /// before anything can be logged, every path is built before SetReadWritePath rewrites it,
        /// and the names file is read only after that redirect, so it comes from the final folder.
        /// </summary>
        private void DeviceSelectorForm_Load(object sender, EventArgs e)
        {
            try
            {
                String currentProcessName = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
                // A count above one means another copy of this executable is already running, so
                // this new instance ends at once with code 1.
                if (ClassProcessi.GetProcessesByName(currentProcessName).Length > 1)
                {                    
                    Environment.Exit(1);
                }
            }
            catch(Exception exception)
            {
                MessageBox.Show("COULD NOT CLOSE THE ALREADY OPENED DEVICE SELECTOR" + "\r\n" + exception.Message, "ERROR");
            }
            String DATE_PATTERN = GetDatePattern();
            CURRENT_DATE_PATTERN = DATE_PATTERN;
            CURRENT_DATE_AND_HOUR_PATTERN = DATE_PATTERN + " H:mm";

            homePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // This AppData value does not last: SetReadWritePath overwrites path_CUSTOM_HOME with
            // the file contents or ends the program.
            path_CUSTOM_HOME = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Gemini Cutting Manager";            
            dataPath = homePath + "\\Data";
            reportPath = homePath + "\\Report";            
            GeminiCMPath = homePath + "\\Gemini Cutting Manager.exe";            
            DevicesNamesPath = dataPath + "\\GeminiNames.txt";
            LogPath = reportPath + "\\Logs" + "\\Log ";
            LanguagesPath = dataPath + "\\Languages.xml";
            path_ReadWritePath = homePath + "\\READ WRITE PATH.txt";
            SetReadWritePath(); //this is the last Path setup

            nome_processo_Server = "DmtxServer";

            ImpostaLingua(true);
            DevicesNames_List = GetDevicesNames();
            // Starts the polling loop; bwSearchDevices_RunWorkerCompleted starts the worker again
            // after each pass.
            if (!bwSearchDevices.IsBusy)
            {
                bwSearchDevices.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("COULD NOT START DEVICES RESEARCH", "ERROR");
                Environment.Exit(1);
            }
        }
        /// <summary>
        /// Runs only when the dialog returns OK. It finds the device button paired with the clicked
        /// Rename button and takes the identifier before the first space in its stored string. It
        /// saves or replaces the name, updates the button text and rewrites the whole names file.
        /// An empty new name removes the entry, so the button shows only the identifier and the
        /// line drops out of the file.
        /// </summary>
        private void RenameButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (myRenameForm.ShowDialog() == DialogResult.OK)
                {                    
                    Button RenameButton = (Button)sender;
                    String keyDeviceButton = "";                 
                    Button plotterButton = RenameButtons_List[RenameButton];
                    DevicesButtons_List.TryGetValue(plotterButton, out keyDeviceButton);
                    String DeviceSN = keyDeviceButton.Split(new char[] { ' ' })[0];
                    String savedName = "";
                    DevicesNames_List.TryGetValue(DeviceSN, out savedName);
                    // savedName is null rather than "" for an unknown serial, so for a new
                    // device this test is false and the indexer assignment below adds the entry
                    // instead.
                    if (savedName == "")
                    {
                        DevicesNames_List.Add(DeviceSN, myRenameForm.returnRenameString);
                    }
                    else
                    {                        
                        DevicesNames_List[DeviceSN] = myRenameForm.returnRenameString;
                    }
                    
                    if (myRenameForm.returnRenameString.Length > 0)
                    {
                        plotterButton.Text = myRenameForm.returnRenameString + "\r\n" + PlotterSN_String + DoubleMinus_String + DeviceSN + DoubleMinus_String;
                    }
                    else
                    {
                        // If rename returnString is empty, button text will be Plotter sn
                        plotterButton.Text = PlotterSN_String + DoubleMinus_String + DeviceSN + DoubleMinus_String;                        
                        DevicesNames_List.Remove(DeviceSN);
                    }
                    
                    // Overwrites the file with one "identifier,name" line per entry, which is the
                    // format GetDevicesNames reads back.
                    StreamWriter DevicesNamesFile = new StreamWriter(DevicesNamesPath);
                    foreach (String key in DevicesNames_List.Keys)
                    {
                        DevicesNamesFile.WriteLine(key + ',' + DevicesNames_List[key]);
                    }
                    DevicesNamesFile.Close();                    
                    DevicesNamesFile.Dispose();
                }
            }
            catch(Exception exc)
            {
                MessageBox.Show("RENAME ISSUE: " + exc.GetType() + "\r\n" + exc.Message, "ERROR");
            }
        }


        #region "Background Worker"
        /// <summary>
        /// Only a one-second wait; the scan itself is GetConnectedDevices in the completed handler,
        /// which runs on the form's thread and can therefore change the table's controls.
        /// </summary>
        private void bwSearchDevices_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(1000);
        }

        private void bwSearchDevices_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs one scan and then restarts the worker, so scans repeat for the life of the form.
        /// The first scan that leaves at least one device button also starts bwCheckOpenedCM. If
        /// the search worker still reports busy, an error is shown and the program exits with code
        /// 1.
        /// </summary>
        private void bwSearchDevices_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            GetConnectedDevices();

            if (!bwSearchDevices.IsBusy)
            {
                if (first_cicle && DevicesButtons_List.Count > 0)
                {
                    first_cicle = false;
                    if (!bwCheckOpenedCM.IsBusy)
                    {
                        bwCheckOpenedCM.RunWorkerAsync();
                    }
                    else
                    {
                        WriteLog("COULD NOT START CHECK OPENED CM");
                    }
                }
                
                bwSearchDevices.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("COULD NOT START DEVICES RESEARCH", "ERROR");
                Environment.Exit(1);
            }
        }
        #endregion

        #region "BWCheckOpenedCM"


        /// <summary>
        /// A half-second pause between checks; the check itself runs in the completed handler.
        /// </summary>
        private void bwCheckOpenedCM_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(500);
        }

        private void bwCheckOpenedCM_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Keeps the program alive while a Gemini Cutting Manager process exists or at least two
        /// device buttons are listed. Otherwise it kills every DmtxServer process and exits with
        /// code 1: one button and no Cutting Manager ends the program, while two buttons keep it
        /// running. Each pass that continues calls ImpostaLingua(false) and restarts the worker.
        /// </summary>
        private void bwCheckOpenedCM_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (ClassProcessi.GetProcessesByName("Gemini Cutting Manager").Length == 0 && DevicesButtons_List.Count < 2)
            {
                try
                {
                    Process[] process = ClassProcessi.GetProcessesByName(nome_processo_Server);
                    for (int i = 0; i < process.Length; i++)
                    {
                        process[i].Kill();
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show("COULD NOT CLOSE THE DMTX SERVER: " + exc.GetType() + "\r\n" + exc.Message, "ERROR");
                }
                // The program exits even when killing the server failed and only a message was
                // shown.
                Environment.Exit(1);                
            }
            else
            {
                ImpostaLingua(false);
                if (!bwCheckOpenedCM.IsBusy)
                {
                    bwCheckOpenedCM.RunWorkerAsync();
                }
            }
        }
        #endregion

        /// <summary>
        /// Kills every process named by nome_processo_Server when the form closes; a failure is
        /// shown but does not stop the close.
        /// </summary>
        private void DeviceSelectorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Process[] process = ClassProcessi.GetProcessesByName(nome_processo_Server);
                for (int i = 0; i < process.Length; i++)
                {
                    process[i].Kill();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("COULD NOT CLOSE THE DMTX SERVER: " + exc.GetType() + "\r\n" + exc.Message, "ERROR");
            }
        }        
        #endregion
    }
}
