/*
 * Handles the menu, toolbar and window events of the main editor form. It creates, opens, saves
 * and closes a text file, runs the edit, alignment, colour and font commands, fades the window
 * when it loses focus, and persists window and font settings. Module1.DispMode is the shared
 * state: BinaryDispOff means nothing is open, and the text commands act only in TextDispOn,
 * playing a five-tone beep in any other mode. Open, new and exit may first run
 * closeToolButton_Click, which may call saveToolStripMenuItem_Click, and each caller reads the
 * outcome from GetResultFromVoidFunctions, where Abort or Cancel stops the action. The constructor
 * sets defaults, lets ReadSettingsFromFile overwrite them, and WriteSettingsToStringArray produces
 * the same line layout for saving.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Threading;

namespace TextEdi
{
    public partial class TextEdi_DE : System.Windows.Forms.Form 
	{
        #region Funktionenbereich
        #region Menue: Datei
        /// <summary>
        /// Exits the application, but when AskSaveFile is set it first runs the close flow so
        /// unsaved text can be saved. If that flow reports Abort or Cancel, the program keeps
        /// running.
        /// </summary>
        private void exitToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            const bool AskClosing = true;

            if (AskSaveFile == AskClosing)
            {
                // closeToolButton_Click returns nothing, so its outcome is read from
                // GetResultFromVoidFunctions right after the call. That field starts at None, so a
                // close that asked no question also lets the exit proceed.
                this.closeToolButton_Click(sender, e);
                var closeResult = GetResultFromVoidFunctions;
                if (closeResult == System.Windows.Forms.DialogResult.Abort || closeResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    // AskSaveFile is set again so the next exit or open still asks about the
                    // unsaved text.
                    AskSaveFile = true;
                    return;
                }
            }
            Application.Exit();
        }
        /// <summary>
        /// Runs after the user confirms a file in openFileDialog1. It records the full name, bare
        /// name, directory and byte length of the chosen file and builds the status header with the
        /// current time. The text is loaded into the box only when DispMode is TextDispOn.
        /// </summary>
        private void openFileDialog1_FileOk(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            {
                var dialog = openFileDialog1;
                FileNameString = dialog.FileName.ToString();
                var fileInfo = new System.IO.FileInfo(FileNameString);
                OpenFileInfo = fileInfo;
                OnlyFileName = fileInfo.Name;
                // FileInfo.Length is a long and is stored unsigned in Module1.OpenFileLength.
                Module1.OpenFileLength = (ulong)(this.OpenFileInfo.Length);
                PathNameString = OpenFileInfo.DirectoryName;

                // setzt Header für Datei auf,wird immer ausgegeben
                DateTime cdt = DateTime.Now;
                // This header is built in every mode, but in TextDispOn it is replaced below by
                // the 'Geöffnet' variant. The 'Öffne Datei' text therefore remains only when the
                // file is confirmed while another mode is active.
                HeaderString = "Öffne Datei: " + FileNameString + " um " + "\r\n" + cdt.ToLongDateString() + " " + cdt.ToLongTimeString() + ":";

                if (Module1.DispMode == DisplayMode.TextDispOn)
                {
                    // setzt Header für Datei auf
                    HeaderString = "Geöffnet: " + FileNameString + " um " + "\r\n" + cdt.ToLongDateString() + " " + cdt.ToLongTimeString() + ":";

                    // The text box is filled from ShowFileString only when GetNextDisplay returns
                    // true. On false the box gets a run of spaces and the status bar shows the
                    // header plus an error line.
                    if (GetNextDisplay())
                    {
                        // DoNotBuffer is raised before the Text assignment, so it is already set
                        // while the box takes the new text.
                        DoNotBuffer = true;
                        textBox1.Text = ShowFileString;
                        SetStatusBar(HeaderString);
                    }
                    else
                    {
                        textBox1.Text = "              ";
                        SetStatusBar(HeaderString + "\r\n" + "FEHLER: Datei oder Seite kann nicht angezeigt werden!");
                    }

                    // und jetzt ASCII buffern
                    StartASCIIDisp();
                    // The freshly loaded text counts as unchanged, so a following close, open or
                    // exit does not ask to save it.
                    FileChanged = false;
                    AskSaveFile = false;
                    Initialize_FontSize_Controls();

                    // Assigning Text can leave the content selected, and the selection is cleared
                    // so a keystroke does not replace it.
                    textBox1.DeselectAll();
                }

            }
        }
        /// <summary>
        /// Opens a text file: it sets up openFileDialog1, closes the current file first when one is
        /// shown and AskSaveFile is set, then shows the dialog. Nothing is read here;
        /// openFileDialog1_FileOk holds the loading code.
        /// </summary>
        private void openASCIIToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Ask Case True
            const bool Ask = true;

            // noted records that no close flow ran, which decides below how DispMode is restored
            // when the dialog is cancelled.
            bool noted = false;
            {
                var dialog = openFileDialog1;
                dialog.DefaultExt = "txt";
                // The filter is pipe-separated pairs of description and pattern: the first entry
                // lists the text extensions, the second matches every file.
                dialog.Filter = "Text Dateien " + "(*.txt, *.log, *.ini, *.inf, *.html, *htm)|*.txt; *.log; *.ini; *.inf; *.html; *.htm" +
                   "|" +
                   "Alle Dateien " +
                   "(*.*)|*.*";
                // The title names the entry at CodePageIndex in Basic_Encodings_Names, so the user
                // sees the selected encoding before choosing a file.
                dialog.Title = "Text Datei Öffnen: --> mit Codierung " + Basic_Encodings_Names[CodePageIndex] + " Einstellbar bei Format-->Codierung. ";
                dialog.InitialDirectory = PathNameString;
            }
            DisplayMode tempDispMode;
            // BinaryDispOff is the state closeToolButton_Click leaves behind. This branch
            // therefore runs only when something is displayed and still marked for a save
            // question.
            if (Module1.DispMode != DisplayMode.BinaryDispOff && AskSaveFile == Ask)
            {
                // speichern
                openFileDialog1.FileName = OnlyFileName;
                // If the user cancels the save question or the save dialog, the open is dropped
                // and the current file stays shown.
                this.closeToolButton_Click(sender, e);
                var closeResult = GetResultFromVoidFunctions;
                if (closeResult == System.Windows.Forms.DialogResult.Abort || closeResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    AskSaveFile = true;
                    return;
                }
            }
            else
            {
                // Without a close flow the dialog proposes the new-file name instead of the
                // current file name.
                openFileDialog1.FileName = "Neue Text Datei";
                noted = true;
            }
            {
                var dialog = openFileDialog1;
                // The previous mode is kept and TextDispOn is set before ShowDialog, because
                // openFileDialog1_FileOk only loads into the text box in TextDispOn.
                tempDispMode = Module1.DispMode;
                Module1.DispMode = DisplayMode.TextDispOn;
                Stop_Deactivation_Main();
                // By the time ShowDialog returns OK, any FileOk handling has already run, so only
                // the selection is cleared here.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    textBox1.DeselectAll();
                }
                else
                {
                    // After a cancel, a run without a close flow goes back to the saved mode. A
                    // run whose close completed returns to BinaryDispOff, which matches the
                    // cleared view.
                    if (noted)
                    {
                        Module1.DispMode = tempDispMode;
                    }
                    else
                    {
                        Module1.DispMode = DisplayMode.BinaryDispOff;
                    }
                }
            }
        }
        /// <summary>
        /// Closes the current view. In any open mode with AskSaveFile set it asks Yes/No/Cancel,
        /// with No as the default button, and saves on Yes. Only then does it clear the text box,
        /// status bar and panel and set DispMode to BinaryDispOff. The outcome stays in
        /// GetResultFromVoidFunctions: None after a completed close, or Cancel or Abort when the
        /// close was stopped.
        /// </summary>
        private void closeToolButton_Click(System.Object sender, System.EventArgs e)
        {
            // Reset first so callers never see a result left over from an earlier save or close.
            GetResultFromVoidFunctions = DialogResult.None;
            DialogResult r;

            switch (Module1.DispMode)
            {
                // BinaryDispOn, TextDispOn and BinDump are the modes with something open. Any
                // other mode, such as BinaryDispOff, skips straight to the clearing code.
                case DisplayMode.BinaryDispOn:
                case DisplayMode.TextDispOn:
                case DisplayMode.BinDump:
                    Stop_Deactivation_Main();
                    // With AskSaveFile false the case falls through to clearing without a
                    // question, and the text is discarded.
                    if (AskSaveFile)
                    {
                        r = MessageBox.Show("Soll die geöffnete Datei for dem Schließen GESPEICHERT werden? ", "ACHTUNG: Datei vor dem Schließen speichern!" + "        ", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                        if (System.Windows.Forms.DialogResult.Yes == r)
                        {
                            // saveToolStripMenuItem_Click stores its dialog result in the shared
                            // field, so cancelling the save dialog also cancels the close. In
                            // modes other than TextDispOn it only beeps and leaves None, so the
                            // close continues.
                            this.saveToolStripMenuItem_Click(sender, e);
                            var saveResult = GetResultFromVoidFunctions;
                            if (saveResult == System.Windows.Forms.DialogResult.Abort || saveResult == System.Windows.Forms.DialogResult.Cancel)
                            {
                                AskSaveFile = true;
                                return;
                            }
                        }
                        // Cancel returns before clearing. No passes both checks and reaches the
                        // clearing code.
                        if (System.Windows.Forms.DialogResult.Cancel == r)
                        {
                            AskSaveFile = true;
                            GetResultFromVoidFunctions = DialogResult.Cancel;
                            return;
                        }

                    }
                    break;
            }
            // Clearing runs for every mode that was not stopped above, including the answer No.
            textBox1.Text = "";
            textBox1.Visible = false;
            SetStatusBar("");
            panel1.Visible = false;
            Module1.DispMode = DisplayMode.BinaryDispOff;
            Initialize_FontSize_Controls();
        }

        /// <summary>
        /// Save As: in TextDispOn it shows saveFileDialog1 preset with the current directory and
        /// bare file name. It stores the dialog result in GetResultFromVoidFunctions for
        /// closeToolButton_Click and sets AskSaveFile from it. Any other mode only beeps. The
        /// writing itself lives in saveFileDialog1_FileOk.
        /// </summary>
        private void saveToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            const bool Save_Question = true;	//-- Save Question
            const bool Save_Warning = false;	//-- Save Warning
            DialogResult r;
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        var dialog = saveFileDialog1;
                        dialog.DefaultExt = "txt";
                        dialog.Filter = "Text Dateien " +
                           "(*.txt, *.log, *.ini, *.inf, *.html, *htm)|*.txt; *.log; *.ini; *.inf; *.html; *.htm" +
                           "|" + "Alle Dateien " +
                           "(*.*)|*.*";

                        dialog.Title = "Save Text Datei: --> mit Codierung " + Basic_Encodings_Names[CodePageIndex] + " Einstellbar bei Format-->Codierung. ";
                        dialog.FilterIndex = 0;

                        //-- Stoppt ermöglicht Datei speichern
                        Stop_Deactivation_Main();

                        // PathNameString may be empty for a new text, in which case the dialog
                        // chooses its own starting folder.
                        dialog.InitialDirectory = PathNameString;
                        dialog.FileName = OnlyFileName;
                        r = dialog.ShowDialog();
                        GetResultFromVoidFunctions = r;

                        // OK clears AskSaveFile, so the saved text no longer triggers a question.
                        // Cancel sets it, so the next close or open still asks.
                        if (r == System.Windows.Forms.DialogResult.OK)
                        {
                            AskSaveFile = Save_Warning;
                        }
                        else
                        {
                            AskSaveFile = Save_Question;
                        }
                        break;
                    }
                default:
                    // This five-tone beep is used throughout the form to signal that a command
                    // does not apply in the current display mode.
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        /// <summary>
        /// Shows a message box with the program description, the version string, and the machine
        /// and user domain names read in the constructor.
        /// </summary>
        private void aboutToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            //-- Stoppt weitere Aktivitäten im Hintergrund
            Stop_Deactivation_Main();
            string AboutText;
            const string CAPTION_PADDING = "        ";
            const string Version = "1.2";
            string   LineBreak = Environment.NewLine;
            AboutText = "QuariRia TextEdi: Datei bearbeiten und mehr." + LineBreak + LineBreak + "Text Editor: verschiedene Codierungen" + LineBreak + LineBreak + "Copyright (c) QuariRia (R) 2014" + LineBreak + LineBreak + "Dieses Program ist installiert am PC:     " + MachineName + LineBreak + "Für die User Domain:                                          " + DomainName + LineBreak + LineBreak + "QuariRia Web - Site: http://www.QuariRia.example";

            MessageBox.Show(AboutText, CAPTION_PADDING + "Über QuariRia (R) TextEdi " + Version + CAPTION_PADDING, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Unipuren Konstruktor
        /// <summary>
        /// Builds the form and its starting state. It captures the thread, machine and domain names
        /// and the culture and input-language lists, and sets defaults for font, colours and
        /// display mode. The settings file then overwrites these defaults before the drop-downs and
        /// the text box styling are set up.
        /// </summary>
        public TextEdi_DE()
        {
            InitializeComponent();

            // MainThread is the thread that creates the form; its CurrentCulture selects the
            // starting culture entry below.
            MainThread = Thread.CurrentThread;
            MachineName = Environment.MachineName;
            DomainName = Environment.UserDomainName;
            AvailableCultures = System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures);
            AvailableLanguages = InputLanguage.InstalledInputLanguages;
            // FindIndex and IndexOf return -1 when the current culture or input language is not in
            // the list, and Math.Max turns that into 0, the first entry. For example, a culture
            // name missing from AllCultures yields -1, which is stored as 0.
            CultureIndex = Math.Max(0, Array.FindIndex(AvailableCultures, c => c.Name == MainThread.CurrentCulture.Name));
            LanguageIndex = Math.Max(0, AvailableLanguages.IndexOf(InputLanguage.CurrentInputLanguage));
            // In BinaryDispOff no file is shown, so edit and format commands beep until a file is
            // opened or a new one is started.
            Module1.DispMode = DisplayMode.BinaryDispOff;

            // Voreinstellungen, bis die Einstellungsdatei etwas anderes sagt
            FontFamily = "Courier New";
            // 10.25 pt is also the size normalToolStripMenuItem_Click selects.
            FontSize = (float)10.25;
            FontStyle = FontStyle.Regular;
            TBForeColor = Color.Black;
            TBBackColor = Color.White;

            // The settings path is per user, under the local application data folder.
            SettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "TextEdi_DE.ini");
            // Mono legt den Ordner trotz SpecialFolderOption.Create nicht an; auch buffy.buf liegt dort.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            // The help page is looked up next to the executable, and helpToolStripButton_Click
            // checks that it exists before showing it.
            HelpFileString = Path.Combine(Application.StartupPath, "TextEdi_Hilfe.html");
            // This must run after the defaults above, so a missing, short or partly unreadable
            // settings file leaves the remaining defaults in place.
            ReadSettingsFromFile();

            // These setup calls come after ReadSettingsFromFile, so any indices, font values and
            // colours they use already hold the loaded values.
            CodePageDropDownInit();
            CultureDropDownInit();
            LanguageDropDownInit();
            FontFamiliesDropDownInit();
            FontSizeDropDownInit();
            SetTextBox1Styles();
        }

        // Liest die von WriteSettingsToStringArray geschriebenen Zeilen; ohne Datei bleiben die Voreinstellungen.
        private void ReadSettingsFromFile()
        {
            // The invariant culture keeps numbers such as 10.25 independent of the user's locale,
            // matching how WriteSettingsToStringArray formats them.
            System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;
            if (!File.Exists(SettingsFile))
            {
                return;
            }
            // The layout is positional: each entry always holds the same value, in the order
            // WriteSettingsToStringArray writes it.
            ReadSettingsLines = File.ReadAllLines(SettingsFile, Encoding.ASCII);
            // Fewer than 28 lines, the length WriteSettingsToStringArray produces, means an
            // unknown layout, so all defaults stay.
            if (ReadSettingsLines.Length < 28)
            {
                return;
            }
            // Values are applied in entry order, and a FormatException stops at the bad entry.
            // Earlier values stay applied and later ones keep their defaults. For example, a
            // non-numeric entry 5 keeps the loaded position, size and font family, but FontSize
            // stays at 10.25.
            try
            {
                // The manual start position is needed; otherwise the form ignores the stored
                // Location when it is first shown.
                StartPosition = FormStartPosition.Manual;
                Location = new Point(int.Parse(ReadSettingsLines[0], inv), int.Parse(ReadSettingsLines[1], inv));
                Size = new Size(int.Parse(ReadSettingsLines[2], inv), int.Parse(ReadSettingsLines[3], inv));
                // Mono moves no hidden anchored control with the form, so the text box takes the new size here.
                textBox1.Size = new Size(ClientSize.Width - textBox1.Left, ClientSize.Height - textBox1.Top);
                // The family name is taken as text, and whether it can be used only shows when a
                // Font is built from it.
                FontFamily = ReadSettingsLines[4];
                FontSize = float.Parse(ReadSettingsLines[5], inv);
                FontStyle = (FontStyle)int.Parse(ReadSettingsLines[6], inv);
                // Colours are stored as signed ARGB integers: white round-trips as -1 and opaque
                // black as -16777216.
                TBForeColor = Color.FromArgb(int.Parse(ReadSettingsLines[7], inv));
                TBBackColor = Color.FromArgb(int.Parse(ReadSettingsLines[8], inv));
                // Enums are stored as their underlying integer and cast back here.
                Module1.TBTextAlign = (TextOrientation)int.Parse(ReadSettingsLines[9], inv);
                CodePageIndex = int.Parse(ReadSettingsLines[10], inv);
                CultureIndex = int.Parse(ReadSettingsLines[11], inv);
                LanguageIndex = int.Parse(ReadSettingsLines[12], inv);
                // bool.Parse accepts the True/False text that bool.ToString wrote, and the menu
                // item text is then set to match the loaded wrap state.
                textBox1.WordWrap = bool.Parse(ReadSettingsLines[13]);
                wrapTextToolStripMenuItem.Text = textBox1.WordWrap ? "Volle Zeile" : "Umbruch";
                // Only entries 0 to 14 are read; entries 15 to 27 are not used here.
                PathNameString = ReadSettingsLines[14];
            }
            catch (FormatException)
            {
            }
        }

        // Füllt ReadSettingsLines[0..27] für SaveSettingsAndDisposeComponents; Zeilen ohne Wert bleiben leer.
        private void WriteSettingsToStringArray()
        {
            System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;
            // The array always has 28 entries, so ReadSettingsFromFile's minimum-length check
            // passes, and entries 15 to 27 are written empty.
            ReadSettingsLines = new string[28];
            for (int n = 0; n < ReadSettingsLines.Length; n++)
            {
                ReadSettingsLines[n] = "";
            }
            // When the window is maximized or minimized, Bounds describes that state, so
            // RestoreBounds supplies the normal-window rectangle instead. The next start then
            // opens at the normal size.
            Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            ReadSettingsLines[0] = bounds.X.ToString(inv);
            ReadSettingsLines[1] = bounds.Y.ToString(inv);
            ReadSettingsLines[2] = bounds.Width.ToString(inv);
            ReadSettingsLines[3] = bounds.Height.ToString(inv);
            ReadSettingsLines[4] = FontFamily;
            // The round-trip format R makes float.Parse give back the same value; for example,
            // 10.25 is written as 10.25.
            ReadSettingsLines[5] = FontSize.ToString("R", inv);
            ReadSettingsLines[6] = ((int)FontStyle).ToString(inv);
            // ToArgb yields a signed int, and Color.FromArgb in ReadSettingsFromFile reverses it
            // exactly.
            ReadSettingsLines[7] = TBForeColor.ToArgb().ToString(inv);
            ReadSettingsLines[8] = TBBackColor.ToArgb().ToString(inv);
            ReadSettingsLines[9] = ((int)Module1.TBTextAlign).ToString(inv);
            ReadSettingsLines[10] = CodePageIndex.ToString(inv);
            ReadSettingsLines[11] = CultureIndex.ToString(inv);
            ReadSettingsLines[12] = LanguageIndex.ToString(inv);
            // bool.ToString gives True or False, which bool.Parse reads back.
            ReadSettingsLines[13] = textBox1.WordWrap.ToString();
            // This is the last opened or saved directory, which the open and save dialogs use as
            // their InitialDirectory.
            ReadSettingsLines[14] = PathNameString;
        }

        #region Event-Handler
        ////////////////////////////////////////////////////////////////////////////
        private void saveButton_Click(System.Object sender, System.EventArgs e)
        {
            // Deklariert Variablen und Konstanten
            string StatusText = "";
            string text;
            System.EventArgs evea;

            Encoding A;
            // Quick save: when FileNameString names an existing file, it is overwritten in place
            // with ActualEncoding and no dialog appears. A text whose name is not an existing
            // file, such as the new-file placeholder, goes through saveToolStripMenuItem_Click
            // instead.
            if (System.IO.File.Exists(FileNameString))
            {
                DateTime time_modified;
                time_modified = System.DateTime.Now;
                SavetimeString = " Zuletzt gespeichert: " + time_modified;

                // FileChanged selects FileChangedString, which saveFileDialog1_FileOk fills with
                // the old and new name after a save under another name.
                if (FileChanged)
                {
                    StatusText = FileChangedString + SavetimeString;
                }
                else
                {
                    StatusText = HeaderString + " |> " + SavetimeString;
                }
                // The beep path writes nothing; only TextDispOn content can be saved.
                if (Module1.DispMode != DisplayMode.TextDispOn)
                {
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                }
                else
                {
                    // Text Write
                    text = textBox1.Text;
                    A = ActualEncoding;
                    // The status bar is updated only after WriteTextFile reports success, so a
                    // failed write leaves the previous status.
                    if (WriteTextFile(text, A))
                    {
                        //-- unbedingt notwendig für Kopfzeile Speicherungssignal!
                        SetStatusBar(StatusText);
                    }
                }
            }
            else
            {
                evea = new EventArgs();

                // This falls back to Save As, and a fresh EventArgs is enough because
                // saveToolStripMenuItem_Click does not use its arguments.
                this.saveToolStripMenuItem_Click(this, evea);
            }
        }

        /// <summary>
        /// Runs when the user confirms a name in saveFileDialog1. It picks one of three status
        /// texts and, in TextDispOn, writes the text with ActualEncoding. On success it points the
        /// file info, bare name and directory at the saved file.
        /// </summary>
        private void saveFileDialog1_FileOk(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            FileInfo TkFileInfo;
            // Deklariert Variablen und Konstanten
            string Call;
            string StatusText;
            DateTime Zeit;
            DateTime TimeNow;
            TimeNow = System.DateTime.Now;
            Zeit = TimeNow;

            SavetimeString = " Zuletzt gespeichert: " + Zeit;
            // FileNameBuffy holds the chosen name, so it can be compared with the current
            // FileNameString before either is changed.
            FileNameBuffy = ((saveFileDialog1.FileName).ToString());
            // This compares with the literal toolButtonStart_Click passes to SetStatusBar for a
            // new document. The first save of a new text takes this branch whatever name is
            // chosen.
            if (StatusBar.Text == "Neue Text Datei: ")
            {
                FileNameString = FileNameBuffy;
                HeaderString = "Neu gespeichert als: " + FileNameString + "\r\n";
                StatusText = HeaderString + SavetimeString;
            }
            else if (FileNameString == FileNameBuffy)
            {
                // Same name: a plain overwrite, with the same status choice as saveButton_Click.
                if (FileChanged)
                {
                    StatusText = FileChangedString + SavetimeString;
                }
                else
                {
                    StatusText = HeaderString + " |> " + SavetimeString;
                }
            }
            else
            {
                // Save under a different name: the old name is captured before FileNameString
                // changes. For example, going from a.txt to b.txt yields 'Zeige Datei: a.txt', a
                // line break, 'Gespeichert als: b.txt |> ' and then the save time.
                FileChangedString = "Zeige Datei: " + FileNameString;
                // FileChanged marks that FileChangedString now holds this two-name text, which
                // saveButton_Click reuses on later quick saves.
                FileChanged = true;
                FileNameString = FileNameBuffy;
                FileChangedString += "\r\n" + "Gespeichert als: " + FileNameString + " |> ";
                StatusText = FileChangedString + SavetimeString;
            }
            // In any other mode nothing is written and e.Cancel stays false, so the dialog still
            // closes with OK.
            if (Module1.DispMode == DisplayMode.TextDispOn)
            {
                Call = textBox1.Text;
                Encoding A;
                A = ActualEncoding;

                if (WriteTextFile(Call, A))
                {
                    //-- unbedingt notwendig für Kopfzeile Speicherungssignal!
                    SetStatusBar(StatusText);
                    // File info is refreshed only after a successful write, so later dialogs start
                    // in the directory of the saved file.
                    TkFileInfo = new FileInfo(FileNameString);
                    OpenFileInfo = TkFileInfo;
                    OnlyFileName = TkFileInfo.Name;
                    PathNameString = OpenFileInfo.DirectoryName;

                }
                else
                {
                    // The dialog stays open, so a failed write never comes back as OK.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// On focus loss the window starts fading: timer1 starts at a 10 ms interval and opacity
        /// drops by 0.05 at once. A false Module1.DoDeactivate skips one fade and is reset to true
        /// here, so the next focus loss fades again.
        /// </summary>
        private void TextEdi_DE_Deactivate(System.Object sender, System.EventArgs e)
        {
            const bool Do_Deactivate = true;
            if (Module1.DoDeactivate == Do_Deactivate)
            {
                timer1.Interval = 10;
                timer1.Enabled = true;
                timer1.Start();
                Opacity -= 0.05;
            }
            else
            {
                Module1.DoDeactivate = true;
                timer1.Stop();
                // Opacity ranges from 0.0 to 1.0, and a larger value such as 100 is clamped to
                // 1.0, which is fully opaque.
                Opacity = 100;
            }
        }

        /// <summary>
        /// Regaining focus stops any fade, restores full opacity, hides the tray icon, and shows
        /// the form again if timer1_Tick had hidden it.
        /// </summary>
        private void TextEdi_DE_Activated(System.Object sender, System.EventArgs e)
        {
            timer1.Stop();
            Opacity = 100;
            notifyIcon2.Visible = false;
            this.Show();
        }

        private void TextEdi_DE_Click(System.Object sender, System.EventArgs e)
        {
            // Activate raises the Activated event, which ends a running fade.
            Activate();
        }

        /// <summary>
        /// Fade step: above 0.3, opacity drops by 0.0055 per tick, so from 0.95 it takes about 119
        /// ticks to reach 0.3. Below that, SetBarIconCounter counts ticks, and past 20000 the form
        /// hides behind the notify icon with a two-second balloon and the timer stops.
        /// </summary>
        private void timer1_Tick(System.Object sender, System.EventArgs e)
        {
            if (Opacity > 0.3)
            {
                Opacity -= 0.0055;
                // wird die Aktivität hoch gesetzt, hört der Timer auf
                // Aktivität wird auf False gestellt
                if (Module1.DoDeactivate == false)
                {
                    // When Module1.DoDeactivate is false, the fade ends here at full opacity.
                    Opacity = 100;
                    timer1.Stop();
                }
            }
            else
            {
                // The increment happens inside the test, so counting from 0 the 20001st
                // low-opacity tick triggers hiding, and the counter is then reset to 0.
                if ((SetBarIconCounter += 1) > 20000)
                {
                    notifyIcon2.Visible = true;
                    notifyIcon2.ShowBalloonTip(2000);
                    // ShowIconCorrectionTicks is zeroed before ShowIconCorrectTime starts, so that
                    // timer counts from the moment of hiding.
                    ShowIconCorrectionTicks = 0;
                    this.ShowIconCorrectTime.Enabled = true;
                    this.ShowIconCorrectTime.Start();
                    this.Hide();
                    timer1.Stop();
                    SetBarIconCounter = 0;
                }

            }
        }

        private void TextEdi_DE_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Activate();

        }

        /// <summary>
        /// New document: it closes whatever is open, which the user may cancel. It then sets up an
        /// empty text in TextDispOn under the placeholder name with no directory.
        /// </summary>
        private void toolButtonStart_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.BinaryDispOn:
                case DisplayMode.TextDispOn:
                case DisplayMode.BinDump:

                    Stop_Deactivation_Main();
                    // A cancelled save question or save dialog keeps the current file and starts
                    // no new document.
                    this.closeToolButton_Click(sender, e);
                    var closeResult = GetResultFromVoidFunctions;
                    if (closeResult == System.Windows.Forms.DialogResult.Abort || closeResult == System.Windows.Forms.DialogResult.Cancel)
                    {
                        AskSaveFile = true;
                        return;
                    }
                    break;
            }
            {
                Module1.DispMode = DisplayMode.TextDispOn;
                // Unless a file with this exact name exists in the current directory,
                // saveButton_Click routes the first save to the dialog. The status literal below
                // also selects the new-file branch in saveFileDialog1_FileOk.
                OnlyFileName = "Neue Text Datei";
                FileNameString = "Neue Text Datei";
                PathNameString = "";
                textBox1.Text = "";
                SetStatusBar("Neue Text Datei: ");
                FileChanged = false;

                // A font that cannot be built throws ArgumentException, which is ignored, so the
                // text box keeps its previous font.
                try
                {
                    textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
                }
                catch (ArgumentException)
                {
                }
                textBox1.Visible = true;
                Initialize_FontSize_Controls();
                // An empty new text needs no save question.
                AskSaveFile = false;
            }
        }

        /// <summary>
        /// Shows the HTML help file through Help.ShowHelp with a newly created Control as its
        /// parent. A missing file, or a null or disposed parent, leads to a single error message
        /// box instead.
        /// </summary>
        private void helpToolStripButton_Click(System.Object sender, System.EventArgs e)
        {
            Control HelpControl;
            const bool Not_found = true;
            bool HelpNotFound = false;
            try
            {
                // The control's text and bounds only serve as the parent handle for the help call.
                HelpControl = new Control("TextEdi " + "1.2" + " Hilfe ", 200, 200, 500, 300);

                if (File.Exists(HelpFileString))
                {
                    System.Windows.Forms.Help.ShowHelp(HelpControl, HelpFileString);
                }
                else
                {
                    HelpNotFound = true;
                }
            }
            catch (NullReferenceException)
            {
                HelpNotFound = true;
            }
            catch (ObjectDisposedException)
            {
                HelpNotFound = true;
            }

            // Not_found is true, so this shows the message exactly when one of the three failure
            // paths set HelpNotFound.
            if (HelpNotFound == Not_found)
            {
                MessageBox.Show("Die passende Version der Hilfe Datei fehlt! Bitte neu installieren!", "HILFE NICHT GEFUNDEN", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Bearbeiten Event-Handler
        //--> Edit menu
        private void selectAllToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Edit commands act on textBox1 only in TextDispOn; every other mode gets the error
            // beep.
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    textBox1.SelectAll();
                    break;
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        private void cutToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    textBox1.Cut();
                    break;
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        private void copyToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    textBox1.Copy();
                    break;
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        private void pasteToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Pasting is also refused while Search_replace is true, with the same beep.
            if (Search_replace == false)
            {
                switch (Module1.DispMode)
                {
                    case DisplayMode.TextDispOn:
                        textBox1.Paste();
                        break;
                    default:
                        System.Console.Beep(1000, 70);
                        System.Console.Beep(1500, 50);
                        System.Console.Beep(500, 50);
                        System.Console.Beep(1500, 50);
                        System.Console.Beep(1000, 70);
                        break;
                }
            }
            else
            {
                System.Console.Beep(1000, 70);
                System.Console.Beep(1500, 50);
                System.Console.Beep(500, 50);
                System.Console.Beep(1500, 50);
                System.Console.Beep(1000, 70);
            }
        }

        private void undoToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    // UndoOK allows exactly one redo after this undo.
                    UndoOK = true;
                    textBox1.Undo();
                    // ShowFileString is kept in step with the box after each undo or redo.
                    ShowFileString = textBox1.Text;
                    break;
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        private void redoToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    if (UndoOK == true)
                    {
                        // TextBox keeps a single undo step, and a second Undo reverses the first,
                        // so redo calls Undo again.
                        textBox1.Undo();
                        // Cleared so that a second redo does nothing until the next undo.
                        UndoOK = false;
                        textBox1.Update();
                        ShowFileString = textBox1.Text;
                    }
                    break;
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }

        }
        #endregion

        #region Format Controls

        private void leftToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        // The chosen alignment is also recorded in Module1.TBTextAlign, which
                        // WriteSettingsToStringArray saves as entry 9.
                        textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                        Module1.TBTextAlign = TextOrientation.TAalignLeftSelected;
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        private void centerToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                        Module1.TBTextAlign = TextOrientation.TAalignCenterSelected;
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        private void rightToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        Module1.TBTextAlign = TextOrientation.TAalignRightSelected;
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        private void blackOnWhiteToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // The colour presets all go through SetTextBoxColors, which applies them only in
            // TextDispOn.
            SetTextBoxColors(KnownColor.Black, KnownColor.White);
        }

        private void yellowOnBlackToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            SetTextBoxColors(KnownColor.Yellow, KnownColor.Black);
        }

        private void blueOnWhiteToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            SetTextBoxColors(KnownColor.Blue, KnownColor.White);
        }

        private void oliveToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            SetTextBoxColors(KnownColor.DarkOliveGreen, KnownColor.LightYellow);
        }

        /// <summary>
        /// Converts the two known colours, keeps them in TBForeColor and TBBackColor (saved as ARGB
        /// entries 7 and 8), and applies them to textBox1.
        /// </summary>
        private void SetTextBoxColors(KnownColor ForeColor, KnownColor BackColor)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        Color cc;
                        Color c;
                        c = Color.FromKnownColor(ForeColor);
                        cc = Color.FromKnownColor(BackColor);
                        TBForeColor = c;
                        textBox1.ForeColor = TBForeColor;
                        TBBackColor = cc;
                        textBox1.BackColor = TBBackColor;
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        /// <summary>
        /// Style handlers keep the old style and build the new Font. On ArgumentException, for
        /// example when the family lacks that style, the field is reverted and the handler returns
        /// without touching Module1.TBFontStyles or the toolbar buttons.
        /// </summary>
        private void regularToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        FontStyle temp = FontStyle;
                        FontStyle = FontStyle.Regular;

                        try
                        {
                            textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
                        }
                        catch (ArgumentException ex)
                        {
                            FontStyle = temp;
                            return;
                        }

                        Module1.TBFontStyles = FontStyles.Regular;

                        // Both toolbar toggles are set through Checked and CheckState so they show
                        // the regular state.
                        toolStripButtonBold.Checked = false;
                        toolStripButtonItalic.Checked = false;
                        
                        toolStripButtonItalic.CheckState = CheckState.Unchecked;
                        toolStripButtonBold.CheckState = CheckState.Unchecked;
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }

        }

        private void boldToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        FontStyle temp = FontStyle;
                        FontStyle = FontStyle.Bold;

                        try
                        {
                            textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
                        }
                        catch (ArgumentException ex)
                        {
                            FontStyle = temp;
                            return;
                        }

                        Module1.TBFontStyles = FontStyles.Bold;

                        toolStripButtonBold.Checked = true;
                        toolStripButtonBold.CheckState = CheckState.Checked;
                        // Bold alone is selected, so the italic toggle is cleared to match.
                        toolStripButtonItalic.Checked = false;
                        toolStripButtonItalic.CheckState = CheckState.Unchecked;
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        private void italicToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        FontStyle temp = FontStyle;
                        FontStyle = FontStyle.Italic;

                        try
                        {
                            textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
                        }
                        catch (ArgumentException ex)
                        {
                            FontStyle = temp;
                            return;
                        }

                        Module1.TBFontStyles = FontStyles.Italic;
                        toolStripButtonItalic.Checked = true;

                        toolStripButtonItalic.CheckState = CheckState.Checked;
                        // Italic alone is selected, so the bold toggle is cleared to match.
                        toolStripButtonBold.Checked = false;
                        toolStripButtonBold.CheckState = CheckState.Unchecked;
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        private void boldItalicToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        FontStyle temp = FontStyle;
                        // Bitwise OR combines both flags into one FontStyle value, and both
                        // toggles are then checked.
                        FontStyle = FontStyle.Italic | FontStyle.Bold;

                        try
                        {
                            textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
                        }
                        catch (ArgumentException ex)
                        {
                            FontStyle = temp;
                            return;
                        }

                        Module1.TBFontStyles = FontStyles.BoldItalic;
                        toolStripButtonItalic.Checked = true;
                        toolStripButtonBold.Checked = true;

                        toolStripButtonItalic.CheckState = CheckState.Checked;
                        toolStripButtonBold.CheckState = CheckState.Checked;
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        /// <summary>
        /// Family handlers keep the current size and style. On ArgumentException the old family is
        /// restored and TextFontFamSizeDropDownAct is left unchanged.
        /// </summary>
        private void MSSansSerifToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        // Changes FontFamily to MS Sans Serif, if it doesn't work it puts
                        // tempFontFamily back into FontFamily
                        string tempFontFamily = FontFamily;
                        FontFamily = "Microsoft Sans Serif";

                        try
                        {
                            textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
                            // TextFontFamSizeDropDownAct is raised only after the new font has
                            // been applied.
                            TextFontFamSizeDropDownAct = true;
                        }
                        catch (ArgumentException ex)
                        {
                            FontFamily = tempFontFamily;
                            return;
                        }
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        private void arialBlackToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        // Changes FontFamily to Arial Black, if it doesn't work it puts
                        // tempFontFamily back into FontFamily
                        string tempFontFamily = FontFamily;
                        FontFamily = "Arial Black";

                        try
                        {
                            textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
                            TextFontFamSizeDropDownAct = true;
                        }
                        catch (ArgumentException ex)
                        {
                            FontFamily = tempFontFamily;
                            return;
                        }
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        private void courierNewToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        // Changes FontFamily to Courier New, if it doesn't work it puts
                        // tempFontFamily back into FontFamily
                        string tempFontFamily = FontFamily;
                        // Courier New is also the constructor's default family.
                        FontFamily = "Courier New";

                        try
                        {
                            textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
                            TextFontFamSizeDropDownAct = true;
                        }
                        catch (ArgumentException Ex)
                        {
                            FontFamily = tempFontFamily;
                            return;
                        }
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        private void timesNewRomanToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        // Changes FontFamily to Times New Roman, if it doesn't work it puts
                        // tempFontFamily back into FontFamily
                        string tempFontFamily = FontFamily;
                        FontFamily = "Times New Roman";

                        try
                        {
                            textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
                            TextFontFamSizeDropDownAct = true;
                        }
                        catch (ArgumentException exct)
                        {
                            FontFamily = tempFontFamily;
                            return;
                        }
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        /// <summary>
        /// Size handlers follow the same revert-on-ArgumentException pattern, and on success they
        /// update the size level in Module1.TBFontSize; here 6.5 pt is recorded as
        /// FontSizes.FontSize8.
        /// </summary>
        private void smallToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        // sets FontSize to 6.5, if it doesn't work it puts
                        // TempFontSize back into FontSize
                        float TempFontSize = FontSize;
                        FontSize = (float)6.5;

                        try
                        {
                            textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
                            TextFontFamSizeDropDownAct = true;
                        }
                        catch (ArgumentException ex)
                        {
                            FontSize = TempFontSize;
                            return;

                        }

                        Module1.TBFontSize = FontSizes.FontSize8;
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        private void normalToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        // sets FontSize to 10.25, if it doesn't work it puts
                        // TempFontSize back into FontSize
                        float TempFontSize = FontSize;
                        // 10.25 pt equals the constructor default and is recorded as
                        // FontSizes.FontSize10.
                        FontSize = (float)10.25;

                        try
                        {
                            textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
                            TextFontFamSizeDropDownAct = true;
                        }
                        catch (ArgumentException ex)
                        {
                            FontSize = TempFontSize;
                            return;
                        }

                        Module1.TBFontSize = FontSizes.FontSize10;
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        private void tallToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        // sets FontSize to 14, if it doesn't work it puts
                        // TempFontSize back into FontSize
                        float TempFontSize = FontSize;
                        // 14 pt is recorded as FontSizes.FontSize14.
                        FontSize = 14;

                        try
                        {
                            textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
                            TextFontFamSizeDropDownAct = true;
                        }
                        catch (ArgumentException ex)
                        {
                            FontSize = TempFontSize;
                            return;
                        }

                        Module1.TBFontSize = FontSizes.FontSize14;
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        private void biggestToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            switch (Module1.DispMode)
            {
                case DisplayMode.TextDispOn:
                    {
                        // sets FontSize to 16, if it doesn't work it puts
                        // TempFontSize back into FontSize
                        float TempFontSize = FontSize;
                        // 16 pt, recorded as FontSizes.FontSize16, is the largest preset.
                        FontSize = (float)16;

                        try
                        {
                            textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
                            TextFontFamSizeDropDownAct = true;
                        }
                        catch (ArgumentException ex)
                        {
                            FontSize = TempFontSize;
                            return;
                        }

                        Module1.TBFontSize = FontSizes.FontSize16;
                        break;
                    }
                default:
                    System.Console.Beep(1000, 70);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(500, 50);
                    System.Console.Beep(1500, 50);
                    System.Console.Beep(1000, 70);
                    break;
            }
        }

        /// <summary>
        /// Each move enables and restarts PosChangedTimer and zeroes PosChangedCounter, so the
        /// count always starts from the latest move.
        /// </summary>
        private void TextEdi_DE_LocationChanged(System.Object sender, System.EventArgs e)
        {
            if (!PosChangedTimer.Enabled)
            {
                PosChangedTimer.Enabled = true;
            }
            PosChangedTimer.Start();
            PosChangedCounter = 0;
        }
        #endregion
        #endregion
        #endregion
    }
}
