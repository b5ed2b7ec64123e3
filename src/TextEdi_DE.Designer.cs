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
		public Thread MainThread;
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
		public InputLanguageCollection AvailableLanguages;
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
		private byte ShowIconCorrectionTicks;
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
		private int PrintSelection;
		private ushort PageNr;
		private bool wrap;
		private bool ReplaceAllHit;
		private ToolStripMenuItem openASCIIToolStripMenuItem;

		private void InitializeComponent()
		{
			this.components = new Container();
			this.menuStrip1 = new MenuStrip();
			this.fileToolStripMenuItem = new ToolStripMenuItem();
			this.newASCIIToolStripMenuItem = new ToolStripMenuItem();
			this.openASCIIToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator = new ToolStripSeparator();
			this.saveToolStripMenuItem = new ToolStripMenuItem();
			this.saveToolStripMenuItem1 = new ToolStripMenuItem();
			this.closeToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.printPreviewToolStripMenuItem = new ToolStripMenuItem();
			this.printToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator14 = new ToolStripSeparator();
			this.exitToolStripMenuItem = new ToolStripMenuItem();
			this.editToolStripMenuItem = new ToolStripMenuItem();
			this.undoToolStripMenuItem = new ToolStripMenuItem();
			this.redoToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.cutToolStripMenuItem = new ToolStripMenuItem();
			this.copyToolStripMenuItem = new ToolStripMenuItem();
			this.pasteToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator7 = new ToolStripSeparator();
			this.selectAllToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparatorDate = new ToolStripSeparator();
			this.SetDateToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator8 = new ToolStripSeparator();
			this.searchToolStripMenuItem = new ToolStripMenuItem();
			this.replaceToolStripMenuItem1 = new ToolStripMenuItem();
			this.configureToolStripMenuItem = new ToolStripMenuItem();
			this.alignLeftToolStripMenuItem = new ToolStripMenuItem();
			this.leftToolStripMenuItem = new ToolStripMenuItem();
			this.centerToolStripMenuItem = new ToolStripMenuItem();
			this.rightToolStripMenuItem = new ToolStripMenuItem();
			this.styleToolStripMenuItem = new ToolStripMenuItem();
			this.blackOnWhiteToolStripMenuItem = new ToolStripMenuItem();
			this.yellowOnBlackToolStripMenuItem = new ToolStripMenuItem();
			this.blueOnWhiteToolStripMenuItem = new ToolStripMenuItem();
			this.oliveToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator9 = new ToolStripSeparator();
			this.customizeToolStripMenuItem1 = new ToolStripMenuItem();
			this.customizeBackgroundToolStripMenuItem = new ToolStripMenuItem();
			this.fontToolStripMenuItem = new ToolStripMenuItem();
			this.typeToolStripMenuItem = new ToolStripMenuItem();
			this.arialToolStripMenuItem = new ToolStripMenuItem();
			this.arialBlackToolStripMenuItem = new ToolStripMenuItem();
			this.courierNewToolStripMenuItem = new ToolStripMenuItem();
			this.timesNewRomanToolStripMenuItem = new ToolStripMenuItem();
			this.sizeToolStripMenuItem = new ToolStripMenuItem();
			this.smallToolStripMenuItem = new ToolStripMenuItem();
			this.normalToolStripMenuItem = new ToolStripMenuItem();
			this.tallToolStripMenuItem = new ToolStripMenuItem();
			this.biggestToolStripMenuItem = new ToolStripMenuItem();
			this.styleToolStripMenuItem1 = new ToolStripMenuItem();
			this.regularToolStripMenuItem = new ToolStripMenuItem();
			this.boldToolStripMenuItem = new ToolStripMenuItem();
			this.italicToolStripMenuItem = new ToolStripMenuItem();
			this.boldItalicToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator10 = new ToolStripSeparator();
			this.customizeToolStripMenuItem = new ToolStripMenuItem();
			this.wrapTextToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.codePageToolStripMenuItem = new ToolStripMenuItem();
			this.listBoxCodepages = new ToolStripComboBox();
			this.languageToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripComboBoxCultures = new ToolStripComboBox();
			this.languageToolStripMenuItem1 = new ToolStripMenuItem();
			this.toolStripComboBoxLanguage = new ToolStripComboBox();
			this.helpToolStripMenuItem = new ToolStripMenuItem();
			this.readmeToolStripMenuItem = new ToolStripMenuItem();
			this.displaySettingsToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.aboutToolStripMenuItem = new ToolStripMenuItem();
			this.toolStrip1 = new ToolStrip();
			this.toolButtonStart = new ToolStripButton();
			this.openASCIIButton = new ToolStripButton();
			this.saveButton = new ToolStripButton();
			this.closeToolButton = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.cutToolStripButton = new ToolStripButton();
			this.copyToolStripButton = new ToolStripButton();
			this.pasteToolStripButton = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.helpToolStripButton = new ToolStripButton();
			this.toolStripSeparator12 = new ToolStripSeparator();
			this.toolStripButtonBold = new ToolStripButton();
			this.toolStripButtonItalic = new ToolStripButton();
			this.toolStripSeparator13 = new ToolStripSeparator();
			this.toolStripComboBoxFontFamily = new ToolStripComboBox();
			this.toolStripComboBoxFSize = new ToolStripComboBox();
			this.toolStripButtonMinus = new ToolStripButton();
			this.TextBoxSize = new ToolStripTextBox();
			this.toolStripButtonPlus = new ToolStripButton();
			this.StatusBar = new Label();
			this.textBox1 = new TextBox();
			this.panel1 = new Panel();
			this.menuStrip2 = new MenuStrip();
			this.searchToolStripMenuItem1 = new ToolStripMenuItem();
			this.replaceToolStripMenuItem = new ToolStripMenuItem();
			this.labelSearch = new Label();
			this.textBoxSearch = new TextBox();
			this.labelReplace = new Label();
			this.textBoxReplace = new TextBox();
			this.checkBoxCase = new CheckBox();
			this.checkBoxWord = new CheckBox();
			this.buttonSearch = new Button();
			this.buttonSearchAgain = new Button();
			this.buttonReplace = new Button();
			this.buttonReplaceAll = new Button();
			this.buttonClose = new Button();
			this.labelFound = new Label();
			this.openFileDialog1 = new OpenFileDialog();
			this.saveFileDialog1 = new SaveFileDialog();
			this.fontDialog1 = new FontDialog();
			this.colorDialog1 = new ColorDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printPreviewDialog1 = new PrintPreviewDialog();
			this.printDialog1 = new PrintDialog();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.PosChangedTimer = new System.Windows.Forms.Timer(this.components);
			this.StartUpTimer = new System.Windows.Forms.Timer(this.components);
			this.ShowIconCorrectTime = new System.Windows.Forms.Timer(this.components);
			this.notifyIcon2 = new NotifyIcon(this.components);
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.menuStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.editToolStripMenuItem,
			this.configureToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip1.Location = new Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.TabIndex = 0;
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.newASCIIToolStripMenuItem,
			this.openASCIIToolStripMenuItem,
			this.toolStripSeparator,
			this.saveToolStripMenuItem,
			this.saveToolStripMenuItem1,
			this.closeToolStripMenuItem,
			this.toolStripSeparator5,
			this.printPreviewToolStripMenuItem,
			this.printToolStripMenuItem,
			this.toolStripSeparator14,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Text = "&Datei";
			this.newASCIIToolStripMenuItem.Name = "newASCIIToolStripMenuItem";
			this.newASCIIToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.N;
			this.newASCIIToolStripMenuItem.Text = "&Neu";
			this.newASCIIToolStripMenuItem.Click += new EventHandler(this.toolButtonStart_Click);
			this.openASCIIToolStripMenuItem.Name = "openASCIIToolStripMenuItem";
			this.openASCIIToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
			this.openASCIIToolStripMenuItem.Text = "Ö&ffnen...";
			this.openASCIIToolStripMenuItem.Click += new EventHandler(this.openASCIIToolStripMenuItem_Click);
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
			this.saveToolStripMenuItem.Text = "&Speichern";
			this.saveToolStripMenuItem.Click += new EventHandler(this.saveButton_Click);
			this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
			this.saveToolStripMenuItem1.Text = "Speichern &unter...";
			this.saveToolStripMenuItem1.Click += new EventHandler(this.saveToolStripMenuItem_Click);
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.Text = "S&chließen";
			this.closeToolStripMenuItem.Click += new EventHandler(this.closeToolButton_Click);
			this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
			this.printPreviewToolStripMenuItem.Text = "Druck&vorschau...";
			this.printPreviewToolStripMenuItem.Click += new EventHandler(this.printPreviewToolStripMenuItem_Click);
			this.printToolStripMenuItem.Name = "printToolStripMenuItem";
			this.printToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.P;
			this.printToolStripMenuItem.Text = "&Drucken...";
			this.printToolStripMenuItem.Click += new EventHandler(this.printToolStripMenuItem_Click);
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "&Beenden";
			this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.undoToolStripMenuItem,
			this.redoToolStripMenuItem,
			this.toolStripSeparator6,
			this.cutToolStripMenuItem,
			this.copyToolStripMenuItem,
			this.pasteToolStripMenuItem,
			this.toolStripSeparator7,
			this.selectAllToolStripMenuItem,
			this.toolStripSeparatorDate,
			this.SetDateToolStripMenuItem,
			this.toolStripSeparator8,
			this.searchToolStripMenuItem,
			this.replaceToolStripMenuItem1});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Text = "&Bearbeiten";
			this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			this.undoToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Z;
			this.undoToolStripMenuItem.Text = "&Rückgängig";
			this.undoToolStripMenuItem.Click += new EventHandler(this.undoToolStripMenuItem_Click);
			this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
			this.redoToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Y;
			this.redoToolStripMenuItem.Text = "&Wiederholen";
			this.redoToolStripMenuItem.Click += new EventHandler(this.redoToolStripMenuItem_Click);
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			this.cutToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.X;
			this.cutToolStripMenuItem.Text = "&Ausschneiden";
			this.cutToolStripMenuItem.Click += new EventHandler(this.cutToolStripMenuItem_Click);
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
			this.copyToolStripMenuItem.Text = "&Kopieren";
			this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.V;
			this.pasteToolStripMenuItem.Text = "&Einfügen";
			this.pasteToolStripMenuItem.Click += new EventHandler(this.pasteToolStripMenuItem_Click);
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			this.selectAllToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.A;
			this.selectAllToolStripMenuItem.Text = "Alles &markieren";
			this.selectAllToolStripMenuItem.Click += new EventHandler(this.selectAllToolStripMenuItem_Click);
			this.SetDateToolStripMenuItem.Name = "SetDateToolStripMenuItem";
			this.SetDateToolStripMenuItem.ShortcutKeys = Keys.F5;
			this.SetDateToolStripMenuItem.Text = "&Datum und Uhrzeit";
			this.SetDateToolStripMenuItem.Click += new EventHandler(this.SetDateToolStripMenuItem_Click);
			this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
			this.searchToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.F;
			this.searchToolStripMenuItem.Text = "&Suchen...";
			this.searchToolStripMenuItem.Click += new EventHandler(this.searchToolStripMenuItem_Click);
			this.replaceToolStripMenuItem1.Name = "replaceToolStripMenuItem1";
			this.replaceToolStripMenuItem1.ShortcutKeys = Keys.Control | Keys.H;
			this.replaceToolStripMenuItem1.Text = "&Ersetzen...";
			this.replaceToolStripMenuItem1.Click += new EventHandler(this.replaceToolStripMenuItem1_Click);
			// 
			// configureToolStripMenuItem
			// 
			this.configureToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.alignLeftToolStripMenuItem,
			this.styleToolStripMenuItem,
			this.fontToolStripMenuItem,
			this.wrapTextToolStripMenuItem,
			this.toolStripSeparator3,
			this.codePageToolStripMenuItem,
			this.languageToolStripMenuItem,
			this.languageToolStripMenuItem1});
			this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
			this.configureToolStripMenuItem.Text = "F&ormat";
			this.alignLeftToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.leftToolStripMenuItem,
			this.centerToolStripMenuItem,
			this.rightToolStripMenuItem});
			this.alignLeftToolStripMenuItem.Name = "alignLeftToolStripMenuItem";
			this.alignLeftToolStripMenuItem.Text = "&Ausrichtung";
			this.leftToolStripMenuItem.Name = "leftToolStripMenuItem";
			this.leftToolStripMenuItem.Text = "&Links";
			this.leftToolStripMenuItem.Click += new EventHandler(this.leftToolStripMenuItem_Click);
			this.centerToolStripMenuItem.Name = "centerToolStripMenuItem";
			this.centerToolStripMenuItem.Text = "&Zentriert";
			this.centerToolStripMenuItem.Click += new EventHandler(this.centerToolStripMenuItem_Click);
			this.rightToolStripMenuItem.Name = "rightToolStripMenuItem";
			this.rightToolStripMenuItem.Text = "&Rechts";
			this.rightToolStripMenuItem.Click += new EventHandler(this.rightToolStripMenuItem_Click);
			this.styleToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.blackOnWhiteToolStripMenuItem,
			this.yellowOnBlackToolStripMenuItem,
			this.blueOnWhiteToolStripMenuItem,
			this.oliveToolStripMenuItem,
			this.toolStripSeparator9,
			this.customizeToolStripMenuItem1,
			this.customizeBackgroundToolStripMenuItem});
			this.styleToolStripMenuItem.Name = "styleToolStripMenuItem";
			this.styleToolStripMenuItem.Text = "&Farben";
			this.blackOnWhiteToolStripMenuItem.Name = "blackOnWhiteToolStripMenuItem";
			this.blackOnWhiteToolStripMenuItem.Text = "Schwarz auf Weiß";
			this.blackOnWhiteToolStripMenuItem.Click += new EventHandler(this.blackOnWhiteToolStripMenuItem_Click);
			this.yellowOnBlackToolStripMenuItem.Name = "yellowOnBlackToolStripMenuItem";
			this.yellowOnBlackToolStripMenuItem.Text = "Gelb auf Schwarz";
			this.yellowOnBlackToolStripMenuItem.Click += new EventHandler(this.yellowOnBlackToolStripMenuItem_Click);
			this.blueOnWhiteToolStripMenuItem.Name = "blueOnWhiteToolStripMenuItem";
			this.blueOnWhiteToolStripMenuItem.Text = "Blau auf Weiß";
			this.blueOnWhiteToolStripMenuItem.Click += new EventHandler(this.blueOnWhiteToolStripMenuItem_Click);
			this.oliveToolStripMenuItem.Name = "oliveToolStripMenuItem";
			this.oliveToolStripMenuItem.Text = "Oliv auf Hellgelb";
			this.oliveToolStripMenuItem.Click += new EventHandler(this.oliveToolStripMenuItem_Click);
			this.customizeToolStripMenuItem1.Name = "customizeToolStripMenuItem1";
			this.customizeToolStripMenuItem1.Text = "&Textfarbe...";
			this.customizeToolStripMenuItem1.Click += new EventHandler(this.customizeToolStripMenuItem1_Click);
			this.customizeBackgroundToolStripMenuItem.Name = "customizeBackgroundToolStripMenuItem";
			this.customizeBackgroundToolStripMenuItem.Text = "&Hintergrundfarbe...";
			this.customizeBackgroundToolStripMenuItem.Click += new EventHandler(this.customizeBackgroundToolStripMenuItem_Click);
			this.fontToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.typeToolStripMenuItem,
			this.sizeToolStripMenuItem,
			this.styleToolStripMenuItem1,
			this.toolStripSeparator10,
			this.customizeToolStripMenuItem});
			this.fontToolStripMenuItem.Name = "fontToolStripMenuItem";
			this.fontToolStripMenuItem.Text = "&Schrift";
			this.typeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.arialToolStripMenuItem,
			this.arialBlackToolStripMenuItem,
			this.courierNewToolStripMenuItem,
			this.timesNewRomanToolStripMenuItem});
			this.typeToolStripMenuItem.Name = "typeToolStripMenuItem";
			this.typeToolStripMenuItem.Text = "Schrift&art";
			this.arialToolStripMenuItem.Name = "arialToolStripMenuItem";
			this.arialToolStripMenuItem.Text = "Microsoft Sans Serif";
			this.arialToolStripMenuItem.Click += new EventHandler(this.MSSansSerifToolStripMenuItem_Click);
			this.arialBlackToolStripMenuItem.Name = "arialBlackToolStripMenuItem";
			this.arialBlackToolStripMenuItem.Text = "Arial Black";
			this.arialBlackToolStripMenuItem.Click += new EventHandler(this.arialBlackToolStripMenuItem_Click);
			this.courierNewToolStripMenuItem.Name = "courierNewToolStripMenuItem";
			this.courierNewToolStripMenuItem.Text = "Courier New";
			this.courierNewToolStripMenuItem.Click += new EventHandler(this.courierNewToolStripMenuItem_Click);
			this.timesNewRomanToolStripMenuItem.Name = "timesNewRomanToolStripMenuItem";
			this.timesNewRomanToolStripMenuItem.Text = "Times New Roman";
			this.timesNewRomanToolStripMenuItem.Click += new EventHandler(this.timesNewRomanToolStripMenuItem_Click);
			this.sizeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.smallToolStripMenuItem,
			this.normalToolStripMenuItem,
			this.tallToolStripMenuItem,
			this.biggestToolStripMenuItem});
			this.sizeToolStripMenuItem.Name = "sizeToolStripMenuItem";
			this.sizeToolStripMenuItem.Text = "&Größe";
			this.smallToolStripMenuItem.Name = "smallToolStripMenuItem";
			this.smallToolStripMenuItem.Text = "&Klein";
			this.smallToolStripMenuItem.Click += new EventHandler(this.smallToolStripMenuItem_Click);
			this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
			this.normalToolStripMenuItem.Text = "&Normal";
			this.normalToolStripMenuItem.Click += new EventHandler(this.normalToolStripMenuItem_Click);
			this.tallToolStripMenuItem.Name = "tallToolStripMenuItem";
			this.tallToolStripMenuItem.Text = "&Groß";
			this.tallToolStripMenuItem.Click += new EventHandler(this.tallToolStripMenuItem_Click);
			this.biggestToolStripMenuItem.Name = "biggestToolStripMenuItem";
			this.biggestToolStripMenuItem.Text = "&Sehr groß";
			this.biggestToolStripMenuItem.Click += new EventHandler(this.biggestToolStripMenuItem_Click);
			this.styleToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
			this.regularToolStripMenuItem,
			this.boldToolStripMenuItem,
			this.italicToolStripMenuItem,
			this.boldItalicToolStripMenuItem});
			this.styleToolStripMenuItem1.Name = "styleToolStripMenuItem1";
			this.styleToolStripMenuItem1.Text = "S&til";
			this.regularToolStripMenuItem.Name = "regularToolStripMenuItem";
			this.regularToolStripMenuItem.Text = "&Standard";
			this.regularToolStripMenuItem.Click += new EventHandler(this.regularToolStripMenuItem_Click);
			this.boldToolStripMenuItem.Name = "boldToolStripMenuItem";
			this.boldToolStripMenuItem.Text = "&Fett";
			this.boldToolStripMenuItem.Click += new EventHandler(this.boldToolStripMenuItem_Click);
			this.italicToolStripMenuItem.Name = "italicToolStripMenuItem";
			this.italicToolStripMenuItem.Text = "&Kursiv";
			this.italicToolStripMenuItem.Click += new EventHandler(this.italicToolStripMenuItem_Click);
			this.boldItalicToolStripMenuItem.Name = "boldItalicToolStripMenuItem";
			this.boldItalicToolStripMenuItem.Text = "Fett K&ursiv";
			this.boldItalicToolStripMenuItem.Click += new EventHandler(this.boldItalicToolStripMenuItem_Click);
			this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
			this.customizeToolStripMenuItem.Text = "Schrift &anpassen...";
			this.customizeToolStripMenuItem.Click += new EventHandler(this.customizeToolStripMenuItem_Click);
			this.wrapTextToolStripMenuItem.Name = "wrapTextToolStripMenuItem";
			this.wrapTextToolStripMenuItem.Text = "Volle Zeile";
			this.wrapTextToolStripMenuItem.Click += new EventHandler(this.wrapTextToolStripMenuItem_Click);
			// 
			// codePageToolStripMenuItem, languageToolStripMenuItem, languageToolStripMenuItem1
			// 
			this.codePageToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.listBoxCodepages});
			this.codePageToolStripMenuItem.Name = "codePageToolStripMenuItem";
			this.codePageToolStripMenuItem.Text = "&Codierung";
			this.codePageToolStripMenuItem.Click += new EventHandler(this.codePageToolStripMenuItem_Click);
			this.listBoxCodepages.DropDownStyle = ComboBoxStyle.DropDownList;
			this.listBoxCodepages.Name = "listBoxCodepages";
			this.listBoxCodepages.SelectedIndexChanged += new EventHandler(this.listBoxCodepages_SelectedIndexChanged);
			this.listBoxCodepages.DropDownClosed += new EventHandler(this.listBoxCodepages_DropDownClosed);
			this.listBoxCodepages.Click += new EventHandler(this.listBoxCodepages_Click);
			this.listBoxCodepages.DropDown += new EventHandler(this.listBoxCodepages_DropDown);
			this.listBoxCodepages.Enter += new EventHandler(this.listBoxCodepages_Enter);
			this.languageToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.toolStripComboBoxCultures});
			this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
			this.languageToolStripMenuItem.Text = "&Kultur";
			this.languageToolStripMenuItem.Click += new EventHandler(this.languageToolStripMenuItem_Click);
			this.toolStripComboBoxCultures.DropDownStyle = ComboBoxStyle.DropDownList;
			this.toolStripComboBoxCultures.Name = "toolStripComboBoxCultures";
			this.toolStripComboBoxCultures.Click += new EventHandler(this.toolStripComboBoxCultures_Click);
			this.toolStripComboBoxCultures.DropDown += new EventHandler(this.toolStripComboBoxCultures_DropDown);
			this.toolStripComboBoxCultures.DropDownClosed += new EventHandler(this.toolStripComboBoxCultures_DropDownClosed);
			this.toolStripComboBoxCultures.Enter += new EventHandler(this.toolStripComboBoxCultures_Enter);
			this.toolStripComboBoxCultures.SelectedIndexChanged += new EventHandler(this.toolStripComboBoxCultures_SelectedIndexChanged);
			this.languageToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
			this.toolStripComboBoxLanguage});
			this.languageToolStripMenuItem1.Name = "languageToolStripMenuItem1";
			this.languageToolStripMenuItem1.Text = "&Eingabesprache";
			this.languageToolStripMenuItem1.Click += new EventHandler(this.languageToolStripMenuItem1_Click);
			this.toolStripComboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.toolStripComboBoxLanguage.Name = "toolStripComboBoxLanguage";
			this.toolStripComboBoxLanguage.Click += new EventHandler(this.toolStripComboBoxLanguage_Click);
			this.toolStripComboBoxLanguage.DropDown += new EventHandler(this.toolStripComboBoxLanguage_DropDown);
			this.toolStripComboBoxLanguage.DropDownClosed += new EventHandler(this.toolStripComboBoxLanguage_DropDownClosed);
			this.toolStripComboBoxLanguage.SelectedIndexChanged += new EventHandler(this.toolStripComboBoxLanguage_SelectedIndexChanged);
			this.toolStripComboBoxLanguage.Enter += new EventHandler(this.toolStripComboBoxLanguage_Enter);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.readmeToolStripMenuItem,
			this.displaySettingsToolStripMenuItem,
			this.toolStripSeparator4,
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Text = "&Hilfe";
			this.helpToolStripMenuItem.Click += new EventHandler(this.helpToolStripMenuItem_Click);
			this.readmeToolStripMenuItem.Name = "readmeToolStripMenuItem";
			this.readmeToolStripMenuItem.ShortcutKeys = Keys.F1;
			this.readmeToolStripMenuItem.Text = "&Hilfe anzeigen";
			this.readmeToolStripMenuItem.Click += new EventHandler(this.helpToolStripButton_Click);
			this.displaySettingsToolStripMenuItem.Name = "displaySettingsToolStripMenuItem";
			this.displaySettingsToolStripMenuItem.Text = "&Einstellungen";
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Text = "Ü&ber TextEdi...";
			this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
			this.toolButtonStart,
			this.openASCIIButton,
			this.saveButton,
			this.closeToolButton,
			this.toolStripSeparator1,
			this.cutToolStripButton,
			this.copyToolStripButton,
			this.pasteToolStripButton,
			this.toolStripSeparator2,
			this.helpToolStripButton,
			this.toolStripSeparator12,
			this.toolStripButtonBold,
			this.toolStripButtonItalic,
			this.toolStripSeparator13,
			this.toolStripComboBoxFontFamily,
			this.toolStripComboBoxFSize,
			this.toolStripButtonMinus,
			this.TextBoxSize,
			this.toolStripButtonPlus});
			this.toolStrip1.Location = new Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.TabIndex = 1;
			this.toolButtonStart.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolButtonStart.Name = "toolButtonStart";
			this.toolButtonStart.Text = "Neu";
			this.toolButtonStart.Click += new EventHandler(this.toolButtonStart_Click);
			this.openASCIIButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.openASCIIButton.Name = "openASCIIButton";
			this.openASCIIButton.Text = "Öffnen";
			this.openASCIIButton.Click += new EventHandler(this.openASCIIToolStripMenuItem_Click);
			this.saveButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.saveButton.Name = "saveButton";
			this.saveButton.Text = "Speichern";
			this.saveButton.Click += new EventHandler(this.saveButton_Click);
			this.closeToolButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.closeToolButton.Name = "closeToolButton";
			this.closeToolButton.Text = "Schließen";
			this.closeToolButton.Click += new EventHandler(this.closeToolButton_Click);
			this.cutToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.cutToolStripButton.Name = "cutToolStripButton";
			this.cutToolStripButton.Text = "Ausschneiden";
			this.cutToolStripButton.Click += new EventHandler(this.cutToolStripMenuItem_Click);
			this.copyToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.copyToolStripButton.Name = "copyToolStripButton";
			this.copyToolStripButton.Text = "Kopieren";
			this.copyToolStripButton.Click += new EventHandler(this.copyToolStripMenuItem_Click);
			this.pasteToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.pasteToolStripButton.Name = "pasteToolStripButton";
			this.pasteToolStripButton.Text = "Einfügen";
			this.pasteToolStripButton.Click += new EventHandler(this.pasteToolStripMenuItem_Click);
			this.helpToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.helpToolStripButton.Name = "helpToolStripButton";
			this.helpToolStripButton.Text = "Hilfe";
			this.helpToolStripButton.Click += new EventHandler(this.helpToolStripButton_Click);
			this.toolStripButtonBold.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripButtonBold.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
			this.toolStripButtonBold.Name = "toolStripButtonBold";
			this.toolStripButtonBold.Text = "F";
			this.toolStripButtonBold.ToolTipText = "Fett";
			this.toolStripButtonBold.Click += new EventHandler(this.toolStripButtonBold_Click);
			this.toolStripButtonItalic.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripButtonItalic.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Italic);
			this.toolStripButtonItalic.Name = "toolStripButtonItalic";
			this.toolStripButtonItalic.Text = "K";
			this.toolStripButtonItalic.ToolTipText = "Kursiv";
			this.toolStripButtonItalic.Click += new EventHandler(this.toolStripButtonItalic_Click);
			this.toolStripComboBoxFontFamily.Name = "toolStripComboBoxFontFamily";
			this.toolStripComboBoxFontFamily.Click += new EventHandler(this.toolStripComboBoxFontFamily_Click);
			this.toolStripComboBoxFontFamily.DropDown += new EventHandler(this.toolStripComboBoxFontFamily_DropDown);
			this.toolStripComboBoxFontFamily.DropDownClosed += new EventHandler(this.toolStripComboBoxFontFamily_DropDownClosed);
			this.toolStripComboBoxFontFamily.Enter += new EventHandler(this.toolStripComboBoxFontFamily_Enter);
			this.toolStripComboBoxFontFamily.SelectedIndexChanged += new EventHandler(this.toolStripComboBoxFontFamily_SelectedIndexChanged);
			this.toolStripComboBoxFSize.Name = "toolStripComboBoxFSize";
			this.toolStripComboBoxFSize.Click += new EventHandler(this.toolStripComboBoxFSize_Click);
			this.toolStripComboBoxFSize.DropDown += new EventHandler(this.toolStripComboBoxFSize_DropDown);
			this.toolStripComboBoxFSize.DropDownClosed += new EventHandler(this.toolStripComboBoxFSize_DropDownClosed);
			this.toolStripComboBoxFSize.Enter += new EventHandler(this.toolStripComboBoxFSize_Enter);
			this.toolStripComboBoxFSize.SelectedIndexChanged += new EventHandler(this.toolStripComboBoxFSize_SelectedIndexChanged);
			this.toolStripButtonMinus.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripButtonMinus.Name = "toolStripButtonMinus";
			this.toolStripButtonMinus.Text = "-";
			this.toolStripButtonMinus.ToolTipText = "Schrift kleiner";
			this.toolStripButtonMinus.Visible = false;
			this.toolStripButtonMinus.Click += new EventHandler(this.toolStripButtonMinus_Click);
			this.TextBoxSize.Name = "TextBoxSize";
			this.TextBoxSize.Size = new Size(50, 25);
			this.TextBoxSize.ToolTipText = "Schrift Größe: Doppelklick oder <EINGABE> übernimmt";
			this.TextBoxSize.Click += new EventHandler(this.toolStripTextBox1_Click);
			this.TextBoxSize.DoubleClick += new EventHandler(this.TextBoxSize_DoubleClick);
			this.TextBoxSize.KeyUp += new KeyEventHandler(this.TextBoxSize_KeyUp);
			this.toolStripButtonPlus.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripButtonPlus.Name = "toolStripButtonPlus";
			this.toolStripButtonPlus.Text = "+";
			this.toolStripButtonPlus.ToolTipText = "Schrift größer";
			this.toolStripButtonPlus.Visible = false;
			this.toolStripButtonPlus.Click += new EventHandler(this.toolStripButtonPlus_Click);
			// 
			// StatusBar
			// 
			this.StatusBar.Location = new Point(10, 52);
			this.StatusBar.Name = "StatusBar";
			this.StatusBar.Size = new Size(500, 30);
			this.StatusBar.TabIndex = 2;
			// 
			// textBox1
			// 
			this.textBox1.AllowDrop = true;
			this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.textBox1.HideSelection = false;
			this.textBox1.Location = new Point(0, 85);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = ScrollBars.Both;
			this.textBox1.Size = new Size(464, 276);
			this.textBox1.TabIndex = 3;
			this.textBox1.Visible = false;
			this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
			this.textBox1.DragEnter += new DragEventHandler(this.textBox1_DragEnter);
			this.textBox1.DragDrop += new DragEventHandler(this.textBox1_DragDrop);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.labelFound);
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Controls.Add(this.buttonReplaceAll);
			this.panel1.Controls.Add(this.buttonReplace);
			this.panel1.Controls.Add(this.buttonSearchAgain);
			this.panel1.Controls.Add(this.buttonSearch);
			this.panel1.Controls.Add(this.checkBoxWord);
			this.panel1.Controls.Add(this.checkBoxCase);
			this.panel1.Controls.Add(this.textBoxReplace);
			this.panel1.Controls.Add(this.labelReplace);
			this.panel1.Controls.Add(this.textBoxSearch);
			this.panel1.Controls.Add(this.labelSearch);
			this.panel1.Controls.Add(this.menuStrip2);
			this.panel1.Location = new Point(30, 110);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(410, 180);
			this.panel1.TabIndex = 4;
			this.panel1.Visible = false;
			this.panel1.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
			this.panel1.MouseUp += new MouseEventHandler(this.panel1_MouseUp);
			this.menuStrip2.Items.AddRange(new ToolStripItem[] {
			this.searchToolStripMenuItem1,
			this.replaceToolStripMenuItem});
			this.menuStrip2.Location = new Point(0, 0);
			this.menuStrip2.Name = "menuStrip2";
			this.menuStrip2.TabIndex = 0;
			this.searchToolStripMenuItem1.Name = "searchToolStripMenuItem1";
			this.searchToolStripMenuItem1.Text = "Suchen";
			this.searchToolStripMenuItem1.Click += new EventHandler(this.searchToolStripMenuItem1_Click);
			this.replaceToolStripMenuItem.Name = "replaceToolStripMenuItem";
			this.replaceToolStripMenuItem.Text = "Ersetzen";
			this.replaceToolStripMenuItem.Click += new EventHandler(this.replaceToolStripMenuItem_Click);
			this.labelSearch.Location = new Point(8, 34);
			this.labelSearch.Name = "labelSearch";
			this.labelSearch.Size = new Size(100, 20);
			this.labelSearch.Text = "Suchen nach:";
			this.textBoxSearch.Location = new Point(110, 31);
			this.textBoxSearch.Name = "textBoxSearch";
			this.textBoxSearch.Size = new Size(180, 20);
			this.textBoxSearch.TabIndex = 1;
			this.textBoxSearch.Enter += new EventHandler(this.textBoxSearch_Enter);
			this.textBoxSearch.Leave += new EventHandler(this.textBoxSearch_Leave);
			this.textBoxSearch.TextChanged += new EventHandler(this.textBoxSearch_TextChanged);
			this.labelReplace.Location = new Point(8, 62);
			this.labelReplace.Name = "labelReplace";
			this.labelReplace.Size = new Size(100, 20);
			this.labelReplace.Text = "Ersetzen durch:";
			this.textBoxReplace.Location = new Point(110, 59);
			this.textBoxReplace.Name = "textBoxReplace";
			this.textBoxReplace.Size = new Size(180, 20);
			this.textBoxReplace.TabIndex = 2;
			this.textBoxReplace.Enter += new EventHandler(this.textBoxReplace_Enter);
			this.textBoxReplace.Leave += new EventHandler(this.textBoxReplace_Leave);
			this.checkBoxCase.Location = new Point(8, 88);
			this.checkBoxCase.Name = "checkBoxCase";
			this.checkBoxCase.Size = new Size(180, 22);
			this.checkBoxCase.TabIndex = 3;
			this.checkBoxCase.Text = "Groß-/Kleinschreibung";
			this.checkBoxWord.Location = new Point(190, 88);
			this.checkBoxWord.Name = "checkBoxWord";
			this.checkBoxWord.Size = new Size(110, 22);
			this.checkBoxWord.TabIndex = 4;
			this.checkBoxWord.Text = "Ganzes Wort";
			this.buttonSearch.Location = new Point(300, 29);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new Size(100, 24);
			this.buttonSearch.TabIndex = 5;
			this.buttonSearch.Text = "Suchen";
			this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
			this.buttonSearchAgain.Location = new Point(300, 57);
			this.buttonSearchAgain.Name = "buttonSearchAgain";
			this.buttonSearchAgain.Size = new Size(100, 24);
			this.buttonSearchAgain.TabIndex = 6;
			this.buttonSearchAgain.Text = "Weitersuchen";
			this.buttonSearchAgain.Click += new EventHandler(this.buttonSearchAgain_Click);
			this.buttonReplace.Location = new Point(300, 85);
			this.buttonReplace.Name = "buttonReplace";
			this.buttonReplace.Size = new Size(100, 24);
			this.buttonReplace.TabIndex = 7;
			this.buttonReplace.Text = "Ersetzen";
			this.buttonReplace.Click += new EventHandler(this.buttonReplace_Click);
			this.buttonReplaceAll.Location = new Point(300, 113);
			this.buttonReplaceAll.Name = "buttonReplaceAll";
			this.buttonReplaceAll.Size = new Size(100, 24);
			this.buttonReplaceAll.TabIndex = 8;
			this.buttonReplaceAll.Text = "Alle ersetzen";
			this.buttonReplaceAll.Click += new EventHandler(this.buttonReplaceAll_Click);
			this.buttonClose.Location = new Point(300, 141);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new Size(100, 24);
			this.buttonClose.TabIndex = 9;
			this.buttonClose.Text = "Schließen";
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			this.labelFound.Location = new Point(8, 120);
			this.labelFound.Name = "labelFound";
			this.labelFound.Size = new Size(280, 20);
			// 
			// openFileDialog1, saveFileDialog1, fontDialog1, colorDialog1
			// 
			this.openFileDialog1.FileOk += new CancelEventHandler(this.openFileDialog1_FileOk);
			this.saveFileDialog1.FileOk += new CancelEventHandler(this.saveFileDialog1_FileOk);
			this.fontDialog1.ShowColor = true;
			// 
			// printDocument1, printPreviewDialog1, printDialog1
			// 
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			this.printPreviewDialog1.Document = this.printDocument1;
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printDialog1.Document = this.printDocument1;
			this.printDialog1.AllowSomePages = true;
			this.printDialog1.AllowCurrentPage = true;
			// 
			// timer1, PosChangedTimer, StartUpTimer, ShowIconCorrectTime
			// 
			this.timer1.Interval = 10;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			this.PosChangedTimer.Interval = 100;
			this.StartUpTimer.Enabled = true;
			this.StartUpTimer.Interval = 100;
			this.StartUpTimer.Tick += new EventHandler(this.StartUpTimer_Tick);
			this.ShowIconCorrectTime.Interval = 100;
			this.ShowIconCorrectTime.Tick += new EventHandler(this.ShowIconCorrectTime_Tick);
			// 
			// notifyIcon2
			// 
			this.notifyIcon2.BalloonTipIcon = ToolTipIcon.Info;
			this.notifyIcon2.BalloonTipText = "TextEdi wartet hier. Doppelklick holt das Fenster zurück.";
			this.notifyIcon2.BalloonTipTitle = "TextEdi";
			this.notifyIcon2.Icon = this.Icon;
			this.notifyIcon2.Text = "TextEdi";
			this.notifyIcon2.Click += new EventHandler(this.notifyIcon2_Click);
			this.notifyIcon2.DoubleClick += new EventHandler(this.notifyIcon2_DoubleClick);
			this.notifyIcon2.BalloonTipClicked += new EventHandler(this.notifyIcon2_BalloonTipClicked);
			this.notifyIcon2.BalloonTipShown += new EventHandler(this.notifyIcon2_BalloonTipShown);
			this.notifyIcon2.BalloonTipClosed += new EventHandler(this.notifyIcon2_BalloonTipClosed);
			// 
			// TextEdi_DE
			// 
			this.AllowDrop = true;
			this.ClientSize = new Size(464, 361);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.StatusBar);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "TextEdi_DE";
			this.Text = "TextEdi";
			this.Activated += new EventHandler(this.TextEdi_DE_Activated);
			this.Deactivate += new EventHandler(this.TextEdi_DE_Deactivate);
			this.Click += new EventHandler(this.TextEdi_DE_Click);
			this.MouseClick += new MouseEventHandler(this.TextEdi_DE_MouseClick);
			this.LocationChanged += new EventHandler(this.TextEdi_DE_LocationChanged);
			this.DragEnter += new DragEventHandler(this.TextEdi_DE_DragEnter);
			this.DragDrop += new DragEventHandler(this.TextEdi_DE_DragDrop);
			this.FormClosing += new FormClosingEventHandler(this.TextEdi_DE_FormClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.menuStrip2.ResumeLayout(false);
			this.menuStrip2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void SaveSettingsAndDisposeComponents()
		{
            string lineEnd;
            string zero;

            byte index;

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
            if (this.components != null)
			{
				this.components.Dispose();
			}
		}
	}
}
