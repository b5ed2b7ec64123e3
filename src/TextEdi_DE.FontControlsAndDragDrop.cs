/*
 * Fills and drives the toolbar font controls and handles file drops, unsaved-change prompts, date
 * insertion, print preview and printing for the main text box. Font family and size changes all
 * end by building a new Font from the shared FontFamily, FontSize and FontStyle fields, and
 * restore the previous value if that fails. Size changes from the minus and plus buttons, the
 * Enter key and the size list all go through TextBoxSize_DoubleClick, which parses, clamps and
 * applies the value. FontFam_Set and FontSize_Set are set just before code selects a list entry,
 * so the next SelectedIndexChanged event is swallowed instead of reapplying the font. Most actions
 * only work while Module1.DispMode is TextDispOn and otherwise play a short beep pattern.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace TextEdi
{
    public partial class TextEdi_DE : Form
    {
        /// <summary>
        /// Adds each installed family name to the family list, in the order of
        /// ExistingFontFamilies, and sizes the list to the longest name. The longest name includes
        /// the caption text, so a caption or name of 20 characters gives a width of (20 + 8) * 5 =
        /// 140 pixels.
        /// </summary>
        private void FontFamiliesDropDownInit()
        {
            string str = "Installierte Schriften (Schrift - Familien)";
            var MaxLength = str.Length;
            ExistingFontFamilies = System.Drawing.FontFamily.Families;
            toolStripComboBoxFontFamily.Enabled = true;
            toolStripComboBoxFontFamily.Visible = true;
            int n = 0;

            // The do-while runs its body before its test, so this guard keeps an empty family
            // array from being indexed at position 0.
            if (0 < ExistingFontFamilies.Length)
            {
                do
                {
                    str = ExistingFontFamilies[n].Name;
                    toolStripComboBoxFontFamily.Items.Add(str);

                    if (MaxLength < str.Length)
                        MaxLength = str.Length;

                    n = n + 1;
                }
                while (n < ExistingFontFamilies.Length);
            }

            Size size = new Size((MaxLength + 8) * 5, 25);
            toolStripComboBoxFontFamily.Size = size;
            toolStripComboBoxFontFamily.MaxDropDownItems = 12;
            toolStripComboBoxFontFamily.Text = "Installierte Schriften (Schrift - Familien)";
            toolStripComboBoxFontFamily.ToolTipText = "Installierte Schriften (Schrift - Familien)";
            toolStripComboBoxFontFamily.ComboBox.Dock = DockStyle.Top;
        }

        /// <summary>
        /// Opening the list clears the suppression flag. A code-set index that did not change
        /// raises no event and would leave the flag set, which would swallow the user's pick.
        /// </summary>
        private void toolStripComboBoxFontFamily_DropDown(object sender, EventArgs e)
        {
            Stop_Deactivation_Main();
            FontFam_Set = false;
        }
             

        private void toolStripComboBoxFontFamily_Enter(object sender, EventArgs e)
        {
            Stop_Deactivation_Main();
        }

        private void toolStripComboBoxFontFamily_DropDownClosed(object sender, EventArgs e)
        {
            FontFam_Set = false;
            textBox1.Focus();
        }

        /// <summary>
        /// Applies the chosen family to the text box, unless FontFam_Set shows that the selection
        /// was made by code.
        /// </summary>
        private void toolStripComboBoxFontFamily_SelectedIndexChanged(object sender, EventArgs e)
        {
            Stop_Deactivation_Main();

            if (FontFam_Set)
            {
                FontFam_Set = false;
                return;
            }

            // Outside text display mode the font is left unchanged and five short tones are
            // played; the same pattern marks refused actions elsewhere in this file.
            if (DisplayMode.TextDispOn != Module1.DispMode)
            {
                Console.Beep(1000, 70);
                Console.Beep(1500, 50);
                Console.Beep(500, 50);
                Console.Beep(1500, 50);
                Console.Beep(1000, 70);
                return;
            }

            string temp = FontFamily;
            // Indexes ExistingFontFamilies by list position, which only matches while the list
            // holds exactly the names added by FontFamiliesDropDownInit, in the same order.
            FontFamily = ExistingFontFamilies[toolStripComboBoxFontFamily.SelectedIndex].Name;

            try
            {
                // The Font constructor throws ArgumentException when the family does not support
                // the current style. The text box and the family field then keep the previous font.
                textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
            }
            catch (ArgumentException)
            {
                FontFamily = temp;
            }

            textBox1.Focus();
        }

        /// <summary>
        /// Fills the size list with 24 entries: 2.5, then 22 computed whole sizes, then 99.75. The
        /// first and last entries match the clamp limits used in TextBoxSize_DoubleClick.
        /// </summary>
        private void FontSizeDropDownInit()
        {
            toolStripComboBoxFSize.Enabled = true;
            string str;
            ushort n = 4;

            double d = 2.5;
            str = d.ToString();
            toolStripComboBoxFSize.Items.Add(str);
            int m = 0;

            do
            {
                // Integer division sets the step. For m from 0 to 13 both quotients are 0 and the
                // step is 2, giving 6 to 32. For m from 14 to 19 the step is 4, giving 36 to 56.
                // For m of 20 and 21 the step is 8, giving 64 and 72.
                n = (ushort)(n + (m / 20 * 2 + m / 14) * 2 + 2);
                str = n.ToString();
                toolStripComboBoxFSize.Items.Add(str);

                m = m + 1;
            }
            while (m < 22);

            d = 99.75;
            str = d.ToString();
            toolStripComboBoxFSize.Items.Add(str);
            Size size = new Size(60, 25);
            toolStripComboBoxFSize.Size = size;
            toolStripComboBoxFSize.MaxDropDownItems = 12;
            toolStripComboBoxFSize.Text = "Schritte für Schrift Größe";
            toolStripComboBoxFSize.ToolTipText = "Schritte für Schrift Größe";
            toolStripComboBoxFSize.ComboBox.Dock = DockStyle.Top;
            toolStripComboBoxFSize.Visible = true;
        }

        private void toolStripComboBoxFSize_Click(object sender, EventArgs e)
        {
            Stop_Deactivation_Main();
            toolStripComboBoxFSize.DroppedDown = true;
        }

        private void toolStripComboBoxFSize_DropDown(object sender, EventArgs e)
        {
            Stop_Deactivation_Main();
            FontSize_Set = false;
        }

        private void toolStripComboBoxFSize_DropDownClosed(object sender, EventArgs e)
        {
            if (Module1.DispMode == DisplayMode.TextDispOn)
            {
                textBox1.Focus();
            }

            FontSize_Set = false;
        }

        /// <summary>
        /// Copies the picked entry into the size box and applies it. DoNotSetFontSizeDropDown tells
        /// TextBoxSize_DoubleClick not to run SetFSizeIndex, because the list already shows this
        /// entry.
        /// </summary>
        private void toolStripComboBoxFSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FontSize_Set)
            {
                FontSize_Set = false;
                return;
            }

            DoNotSetFontSizeDropDown = true;
            TextBoxSize.Text = toolStripComboBoxFSize.SelectedItem.ToString();
            TextBoxSize_DoubleClick(sender, e);
        }

        private void toolStripComboBoxFSize_Enter(object sender, EventArgs e)
        {
            Stop_Deactivation_Main();
        }

        /// <summary>
        /// Swaps the minus and plus buttons for the size list, but only in text display mode.
        /// </summary>
        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {
            if (Module1.DispMode != DisplayMode.TextDispOn)
            {
                return;
            }

            Stop_Deactivation_Main();
            toolStripButtonMinus.Visible = false;
            toolStripButtonPlus.Visible = false;
            toolStripComboBoxFSize.Visible = true;
        }

        /// <summary>
        /// Lowers the size in the size box by 0.5 and applies it. If the result falls below 2.5, it
        /// is set to 2.5 and a beep plays: 2.75 gives 2.25, which becomes 2.50.
        /// </summary>
        private void toolStripButtonMinus_Click(object sender, EventArgs e)
        {
            string str = TextBoxSize.Text;
            // Both comma and period are turned into the decimal separator of
            // MainThread.CurrentCulture, so "12,5" and "12.5" give the same number.
            str = str.Replace(",", MainThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            str = str.Replace(".", MainThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            double d;

            try
            {
                d = Convert.ToDouble(str);
            }
            catch (FormatException exc)
            {
                TextBoxSize.Text = "";
                str = exc.Message;
                string text1 = "\r\n";
                MessageBox.Show(str + text1 + "Die Größe sollte als Zahl eigegeben werden : xx or Dezimal xx.xx" + text1 + "Beenden mit <EINGABE> oder Maus Doppelklick", "FEHLER: Falscher Eintrag für Schriftgröße" + "        ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (OverflowException exc)
            {
                TextBoxSize.Text = "";
                str = exc.Message;
                string text1 = "\r\n";
                MessageBox.Show(str + text1 + "Die Größe sollte als Zahl eigegeben werden : xx or Dezimal xx.xx" + text1 + "Beenden mit <EINGABE> oder Maus Doppelklick", "FEHLER: Falscher Eintrag für Schriftgröße" + "        ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            d = d - 0.5;

            if (d < 2.5)
            {
                d = 2.5;
                Console.Beep(1000, 70);
                Console.Beep(1500, 50);
                Console.Beep(500, 50);
                Console.Beep(1500, 50);
                Console.Beep(1000, 70);
            }

            str = d.ToString("F2");
            TextBoxSize.Text = str;
            TextBoxSize_DoubleClick(sender, e);
        }

        /// <summary>
        /// Raises the size by 0.5 and applies it, with 99.75 as the upper limit: 99.5 gives 100,
        /// which becomes 99.75 with a beep.
        /// </summary>
        private void toolStripButtonPlus_Click(object sender, EventArgs e)
        {
            string str = TextBoxSize.Text;
            str = str.Replace(",", MainThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            str = str.Replace(".", MainThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            double d;

            try
            {
                d = Convert.ToDouble(str);
            }
            catch (FormatException exc)
            {
                TextBoxSize.Text = "";
                str = exc.Message;
                string text1 = "\r\n";
                MessageBox.Show(str + text1 + "Die Größe sollte als Zahl eigegeben werden : xx or Dezimal xx.xx" + text1 + "Beenden mit <EINGABE> oder Maus Doppelklick", "FEHLER: Falscher Eintrag für Schriftgröße" + "        ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (OverflowException exc)
            {
                TextBoxSize.Text = "";
                str = exc.Message;
                string text1 = "\r\n";
                MessageBox.Show(str + text1 + "Die Größe sollte als Zahl eigegeben werden : xx or Dezimal xx.xx" + text1 + "Beenden mit <EINGABE> oder Maus Doppelklick", "FEHLER: Falscher Eintrag für Schriftgröße" + "        ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            d = d + 0.5;

            if (d > 99.75)
            {
                d = 99.75;
                Console.Beep(1000, 70);
                Console.Beep(1500, 50);
                Console.Beep(500, 50);
                Console.Beep(1500, 50);
                Console.Beep(1000, 70);
            }

            str = d.ToString("F2");
            TextBoxSize.Text = str;
            TextBoxSize_DoubleClick(sender, e);
        }

        /// <summary>
        /// Parses the size box, clamps the value to 2.5 through 99.75 and writes it back with two
        /// decimals. It then applies the font, restoring the old size if the Font constructor
        /// rejects it. Finally it syncs the size list and shows the minus and plus buttons in place
        /// of the list.
        /// </summary>
        private void TextBoxSize_DoubleClick(object sender, EventArgs e)
        {
            if (Module1.DispMode != DisplayMode.TextDispOn)
            {
                Console.Beep(1000, 70);
                Console.Beep(1500, 50);
                Console.Beep(500, 50);
                Console.Beep(1500, 50);
                Console.Beep(1000, 70);
                return;
            }

            Stop_Deactivation_Main();
            string str = TextBoxSize.Text;
            str = str.Replace(",", MainThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            str = str.Replace(".", MainThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            double d;

            try
            {
                d = Convert.ToDouble(str);
            }
            catch (FormatException exc)
            {
                TextBoxSize.Text = "";
                str = exc.Message;
                string text1 = "\r\n";
                MessageBox.Show(str + text1 + "Die Größe sollte als Zahl eigegeben werden : xx or Dezimal xx.xx" + text1 + "Beenden mit <EINGABE> oder Maus Doppelklick", "FEHLER: Falscher Eintrag für Schriftgröße" + "        ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                TextFontFamSizeDropDownAct = true;
                return;
            }
            catch (OverflowException exc)
            {
                TextBoxSize.Text = "";
                str = exc.Message;
                string text1 = "\r\n";
                MessageBox.Show(str + text1 + "Die Größe sollte als Zahl eigegeben werden : xx or Dezimal xx.xx" + text1 + "Beenden mit <EINGABE> oder Maus Doppelklick", "FEHLER: Falscher Eintrag für Schriftgröße" + "        ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                TextFontFamSizeDropDownAct = true;
                return;
            }

            // For example, an entry of 1 becomes 2.50, 150 becomes 99.75, and 12 becomes 12.00.
            if (d < 2.5)
            {
                d = 2.5;
            }
            else if (d > 99.75)
            {
                d = 99.75;
            }

            str = d.ToString("F2");
            TextBoxSize.Text = str;

            float FontSizeBuff = FontSize;
            FontSize = (float)d;

            try
            {
                textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
            }
            catch (ArgumentException)
            {
                FontSize = FontSizeBuff;
                double d_2 = FontSizeBuff;
                TextBoxSize.Text = d_2.ToString("F2");
            }

            textBox1.Focus();

            // DoNotSetFontSizeDropDown is consumed once here: it suppresses a single sync and is
            // then cleared.
            if (!DoNotSetFontSizeDropDown)
            {
                SetFSizeIndex();
            }
            else
            {
                DoNotSetFontSizeDropDown = false;
            }

            toolStripComboBoxFSize.Visible = false;
            toolStripButtonMinus.Visible = true;
            toolStripButtonPlus.Visible = true;
        }

        /// <summary>
        /// Selects a size list entry for the number in the size box. It has no parse guard, so the
        /// box must already hold a valid number. A value of 2.5 or less selects entry 0.
        /// </summary>
        private void SetFSizeIndex()
        {
            int n;
            string str = TextBoxSize.Text;
            str = str.Replace(",", MainThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            str = str.Replace(".", MainThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            double d = Convert.ToDouble(str);

            if (d <= 2.5)
            {
                FontSize_Set = true;
                toolStripComboBoxFSize.SelectedIndex = 0;
            }
            else
            {
                n = 1;

                if (1 < toolStripComboBoxFSize.Items.Count - 1)
                {
                    // Scans upward from entry 1 until it finds an entry not smaller than d,
                    // stopping at the last entry. Example: d = 7 passes 6 at entry 1 and stops at
                    // 8 at entry 2, so entry 1 (6) is selected.
                    while (!(Convert.ToDouble(toolStripComboBoxFSize.Items[n].ToString()) >= d))
                    {
                        n++;
                        if (n >= toolStripComboBoxFSize.Items.Count - 1)
                        {
                            break;
                        }
                    }
                }

                if (Convert.ToDouble(toolStripComboBoxFSize.Items[n].ToString()) >= d)
                {
                    // FontSize_Set is raised before each assignment so the resulting
                    // SelectedIndexChanged returns at once instead of applying the size again.
                    FontSize_Set = true;
                    toolStripComboBoxFSize.SelectedIndex = n - 1;
                }
                else
                {
                    FontSize_Set = true;
                    toolStripComboBoxFSize.SelectedIndex = toolStripComboBoxFSize.Items.Count - 1;
                }
            }

            if (Module1.DispMode == DisplayMode.TextDispOn)
            {
                textBox1.Focus();
            }
        }

        private void TextBoxSize_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TextBoxSize_DoubleClick(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Brings both font controls in line with the current FontFamily and FontSize after a file
        /// is loaded; outside text mode it hides the size controls instead.
        /// </summary>
        private void Initialize_FontSize_Controls()
        {
            int n;
            int b = 0;

            if (Module1.DispMode != DisplayMode.TextDispOn)
            {
                TextBoxSize.Text = "";
                toolStripButtonMinus.Visible = false;
                toolStripButtonPlus.Visible = false;
                toolStripComboBoxFSize.Visible = false;
                return;
            }

            textBox1.Focus();

            // Looks up the current family by exact name; if it is not found, b stays 0 and the
            // first family is selected.
            for (n = 0; n < toolStripComboBoxFontFamily.Items.Count; n++)
            {
                if (FontFamily == (string)toolStripComboBoxFontFamily.Items[n])
                {
                    b = n;
                    break;
                }
            }

            FontFam_Set = true;
            toolStripComboBoxFontFamily.SelectedIndex = b;
            toolStripComboBoxFontFamily.Focus();
            toolStripButtonMinus.Visible = false;
            toolStripButtonPlus.Visible = false;
            string str;
            // The size box must be filled before SetFSizeIndex runs, because that method parses
            // the box without a guard.
            double d = FontSize;
            str = d.ToString("F2");
            TextBoxSize.Text = str;
            TextBoxSize.Focus();
            toolStripComboBoxFSize.Visible = true;
            SetFSizeIndex();
            toolStripComboBoxFSize.Focus();
            textBox1.Focus();
        }

        private void textBoxSearch_Leave(object sender, EventArgs e)
        {
            Search_replace = false;
        }

        private void textBoxReplace_Leave(object sender, EventArgs e)
        {
            Search_replace = false;
        }

        /// <summary>
        /// Search_replace is true only while the search or replace box has the focus.
        /// </summary>
        private void textBoxSearch_Enter(object sender, EventArgs e)
        {
            Search_replace = true;
        }

        private void textBoxReplace_Enter(object sender, EventArgs e)
        {
            Search_replace = true;
        }

        /// <summary>
        /// New search text restarts the search: the found position, the wrap state and the result
        /// label are reset.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            SearchFoundIndex = 0;
            wrap = false;
            labelFound.Text = "";
        }

        /// <summary>
        /// The menu item's text holds the wrap state. While it reads "Volle Zeile", wrapping is on;
        /// a click turns wrapping off and changes the text, and the next click reverses both.
        /// </summary>
        private void wrapTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Module1.DispMode != DisplayMode.TextDispOn)
            {
                Console.Beep(1000, 70);
                Console.Beep(1500, 50);
                Console.Beep(500, 50);
                Console.Beep(1500, 50);
                Console.Beep(1000, 70);
            }
            else if (wrapTextToolStripMenuItem.Text.Equals("Volle Zeile"))
            {
                textBox1.WordWrap = false;
                wrapTextToolStripMenuItem.Text = "Umbruch";
            }
            else
            {
                textBox1.WordWrap = true;
                wrapTextToolStripMenuItem.Text = "Volle Zeile";
            }
        }

        /// <summary>
        /// Opens the first file dropped on the text box. A changed document is first offered for
        /// saving through closeToolButton_Click, whose answer is read from
        /// GetResultFromVoidFunctions.
        /// </summary>
        private void textBox1_DragDrop(object sender, DragEventArgs e)
        {
            string[] array = null;
            DateTime dateTime = DateTime.Now;

            try
            {
                // A drop without file data gives null here. The NullReferenceException on Length
                // is caught and the drop is ignored, as is a dropped folder. Only the first dropped
                // file is opened.
                array = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (array.Length > 0 && File.Exists(array[0]))
                {
                    FileNameString = array[0];
                }
                else
                {
                    return;
                }
            }
            catch (Exception)
            {
                return;
            }

            if (Module1.DispMode != DisplayMode.BinaryDispOff && AskSaveFile)
            {
                closeToolButton_Click(sender, e);
                DialogResult dr = GetResultFromVoidFunctions;
                // Abort or Cancel abandons the drop and keeps the save prompt pending; any other
                // answer continues with FileChanged set to true.
                if (dr != DialogResult.Abort && dr != DialogResult.Cancel)
                {
                    FileChanged = true;
                }
                else
                {
                    AskSaveFile = true;
                    return;
                }
            }
            else
            {
                FileChanged = false;
            }

            // The file's length and name parts are stored in shared fields, and HeaderString
            // records the path and the time the drop began.
            Module1.DispMode = DisplayMode.TextDispOn;
            FileInfo fileInfo = new FileInfo(FileNameString);
            OpenFileInfo = fileInfo;
            Module1.OpenFileLength = (ulong)fileInfo.Length;
            OnlyFileName = OpenFileInfo.Name;
            PathNameString = OpenFileInfo.DirectoryName;
            HeaderString = "Geöffnet: " + FileNameString + " um " + "\r\n" + dateTime.ToLongDateString() + " " + dateTime.ToLongTimeString() + ":";

            if (GetNextDisplay())
            {
                // DoNotBuffer makes textBox1_TextChanged skip copying the text back into
                // ShowFileString for this one assignment.
                DoNotBuffer = true;
                textBox1.Text = ShowFileString;
                SetStatusBar(HeaderString);
            }
            else
            {
                textBox1.Text = "              ";
                SetStatusBar(HeaderString + "\r\n" + "FEHLER: Datei oder Seite kann nicht angezeigt werden!");
            }

            Initialize_FontSize_Controls();
            textBox1.DeselectAll();
            StartASCIIDisp();
            Activate();
            // Cleared last because assigning textBox1.Text above raised TextChanged, which sets
            // AskSaveFile to true.
            AskSaveFile = false;
        }

        /// <summary>
        /// Follows the same steps as textBox1_DragDrop for a drop on the form. It also reapplies
        /// the stored font before loading and always ends with FileChanged set to false.
        /// </summary>
        private void TextEdi_DE_DragDrop(object sender, DragEventArgs e)
        {
            string[] array = null;
            DateTime dateTime = DateTime.Now;

            try
            {
                array = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (array.Length > 0 && File.Exists(array[0]))
                {
                    FileNameString = array[0];
                }
                else
                {
                    return;
                }
            }
            catch (Exception)
            {
                return;
            }

            // A changed document is first offered for saving, as on a drop onto the text box.
            if (Module1.DispMode != DisplayMode.BinaryDispOff && AskSaveFile)
            {
                closeToolButton_Click(sender, e);
                DialogResult dr = GetResultFromVoidFunctions;
                if (dr == DialogResult.Abort || dr == DialogResult.Cancel)
                {
                    AskSaveFile = true;
                    return;
                }
            }

            Module1.DispMode = DisplayMode.TextDispOn;

            // If the family rejects the stored size or style, the empty catch leaves the text box
            // on its previous font.
            try
            {
                textBox1.Font = new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.Point, 0);
            }
            catch (ArgumentException)
            {
            }

            FileInfo fileInfo = new FileInfo(FileNameString);
            OpenFileInfo = fileInfo;
            Module1.OpenFileLength = (ulong)fileInfo.Length;
            OnlyFileName = OpenFileInfo.Name;
            PathNameString = OpenFileInfo.DirectoryName;
            HeaderString = "Geöffnet: " + FileNameString + " um " + "\r\n" + dateTime.ToLongDateString() + " " + dateTime.ToLongTimeString() + ":";

            if (GetNextDisplay())
            {
                DoNotBuffer = true;
                textBox1.Text = ShowFileString;
                SetStatusBar(HeaderString);
            }
            else
            {
                textBox1.Text = "              ";
                SetStatusBar(HeaderString + "\r\n" + "FEHLER: Datei oder Seite kann nicht angezeigt werden!");
            }

            FileChanged = false;
            Initialize_FontSize_Controls();
            textBox1.DeselectAll();
            StartASCIIDisp();
            Activate();
            AskSaveFile = false;
        }

        /// <summary>
        /// Only file lists are accepted. Any other data gets DragDropEffects.None, so no drop event
        /// follows for it.
        /// </summary>
        private void TextEdi_DE_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void textBox1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Any edit marks the document as unsaved and, except for an assignment flagged by
        /// DoNotBuffer, mirrors the text into ShowFileString.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            AskSaveFile = true;

            if (DoNotBuffer)
            {
                DoNotBuffer = false;
            }
            else
            {
                ShowFileString = textBox1.Text;
            }
        }

        /// <summary>
        /// Closing is allowed unless there are unsaved changes and the save prompt is answered with
        /// Abort or Cancel; in that case the close is cancelled and the form is reactivated.
        /// </summary>
        private void TextEdi_DE_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;

            if (AskSaveFile)
            {
                closeToolButton_Click(sender, EventArgs.Empty);
                DialogResult dr = GetResultFromVoidFunctions;

                if (dr == DialogResult.Abort || dr == DialogResult.Cancel)
                {
                    AskSaveFile = true;
                    e.Cancel = true;
                    Activate();
                }
            }
        }

        private void SetDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime dateTime = DateTime.Now;
            
            if (Module1.DispMode != DisplayMode.TextDispOn)
            {
                Console.Beep(1000, 70);
                Console.Beep(1500, 50);
                Console.Beep(500, 50);
                Console.Beep(1500, 50);
                Console.Beep(1000, 70);
            }
            else
            {
                // Inserts the current date and time, formatted for the current culture, at the
                // caret, replacing any selection.
                textBox1.Paste(dateTime.ToString());
            }
        }

        /// <summary>
        /// Prepares a whole-document print and opens the preview. The print menu item stays
        /// disabled afterwards, just as printing disables the preview item.
        /// </summary>
        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Module1.DispMode != DisplayMode.TextDispOn)
            {
                Console.Beep(1000, 70);
                Console.Beep(1500, 50);
                Console.Beep(500, 50);
                Console.Beep(1500, 50);
                Console.Beep(1000, 70);
                return;
            }

            PrintString_Sel = textBox1.Text;
            PrintString = textBox1.Text;
            PrintSelection = 0;
            PageNr = 0;

            printDocument1.DocumentName = FileNameString;
            PrintTriggered = true;
            printToolStripMenuItem.Enabled = false;
            printDialog1.PrinterSettings.Copies = 1;

            printPreviewDialog1.ShowDialog(this);
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Module1.DispMode != DisplayMode.TextDispOn)
            {
                Console.Beep(1000, 70);
                Console.Beep(1500, 50);
                Console.Beep(500, 50);
                Console.Beep(1500, 50);
                Console.Beep(1000, 70);
                return;
            }

            // The Selection option is only offered when text is actually selected.
            if (textBox1.SelectionLength > 0)
            {
                printDialog1.AllowSelection = true;
            }
            else
            {
                printDialog1.AllowSelection = false;
            }

            PrintSelection = 0;
            PageNr = 0;

            printDocument1.DocumentName = FileNameString;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                switch (printDialog1.PrinterSettings.PrintRange)
                {
                    case System.Drawing.Printing.PrintRange.SomePages:
                        {
                            PrintString_Sel = textBox1.Text;
                            // PrintSelection holds the number of pages in the range: pages 1 to 3
                            // give 3, a single page 1. A range that ends before it starts prints
                            // nothing.
                            int diff = printDialog1.PrinterSettings.ToPage - printDialog1.PrinterSettings.FromPage + 1;
                            PrintSelection = diff;
                            if (diff <= 0)
                            {
                                return;
                            }
                            break;
                        }
                    case System.Drawing.Printing.PrintRange.Selection:
                        PrintString_Sel = textBox1.SelectedText;
                        break;
                    // PrintSelection of -1 marks a current-page print, and 0, set above, marks all
                    // pages or a selection.
                    case System.Drawing.Printing.PrintRange.CurrentPage:
                        PrintString_Sel = textBox1.Text;
                        PrintSelection = -1;
                        break;
                    default:
                        PrintString_Sel = textBox1.Text;
                        break;
                }

                PrintTriggered = true;
                printPreviewToolStripMenuItem.Enabled = false;
                PrintString = PrintString_Sel;
                // Mono's preview leaves its own controller on the document; printing needs the standard one.
                printDocument1.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController());
                printDocument1.Print();
            }
        }
    }
}
