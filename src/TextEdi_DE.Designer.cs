namespace TextEdi
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	public partial class TextEdi_DE : Form
	{
		private OpenFileDialog openFileDialog1;
		public Thread IsCurrentThread;
		public TextBox textBox1;
		private ToolStrip toolStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem saveToolStripMenuItem;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem readmeToolStripMenuItem;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private MenuStrip menuStrip1;
		private SaveFileDialog saveFileDialog1;
		private ToolStripButton closeToolButton;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton openASCIIButton;
		private ToolStripButton saveButton;
		private ToolStripButton cutToolStripButton;
		private ToolStripButton copyToolStripButton;
		private ToolStripButton pasteToolStripButton;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton helpToolStripButton;
		private MessageBox AboutBox;
		private FileInfo OpenFileInfo;
		private ToolStripSeparator toolStripSeparator;
		private ToolStripMenuItem closeToolStripMenuItem;
		private Color TBForeColor;
		private Color TBBackColor;
		private FontStyle FontStyle;
		private ToolStripSeparator toolStripSeparator4;
		private Label StatusBar;
		private ValueType MousePositionClick;
		private ValueType MousePositionStart;
		private ValueType MousePositionEnd;
		private ValueType SysIntBuffy;
		private System.Windows.Forms.Timer timer1;
		private ToolStripButton toolButtonStart;
		private EncodingInfo[] EncodInfo;
		public static InputLanguageCollection AvailableLanguages;
		public static Encoding ActualEncoding;
		public static UnicodeEncoding SetEncoding;
		private CultureInfo[] AvailableCultures;
		private string[] Basic_Encodings_Names;
		private Encoding[] Basic_Encodings;
		private ToolStripMenuItem editToolStripMenuItem;
		private ToolStripMenuItem cutToolStripMenuItem;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem selectAllToolStripMenuItem;
		private ToolStripMenuItem undoToolStripMenuItem;
		private ToolStripMenuItem redoToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		public static CultureInfo MainCultureInfo;
		private ToolStripMenuItem SetDateToolStripMenuItem;
		private ToolStripSeparator toolStripSeparatorDate;
		private ToolStripMenuItem configureToolStripMenuItem;
		private ToolStripMenuItem alignLeftToolStripMenuItem;
		private ToolStripMenuItem leftToolStripMenuItem;
		private ToolStripMenuItem centerToolStripMenuItem;
		private ToolStripMenuItem rightToolStripMenuItem;
		private ToolStripMenuItem styleToolStripMenuItem;
		private ToolStripMenuItem blackOnWhiteToolStripMenuItem;
		private ToolStripMenuItem yellowOnBlackToolStripMenuItem;
		private ToolStripMenuItem blueOnWhiteToolStripMenuItem;
		private ToolStripMenuItem oliveToolStripMenuItem;
		private System.Windows.Forms.Timer PosChangedTimer;
        private ToolStripMenuItem fontToolStripMenuItem;
        private string FontFamily;
		private ToolStripMenuItem typeToolStripMenuItem;
		private ToolStripMenuItem arialToolStripMenuItem;
		private ToolStripMenuItem arialBlackToolStripMenuItem;
		private ToolStripMenuItem courierNewToolStripMenuItem;
		private ToolStripMenuItem timesNewRomanToolStripMenuItem;
		private ToolStripMenuItem sizeToolStripMenuItem;
		private ToolStripMenuItem smallToolStripMenuItem;
		private ToolStripMenuItem normalToolStripMenuItem;
		private ToolStripMenuItem tallToolStripMenuItem;
		private ToolStripMenuItem biggestToolStripMenuItem;
		private ToolStripMenuItem styleToolStripMenuItem1;
		private ToolStripMenuItem regularToolStripMenuItem;
		private ToolStripMenuItem boldToolStripMenuItem;
		private ToolStripMenuItem italicToolStripMenuItem;
		private ToolStripMenuItem languageToolStripMenuItem;
		private string MachineName;
		private string DomainName;
		private System.Windows.Forms.Timer StartUpTimer;
		private ToolStripMenuItem newASCIIToolStripMenuItem;
		private NotifyIcon notifyIcon2;
		private System.Windows.Forms.Timer ShowIconCorrectTime;
        private float FontSize;
        private ToolStripMenuItem customizeToolStripMenuItem;
		private FontDialog fontDialog1;
		private ToolStripMenuItem customizeToolStripMenuItem1;
		private ColorDialog colorDialog1;
		private ToolStripMenuItem customizeBackgroundToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem searchToolStripMenuItem;
		private Panel panel1;
		private Label labelReplace;
		private Label labelSearch;
		private TextBox textBoxReplace;
		private TextBox textBoxSearch;
		private MenuStrip menuStrip2;
		private ToolStripMenuItem searchToolStripMenuItem1;
		private ToolStripMenuItem replaceToolStripMenuItem;
		private Button buttonSearch;
		private Button buttonSearchAgain;
		private Button buttonReplaceAll;
		private Button buttonReplace;
		private ToolStripMenuItem replaceToolStripMenuItem1;
		private Button buttonClose;
		private int SearchFoundIndex;
		private int SearchAgainPoint;
		private ToolStripSeparator toolStripButton2;
		private CheckBox checkBoxCase;
		private CheckBox checkBoxWord;
		public static bool FileChanged;
		private static bool UndoOK;
		private static bool FirstStarted;
		private bool AskSaveFile;
		public static string FileNameString;
		public static string PathNameString;
		public static string OnlyFileName;
		public static string FileNameBuffy;
		public static string ShowFileString;
		public static string HelpFileString;
		public static string HeaderString;
		public static string SavetimeString;
		public static string FileChangedString;
		private static string BuffyString;
		private ToolStripComboBox toolStripComboBoxCultures;
		private bool Culture_Set;
		private int CultureIndex;
		private ToolStripMenuItem languageToolStripMenuItem1;
		private bool Encoding_Set;
		private int LanguageIndex;
		private ToolStripComboBox toolStripComboBoxLanguage;
		private bool Language_Set;
		private bool FontFam_Set;
		private bool FontSize_Set;
		private string[] ReadSettingsLines;
		private int SetBarIconCounter;
		private static string SettingsFile;
		private DialogResult GetResultFromVoidFunctions;
		private ToolStripMenuItem displaySettingsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem saveToolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripMenuItem boldItalicToolStripMenuItem;
		private ToolStripButton toolStripButton1;
		private ToolStripButton toolStripButton3;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripButton toolStripButtonBold;
		private ToolStripButton toolStripButtonItalic;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripComboBox toolStripComboBoxFontFamily;
		private ToolStripComboBox toolStripComboBoxFSize;
		private ToolStripButton toolStripButtonMinus;
		private ToolStripTextBox TextBoxSize;
		private ToolStripButton toolStripButtonPlus;
		private ToolStripMenuItem wrapTextToolStripMenuItem;
		private bool DoNotSetFontSizeDropDown;
		private bool SelectionChangeIgnore;
		private bool DoNotBuffer;
		private bool TextFontFamSizeDropDownAct;
		private byte PosChangedCounter;
		private byte ShowIconCorrectionTimer;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem printPreviewToolStripMenuItem;
		private ToolStripMenuItem printToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator14;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private PrintPreviewDialog printPreviewDialog1;
		private PrintDialog printDialog1;
		private bool PrintPageNr;
		private bool PrintTriggered;
		public FontFamily[] ExistingFontFamilies;
		private bool DragStarted;
		public static bool Search_replace;
		private ToolStripMenuItem codePageToolStripMenuItem;
		private ToolStripComboBox listBoxCodepages;
		private Label labelFound;
		private IContainer components;
		private int ActualCursorPosition;
		private int CodePageIndex;
		private string PrintString;
		private string PrintString_Sel;
		private sbyte PrintSelection;
		private ushort PageNr;
		private bool wrap;

		private void cp()
		{
            string lineEnd;
            string zero;

            byte index;

            IContainer container;
            DateTime now = DateTime.Now;
			string text = "";
			this.WriteSettingsToStringArray();
			index = 0;
			do
			{
				text = text + this.ReadSettingsLines[index] + "\r\n";
				index++;
			}
			while (index <= 27);
			lineEnd = "\r\n";
			zero = "0";
			text = text + now + lineEnd + zero + lineEnd + zero + lineEnd + zero + lineEnd + zero + lineEnd;
			try
			{
				File.WriteAllText(SettingsFile, text, Encoding.ASCII);
			}
			catch (IOException)
			{
                Stop_Deactivation_Main();
				MessageBox.Show("   Die Einstellungen konnten nicht gespeichert werden!   ", "FEHLER: Datei Fehler" + "        ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
            container = this.components;
            if (container != null)
			{
				container.Dispose();
			}
		}
	}
}
