/*
 * Declares the state of the program's main Windows Forms window: layout panels, inputs, dialogs, a
 * serial port, background workers, references to other forms, raw unmanaged pointers, many path
 * strings, integer counters and settings, two XML documents and a long list of text fields,
 * followed by one cleanup method. Nothing here assigns a value, so every field starts at its
 * language default: null for references, arrays and pointers, false for bools and 0 for numbers.
 * DisposeComponents releases only what has been added to the components container and leaves every
 * other field as it is.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Xml;



namespace Gemini
{
	public partial class MainForm : Form
	{
		#region Attributes

		/// <summary>
		/// Holds components that are released together when the container is disposed in DisposeComponents.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// A System.IO.Ports.SerialPort throws InvalidOperationException when Open is called on a
		/// port that is already open, and UnauthorizedAccessException when another process holds
		/// the port, so any code that opens it must check IsOpen first.
		/// </summary>
		private System.IO.Ports.SerialPort serialPort1;
		private System.Windows.Forms.Button btnOpen;
		/// <summary>
		/// OpenFileDialog.ShowDialog returns DialogResult.OK only when the user confirms a choice,
		/// and FileName should be read only in that case.
		/// </summary>
		private OpenFileDialog OpenPdfDialog;
		/// <summary>
		/// A BackgroundWorker runs DoWork on a thread-pool thread. When RunWorkerAsync is called
		/// from the UI thread, ProgressChanged and RunWorkerCompleted are raised back on that
		/// thread. Calling RunWorkerAsync again while IsBusy is true throws
		/// InvalidOperationException.
		/// </summary>
		private System.ComponentModel.BackgroundWorker bwCutJob;
		private System.Windows.Forms.Button btnSendHpgl;
		private System.Windows.Forms.TableLayoutPanel tabMain;
		private System.Windows.Forms.TableLayoutPanel tabTop;
		private System.Windows.Forms.GroupBox gbPreview;
		private System.Windows.Forms.PictureBox pbPreview;
		private System.Windows.Forms.TableLayoutPanel tabBottom;
		private System.Windows.Forms.TableLayoutPanel tabBottomLeft;
		private System.Windows.Forms.TextBox tbOffsetY;
		private System.Windows.Forms.TextBox tbOffsetX;
		private System.Windows.Forms.TableLayoutPanel tabCopyMode;
		private System.Windows.Forms.CheckBox cbDeterminedCutsONOFF;
		private System.Windows.Forms.CheckBox cbInfiniteCutsONOFF;
		private System.Windows.Forms.Label lblDeterminedCutsCounter;
		private System.Windows.Forms.Label lblInfiniteCutsCounter;
		private System.Windows.Forms.TextBox tbDeterminedCutsToDo;
		private System.Windows.Forms.TableLayoutPanel tabOpens;
		private System.Windows.Forms.TextBox tbCutSpeed;
		private System.Windows.Forms.Label lblCutForce;
		private System.Windows.Forms.Label lblCuttingSpeed;
		private System.Windows.Forms.TextBox tbCutForce;
		/// <summary>
		/// The tool strip holds drop-down buttons whose menu items are declared further down, so
		/// its Items order decides the order the menus show in.
		/// </summary>
		private System.Windows.Forms.ToolStrip ts;
		private System.Windows.Forms.ToolStripDropDownButton tsmAdvanced;
		private System.Windows.Forms.Label lblOffsetY;
		private System.Windows.Forms.Label lblOffsetYUnit;
		private System.Windows.Forms.Label lblOffsetX;
		private System.Windows.Forms.Label lblOffsetXUnit;
		private System.Windows.Forms.TableLayoutPanel tabBlackmarksSettings;
		private System.Windows.Forms.GroupBox gbCopyMode;
		private System.Windows.Forms.GroupBox gbBlackmarksSettings;
		private System.Windows.Forms.Button btnOffsetXMinus;
		private System.Windows.Forms.Button btnOffsetXPlus;
		private System.Windows.Forms.Button btnOffsetYMinus;
		private System.Windows.Forms.Button btnOffsetYPlus;
		private System.Windows.Forms.Button btnOpenLastJob;
		private System.Windows.Forms.GroupBox gbSpecialColor;
		private System.Windows.Forms.TableLayoutPanel tabSpecialColor;
		private System.Windows.Forms.ComboBox cmbSpecialLineType;
		private System.Windows.Forms.Label lblSpecialCutLength;
		private System.Windows.Forms.TextBox tbSpecialCutLength;
		private System.Windows.Forms.TextBox tbSpecialSpaceLength;
		private System.Windows.Forms.Label lblSpecialSpaceLength;
		private System.Windows.Forms.Label lblSpecialSpeed;
		private System.Windows.Forms.TextBox tbSpecialSpeed;
		private System.Windows.Forms.Label lblSpecialForce;
		private System.Windows.Forms.TextBox tbSpecialForce;
		private System.Windows.Forms.Label lblSpecialMultiple;
		private System.Windows.Forms.ComboBox cmbSpecialMultiple;
		private System.Windows.Forms.TextBox tbSpecialSpacing;
		private System.Windows.Forms.Label lblSpecialSpacing;
		private System.Windows.Forms.GroupBox gbTag;
		private System.Windows.Forms.TableLayoutPanel tabTag;
		private System.Windows.Forms.Label lblTagPasses;
		private System.Windows.Forms.ComboBox cmbTagPasses;
		private System.Windows.Forms.Label lblTagCutLength;
		private System.Windows.Forms.TextBox tbTagCutLength;
		private System.Windows.Forms.Label lblTagSpaceLength;
		private System.Windows.Forms.TextBox tbTagSpaceLength;
		private System.Windows.Forms.CheckBox cbTagEnableDash;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tsmiInitCutter;
		private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem italianoToolStripMenuItem;
		private System.Windows.Forms.GroupBox gbWorkingView;
		private System.Windows.Forms.TableLayoutPanel tabWorkingPerspective;
		private System.Windows.Forms.CheckBox cbLoadToLeft;
		private System.Windows.Forms.CheckBox cbLoadToRight;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnCutTest;
		private System.Windows.Forms.Button btnStopCutJob;
		private System.Windows.Forms.Button btnPauseResume;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.TableLayoutPanel tabTopCenter;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelWorkingGuide;
		private System.Windows.Forms.Button btnAboutWorkingView;
		private System.Windows.Forms.PictureBox pbWorkingGuide;
		private System.Windows.Forms.GroupBox gbSheetAlignment;
		private System.Windows.Forms.TableLayoutPanel tabSheetAlignment;
		private System.Windows.Forms.Button btnLoadSheet;
		private System.Windows.Forms.Button btnAboutSheetAlignment;
		private System.Windows.Forms.TableLayoutPanel tabModes;
		private System.Windows.Forms.GroupBox gbWorkingMode;
		private System.Windows.Forms.TableLayoutPanel tabWorkingMode;
		private System.Windows.Forms.CheckBox cbLabelMode;
		private System.Windows.Forms.CheckBox cbBoxMode;
		private System.Windows.Forms.Label lblStandardSheetSize;
		private System.Windows.Forms.TextBox tbCustomLength;
		private System.Windows.Forms.Label lblCustomWidth;
		private System.Windows.Forms.ComboBox cmbStandardSheetSize;
		private System.Windows.Forms.Label lblCustomLength;
		private System.Windows.Forms.TextBox tbCustomWidth;
		private System.Windows.Forms.TextBox tbSpecialNumberOfPasses;
		private System.Windows.Forms.Label lblSpecialNumberOfPasses;
		private System.Windows.Forms.GroupBox gbMarkMode;
		/// <summary>
		/// Unlike the other controls, this combo box is public, so any code holding a MainForm
		/// reference can read or change its selection directly.
		/// </summary>
		public System.Windows.Forms.ComboBox cmbMarkMode;
		/// <summary>
		/// Each of these workers is a separate instance, so each has its own IsBusy state and one
		/// can run while another is busy.
		/// </summary>
		private System.ComponentModel.BackgroundWorker bwProcessingCutJob;
		private System.ComponentModel.BackgroundWorker bwProcessingLoadSheet;
		private System.ComponentModel.BackgroundWorker bwCheckPlotterName;
		private System.Windows.Forms.Button btnAddSizes;
		private System.Windows.Forms.Button btnRemoveSizes;
		private System.Windows.Forms.TableLayoutPanel tabBottomCenter;
		private System.Windows.Forms.GroupBox gbJobLibrary;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Button btnExportLibrary;
		private System.Windows.Forms.Button btnImportLibrary;
		/// <summary>
		/// SaveFileDialog and OpenFileDialog are paired here, so a file exported through one can be
		/// picked again through the other, provided both use matching filters.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog sfdJobLibrary;
		private System.Windows.Forms.OpenFileDialog ofdJobLibrary;
		private System.Windows.Forms.ToolStripMenuItem koreanToolStripMenuItem;
		private System.Windows.Forms.ToolStripDropDownButton tsmHelp;
		private System.Windows.Forms.ToolStripMenuItem userManualToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem howToCutLabelsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem howToCutTagsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem howToCutBoxesWithCreasingToolToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem howToCutBoxesWithoutCreasingToolToolStripMenuItem;
        /// <summary>
        /// These form references stay null until they are assigned, so any use of them must first
        /// check for null or create the form.
        /// </summary>
        private SettingsForm objSettingsForm;
        private ReportForm objReportForm;
        private WorkingGuideForm objWorkingGuideForm;
        private SplashForm objSplashForm;
        private EditSizesForm objEditSizesForm;
        private UnitAccessForm objUnitAccessForm;
        private SaveNewDefaultSetForm objSaveNewDefaultSetForm;
        private ClassSwLicense mySwLicense;
        private string camera_cinesi_vid_pid_1;
        private string camera_cinesi_vid_pid_2;
        private string camera_hd_vid;
        /// <summary>
        /// As a plain int this starts at 0 before any assignment, so 0 is also the value read
        /// before any camera number has been set.
        /// </summary>
        private int current_cam_num; // current Camera number
        private bool camera_cinesi_presente;
        private bool camera_hd_presente;
        /// <summary>
        /// Pointer fields like these need the unsafe modifier and a project built with unsafe code
        /// allowed. The garbage collector does not track what they address, and DisposeComponents
        /// does not touch them, so whatever they point at has to be freed by the code that obtained
        /// it.
        /// </summary>
        private unsafe void* hRead;
        private unsafe void* hWrite;
        private unsafe void* plotterHandle;
        
        private string graphtec_vid;

        /// <summary>
        /// An sbyte* is how .NET exposes a C char buffer, and the String(sbyte*) constructor reads
        /// such a pointer up to its first zero byte. Each pointer here is null until assigned, and
        /// dereferencing it while still null raises an access violation rather than a managed
        /// exception.
        /// </summary>
        private unsafe sbyte* IstruzionePlotter;
        private unsafe sbyte* send_istruzione;
        private unsafe sbyte* DatoPlotter;
        private unsafe sbyte* FileGPGL_char_to_send;
        private unsafe sbyte* BufferClear;
        private unsafe sbyte* MuoviRulli;
        private unsafe sbyte* FermaRulli;
        private unsafe sbyte* InitComandiGPGL;
        private unsafe sbyte* DisabilitaSensoriMedia;
        private unsafe sbyte* ToolUpSpeed_char;
        private unsafe sbyte* ToolUpSpeedMax;
        private unsafe sbyte* ToolUpSpeedAuto;
        private unsafe sbyte* InitCutterSettings;
        private unsafe sbyte* InitCutterSetNames;
        private unsafe sbyte* StartCheckMark;

        /// <summary>
        /// These flags all start false, so until one of them is set no case that tests them is
        /// taken.
        /// </summary>
        private bool PlotterCE6000_Plus;
        private bool PlotterCE6000;
        private bool PlotterCE7000_40;
        private bool PlotterCE7000_60;
        private bool PlotterCE8000_40;

        private string NomePortaSeriale;

        private string versione_feeder;
        private int val_versione_feeder;

        private string nome;
        private string nome_senza_percorso;
        private string path_PROGRAMFILES_interface;
        private string path_lato_sx;
        private string path_lato_sx_pack;
        private string path_lato_dx;
        private string path_lato_dx_pack;
        private string path_HOME;	
        private string path_CUSTOM_HOME;
        private string path_DATA;
        private string path_REPORT;	
        private string path_nome_lastjob;
        private string path_HPGL;
        private string path_Preview;
        private string path_Config;
        private string path_LanguagesXml;
        private string path_SavedSettingsXml;
        private string path_InstallRelease;
        private string path_SheetsSizes;
        private string path_JobLibraries;
        private string path_Manual;
        private string path_DeviceSelector;
        private string path_DevicesNames;
        private string LogPath;
        private string nome_processo_Server;
        private string path_Server;
        private string path_DmtxFiles;
        private string path_ServerSettings;
        private string path_ReadWritePath;
        
        /// <summary>
        /// Both bools start false, so the behaviours they guard stay off until they are set.
        /// </summary>
        private bool SerieDiTagli;
        private bool SalvaAllineamenti;

        private int feeder_advancement_val;

        /// <summary>
        /// These counters start at 0, so a count shown before any assignment reads as zero.
        /// </summary>
        private int CutTestEffettuati;
        private int check_TagliDaEseguire;
        private int TagliEffettuati;
        private int TagliDaEseguire;

        /// <summary>
        /// The int[] fields are null until an array is created, so indexing them earlier throws
        /// NullReferenceException. Their length is fixed when the array is made and does not grow.
        /// </summary>
        private int[] EstremiAreaAltoDestra;
        private int[] CoordinatePenna;
        private int[] CoordinateSecondoRiferimento;               
        /// <summary>
        /// C# accepts Unicode letters such as à in identifiers, so the source file must be saved in
        /// an encoding that keeps that character, or the names will no longer match where they are
        /// used.
        /// </summary>
        private int CoordinateCartaAMetàArea_pictureBox;
        private int CoordinateCartaSpostataDaRulloFeeder;       
        private int CoordinateCartaAMetàArea_plotter;
        private int NuoveCoordinateCartaAMetàArea_plotter;

        private int check_distanza_fra_bm;
        private int larghezza_crocini;
        private int lunghezza_crocini;
        /// <summary>
        /// Starts false, so no cancellation request is in place until something sets it to true.
        /// </summary>
        private bool CancelCutJob;
        private bool risposta_non_ricevuta;
        private bool fogli_finiti;
        private bool riferimento_non_trovato;

        private int OffsetX;
        private int OffsetY;

        private int SpecialCutLength_int;
        private int SpecialSpaceLength_int;
        private int check_SpecialCutLength_int;
        private int check_SpecialSpaceLength_int;

        private int check_SpecialSpeed_int;
        private int check_SpecialForce_int;

        private int check_SpecialSpacing_int;

        private int check_SpecialNumberOfPasses;

        private int CutForce;
        private int CutSpeed;
        
        private int TagCutLength_int;
        private int TagSpaceLength_int;

        private int check_larghezza_foglio;
        private int check_lunghezza_foglio;

        private int check_CutForce;
        private int check_CutSpeed;
        private int check_TagCutLength_int;
        private int check_TagSpaceLength_int;

        private int correzione_carta_girata_Y;
        private int correzione_2_blackmark;
        /// <summary>
        /// These two are also sbyte* pointers, declared among int settings, and follow the same
        /// null-until-assigned rule as the pointer block above.
        /// </summary>
        private unsafe sbyte* rincorsa_foglio_char;
        private unsafe sbyte* scarica_foglio_char;

        /// <summary>
        /// Another identifier containing à, so the same source-encoding rule applies.
        /// </summary>
        private int modalità_mark;

        private int modalità_special_color;

        private int offset_penna_in_avanti;

        private int grafica_punto_più_lontano;
        private int grafica_punto_più_vicino;
        private int grafica_lunghezza;

        private int grafica_punto_più_alto;
        private int grafica_punto_più_basso;
        private int grafica_larghezza;

        private int grafica_lunghezza_misurata;
        private int grafica_larghezza_misurata;

        /// <summary>
        /// This is the only double among these measurements, so when it is assigned from int
        /// lengths, at least one side of the division must be converted to double first, or the
        /// quotient is truncated.
        /// </summary>
        private double rapporto_lunghezza_larghezza;
        private int coeff_larghezza_misurata;

        private unsafe sbyte* FileHPGL_char;
        /// <summary>
        /// Named by a short code; only its type is set here.
        /// </summary>
        private int maj;

        private string ComandoFigureOrdinate;
        private string ComandoCordonaturaFigure;

        private string approssimazione_curva;

        private int check_multiple;

        private double coeff_angolare_magenta;
        private double q_magenta;

        private double coeff_angolare_distanza;

        private int numero_passate_aggiuntive;
        private int check_passes;

        private int numero_passate_aggiuntive_magenta;
        private int check_passes_magenta;

        /// <summary>
        /// The list stays null until it is constructed, so calling Add or Count before that throws
        /// NullReferenceException.
        /// </summary>
        private List<string> Lista_System_String;
        private string FileGPGL_System_String;
        private string Cordonatura_System_String;

        private int inizio_comandi_segmento_magenta;
        private int fine_comandi_segmento_magenta;
        private int numero_parallele;
        /// <summary>
        /// A rectangular two-dimensional array whose two sizes are both fixed when it is created.
        /// GetLength(0) gives the row count and GetLength(1) the column count, and writing past
        /// either throws IndexOutOfRangeException.
        /// </summary>
        private string[,] polilinee_parallele;

        //Report_Add
        private string newReport;
        private string nome_file_Report;
        private int nspLength;
        private int new_row;
        private int number_of_tabs;
        /// <summary>
        /// Hours, minutes and seconds are kept as three separate ints, so turning a total number of
        /// seconds into them takes division and remainder, for example 3725 seconds gives 1 hour, 2
        /// minutes and 5 seconds.
        /// </summary>
        private int time_hours;
        private int time_minutes;
        private int time_seconds;

        private string date_time_start;
        private int time_start;
        private int time_pause;
        private bool ottieni_time_start_pause;
        private int time_start_pause;
        private int time_elapsed;

        private int dongles_count;
        private bool linee_magenta_presenti;
        private bool contorni_mancanti;

        private int lingua_selezionata;

        /// <summary>
        /// XmlDocument comes from System.Xml. Both documents are null until they are created and
        /// loaded, so SelectSingleNode or similar calls before that throw NullReferenceException.
        /// </summary>
        private XmlDocument LanguagesXml;
        private XmlDocument SavedSettingsXml;

        /// <summary>
        /// A single private string modifier covers every name in this comma-separated list, so all
        /// of them share the same access and all start null. Concatenating a null string gives an
        /// empty result, but calling a method on one throws.
        /// </summary>
        private string Pause_String,
               Resume_String,
               Of_String,
               Cancel_String,
               Check_String,
               LoadSheet_String,
               MsgError_String,
               MsgPlotterNotFound_String,
               MsgLoadMedia_String,
               MsgFeederNotFound_String,
               MsgEnterValidOffsets_String,
               MsgEnterValidSheetWidth_String,
               MsgEnterValidSheetLength_String,
               MsgSheetWidthLess210_String,
               MsgSheetLengthLess297_String,
               MsgForceFromTo_String,
               MsgEnterValidForce_String,
               MsgSpeedFromTo_String,
               MsgEnterValidSpeed_String,
               MsgTagCutLengthMaj0_String,
               MsgEnterTagCutLengthValid_String,
               MsgTagSpaceLengthMaj0_String,
               MsgEnterTagSpaceLength_String,
               MsgSpecialCutLengthMaj0_String,
               MsgEnterSpecialCutLengthValid_String,
               MsgSpecialSpaceLengthMaj0_String,
               MsgEnterSpecialSpaceLength_String,
               MsgSpacingMaj0_String,
               MsgEnterSpacing_String,
               MsgSpecialForceFromTo_String,
               MsgEnterSpecialForce_String,
               MsgSpecialSpeedFromTo_String,
               MsgEnterSpecialSpeed_String,
               MsgEnterCuts_String,
               MsgDongleNotFound_String,
               MsgSelectPdf_String,
               MsgLastJobNotFound_String,
               MsgOutOfSheets_String,
               MsgMediaNotFound_String,
               MsgMarkNotFound_String,
               MsgEnterOffY_String,
               MsgEnterOffX_String,
               MsgBlackmarkNotFound_String,
               MsgSettingsReset_String,
               MsgPlaceCreasingSphere_String,
               MsgPlaceCuttingBlade_String,
               MsgSpecialNumberOfPassesLess1_String,
               MsgSpecialNumberOfPassesInt_String,
               MsgCouldNotContactServers,
               MsgMaxActLimit,
               AskInit_String,
               Cutting_String,
               JobCanc_String,
               JobComp_String,
               CtComp_String,
               InitStart_String,
               InitComp_String,
               Processing_String,
               LoadingSheet_String,
               SheetLoaded_String,
               AskRemoveSheet_String,
               AboutWorkingView_dx_String,
               AboutWorkingView_sx_String,
               AboutSheetAlignment_String,
               AboutRestartFeeder_String,
               AboutMoveSheet_String,
               AboutSetBoxConstant_String,
               server_ip_String,
               server_port_String,
               PlotterName,
               PlotterSN,
               GeminiHubPort,
               ParentHubPort;

        /// <summary>
        /// The array's element type is the Control base class, so it can hold text boxes, check
        /// boxes and combo boxes together, and callers must cast to reach members specific to one
        /// type.
        /// </summary>
        private System.Windows.Forms.Control[] ControlliSettaggiTaglio;
        private CheckBox cbSettaggioTaglio;
        private ComboBox cmbSettaggioTaglio;

        
        private bool b_load_sheet;
        private bool b_CheckCrossPositioning;
        private bool b_CheckCamPositioning;

        /// <summary>
        /// Starts false; the text box, text string and group box declared with it are still null at
        /// that point.
        /// </summary>
        private bool numeri_decimali_con_virgola;
        private TextBox tb_check_virgola;
        /// <summary>
        /// With no access modifier, a class member is private by default, so this field has the
        /// same access as its neighbours.
        /// </summary>
        string tb_check_virgola_TextString;
        private GroupBox gb_check_virgola;

        private string CURRENT_DATE_PATTERN;
        private string CURRENT_DATE_AND_HOUR_PATTERN;

        /// <summary>
        /// ASCIIEncoding replaces every character above 0x7F with a question mark when encoding, so
        /// text such as à does not survive a round trip through it. The UTF8Encoding keeps such
        /// characters.
        /// </summary>
        private System.Text.ASCIIEncoding ascii_enc;
        private System.Text.UTF8Encoding utf8_enc;

        private string PrevCamParam;
        private string PrevOrientationParam;
        private string PrevCamResp;
        private string InstallRelease;
        private string versione;
        private int destra;
        private int sinistra;
        private string stringa_letta;
        
        #endregion





		/// <summary>
		/// Releases the components container on its own, apart from any other teardown, and leaves
		/// every field outside that container untouched.
		/// </summary>
		private void DisposeComponents()
		{
			// The container is null when nothing was ever added to it, and calling Dispose on null
			// would throw NullReferenceException.
			if( components != null )
			{
				// Container.Dispose disposes each component that was added to the container.
				components.Dispose();
			}

		}	// End DisposeComponents().


	
	
	
	
	
	}	// End MainForm.


}	// End namespace Gemini.
