/*
 * Exercises the Datei and Hilfe commands. These cover a start with no document, a new document,
 * opening in a chosen encoding, drag and drop, save and save-as, closing with the unsaved-changes
 * question, the help file path, and the settings that one form writes on Dispose and the next form
 * reads at start. File dialogs would block in their modal loop, so the tests bypass them: they set
 * the dialog's FileName and call its FileOk handler directly. Message boxes are answered by
 * Editor.Answer, whose timer closes them by caption and records each caption it answered. The
 * count of recorded captions shows whether a question came up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TextEdi.Tests
{
    /// <summary>Datei and Hilfe menus.</summary>
    public class FileJobsTests
    {
        /// <summary>
        /// Caption of the box that asks to save a changed document before it is closed. The close,
        /// drop and window-closing tests answer it by this text.
        /// </summary>
        const string Question = "ACHTUNG: Datei vor dem Schließen speichern!";

        /// <summary>
        /// StartUpTimer_Tick is run by hand, as its timer would run it after the form appears.
        /// Afterwards the timer must be off, and the window, menus, tool bar and status line must
        /// be shown. The text box stays hidden because DispMode is still BinaryDispOff.
        /// </summary>
        [Fact]
        public void StartShowsMenusToolBarAndStatusLineWithoutDocument()
        {
            using (var form = Editor.Start())
            {
                form.Handle("StartUpTimer_Tick");

                Assert.False(form.Get<Timer>("StartUpTimer").Enabled);
                Assert.True(form.Visible);
                // The ampersands mark each menu's access key. The order of the four top-level
                // menus is part of the check.
                Assert.Equal(new[] { "&Datei", "&Bearbeiten", "F&ormat", "&Hilfe" }, form.Get<MenuStrip>("menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.True(form.Get<ToolStrip>("toolStrip1").Visible);
                Assert.True(form.Get<Label>("StatusBar").Visible);
                Assert.False(form.Box().Visible);
                Assert.Equal(DisplayMode.BinaryDispOff, Module1.DispMode);
            }
        }

        /// <summary>
        /// toolButtonStart opens an empty text document and labels the status line as a new file.
        /// Because nothing was typed, AskSaveFile stays false, so closing would not ask.
        /// </summary>
        [Fact]
        public void NewDocumentShowsAnEmptyTextThatClosesWithoutQuestion()
        {
            using (var form = Editor.Start())
            {
                form.Press("toolButtonStart");

                Assert.Equal(DisplayMode.TextDispOn, Module1.DispMode);
                Assert.True(form.Box().Visible);
                Assert.Equal("", form.Box().Text);
                Assert.Equal("Neue Text Datei: ", form.Get<Label>("StatusBar").Text);
                Assert.False(form.Get<bool>("AskSaveFile"));
            }
        }

        /// <summary>
        /// The file is written as UTF-16 (Encoding.Unicode) and opened with codepage index 1. The
        /// umlauts coming back intact show that the chosen encoding was used for reading.
        /// </summary>
        [Fact]
        public void OpenReadsTheFileInTheChosenEncoding()
        {
            string path = Editor.TempFile("utf16.txt", "Grüße aus Köln", Encoding.Unicode);
            using (var form = Editor.Start())
            {
                form.Get<ToolStripComboBox>("listBoxCodepages").SelectedIndex = 1;
                // What openASCIIToolStripMenuItem_Click does around the modal dialog.
                form.Get<OpenFileDialog>("openFileDialog1").FileName = path;
                Module1.DispMode = DisplayMode.TextDispOn;
                // A fresh CancelEventArgs stands in for the one the dialog raises on OK. The
                // handler reads the path from the dialog's FileName.
                form.Call("openFileDialog1_FileOk", form, new CancelEventArgs());

                Assert.Equal("Grüße aus Köln", form.Box().Text);
                Assert.StartsWith("Geöffnet: " + path, form.Get<Label>("StatusBar").Text);
                Assert.Equal(DisplayMode.TextDispOn, Module1.DispMode);
                Assert.False(form.Get<bool>("AskSaveFile"));
            }
        }

        /// <summary>
        /// The form's DragEnter accepts a file drop as Copy, and textBox1's DragEnter refuses plain
        /// text with None. A file dropped on the form or on the text box is opened and shown. A
        /// dropped folder is ignored and the shown text stays. When the shown text has been
        /// changed, a drop on the form raises the save question once, and Cancel keeps the changed
        /// text.
        /// </summary>
        [Fact]
        public void DroppedFileIsOpenedAndOnlyFilesAreAccepted()
        {
            string path = Editor.TempFile("drop.txt", "Abgelegt");
            using (var form = Editor.Start())
            {
                var files = new DataObject(DataFormats.FileDrop, new[] { path });
                // The arguments are data, key state, x, y, allowed effects and current effect. The
                // handler must change the current effect from None to Copy.
                var enter = new DragEventArgs(files, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                form.Call("TextEdi_DE_DragEnter", form, enter);
                Assert.Equal(DragDropEffects.Copy, enter.Effect);
                var text = new DragEventArgs(new DataObject(DataFormats.Text, "x"), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                form.Call("textBox1_DragEnter", form, text);
                Assert.Equal(DragDropEffects.None, text.Effect);

                form.Call("TextEdi_DE_DragDrop", form, new DragEventArgs(files, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal("Abgelegt", form.Box().Text);
                Assert.True(form.Box().Visible);

                string second = Editor.TempFile("drop2.txt", "Zweite");
                form.Call("textBox1_DragDrop", form, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { second }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal("Zweite", form.Box().Text);
                Assert.Equal(DisplayMode.TextDispOn, Module1.DispMode);

                // A folder is no file; a changed text is offered for saving on a drop onto the form too.
                form.Call("textBox1_DragDrop", form, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { Editor.Folder }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal("Zweite", form.Box().Text);
                form.Box().Text = "geändert";
                // Answer is armed before the call because the save question is modal, and the call
                // does not return until the timer closes it.
                var asked = Editor.Answer((Question, DialogResult.Cancel));
                form.Call("TextEdi_DE_DragDrop", form, new DragEventArgs(files, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Single(asked);
                Assert.Equal("geändert", form.Box().Text);
                Assert.True(form.Box().Visible);
            }
        }

        /// <summary>
        /// A file written as big-endian UTF-16 and opened with codepage index 2 must be saved back
        /// in that same encoding. Setting the text raises AskSaveFile, and saving clears it and
        /// notes the save in the status line.
        /// </summary>
        [Fact]
        public void SaveWritesTheOpenedFileInItsEncoding()
        {
            string path = Editor.TempFile("save.txt", "alt", Encoding.BigEndianUnicode);
            using (var form = Editor.Start())
            {
                form.Get<ToolStripComboBox>("listBoxCodepages").SelectedIndex = 2;
                form.Call("TextEdi_DE_DragDrop", form, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                form.Box().Text = "neu äöü";
                // Assigning box.Text in code is enough to mark the document as changed. No typing
                // is needed.
                Assert.True(form.Get<bool>("AskSaveFile"));

                form.Press("saveButton");

                Assert.Equal("neu äöü", File.ReadAllText(path, Encoding.BigEndianUnicode));
                Assert.Contains("Zuletzt gespeichert", form.Get<Label>("StatusBar").Text);
                Assert.False(form.Get<bool>("AskSaveFile"));
            }
        }

        /// <summary>
        /// Save-as of a new document must write text that reads back unchanged with
        /// Encoding.Default. It must also name the new path in the status line and remember it in
        /// TextEdi_DE.FileNameString.
        /// </summary>
        [Fact]
        public void SaveAsWritesANewDocumentInTheSystemAnsiCodePage()
        {
            string path = Editor.TempFile("neu.txt");
            using (var form = Editor.Start())
            {
                form.NewDocument("Grüße a+b");
                form.Get<SaveFileDialog>("saveFileDialog1").FileName = path;
                form.Call("saveFileDialog1_FileOk", form, new CancelEventArgs());

                Assert.Equal("Grüße a+b", File.ReadAllText(path, Encoding.Default));
                Assert.StartsWith("Neu gespeichert als: " + path, form.Get<Label>("StatusBar").Text);
                Assert.Equal(path, TextEdi_DE.FileNameString);

                // A failed write keeps the dialog open, so it does not come back as OK.
                form.Get<SaveFileDialog>("saveFileDialog1").FileName = Path.Combine(Editor.Folder, "fehlt", "neu.txt");
                // The folder "fehlt" is never created under Editor.Folder, so writing into it
                // fails and brings up the error box answered below.
                var failed = new CancelEventArgs();
                var asked = Editor.Answer(("FEHLER: Die Datei konnte nicht gespeichert werden", DialogResult.OK));
                form.Call("saveFileDialog1_FileOk", form, failed);
                Assert.Single(asked);
                Assert.True(failed.Cancel);
            }
        }

        /// <summary>
        /// With unsaved text, both the tool bar close button and the menu close item ask the save
        /// question. Cancel keeps the document shown with its text. No discards it, hides the text
        /// box and sets DispMode back to BinaryDispOff.
        /// </summary>
        [Fact]
        public void CloseAsksForAChangedDocumentAndCancelKeepsIt()
        {
            using (var form = Editor.Start())
            {
                form.NewDocument("ungespeichert");

                var asked = Editor.Answer((Question, DialogResult.Cancel));
                form.Press("closeToolButton");
                Assert.Single(asked);
                Assert.True(form.Box().Visible);
                Assert.Equal("ungespeichert", form.Box().Text);

                asked = Editor.Answer((Question, DialogResult.No));
                form.Press("closeToolStripMenuItem");
                Assert.Single(asked);
                Assert.False(form.Box().Visible);
                Assert.Equal(DisplayMode.BinaryDispOff, Module1.DispMode);
            }
        }

        /// <summary>
        /// The FormClosing handler asks the same question for a changed document. Cancel sets the
        /// event's Cancel so the window stays open, and No leaves Cancel false so the window closes
        /// without saving.
        /// </summary>
        [Fact]
        public void ClosingTheWindowAsksAndCancelKeepsItOpen()
        {
            using (var form = Editor.Start())
            {
                form.NewDocument("ungespeichert");
                // Each attempt gets its own FormClosingEventArgs, so a Cancel set in the first
                // round cannot carry into the second.
                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);

                var asked = Editor.Answer((Question, DialogResult.Cancel));
                form.Call("TextEdi_DE_FormClosing", form, closing);
                Assert.Single(asked);
                Assert.True(closing.Cancel);

                closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                asked = Editor.Answer((Question, DialogResult.No));
                form.Call("TextEdi_DE_FormClosing", form, closing);
                Assert.Single(asked);
                Assert.False(closing.Cancel);
            }
        }

        /// <summary>
        /// The help page is expected under a fixed name in the program's start folder, and its
        /// content must contain the help heading.
        /// </summary>
        [Fact]
        public void HelpFileShipsBesideTheProgram()
        {
            using (var form = Editor.Start())
            {
                Assert.Equal(Path.Combine(Application.StartupPath, "TextEdi_Hilfe.html"), TextEdi_DE.HelpFileString);
                Assert.Contains("<h1>TextEdi Hilfe</h1>", File.ReadAllText(TextEdi_DE.HelpFileString));
            }
        }

        /// <summary>
        /// Settings are written when the form is disposed and read at the next start. The first
        /// start uses newUser, so the data folder is missing when the settings are written. The
        /// second start keeps the file, and the font family, 14-point size from "tall", yellow on
        /// black, right alignment, wrap off, codepage index 3 as UTF-8 and the window position must
        /// all come back.
        /// </summary>
        [Fact]
        public void SettingsWrittenOnDisposeComeBackAtTheNextStart()
        {
            var asked = Editor.Answer(("Fehler beim Ändern der Codierung!", DialogResult.OK), ("FEHLER: Datei Fehler", DialogResult.OK));
            using (var form = Editor.Start(newUser: true))
            {
                form.NewDocument("x");
                form.Press("courierNewToolStripMenuItem");
                form.Press("tallToolStripMenuItem");
                form.Press("yellowOnBlackToolStripMenuItem");
                form.Press("rightToolStripMenuItem");
                form.Press("wrapTextToolStripMenuItem");
                // The second start expects index 3 of the codepage list to be UTF-8.
                form.Get<ToolStripComboBox>("listBoxCodepages").SelectedIndex = 3;
                form.Location = new Point(40, 30);
                // Location and Width are changed before Dispose, so they are among the values
                // written to the settings file.
                form.Width = 700;
            }
            // The settings were written when the first using block ended, so an empty list here
            // shows that no encoding or file error box came up during the run or while writing.
            Assert.Empty(asked);
            Module1.TBTextAlign = TextOrientation.TAalignLeftSelected;

            using (var form = Editor.Start(keepSettings: true))
            {
                Assert.Equal("Courier New", form.Get<string>("FontFamily"));
                Assert.Equal(14f, form.Box().Font.Size);
                Assert.Equal(Color.Yellow.ToArgb(), form.Box().ForeColor.ToArgb());
                Assert.Equal(Color.Black.ToArgb(), form.Box().BackColor.ToArgb());
                Assert.Equal(HorizontalAlignment.Right, form.Box().TextAlign);
                Assert.False(form.Box().WordWrap);
                // With wrapping off, the wrap menu item must read "Umbruch", matching what the
                // toggle sets during a session.
                Assert.Equal("Umbruch", form.Get<ToolStripMenuItem>("wrapTextToolStripMenuItem").Text);
                Assert.Equal(3, form.Get<ToolStripComboBox>("listBoxCodepages").SelectedIndex);
                Assert.Equal(Encoding.UTF8, TextEdi_DE.ActualEncoding);
                Assert.Equal(new Point(40, 30), form.Location);
                // textBox1 must reach the right edge of the client area after the restored layout.
                Assert.Equal(form.ClientSize.Width, form.Box().Right);
            }
        }
    }
}
