/*
 * Handles the editor window's text styling, the movable search-and-replace panel, the tray icon's
 * balloon tip, and the tool-bar drop-downs for text encoding, culture and input language. Styling,
 * re-encoding and replacing change textBox1 only in text display mode (Module1.DispMode ==
 * TextDispOn); otherwise most of these handlers sound a five-tone beep instead. Search state is
 * held in shared fields: SearchFoundIndex is where the next SearchAlgorithm call starts,
 * SearchAgainPoint keeps the end of a search's first hit, wrap records a restart from the top, and
 * ReplaceAllHit makes SearchAlgorithm skip the replacement just inserted. Each drop-down is filled
 * by an init method that sets its *_Set flag before assigning SelectedIndex, so the
 * SelectedIndexChanged handler ignores that one programmatic change. Most handlers first call
 * Stop_Deactivation_Main, which stops timer1 and clears Module1.DoDeactivate while a menu or
 * dialog is in use.
 */
namespace TextEdi
{
    using System;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public partial class TextEdi_DE : Form
    {
        /// <summary>
        /// Copies the stored colors, alignment and font into textBox1. Any TBTextAlign value not
        /// matched by a case falls back to left alignment.
        /// </summary>
        private void SetTextBox1Styles()
        {
            this.textBox1.ForeColor = this.TBForeColor;
            this.textBox1.BackColor = this.TBBackColor;
            switch (Module1.TBTextAlign)
            {
                case TextOrientation.TAalignLeftSelected:
                    this.textBox1.TextAlign = HorizontalAlignment.Left;
                    break;

                case TextOrientation.TAalignRightSelected:
                    this.textBox1.TextAlign = HorizontalAlignment.Right;
                    break;

                case TextOrientation.TAalignCenterSelected:
                    this.textBox1.TextAlign = HorizontalAlignment.Center;
                    break;

                default:
                    this.textBox1.TextAlign = HorizontalAlignment.Left;
                    break;
            }
            // If the Font constructor rejects the stored family, size and style with
            // ArgumentException, the exception is swallowed and textBox1 keeps the font it already
            // had. The stored fields are not reset in that case.
            try
            {
                this.textBox1.Font = new System.Drawing.Font(this.FontFamily, this.FontSize, this.FontStyle, GraphicsUnit.Point, 0);
            }
            catch (ArgumentException)
            {
            }
        }

        /// <summary>
        /// One-shot timer: it shows the form, then stops and disables itself, so this body runs
        /// only once per start of the timer.
        /// </summary>
        private void StartUpTimer_Tick(object sender, EventArgs e)
        {
            this.Show();
            // The drop-down inits in the constructor gave the lists their widths after the tool
            // bar's first layout; Mono keeps the stale places until the bar is laid out again.
            this.toolStrip1.PerformLayout();
            this.StartUpTimer.Stop();
            this.StartUpTimer.Enabled = false;
        }

        /// <summary>
        /// Clicking the balloon or double-clicking the icon brings the window back, hides the tray
        /// icon and stops the icon-correction timer so it cannot toggle the icon later.
        /// </summary>
        private void notifyIcon2_BalloonTipClicked(object sender, EventArgs e)
        {
            this.Show();
            this.Activate();
            this.notifyIcon2.Visible = false;
            this.DisableIconCorTimer();
        }

        private void notifyIcon2_Click(object sender, EventArgs e)
        {
            // The balloon times out after 2000 ms. The correction timer starts at the same moment, so
            // the icon is refreshed if neither a balloon click nor a balloon close ends the timer
            // first.
            this.notifyIcon2.ShowBalloonTip(2000);
            this.ShowIconCorrectTime.Enabled = true;
            this.ShowIconCorrectTime.Start();
            this.ShowIconCorrectionTicks = 0;
        }

        private void notifyIcon2_BalloonTipShown(object sender, EventArgs e)
        {
        }

        private void notifyIcon2_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
            this.Activate();
            this.notifyIcon2.Visible = false;
            this.DisableIconCorTimer();
        }

        private void notifyIcon2_BalloonTipClosed(object sender, EventArgs e)
        {
            this.DisableIconCorTimer();
        }

        /// <summary>
        /// Counts timer ticks in a byte. On the 19th tick (the first with a count above 18) the
        /// icon is hidden and shown again to redraw it, and the timer is shut down. A balloon click
        /// or close stops the timer earlier and resets the count, so the toggle never happens then.
        /// </summary>
        private void ShowIconCorrectTime_Tick(object sender, EventArgs e)
        {
            this.ShowIconCorrectionTicks = (byte) (this.ShowIconCorrectionTicks + 1);
            if (this.ShowIconCorrectionTicks > 18)
            {
                this.notifyIcon2.Visible = false;
                this.notifyIcon2.Visible = true;
                this.DisableIconCorTimer();
            }
        }

        /// <summary>
        /// Shared shutdown for the correction timer. Resetting the count to 0 lets the next
        /// notifyIcon2_Click start counting from zero again.
        /// </summary>
        private void DisableIconCorTimer()
        {
            this.ShowIconCorrectTime.Stop();
            this.ShowIconCorrectTime.Enabled = false;
            this.ShowIconCorrectionTicks = 0;
        }

        /// <summary>
        /// Opens the font dialog. On OK it copies the chosen font into the stored family, size and
        /// style fields and the dialog color into the foreground color, so later SetTextBox1Styles
        /// or bold/italic toggles rebuild the font from these values. The bold and italic buttons
        /// are then synced to the chosen style.
        /// </summary>
        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Module1.DispMode != DisplayMode.TextDispOn)
            {
                // In modes other than text mode the font cannot be changed. The signal is 1000, 1500,
                // 500, 1500 and 1000 Hz, about 290 ms in all, and Console.Beep blocks the UI
                // thread for that time.
                Console.Beep(1000, 70);
                Console.Beep(1500, 50);
                Console.Beep(500, 50);
                Console.Beep(1500, 50);
                Console.Beep(1000, 70);
            }
            else
            {
                this.Stop_Deactivation_Main();
                if (this.fontDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.textBox1.Font = this.fontDialog1.Font;
                    this.FontFamily = this.textBox1.Font.Name;
                    this.FontSize = this.textBox1.Font.Size;
                    this.FontStyle = this.textBox1.Font.Style;
                    this.TBForeColor = this.textBox1.ForeColor = this.fontDialog1.Color;
                    this.TextFontFamSizeDropDownAct = true;
                    // Checked and CheckState are both set, here and in the button handlers below,
                    // so the two properties never disagree.
                    if ((this.FontStyle & System.Drawing.FontStyle.Bold) == System.Drawing.FontStyle.Bold)
                    {
                        this.toolStripButtonBold.Checked = true;
                        this.toolStripButtonBold.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        this.toolStripButtonBold.Checked = false;
                        this.toolStripButtonBold.CheckState = CheckState.Unchecked;
                    }
                    if ((this.FontStyle & System.Drawing.FontStyle.Italic) == System.Drawing.FontStyle.Italic)
                    {
                        this.toolStripButtonItalic.Checked = true;
                        this.toolStripButtonItalic.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        this.toolStripButtonItalic.Checked = false;
                        this.toolStripButtonItalic.CheckState = CheckState.Unchecked;
                    }
                }
            }
        }

        /// <summary>
        /// Foreground color only: on OK the color goes into both textBox1 and TBForeColor, so a
        /// later SetTextBox1Styles reapplies it. Uses the same colorDialog1 as the background
        /// handler, so it opens with whichever color was picked last.
        /// </summary>
        private void customizeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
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
                this.Stop_Deactivation_Main();
                if (this.colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.TBForeColor = this.textBox1.ForeColor = this.colorDialog1.Color;
                }
            }
        }

        /// <summary>
        /// Background color counterpart: on OK the chosen color is stored in TBBackColor as well as
        /// applied to textBox1.
        /// </summary>
        private void customizeBackgroundToolStripMenuItem_Click(object sender, EventArgs e)
        {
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
                this.Stop_Deactivation_Main();
                if (this.colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.TBBackColor = this.textBox1.BackColor = this.colorDialog1.Color;
                }
            }
        }

        /// <summary>
        /// Sets the status text, then widens the form when the status bar's right edge passes it.
        /// Example: bar at X=600 with width 300 gives 900; a 850 px wide form becomes 920 px. The
        /// form is never made narrower.
        /// </summary>
        private void SetStatusBar(string BarText)
        {
            this.StatusBar.Text = BarText;
            int num = this.StatusBar.Location.X + this.StatusBar.Width;
            if (num > this.Width)
            {
                this.Width = num + 20;
            }
        }

        /// <summary>
        /// Menu entry for search only: the replace controls are hidden and the panel is shown on
        /// top. When textBox1 is hidden the panel stays closed and a beep sounds, but the search
        /// state is reset in both cases.
        /// </summary>
        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.textBox1.Visible)
            {
                this.labelReplace.Visible = false;
                this.textBoxReplace.Visible = false;
                this.buttonReplace.Visible = false;
                this.buttonReplaceAll.Visible = false;
                this.panel1.Visible = true;
                this.panel1.BringToFront();
            }
            else
            {
                Console.Beep(1000, 70);
                Console.Beep(1500, 50);
                Console.Beep(500, 50);
                Console.Beep(1500, 50);
                Console.Beep(1000, 70);
            }
            // Every way of opening the panel resets the search: the next search starts at index 0,
            // no wrap is pending and the result label is cleared.
            this.SearchFoundIndex = 0;
            this.wrap = false;
            this.labelFound.Text = "";
        }

        /// <summary>
        /// Same as the search entry but with the replace label, box and buttons shown.
        /// </summary>
        private void replaceToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.textBox1.Visible)
            {
                this.labelReplace.Visible = true;
                this.textBoxReplace.Visible = true;
                this.buttonReplace.Visible = true;
                this.buttonReplaceAll.Visible = true;
                this.panel1.Visible = true;
                this.panel1.BringToFront();
            }
            else
            {
                Console.Beep(1000, 70);
                Console.Beep(1500, 50);
                Console.Beep(500, 50);
                Console.Beep(1500, 50);
                Console.Beep(1000, 70);
            }
            this.SearchFoundIndex = 0;
            this.wrap = false;
            this.labelFound.Text = "";
        }

        /// <summary>
        /// Search entry that opens the panel without checking textBox1.Visible. It also clears
        /// DragStarted so a drag begun before the panel was reopened cannot move it on the next
        /// mouse-up.
        /// </summary>
        private void searchToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.labelReplace.Visible = false;
            this.textBoxReplace.Visible = false;
            this.buttonReplace.Visible = false;
            this.buttonReplaceAll.Visible = false;
            this.panel1.Visible = true;
            this.panel1.BringToFront();
            this.DragStarted = false;
            this.SearchFoundIndex = 0;
            this.labelFound.Text = "";
            this.wrap = false;
        }

        /// <summary>
        /// Replace entry without the visibility check; like searchToolStripMenuItem1_Click it
        /// cancels any pending drag.
        /// </summary>
        private void replaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.labelReplace.Visible = true;
            this.textBoxReplace.Visible = true;
            this.buttonReplace.Visible = true;
            this.buttonReplaceAll.Visible = true;
            this.panel1.Visible = true;
            this.panel1.BringToFront();
            this.DragStarted = false;
            this.SearchFoundIndex = 0;
            this.labelFound.Text = "";
            this.wrap = false;
        }

        /// <summary>
        /// Only hides the panel; search fields and state stay as they were until the panel is
        /// opened again.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.panel1.Visible = false;
        }

        /// <summary>
        /// Starts a panel drag: the screen position of the left button press is kept in
        /// MousePositionStart, and DragStarted marks that a matching mouse-up may move the panel.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                System.Drawing.Point mousePosition = Control.MousePosition;
                this.MousePositionStart = mousePosition;
                this.DragStarted = true;
            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.DragStarted && (e.Button == MouseButtons.Left))
            {
                // Das Suchfeld wandert um den Weg der Maus seit panel1_MouseDown.
                this.MousePositionEnd = Control.MousePosition;
                System.Drawing.Point start = (System.Drawing.Point) this.MousePositionStart;
                System.Drawing.Point end = (System.Drawing.Point) this.MousePositionEnd;
                // Both positions are screen coordinates, so their difference is added to the
                // panel's current place. Example: panel at (100,50), press at (200,200), release
                // at (260,180) moves the panel to (160,30).
                this.panel1.Location = new System.Drawing.Point((this.panel1.Left + end.X) - start.X, (this.panel1.Top + end.Y) - start.Y);
                this.DragStarted = false;
            }
        }

        /// <summary>
        /// Sucht textBoxSearch.Text in textBox1.Text ab SearchFoundIndex. COMPLETE ist ein Treffer,
        /// RESUME ein verworfener Kandidat (kein ganzes Wort), SEARCH_END nichts mehr gefunden.
        /// </summary>
        private SearchSatus SearchAlgorithm(bool ReplaceAll)
        {
            // The search is case-sensitive ordinal when checkBoxCase is set, else culture-aware
            // ignoring case. An empty term, or a start past the end of the text, yields SEARCH_END
            // without searching.
            string text = this.textBox1.Text;
            string term = this.textBoxSearch.Text;
            int start = this.SearchFoundIndex;
            // Bei "Alle ersetzen" geht die Suche hinter der eben eingefügten Ersetzung weiter.
            if (ReplaceAll && this.ReplaceAllHit)
            {
                // Example: replacing "a" with "bb" in "aXa". The first hit leaves SearchFoundIndex
                // at 0 and the text becomes "bbXa"; this call starts at 0+2=2 and finds the second
                // "a" at 3, after the inserted "bb".
                start += this.textBoxReplace.Text.Length;
            }
            // The flag is cleared before every exit, so a replacement length is skipped only on
            // the call right after a hit.
            this.ReplaceAllHit = false;
            if ((term == "") || (start > text.Length))
            {
                return SearchSatus.SEARCH_END;
            }
            int index = text.IndexOf(term, start, this.checkBoxCase.Checked ? StringComparison.Ordinal : StringComparison.CurrentCultureIgnoreCase);
            if (index < 0)
            {
                return SearchSatus.SEARCH_END;
            }
            int end = index + term.Length;
            // Whole-word check: a letter or digit right before the match or right after it rejects
            // it. Example: "cart art" with "art" first matches at 1, but text[0] is 'c', so
            // SearchFoundIndex becomes 2 and RESUME is returned; the next call finds index 5,
            // where the space before and the text end after let it pass.
            if (this.checkBoxWord.Checked && (((index > 0) && char.IsLetterOrDigit(text[index - 1])) || ((end < text.Length) && char.IsLetterOrDigit(text[end]))))
            {
                this.SearchFoundIndex = index + 1;
                return SearchSatus.RESUME;
            }
            // For replace-all the hit is not selected and SearchFoundIndex keeps the match start,
            // which buttonReplaceAll_Click selects. A normal search selects and scrolls to the
            // match and moves SearchFoundIndex to its end, so the next call searches after it.
            if (ReplaceAll)
            {
                this.SearchFoundIndex = index;
                this.ReplaceAllHit = true;
            }
            else
            {
                this.textBox1.Select(index, term.Length);
                this.textBox1.ScrollToCaret();
                this.SearchFoundIndex = end;
            }
            return SearchSatus.COMPLETE;
        }

        /// <summary>
        /// Starts a new search from the caret (SelectionStart), not from the top, and clears wrap.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            this.ActualCursorPosition = this.textBox1.SelectionStart;
            this.SearchFoundIndex = this.ActualCursorPosition;
            this.wrap = false;
            SearchSatus searchSatus = SearchSatus.RESUME;
            // Starting from RESUME, the loop calls SearchAlgorithm again after each result that is
            // above zero and below SEARCH_END; a RESUME has already moved SearchFoundIndex one
            // past the rejected candidate, so each call goes further into the text.
            while (searchSatus > 0)
            {
                searchSatus = this.SearchAlgorithm(false);
                if (searchSatus >= SearchSatus.SEARCH_END)
                {
                    break;
                }
            }
            // Any result other than SEARCH_END counts as found. SearchAgainPoint then keeps the
            // end of this first hit, which buttonSearchAgain_Click uses to tell when a wrapped
            // search has come round again.
            if (searchSatus != SearchSatus.SEARCH_END)
            {
                this.SearchAgainPoint = this.SearchFoundIndex;
                return;
            }
            // Nothing found after the caret: a second pass from index 0 runs only when
            // SearchFoundIndex lies past the search term's length. Otherwise, or when that pass
            // finds nothing as well, the label shows "Nicht gefunden" in red.
            if (this.SearchFoundIndex > this.textBoxSearch.Text.Length)
            {
                this.SearchFoundIndex = 0;
                searchSatus = SearchSatus.RESUME;
                while (searchSatus > 0)
                {
                    searchSatus = this.SearchAlgorithm(false);
                    if (searchSatus >= SearchSatus.SEARCH_END)
                    {
                        break;
                    }
                }
                if (searchSatus != SearchSatus.SEARCH_END)
                {
                    return;
                }
            }
            this.labelFound.ForeColor = Color.Red;
            this.labelFound.Text = "Nicht gefunden";
        }

        /// <summary>
        /// Continues from SearchFoundIndex, the end of the previous hit. After a wrap, reaching or
        /// passing SearchAgainPoint ends the search with "Alles durchsucht". Example: the first hit
        /// ended at 10; after wrapping, a hit ending at 6 is shown normally, and once the hit
        /// ending at 10 is shown again, the next click reports that everything was searched.
        /// </summary>
        private void buttonSearchAgain_Click(object sender, EventArgs e)
        {
            if (this.wrap && this.SearchAgainPoint <= this.SearchFoundIndex)
            {
                this.labelFound.ForeColor = Color.Blue;
                this.labelFound.Text = "Alles durchsucht";
                return;
            }
            // Same retry loop as in buttonSearch_Click, but starting from where the last hit ended
            // instead of the caret.
            SearchSatus searchSatus = SearchSatus.RESUME;
            while (searchSatus > 0)
            {
                searchSatus = this.SearchAlgorithm(false);
                if (searchSatus >= SearchSatus.SEARCH_END)
                {
                    break;
                }
            }
            if (searchSatus != SearchSatus.SEARCH_END)
            {
                return;
            }
            // The offer to go on from the start appears only if a first hit was found (its end
            // is kept, so it lies past 0) and the search has passed it. Answering No leaves the
            // label unchanged.
            if (this.SearchAgainPoint > 0 && this.SearchFoundIndex >= this.SearchAgainPoint)
            {
                if (DialogResult.Yes == MessageBox.Show("Am Anfang fortsetzen?", "Ende der Datei erreicht!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    this.wrap = true;
                    this.SearchFoundIndex = 0;
                    searchSatus = SearchSatus.RESUME;
                    while (searchSatus > 0)
                    {
                        searchSatus = this.SearchAlgorithm(false);
                        if (searchSatus >= SearchSatus.SEARCH_END)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                this.labelFound.ForeColor = Color.Red;
                this.labelFound.Text = "Nicht gefunden";
            }
        }

        /// <summary>
        /// Replaces the current selection only if the replacement is not empty, the search has
        /// moved at least a term length into the text, text mode is on and the selection equals the
        /// search term ignoring case in the current culture. That comparison ignores checkBoxCase.
        /// </summary>
        private void buttonReplace_Click(object sender, EventArgs e)
        {
            if (this.textBoxReplace.Text != "")
            {
                if ((this.SearchFoundIndex >= this.textBoxSearch.Text.Length) && (Module1.DispMode == DisplayMode.TextDispOn))
                {
                    if (this.textBox1.SelectedText.Equals(this.textBoxSearch.Text, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Cut removes the selected match (placing it on the clipboard) and Paste
                        // inserts the replacement at that spot.
                        this.textBox1.Cut();
                        this.textBox1.Paste(this.textBoxReplace.Text);
                        // SearchFoundIndex was the match end, so subtracting the term length gives
                        // the match start; the next search then begins right after the inserted
                        // text. Example: "abc" at 4..7 replaced by "xy" gives start 4 and
                        // SearchFoundIndex 6.
                        int num = this.SearchFoundIndex - this.textBoxSearch.Text.Length;
                        this.SearchFoundIndex = this.textBoxReplace.Text.Length + num;
                    }
                    else
                    {
                        // A selection that is not the term is only deselected; nothing is changed.
                        this.textBox1.DeselectAll();
                    }
                }
                // The next search runs even when nothing was replaced, so this button also steps
                // to the next match. In modes other than text mode it only searches.
                this.buttonSearchAgain_Click(sender, e);
            }
        }

        /// <summary>
        /// Replaces every match from the top of the text and counts them in a ushort. An empty
        /// replacement makes the button do nothing at all, not even update the label.
        /// </summary>
        private void buttonReplaceAll_Click(object sender, EventArgs e)
        {
            ushort num = 0;
            if (this.textBoxReplace.Text != "")
            {
                // The search restarts at 0 with ReplaceAllHit cleared, so the first
                // SearchAlgorithm(true) call adds no replacement length.
                this.SearchFoundIndex = 0;
                this.ReplaceAllHit = false;
                bool flag = false;
                SearchSatus searchSatus;
                do
                {
                    searchSatus = this.SearchAlgorithm(true);
                    if (searchSatus == SearchSatus.COMPLETE)
                    {
                        num = (ushort) (num + 1);
                        if (Module1.DispMode == DisplayMode.TextDispOn)
                        {
                            // Here SearchFoundIndex is taken as the start of the match and
                            // selected over the length of the search term. Text is changed only in
                            // text mode, but matches are counted in every mode.
                            this.textBox1.Select(this.SearchFoundIndex, this.textBoxSearch.Text.Length);
                            this.textBox1.Cut();
                            this.textBox1.Paste(this.textBoxReplace.Text);
                        }
                    }
                    // An empty search term forces the count to 0, so the label reports "Nicht
                    // gefunden".
                    if (this.textBoxSearch.Text == "")
                    {
                        num = 0;
                    }
                    // In text mode the loop also ends once the last match start plus the term
                    // length reaches the text's length, since no further full match can start
                    // there; otherwise it runs until SearchAlgorithm returns SEARCH_END.
                    if ((Module1.DispMode == DisplayMode.TextDispOn) && ((this.textBoxSearch.Text.Length + this.SearchFoundIndex) >= this.textBox1.Text.Length))
                    {
                        flag = true;
                    }
                    this.textBoxReplace.DeselectAll();
                }
                while (!flag && (searchSatus != SearchSatus.SEARCH_END));
                // The count, if any, is shown in green as "<n> ersetzt!"; zero replacements show
                // "Nicht gefunden" in red.
                if (num != 0)
                {
                    this.labelFound.ForeColor = Color.Green;
                    this.labelFound.Text = num.ToString() + " ersetzt!";
                }
                else
                {
                    this.labelFound.ForeColor = Color.Red;
                    this.labelFound.Text = "Nicht gefunden";
                }
            }
        }

        /// <summary>
        /// Shows textBox1 and switches Module1.DispMode to text mode.
        /// </summary>
        private void StartASCIIDisp()
        {
            this.textBox1.Visible = true;
            this.textBox1.Show();
            Module1.DispMode = DisplayMode.TextDispOn;
            // Entering text mode, which the style and replace handlers require, widens the form
            // to at least 860 px.
            if (860 > this.Width)
            {
                this.Width = 860;
            }
        }

        /// <summary>
        /// Applies the encoding the user picks. Basic_Encodings and Basic_Encodings_Names are
        /// indexed by the same CodePageIndex, so the two arrays must keep the same order.
        /// </summary>
        private void listBoxCodepages_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
            // The flag swallows the one change event raised when CodePageDropDownInit assigns
            // SelectedIndex. It is cleared by the next event of any kind, so it must be set only
            // right before an assignment that really changes the selection.
            if (this.Encoding_Set)
            {
                this.Encoding_Set = false;
            }
            else
            {
                this.CodePageIndex = this.listBoxCodepages.SelectedIndex;
                ActualEncoding = this.Basic_Encodings[this.CodePageIndex];
                // The text is re-encoded only in text mode. In other modes only the chosen
                // encoding is stored.
                if ((Module1.DispMode == DisplayMode.TextDispOn) && !this.Text_Change_Encoding())
                {
                    // A failed re-encode is only reported; CodePageIndex and ActualEncoding keep
                    // the new choice.
                    MessageBox.Show("Fehler bei dem Versuch die Codierung auf " + this.Basic_Encodings_Names[this.CodePageIndex] + " zu ändern", "Fehler beim Ändern der Codierung!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// The menu entry opens the code-page list at once instead of showing it closed.
        /// </summary>
        private void codePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
            this.listBoxCodepages.DroppedDown = true;
        }

        /// <summary>
        /// Closing the list also closes the configure menu it sits in, so one pick ends the whole
        /// menu interaction.
        /// </summary>
        private void listBoxCodepages_DropDownClosed(object sender, EventArgs e)
        {
            this.listBoxCodepages.DroppedDown = false;
            this.configureToolStripMenuItem.DropDown.Close();
        }

        private void listBoxCodepages_Click(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
            this.listBoxCodepages.DroppedDown = true;
        }

        /// <summary>
        /// Fills the code-page list with six entries in the same order as Basic_Encodings, then
        /// selects the stored CodePageIndex.
        /// </summary>
        private void CodePageDropDownInit()
        {
            int index = 0;
            int maxLength = 0;
            this.listBoxCodepages.Enabled = true;
            this.Basic_Encodings_Names = new string[] { "ANSI", Encoding.Unicode.EncodingName, Encoding.BigEndianUnicode.EncodingName, "UTF-8", "UTF-32", Encoding.ASCII.EncodingName };
            this.Basic_Encodings = new Encoding[] { Encoding.Default, Encoding.Unicode, Encoding.BigEndianUnicode, Encoding.UTF8, Encoding.UTF32, Encoding.ASCII };
            // Besides adding each name, the loop finds the longest name; the list is sized to it
            // as (length + 8) * 5 px by 25 px. Example: a 20-character name gives 140 px.
            do
            {
                this.listBoxCodepages.Items.Add(this.Basic_Encodings_Names[index]);
                if (maxLength < this.Basic_Encodings_Names[index].Length)
                {
                    maxLength = this.Basic_Encodings_Names[index].Length;
                }
                index++;
            }
            while (index < 6);
            this.listBoxCodepages.Size = new System.Drawing.Size((maxLength + 8) * 5, 25);
            this.listBoxCodepages.MaxDropDownItems = 6;
            this.listBoxCodepages.Visible = true;
            // Set before SelectedIndex so listBoxCodepages_SelectedIndexChanged skips the event
            // this assignment raises and does not re-encode the text during setup.
            this.Encoding_Set = true;
            this.listBoxCodepages.SelectedIndex = this.CodePageIndex;
            // ActualEncoding is set here directly, since the handler skips this programmatic
            // change.
            ActualEncoding = this.Basic_Encodings[this.CodePageIndex];
            this.listBoxCodepages.Text = "Verfügbare Codierungen";
            this.listBoxCodepages.ToolTipText = "Verfügbare Codierungen";
            this.listBoxCodepages.ComboBox.Dock = DockStyle.Top;
        }

        private void listBoxCodepages_DropDown(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
        }

        private void listBoxCodepages_Enter(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
        }

        /// <summary>
        /// Called before menus, dialogs and drop-downs are used: it stops timer1, raises the form's
        /// opacity back to full and clears Module1.DoDeactivate.
        /// </summary>
        public void Stop_Deactivation_Main()
        {
            this.timer1.Stop();
            this.Opacity = 100.0;
            Module1.DoDeactivate = false;
        }

        private void toolStripComboBoxCultures_Click(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
            this.toolStripComboBoxCultures.DroppedDown = true;
        }

        private void toolStripComboBoxCultures_DropDown(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
        }

        private void toolStripComboBoxCultures_DropDownClosed(object sender, EventArgs e)
        {
            this.toolStripComboBoxCultures.DroppedDown = false;
            this.configureToolStripMenuItem.DropDown.Close();
        }

        private void toolStripComboBoxCultures_Enter(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
        }

        /// <summary>
        /// Lists each entry of AvailableCultures as "DisplayName [NativeName]", sizes the box with
        /// the same (length + 8) * 5 rule and selects the stored CultureIndex; Culture_Set keeps
        /// the change handler from acting on that selection.
        /// </summary>
        private void CultureDropDownInit()
        {
            int maxLength = 0;
            this.toolStripComboBoxCultures.Enabled = true;
            for (int i = 0; i < this.AvailableCultures.Length; i++)
            {
                string item = this.AvailableCultures[i].DisplayName + " [" + this.AvailableCultures[i].NativeName + "]";
                this.toolStripComboBoxCultures.Items.Add(item);
                if (maxLength < item.Length)
                {
                    maxLength = item.Length;
                }
            }
            this.toolStripComboBoxCultures.Size = new System.Drawing.Size((maxLength + 8) * 5, 25);
            this.toolStripComboBoxCultures.MaxDropDownItems = 12;
            this.Culture_Set = true;
            this.toolStripComboBoxCultures.SelectedIndex = this.CultureIndex;
            this.toolStripComboBoxCultures.Visible = true;
            this.toolStripComboBoxCultures.Text = "Verfügbare Kulturen";
            this.toolStripComboBoxCultures.ToolTipText = "Verfügbare Kulturen";
            this.toolStripComboBoxCultures.ComboBox.Dock = DockStyle.Top;
            // Applies the stored culture to the application and to MainThread, for both formatting
            // and UI resources.
            try
            {
                Application.CurrentCulture = this.AvailableCultures[this.CultureIndex];
                this.MainThread.CurrentCulture = this.AvailableCultures[this.CultureIndex];
                this.MainThread.CurrentUICulture = this.AvailableCultures[this.CultureIndex];
            }
            catch (NotSupportedException)
            {
                // On NotSupportedException the failed index is kept for the message, and the entry
                // at index 7 is tried instead.
                int failedIndex = this.CultureIndex;
                this.CultureIndex = 7;
                try
                {
                    Application.CurrentCulture = this.AvailableCultures[this.CultureIndex];
                    this.MainThread.CurrentCulture = this.AvailableCultures[this.CultureIndex];
                    this.MainThread.CurrentUICulture = this.AvailableCultures[this.CultureIndex];
                }
                catch (NotSupportedException)
                {
                    // If that fails too, CultureIndex becomes the entry whose DisplayName equals
                    // the thread's current culture. With no match it stays 7.
                    for (int j = 0; j < this.AvailableCultures.Length; j++)
                    {
                        if (this.MainThread.CurrentCulture.DisplayName.Equals(this.AvailableCultures[j].DisplayName))
                        {
                            this.CultureIndex = j;
                            break;
                        }
                    }
                }
                // Culture_Set is set again so the change handler ignores the corrected selection
                // as well.
                this.Culture_Set = true;
                this.toolStripComboBoxCultures.SelectedIndex = this.CultureIndex;
                MessageBox.Show("   Die gewählte Kultur: " + this.AvailableCultures[failedIndex].DisplayName + " konnte nicht eingestellt werden!" + "\r\n" + "    Wahrscheinlich wurde eine neutrale oder nicht installierte Kultur gewählt.", "FEHLER: Einstellen Kultur" + "        ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void languageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
            this.toolStripComboBoxCultures.DroppedDown = true;
        }

        /// <summary>
        /// Applies the culture the user picks. On NotSupportedException the message is shown and
        /// both CultureIndex and the combo box go back to the previous entry, with Culture_Set set
        /// so the reset is not handled again.
        /// </summary>
        private void toolStripComboBoxCultures_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
            if (this.Culture_Set)
            {
                this.Culture_Set = false;
            }
            else
            {
                int cultureIndex = this.CultureIndex;
                this.CultureIndex = this.toolStripComboBoxCultures.SelectedIndex;
                try
                {
                    Application.CurrentCulture = this.AvailableCultures[this.CultureIndex];
                    this.MainThread.CurrentCulture = this.AvailableCultures[this.CultureIndex];
                    this.MainThread.CurrentUICulture = this.AvailableCultures[this.CultureIndex];
                }
                catch (NotSupportedException)
                {
                    this.Stop_Deactivation_Main();
                    MessageBox.Show("   Die gewählte Kultur: " + this.AvailableCultures[this.CultureIndex].DisplayName + " konnte nicht eingestellt werden!" + "\r\n" + "    Wahrscheinlich wurde eine neutrale oder nicht installierte Kultur gewählt.", "FEHLER: Einstellen Kultur" + "        ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.CultureIndex = cultureIndex;
                    this.Culture_Set = true;
                    this.toolStripComboBoxCultures.SelectedIndex = cultureIndex;
                }
                // The text box reads right to left when the thread culture's English name contains
                // "Hebrew", "Arabic" or "Aramaic". This runs after a failed change too, and then
                // tests the culture still in effect.
                if ((!this.MainThread.CurrentCulture.EnglishName.Contains("Hebrew") && !this.MainThread.CurrentCulture.EnglishName.Contains("Arabic")) && !this.MainThread.CurrentCulture.EnglishName.Contains("Aramaic"))
                {
                    this.textBox1.RightToLeft = RightToLeft.No;
                }
                else
                {
                    this.textBox1.RightToLeft = RightToLeft.Yes;
                }
                // The input language is set again from LanguageIndex after the culture changes, so
                // the keyboard layout chosen in the language list stays in effect.
                Application.CurrentInputLanguage = this.AvailableLanguages[this.LanguageIndex];
            }
        }

        private void toolStripComboBoxLanguage_Click(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
            this.toolStripComboBoxLanguage.DroppedDown = true;
        }

        private void toolStripComboBoxLanguage_DropDown(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
        }

        private void toolStripComboBoxLanguage_DropDownClosed(object sender, EventArgs e)
        {
            this.toolStripComboBoxLanguage.DroppedDown = false;
            this.configureToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// Applies the input language the user picks. Combo box items were added in
        /// AvailableLanguages order, so the selected index is also the index into that list.
        /// </summary>
        private void toolStripComboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
            if (this.Language_Set)
            {
                this.Language_Set = false;
            }
            else
            {
                int selectedIndex = this.toolStripComboBoxLanguage.SelectedIndex;
                this.LanguageIndex = selectedIndex;
                Application.CurrentInputLanguage = this.AvailableLanguages[selectedIndex];
                // Here the right-to-left choice follows the input language's culture, not the
                // thread culture: "Hebrew", "Arabic" or "Aramaic" in its English name turns it on.
                if ((!Application.CurrentInputLanguage.Culture.EnglishName.Contains("Hebrew") && !Application.CurrentInputLanguage.Culture.EnglishName.Contains("Arabic")) && !Application.CurrentInputLanguage.Culture.EnglishName.Contains("Aramaic"))
                {
                    this.textBox1.RightToLeft = RightToLeft.No;
                }
                else
                {
                    this.textBox1.RightToLeft = RightToLeft.Yes;
                }
            }
        }

        /// <summary>
        /// Activates the stored input language, then lists each entry as "LayoutName [DisplayName,
        /// NativeName]" with the same width rule as the other lists.
        /// </summary>
        private void LanguageDropDownInit()
        {
            int maxLength = 0;
            Application.CurrentInputLanguage = this.AvailableLanguages[this.LanguageIndex];
            this.toolStripComboBoxLanguage.Enabled = true;
            if (0 < this.AvailableLanguages.Count)
            {
                int i = 0;
                do
                {
                    InputLanguage language = this.AvailableLanguages[i];
                    string item = language.LayoutName + " [" + language.Culture.DisplayName + ", " + language.Culture.NativeName + "]";
                    this.toolStripComboBoxLanguage.Items.Add(item);
                    if (maxLength < item.Length)
                    {
                        maxLength = item.Length;
                    }
                    i++;
                }
                while (i < this.AvailableLanguages.Count);
            }
            this.toolStripComboBoxLanguage.Size = new System.Drawing.Size((maxLength + 8) * 5, 25);
            this.toolStripComboBoxLanguage.MaxDropDownItems = 12;
            // Language_Set keeps toolStripComboBoxLanguage_SelectedIndexChanged from acting on
            // this programmatic selection.
            this.Language_Set = true;
            this.toolStripComboBoxLanguage.SelectedIndex = this.LanguageIndex;
            this.toolStripComboBoxLanguage.Visible = true;
            this.toolStripComboBoxLanguage.Text = "Installierte Sprachen" + "\r\n" + "Eine Sprache die hier fehlt muss erst am Computer installiert werden. " + "\r\n";
            this.toolStripComboBoxLanguage.ToolTipText = "Installierte Sprachen" + "\r\n" + "Eine Sprache die hier fehlt muss erst am Computer installiert werden. " + "\r\n";
            this.toolStripComboBoxLanguage.ComboBox.Dock = DockStyle.Top;
            // Sets the initial reading direction from the input language activated above, using
            // the same three name tests as the change handler.
            if ((!Application.CurrentInputLanguage.Culture.EnglishName.Contains("Hebrew") && !Application.CurrentInputLanguage.Culture.EnglishName.Contains("Arabic")) && !Application.CurrentInputLanguage.Culture.EnglishName.Contains("Aramaic"))
            {
                this.textBox1.RightToLeft = RightToLeft.No;
            }
            else
            {
                this.textBox1.RightToLeft = RightToLeft.Yes;
            }
        }

        private void toolStripComboBoxLanguage_Enter(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
        }

        private void languageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
            this.toolStripComboBoxLanguage.DroppedDown = true;
        }

        /// <summary>
        /// Opening the help menu empties the display-settings submenu.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.displaySettingsToolStripMenuItem.DropDownItems.Clear();
        }

        /// <summary>
        /// Toggles bold. The new style is built from both buttons, so italic is kept.
        /// Module1.TBFontStyles mirrors the FontStyle field as an enum value.
        /// </summary>
        private void toolStripButtonBold_Click(object sender, EventArgs e)
        {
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
                this.toolStripButtonBold.Checked = !this.toolStripButtonBold.Checked;
                // The old style and style value are saved first so they can be restored if the new
                // font cannot be created.
                System.Drawing.FontStyle fontStyle = this.FontStyle;
                FontStyles fontStyles = Module1.TBFontStyles;
                if (this.toolStripButtonBold.Checked == true)
                {
                    if (this.toolStripButtonItalic.Checked == true)
                    {
                        this.FontStyle = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic;
                        Module1.TBFontStyles = FontStyles.BoldItalic;
                    }
                    else
                    {
                        this.FontStyle = System.Drawing.FontStyle.Bold;
                        Module1.TBFontStyles = FontStyles.Bold;
                    }
                }
                else if (this.toolStripButtonItalic.Checked == true)
                {
                    this.FontStyle = System.Drawing.FontStyle.Italic;
                    Module1.TBFontStyles = FontStyles.Italic;
                }
                else
                {
                    this.FontStyle = System.Drawing.FontStyle.Regular;
                    Module1.TBFontStyles = FontStyles.Regular;
                }
                // A family without the requested style makes the Font constructor throw
                // ArgumentException; the previous style is then restored and the button is flipped
                // back, so the button, the fields and the font on screen stay in step.
                try
                {
                    this.textBox1.Font = new System.Drawing.Font(this.FontFamily, this.FontSize, this.FontStyle, GraphicsUnit.Point, 0);
                }
                catch (ArgumentException)
                {
                    this.FontStyle = fontStyle;
                    Module1.TBFontStyles = fontStyles;
                    this.toolStripButtonBold.Checked = !this.toolStripButtonBold.Checked;
                }
                // Focus goes back to the text box so typing continues right after the click.
                this.textBox1.Focus();
                if (this.toolStripButtonBold.Checked == true)
                {
                    this.toolStripButtonBold.CheckState = CheckState.Checked;
                }
                else
                {
                    this.toolStripButtonBold.CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Italic counterpart of toolStripButtonBold_Click: the style comes from both buttons, and
        /// an ArgumentException restores the previous style and flips the italic button back.
        /// </summary>
        private void toolStripButtonItalic_Click(object sender, EventArgs e)
        {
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
                this.toolStripButtonItalic.Checked = !this.toolStripButtonItalic.Checked;
                System.Drawing.FontStyle fontStyle = this.FontStyle;
                FontStyles fontStyles = Module1.TBFontStyles;
                if (this.toolStripButtonItalic.Checked == true)
                {
                    if (this.toolStripButtonBold.Checked == true)
                    {
                        this.FontStyle = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic;
                        Module1.TBFontStyles = FontStyles.BoldItalic;
                    }
                    else
                    {
                        this.FontStyle = System.Drawing.FontStyle.Italic;
                        Module1.TBFontStyles = FontStyles.Italic;
                    }
                }
                else if (this.toolStripButtonBold.Checked == true)
                {
                    this.FontStyle = System.Drawing.FontStyle.Bold;
                    Module1.TBFontStyles = FontStyles.Bold;
                }
                else
                {
                    this.FontStyle = System.Drawing.FontStyle.Regular;
                    Module1.TBFontStyles = FontStyles.Regular;
                }
                try
                {
                    this.textBox1.Font = new System.Drawing.Font(this.FontFamily, this.FontSize, this.FontStyle, GraphicsUnit.Point, 0);
                }
                catch (ArgumentException)
                {
                    this.FontStyle = fontStyle;
                    Module1.TBFontStyles = fontStyles;
                    this.toolStripButtonItalic.Checked = !this.toolStripButtonItalic.Checked;
                }
                this.textBox1.Focus();
                if (this.toolStripButtonItalic.Checked == true)
                {
                    this.toolStripButtonItalic.CheckState = CheckState.Checked;
                }
                else
                {
                    this.toolStripButtonItalic.CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Clicking the font family box opens its list at once, after stopping deactivation like
        /// the other drop-downs.
        /// </summary>
        private void toolStripComboBoxFontFamily_Click(object sender, EventArgs e)
        {
            this.Stop_Deactivation_Main();
            this.toolStripComboBoxFontFamily.DroppedDown = true;
        }
    }
}
