/*
 * Exercises the Format menu and tool bar: alignment, colour schemes and custom colours, font
 * family, style and size from menus, buttons, combo boxes and the font dialog, word wrap, and
 * re-encoding through the codepage list. It also covers culture and input language, printing, the
 * about box and the fade of an inactive window. Colours are compared by ToArgb, because Color
 * equality also compares how a colour was named, so a named colour and the same ARGB value could
 * differ. The print tests read the PDFs that a cups-pdf queue leaves in the PDF folder of the user
 * profile, so they need that queue to receive the print jobs.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TextEdi.Tests
{
    /// <summary>Format menu, tool bar, printing, about box and the fade.</summary>
    public class FormatJobsTests
    {
        /// <summary>
        /// Each alignment item sets both textBox1.TextAlign and Module1.TBTextAlign, and choosing
        /// left afterwards brings both back.
        /// </summary>
        [Fact]
        public void AlignmentLeftCentreRight()
        {
            using (var form = Editor.Start())
            {
                var box = form.NewDocument("Text");
                form.Press("rightToolStripMenuItem");
                Assert.Equal(HorizontalAlignment.Right, box.TextAlign);
                Assert.Equal(TextOrientation.TAalignRightSelected, Module1.TBTextAlign);
                form.Press("centerToolStripMenuItem");
                Assert.Equal(HorizontalAlignment.Center, box.TextAlign);
                form.Press("leftToolStripMenuItem");
                Assert.Equal(HorizontalAlignment.Left, box.TextAlign);
                Assert.Equal(TextOrientation.TAalignLeftSelected, Module1.TBTextAlign);
            }
        }

        /// <summary>
        /// The two fixed schemes set foreground and background together. The custom items open
        /// colorDialog1, and after the dialog is preset and answered OK, its Color becomes the
        /// foreground or the background. The background is also stored in the form's TBBackColor
        /// field.
        /// </summary>
        [Fact]
        public void ColourSchemesAndOwnColours()
        {
            using (var form = Editor.Start())
            {
                var box = form.NewDocument("Text");
                form.Press("oliveToolStripMenuItem");
                Assert.Equal(Color.DarkOliveGreen.ToArgb(), box.ForeColor.ToArgb());
                Assert.Equal(Color.LightYellow.ToArgb(), box.BackColor.ToArgb());
                form.Press("blueOnWhiteToolStripMenuItem");
                Assert.Equal(Color.Blue.ToArgb(), box.ForeColor.ToArgb());

                form.Get<ColorDialog>("colorDialog1").Color = Color.Red;
                // A null caption makes Answer close the first modal box that opens, here the
                // colour dialog, with OK.
                Editor.Answer((null, DialogResult.OK));
                form.Press("customizeToolStripMenuItem1");
                Assert.Equal(Color.Red.ToArgb(), box.ForeColor.ToArgb());
                form.Get<ColorDialog>("colorDialog1").Color = Color.Gray;
                Editor.Answer((null, DialogResult.OK));
                form.Press("customizeBackgroundToolStripMenuItem");
                Assert.Equal(Color.Gray.ToArgb(), box.BackColor.ToArgb());
                Assert.Equal(Color.Gray.ToArgb(), form.Get<Color>("TBBackColor").ToArgb());
            }
        }

        /// <summary>
        /// The menus set Times New Roman at 16 points, then italic. The bold button adds bold to
        /// the italic, and Module1.TBFontStyles becomes BoldItalic. The italic button takes italic
        /// away again, and Regular clears both and unchecks the bold button. A bold 12-point font
        /// from fontDialog1 sets the size and the form's FontSize field and checks the bold button.
        /// A plain font from the dialog unchecks it again.
        /// </summary>
        [Fact]
        public void FontFromTheMenuTheButtonsAndTheDialog()
        {
            using (var form = Editor.Start())
            {
                var box = form.NewDocument("Text");
                form.Press("timesNewRomanToolStripMenuItem");
                // Only the font family is compared, so the size is left out of this check.
                Assert.Equal(new Font("Times New Roman", 10).FontFamily, box.Font.FontFamily);
                form.Press("biggestToolStripMenuItem");
                Assert.Equal(16f, box.Font.Size);
                form.Press("italicToolStripMenuItem");
                Assert.True(box.Font.Italic);

                form.Press("toolStripButtonBold");
                Assert.Equal(FontStyle.Bold | FontStyle.Italic, box.Font.Style);
                Assert.Equal(FontStyles.BoldItalic, Module1.TBFontStyles);
                form.Press("toolStripButtonItalic");
                Assert.Equal(FontStyle.Bold, box.Font.Style);
                form.Press("regularToolStripMenuItem");
                Assert.Equal(FontStyle.Regular, box.Font.Style);
                Assert.False(form.Get<ToolStripButton>("toolStripButtonBold").Checked);

                form.Get<FontDialog>("fontDialog1").Font = new Font("Courier New", 12, FontStyle.Bold);
                Editor.Answer((null, DialogResult.OK));
                form.Press("customizeToolStripMenuItem");
                Assert.Equal(12f, box.Font.Size);
                Assert.Equal(12f, form.Get<float>("FontSize"));
                Assert.True(form.Get<ToolStripButton>("toolStripButtonBold").Checked);
                form.Get<FontDialog>("fontDialog1").Font = new Font("Courier New", 12);
                Editor.Answer((null, DialogResult.OK));
                form.Press("customizeToolStripMenuItem");
                Assert.False(form.Get<ToolStripButton>("toolStripButtonBold").Checked);
            }
        }

        /// <summary>
        /// The family combo sets FontFamily to its selected item, and size index 5 gives 14 points.
        /// A typed 12.5 applied with Return sets that size and moves the size list to index 4. Plus
        /// then gives 13, and minus with "2,7" in the box must end at 2.5. A size that is not a
        /// number raises the error box, empties TextBoxSize and leaves the font at 2.5.
        /// </summary>
        [Fact]
        public void FontListsAndTheSizeBoxWithPlusAndMinus()
        {
            using (var form = Editor.Start())
            {
                var box = form.NewDocument("Text");
                var families = form.Get<ToolStripComboBox>("toolStripComboBoxFontFamily");
                families.SelectedIndex = families.Items.Count - 1;
                Assert.Equal((string)families.SelectedItem, form.Get<string>("FontFamily"));

                var sizes = form.Get<ToolStripComboBox>("toolStripComboBoxFSize");
                sizes.SelectedIndex = 5;
                Assert.Equal(14f, box.Font.Size);

                var sizeBox = form.Get<ToolStripTextBox>("TextBoxSize");
                sizeBox.Text = "12.5";
                // The handler reads the key from KeyEventArgs, so passing Return is enough to
                // apply the typed size.
                form.Handle("TextBoxSize_KeyUp", new KeyEventArgs(Keys.Return));
                Assert.Equal(12.5f, box.Font.Size);
                Assert.Equal(4, sizes.SelectedIndex);
                form.Press("toolStripButtonPlus");
                Assert.Equal(13f, box.Font.Size);
                sizeBox.Text = "2,7";
                form.Press("toolStripButtonMinus");
                Assert.Equal(2.5f, box.Font.Size);

                sizeBox.Text = "zwölf";
                var asked = Editor.Answer(("FEHLER: Falscher Eintrag für Schriftgröße", DialogResult.OK));
                // A double-click on TextBoxSize also applies its text, which is how the invalid
                // entry reaches the error path.
                form.Handle("TextBoxSize_DoubleClick");
                Assert.Single(asked);
                Assert.Equal("", sizeBox.Text);
                Assert.Equal(2.5f, box.Font.Size);
            }
        }

        /// <summary>
        /// A new document starts with word wrap on. The menu item toggles it and reads "Umbruch"
        /// while wrapping is off.
        /// </summary>
        [Fact]
        public void WordWrapOffAndOn()
        {
            using (var form = Editor.Start())
            {
                var box = form.NewDocument("Text");
                Assert.True(box.WordWrap);
                form.Press("wrapTextToolStripMenuItem");
                Assert.False(box.WordWrap);
                Assert.Equal("Umbruch", form.Get<ToolStripMenuItem>("wrapTextToolStripMenuItem").Text);
                form.Press("wrapTextToolStripMenuItem");
                Assert.True(box.WordWrap);
            }
        }

        /// <summary>
        /// Codepage index 5 is ASCII. Choosing it re-encodes the shown text, so every non-ASCII
        /// character becomes "?", and "Grüße, 5 €" turns into "Gr??e, 5 ?". Basic_Encodings_Names
        /// lines up with the list, so its entry at the selected index is ASCII's encoding name.
        /// newUser removes the data folder first, and the empty answer list shows that no error box
        /// came up.
        /// </summary>
        [Fact]
        public void EncodingListReencodesTheShownText()
        {
            var asked = Editor.Answer(("Fehler beim Ändern der Codierung!", DialogResult.OK), ("FEHLER: Datei Fehler", DialogResult.OK));
            using (var form = Editor.Start(newUser: true))
            {
                var box = form.NewDocument("Grüße, 5 €");
                var list = form.Get<ToolStripComboBox>("listBoxCodepages");
                list.SelectedIndex = 5;
                Assert.Empty(asked);
                Assert.Equal(Encoding.ASCII, TextEdi_DE.ActualEncoding);
                Assert.Equal("Gr??e, 5 ?", box.Text);
                Assert.Equal(Encoding.ASCII.EncodingName, form.Get<string[]>("Basic_Encodings_Names")[list.SelectedIndex]);
            }
        }

        /// <summary>
        /// Choosing he-IL in the culture list sets the thread's culture and turns textBox1 to
        /// right-to-left. Choosing de-DE sets the UI culture, turns it back, and makes CultureIndex
        /// follow the list. The handler changes the cultures of the thread the tests run on, so the
        /// finally block restores them for the tests that follow.
        /// </summary>
        [Fact]
        public void CultureSetsRightToLeftForHebrew()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                using (var form = Editor.Start())
                {
                    var box = form.NewDocument("שלום");
                    var cultures = form.Get<CultureInfo[]>("AvailableCultures");
                    var list = form.Get<ToolStripComboBox>("toolStripComboBoxCultures");
                    list.SelectedIndex = Array.FindIndex(cultures, c => c.Name == "he-IL");
                    Assert.Equal("he-IL", Thread.CurrentThread.CurrentCulture.Name);
                    Assert.Equal(RightToLeft.Yes, box.RightToLeft);

                    list.SelectedIndex = Array.FindIndex(cultures, c => c.Name == "de-DE");
                    Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
                    Assert.Equal(RightToLeft.No, box.RightToLeft);
                    Assert.Equal(list.SelectedIndex, form.Get<int>("CultureIndex"));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        /// <summary>
        /// The language list holds one entry per installed input language. Selecting the last one
        /// sets LanguageIndex and makes it the application's current input language, compared by
        /// culture.
        /// </summary>
        [Fact]
        public void InputLanguageListSetsTheInputLanguage()
        {
            using (var form = Editor.Start())
            {
                var list = form.Get<ToolStripComboBox>("toolStripComboBoxLanguage");
                Assert.Equal(InputLanguage.InstalledInputLanguages.Count, list.Items.Count);
                list.SelectedIndex = list.Items.Count - 1;
                Assert.Equal(list.SelectedIndex, form.Get<int>("LanguageIndex"));
                Assert.Equal(InputLanguage.InstalledInputLanguages[list.SelectedIndex].Culture, Application.CurrentInputLanguage.Culture);
            }
        }

        /// <summary>
        /// Builds count numbered lines, each ending in CRLF. The print test uses 130 of them, which
        /// must print as two pages.
        /// </summary>
        static string Lines(int count)
        {
            var text = new StringBuilder();
            for (int n = 1; n <= count; n++)
            {
                text.Append("Zeile " + n + ": Der Hund und der Hase laufen über die Wiese.\r\n");
            }
            return text.ToString();
        }

        /// <summary>
        /// The folder where the tests look for the PDFs written by the cups-pdf queue.
        /// </summary>
        static readonly string PdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        static string[] Pdfs() => Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf") : new string[0];

        /// <summary>Waits up to a minute for a finished PDF from the cups-pdf queue that was not there before; returns its text.</summary>
        static string NextPdf(string[] before)
        {
            // 300 tries with 200 ms between them make up the minute. A PDF that existed before the
            // print is read as an empty string, so only a new file can match. A trailing "%%EOF"
            // marks a file that has been written to its end.
            for (int tries = 0; tries < 300; tries++)
            {
                foreach (string path in Pdfs())
                {
                    string text = Array.IndexOf(before, path) < 0 ? File.ReadAllText(path) : "";
                    if (text.TrimEnd().EndsWith("%%EOF"))
                    {
                        return text;
                    }
                }
                Thread.Sleep(200);
            }
            throw new TimeoutException("No PDF came from the cups-pdf queue.");
        }

        /// <summary>
        /// The preview comes first. Its page-number question is answered No and the preview is
        /// closed with Cancel, leaving PrintPageNr false and the print item enabled. Printing then
        /// answers the print dialog OK and page numbers Yes, and the PDF must hold two pages. With
        /// PrintRange.Selection and 40 characters selected, PrintString_Sel must hold exactly those
        /// characters and the PDF must hold one page.
        /// </summary>
        [Fact]
        public void PrintAfterThePreviewReachesThePrinter()
        {
            using (var form = Editor.Start())
            {
                var box = form.NewDocument(Lines(130));
                // Mono's preview renders again while the first page-number question is open, so it asks twice.
                var asked = Editor.Answer(("Seitennummern einfügen?", DialogResult.No), ("Seitennummern einfügen?", DialogResult.No), (null, DialogResult.Cancel));
                form.Press("printPreviewToolStripMenuItem");
                Assert.Equal(3, asked.Count);
                Assert.False(form.Get<bool>("PrintPageNr"));
                Assert.True(form.Get<ToolStripMenuItem>("printToolStripMenuItem").Enabled);

                string[] before = Pdfs();
                asked = Editor.Answer((null, DialogResult.OK), ("Seitennummern einfügen?", DialogResult.Yes));
                form.Press("printToolStripMenuItem");
                Assert.Equal(2, asked.Count);
                Assert.True(form.Get<bool>("PrintPageNr"));
                // "/Count 2" is the page count in the PDF's page tree.
                Assert.Contains("/Count 2", NextPdf(before));

                box.Select(0, 40);
                form.Get<PrintDialog>("printDialog1").PrinterSettings.PrintRange = PrintRange.Selection;
                before = Pdfs();
                asked = Editor.Answer((null, DialogResult.OK), ("Seitennummern einfügen?", DialogResult.No));
                form.Press("printToolStripMenuItem");
                Assert.Equal(2, asked.Count);
                Assert.Equal(box.Text.Substring(0, 40), form.Get<string>("PrintString_Sel"));
                Assert.Contains("/Count 1", NextPdf(before));
            }
        }

        /// <summary>
        /// A page range from 1 to 200 over a three-line text must keep the whole text, first and
        /// last line included, in PrintString_Sel. With only page 1 and 20000 "x" characters, the
        /// page must cut the text even though there is no space or line break to break at.
        /// PrintString_Sel must therefore be non-empty and shorter than the text.
        /// </summary>
        [Fact]
        public void PageRangeKeepsTheFirstAndLastLineAndPrintsTextWithoutBreaks()
        {
            using (var form = Editor.Start())
            {
                var settings = form.Get<PrintDialog>("printDialog1").PrinterSettings;
                settings.PrintRange = PrintRange.SomePages;
                settings.FromPage = 1;
                settings.ToPage = 200;
                var box = form.NewDocument("Der Hund\r\nund der Hase\r\nEnde");
                var asked = Editor.Answer((null, DialogResult.OK), ("Seitennummern einfügen?", DialogResult.No));
                form.Press("printToolStripMenuItem");
                Assert.Equal(2, asked.Count);
                Assert.Equal(box.Text, form.Get<string>("PrintString_Sel"));

                // One page of a text longer than a page, with neither space nor line break.
                settings.ToPage = 1;
                box.Text = new string('x', 20000);
                asked = Editor.Answer((null, DialogResult.OK), ("Seitennummern einfügen?", DialogResult.No));
                form.Press("printToolStripMenuItem");
                Assert.Equal(2, asked.Count);
                Assert.InRange(form.Get<string>("PrintString_Sel").Length, 1, 19999);
            }
        }

        /// <summary>
        /// The about box is found by its caption. The form must have taken the machine and domain
        /// names from Environment.
        /// </summary>
        [Fact]
        public void AboutBoxNamesComputerAndDomain()
        {
            using (var form = Editor.Start())
            {
                var asked = Editor.Answer(("Über QuariRia (R) TextEdi 1.2", DialogResult.OK));
                form.Press("aboutToolStripMenuItem");
                Assert.Single(asked);
                Assert.Equal(Environment.MachineName, form.Get<string>("MachineName"));
                Assert.Equal(Environment.UserDomainName, form.Get<string>("DomainName"));
            }
        }

        /// <summary>
        /// A counted deactivation starts timer1 and lowers Opacity. With Opacity at 0.3 and
        /// SetBarIconCounter at 20000, one tick must hide the window and show the tray icon
        /// notifyIcon2. Double-clicking the icon shows the window again and hides the icon.
        /// Activated then restores full opacity and stops the timer.
        /// </summary>
        [Fact]
        public void InactiveWindowFadesGoesToTheTrayAndComesBack()
        {
            using (var form = Editor.Start())
            {
                // The drop-down inits at start stopped the fade once, so the first deactivation is skipped.
                form.Handle("TextEdi_DE_Deactivate");
                Assert.False(form.Get<System.Windows.Forms.Timer>("timer1").Enabled);
                form.Handle("TextEdi_DE_Deactivate");
                Assert.True(form.Get<System.Windows.Forms.Timer>("timer1").Enabled);
                Assert.True(form.Opacity < 1);

                // Opacity and the counter are set directly, so the state for the tray step is
                // reached without waiting through many ticks.
                form.Opacity = 0.3;
                form.Set("SetBarIconCounter", 20000);
                form.Handle("timer1_Tick");
                Assert.True(form.Get<NotifyIcon>("notifyIcon2").Visible);
                Assert.False(form.Visible);

                form.Handle("notifyIcon2_DoubleClick");
                Assert.True(form.Visible);
                Assert.False(form.Get<NotifyIcon>("notifyIcon2").Visible);

                form.Handle("TextEdi_DE_Activated");
                Assert.Equal(1.0, form.Opacity);
                Assert.False(form.Get<System.Windows.Forms.Timer>("timer1").Enabled);
            }
        }
    }
}
