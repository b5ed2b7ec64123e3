/*
 * Drives the editor's Bearbeiten commands and its search-and-replace panel through Editor, which
 * starts a fresh form for each test, clicks tool strip items by their field names and runs private
 * handlers by reflection. Each test opens a text document with NewDocument, places the caret or
 * selection in textBox1, triggers a command, and checks the resulting text, selection, label or
 * shared static state. The clipboard, TextEdi_DE.ShowFileString and the Module1 fields are shared
 * across the process. The tests therefore depend on Editor turning off parallel test runs and
 * resetting that shared state in Start.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace TextEdi.Tests
{
    /// <summary>Bearbeiten menu and the search panel.</summary>
    public class EditJobsTests
    {
        /// <summary>
        /// Traces one clipboard round trip. Cutting "eins " leaves "zwei". Pasting at the end gives
        /// "zweieins ". Copying the first four characters ("zwei") and pasting at the end gives
        /// "zweieins zwei". Menu items and tool bar buttons alternate, so both entry points are
        /// exercised.
        /// </summary>
        [Fact]
        public void CutCopyPasteAndSelectAll()
        {
            using (var form = Editor.Start())
            {
                var box = form.NewDocument("eins zwei");
                form.Press("selectAllToolStripMenuItem");
                Assert.Equal("eins zwei", box.SelectedText);

                // Five characters from offset 0 cover "eins" and the space after it, which is why
                // the later paste ends in a space.
                box.Select(0, 5);
                form.Press("cutToolStripButton");
                Assert.Equal("zwei", box.Text);
                // The caret sits at the end with an empty selection, so the paste inserts instead
                // of replacing text.
                box.Select(box.TextLength, 0);
                form.Press("pasteToolStripMenuItem");
                Assert.Equal("zweieins ", box.Text);
                box.Select(0, 4);
                form.Press("copyToolStripMenuItem");
                box.Select(box.TextLength, 0);
                form.Press("pasteToolStripButton");
                Assert.Equal("zweieins zwei", box.Text);
            }
        }

        /// <summary>
        /// textBoxSearch_Enter marks the search box as focused, and while that holds, a paste into
        /// the document must be ignored. textBoxSearch_Leave lets the same paste through again.
        /// </summary>
        [Fact]
        public void PasteIsRefusedWhileTheSearchBoxHasFocus()
        {
            using (var form = Editor.Start())
            {
                var box = form.NewDocument("abc");
                box.Select(0, 3);
                form.Press("copyToolStripMenuItem");
                // The caret sits after "abc" with nothing selected, so an accepted paste appends
                // the copied "abc".
                box.Select(3, 0);

                form.Handle("textBoxSearch_Enter");
                form.Press("pasteToolStripMenuItem");
                Assert.Equal("abc", box.Text);

                form.Handle("textBoxSearch_Leave");
                form.Press("pasteToolStripMenuItem");
                Assert.Equal("abcabc", box.Text);
            }
        }

        /// <summary>
        /// After Start, DispMode is still BinaryDispOff, so no document is open. The hidden
        /// textBox1 gets text and a full selection. Cut, date insert, right alignment, a colour
        /// scheme and bold must then leave the text, alignment, colour, font and
        /// Module1.TBTextAlign unchanged.
        /// </summary>
        [Fact]
        public void EditCommandsChangeNothingWithoutADocument()
        {
            using (var form = Editor.Start())
            {
                // Box() reaches textBox1 directly without pressing New, so the form still treats
                // the display as showing no document.
                var box = form.Box();
                box.Text = "verborgen";
                box.SelectAll();
                form.Press("cutToolStripMenuItem");
                form.Press("SetDateToolStripMenuItem");
                form.Press("rightToolStripMenuItem");
                form.Press("yellowOnBlackToolStripMenuItem");
                form.Press("boldToolStripMenuItem");

                Assert.Equal("verborgen", box.Text);
                Assert.Equal(HorizontalAlignment.Left, box.TextAlign);
                Assert.NotEqual(Color.Yellow.ToArgb(), box.ForeColor.ToArgb());
                Assert.False(box.Font.Bold);
                Assert.Equal(TextOrientation.TAalignLeftSelected, Module1.TBTextAlign);
            }
        }

        // Redo is a second TextBox.Undo, which reverts the undo on Windows; Mono's TextBox has no such
        // toggle, so only what both share is checked: redo runs once per undo and keeps the copy in step.
        [Fact]
        public void UndoAndRedo()
        {
            using (var form = Editor.Start())
            {
                var box = form.NewDocument("Hund");
                // Clearing the undo buffer makes the pasted " und Katze" the only edit that undo
                // can revert.
                box.ClearUndo();
                box.Select(4, 0);
                box.Paste(" und Katze");

                // Undo must restore the text box and also bring TextEdi_DE.ShowFileString back to
                // "Hund".
                form.Press("undoToolStripMenuItem");
                Assert.Equal("Hund", box.Text);
                Assert.Equal("Hund", TextEdi_DE.ShowFileString);
                form.Press("redoToolStripMenuItem");
                Assert.Equal(box.Text, TextEdi_DE.ShowFileString);
                // After the redo, the form's UndoOK flag must be false.
                Assert.False(form.Get<bool>("UndoOK"));
            }
        }

        /// <summary>
        /// The selected "XX" at offset 7 is replaced by the current date and time. The test reads
        /// it back with DateTime.Parse under the current culture, so the inserted text must be in a
        /// form that culture can parse.
        /// </summary>
        [Fact]
        public void DateAndTimeReplaceTheSelection()
        {
            using (var form = Editor.Start())
            {
                var box = form.NewDocument("Heute: XX");
                box.Select(7, 2);
                DateTime before = DateTime.Now;
                form.Press("SetDateToolStripMenuItem");

                DateTime inserted = DateTime.Parse(box.Text.Substring(7));
                // The lower bound allows one second of slack below the moment before the click, in
                // case the inserted text carries no fractions of a second. The upper bound is the
                // time of the check.
                Assert.InRange(inserted, before.AddSeconds(-1), DateTime.Now);
                Assert.StartsWith("Heute: ", box.Text);
            }
        }

        /// <summary>
        /// Search begins at the caret. In "Der Hund und der Hase", a case-blind "der" first hits
        /// "Der" at 0, and search-again moves on to "der" at 13. With checkBoxCase set, a search
        /// from 0 skips "Der" and lands on 13. With checkBoxWord and "und", the "und" inside "Hund"
        /// at 5 is passed over and the word at 9 is selected, three characters long.
        /// </summary>
        [Fact]
        public void SearchFromTheCaretWithCaseAndWholeWord()
        {
            using (var form = Editor.Start())
            {
                var box = form.NewDocument("Der Hund und der Hase");
                form.Press("searchToolStripMenuItem");
                Assert.True(form.Get<Panel>("panel1").Visible);
                form.Get<TextBox>("textBoxSearch").Text = "der";

                form.Handle("buttonSearch_Click");
                Assert.Equal(0, box.SelectionStart);
                Assert.Equal("Der", box.SelectedText);
                form.Handle("buttonSearchAgain_Click");
                Assert.Equal(13, box.SelectionStart);

                form.Get<CheckBox>("checkBoxCase").Checked = true;
                // The caret returns to 0 before each new search because the search starts from the
                // caret, and the previous hit left it further on.
                box.Select(0, 0);
                form.Handle("buttonSearch_Click");
                Assert.Equal(13, box.SelectionStart);

                form.Get<TextBox>("textBoxSearch").Text = "und";
                form.Get<CheckBox>("checkBoxWord").Checked = true;
                box.Select(0, 0);
                form.Handle("buttonSearch_Click");
                Assert.Equal(9, box.SelectionStart);
                Assert.Equal(3, box.SelectionLength);
            }
        }

        /// <summary>
        /// Searching "Hase" from 0 selects the hit at 4. Replacing it with "Katze" gives "Der Katze
        /// und der Hase", and the selection start moves to the next "Hase", at 18. Replace-all on
        /// "a a" with "ab" must give "ab ab" and report "2 ersetzt!". The replacement contains the
        /// term, so this also checks that inserted text is not searched again.
        /// </summary>
        [Fact]
        public void ReplaceTheHitAndReplaceAllWithTheTermInTheReplacement()
        {
            using (var form = Editor.Start())
            {
                var box = form.NewDocument("Der Hase und der Hase");
                form.Press("replaceToolStripMenuItem1");
                form.Get<TextBox>("textBoxSearch").Text = "Hase";
                form.Get<TextBox>("textBoxReplace").Text = "Katze";
                form.Handle("buttonSearch_Click");
                form.Handle("buttonReplace_Click");
                Assert.Equal("Der Katze und der Hase", box.Text);
                Assert.Equal(18, box.SelectionStart);

                // Replace-all runs here without a search before it, using only the search and
                // replacement boxes.
                box.Text = "a a";
                form.Get<TextBox>("textBoxSearch").Text = "a";
                form.Get<TextBox>("textBoxReplace").Text = "ab";
                form.Handle("buttonReplaceAll_Click");
                Assert.Equal("ab ab", box.Text);
                Assert.Equal("2 ersetzt!", form.Get<Label>("labelFound").Text);
            }
        }

        /// <summary>
        /// Both a term that does not occur and an empty term must report "Nicht gefunden" for
        /// search and for replace-all and leave the text unchanged. An empty term must not count as
        /// a match at any position.
        /// </summary>
        [Fact]
        public void MissingOrEmptyTermIsNotFoundAndLeavesTheText()
        {
            using (var form = Editor.Start())
            {
                var box = form.NewDocument("Der Hund und der Hase");
                form.Press("replaceToolStripMenuItem1");
                var label = form.Get<Label>("labelFound");
                form.Get<TextBox>("textBoxReplace").Text = "Katze";
                foreach (string term in new[] { "Fuchs", "" })
                {
                    form.Get<TextBox>("textBoxSearch").Text = term;
                    // The caret is reset to 10 each round, so both terms are searched from the
                    // same place.
                    box.Select(10, 0);
                    form.Handle("buttonSearch_Click");
                    Assert.Equal("Nicht gefunden", label.Text);
                    form.Handle("buttonReplaceAll_Click");
                    Assert.Equal("Nicht gefunden", label.Text);
                    Assert.Equal("Der Hund und der Hase", box.Text);
                }
            }
        }

        /// <summary>
        /// Mouse-down and mouse-up are fed by hand. Between them, the cursor and the event
        /// coordinates both move by 30 across and 50 down. The panel must end up shifted by exactly
        /// that amount from where it was, and DragStarted must be false again after mouse-up.
        /// </summary>
        [Fact]
        public void DraggingThePanelMovesItByTheMouseTravel()
        {
            using (var form = Editor.Start())
            {
                form.NewDocument("x");
                form.Press("searchToolStripMenuItem");
                var panel = form.Get<Panel>("panel1");
                Point before = panel.Location;

                // Cursor.Position moves the system pointer, so the handlers see the same screen
                // travel that a real drag would produce.
                Cursor.Position = new Point(200, 200);
                form.Call("panel1_MouseDown", panel, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Cursor.Position = new Point(230, 250);
                form.Call("panel1_MouseUp", panel, new MouseEventArgs(MouseButtons.Left, 1, 35, 55, 0));

                Assert.Equal(new Point(before.X + 30, before.Y + 50), panel.Location);
                Assert.False(form.Get<bool>("DragStarted"));
            }
        }
    }
}
