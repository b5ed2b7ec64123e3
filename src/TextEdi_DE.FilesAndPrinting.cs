/*
 * Loads and saves the current file with the selected encoding, shows text as that encoding stores
 * it, and lays out printed pages, all through fields shared with the rest of the form.
 * GetNextDisplay fills ShowFileString from FileNameString, and Text_Change_Encoding passes
 * ShowFileString through a temporary file into textBox1. WriteTextFile writes given contents back
 * and sets AskSaveFile from the outcome. For printing, BeginPrint sets PrintPageNr, then each
 * PrintPage call takes text from the front of PrintString, draws it and asks for another page
 * while text remains. PrintString_Sel holds the text to print, PrintSelection chooses a page range
 * (positive), the visible area (-1) or the text as it stands, and PageNr counts pages within one
 * job.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;


namespace TextEdi
{
	public partial class TextEdi_DE : Form
	{
		
		/// <summary>
		/// Writes ShowFileString to a temporary file in the local application data folder with
		/// ActualEncoding and reads it straight back, so textBox1 shows the text as that encoding
		/// stores and decodes it. Returns false on an IOException; other exception types are not
		/// caught here.
		/// </summary>
		public bool Text_Change_Encoding() {
            bool result;
            try
            {
                string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" + "buffy.buf";
                File.WriteAllText(path, TextEdi_DE.ShowFileString, TextEdi_DE.ActualEncoding);
                // Set before the Text assignment below, so it is already true while the text box
                // content changes.
                this.DoNotBuffer = true;
                this.textBox1.Text = File.ReadAllText(path, TextEdi_DE.ActualEncoding);
                // The temporary file is removed only after a successful read.
                File.Delete(path);
                result = true;
            }
            catch (IOException)
            {
                result = false;
            }
            return result;
		}
		
		/// <summary>
		/// Clears ShowFileString first, so a failed read leaves it empty rather than holding the
		/// previous file's text. Returns false on an IOException from ReadAllText.
		/// </summary>
		public bool GetNextDisplay() {
            TextEdi_DE.ShowFileString = "";
            bool result;
            try
            {
                TextEdi_DE.ShowFileString = File.ReadAllText(TextEdi_DE.FileNameString, TextEdi_DE.ActualEncoding);
                result = true;
            }
            catch (IOException)
            {
                TextEdi_DE.ShowFileString = "";
                result = false;
            }
            return result;
		}
		
		/// <summary>
		/// Saves SContents to FileNameString in InEncoding. On success AskSaveFile is cleared and
		/// true returned at once; when every attempt fails, the collected messages are shown,
		/// AskSaveFile is set true and false returned. Exception types other than the two caught
		/// ones leave the loop immediately.
		/// </summary>
		private bool WriteTextFile(string SContents, Encoding InEncoding) {
            string errors = "Gefundene Fehler: ";
            byte reported = 0;
            // Up to 100 immediate attempts; each exception type adds its message to the report
            // only once, via bits 1 and 2 of reported.
            for (int attempt = 0; attempt < 100; attempt++)
            {
                try
                {
                    File.WriteAllText(TextEdi_DE.FileNameString, SContents, InEncoding);
                    this.AskSaveFile = false;
                    return true;
                }
                catch (IOException ex)
                {
                    if ((reported & 1) == 0)
                    {
                        errors = errors + "\r\n" + ex.Message;
                        reported |= 1;
                    }
                }
                catch (UnauthorizedAccessException ex2)
                {
                    if ((reported & 2) == 0)
                    {
                        errors = errors + "\r\n" + ex2.Message;
                        reported |= 2;
                    }
                }
            }
            this.Stop_Deactivation_Main();
            MessageBox.Show("Speicher in Datei: " + TextEdi_DE.FileNameString +
				" war nicht erfolgreich! Ist der Pfad beschreibbar?" + "\r\n" + errors, "FEHLER: Die Datei konnte nicht gespeichert werden        ", 
			MessageBoxButtons.OK, 
			MessageBoxIcon.Hand);
            this.AskSaveFile = true;
            return false;
		}
		
		/// <summary>
		/// The user is asked about page numbers only when PrintTriggered is set; otherwise
		/// PrintPageNr keeps the value from the last time it was asked.
		/// </summary>
		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            if (this.PrintTriggered)
            {
                if (MessageBox.Show("Soll auf jeder Seite nach dem Text die Nummer der Seite eingefügt werden?", "Seitennummern einfügen?", 
				MessageBoxButtons.YesNo, 
				MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.PrintPageNr = true;
                    return;
                }
                this.PrintPageNr = false;
            }
		}
		
		/// <summary>
		/// Lays out one page per call. Each call measures how much of PrintString_Sel fits in the
		/// margins, narrows PrintString_Sel to that part on the first call of a page-range or
		/// visible-area job, then cuts the next page from the front of PrintString at a line break
		/// or space, may append a page number, draws it and leaves the remainder in PrintString for
		/// the next call.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            string pageText = "";
            int charsFitted = 0;
            int linesFitted = 0;
            int cutAt = 0;
            int charsPerLine;
            int limit;
            int space;
            int lineBreak;
            int offset;
            bool withPageNumber;
            // Outside text display mode the handler only beeps and returns with HasMorePages left
            // false, so the job ends after this blank page.
            if (Module1.DispMode != DisplayMode.TextDispOn)
            {
                Console.Beep(1000, 70);
                Console.Beep(1500, 50);
                Console.Beep(500, 50);
                Console.Beep(1500, 50);
                Console.Beep(1000, 70);
                return;
            }
            SizeF size = e.MarginBounds.Size;
            // charsFitted receives the number of characters that fit inside the margins and
            // linesFitted the number of lines they fill; both are measured on the whole
            // PrintString_Sel, not on the remaining text.
            e.Graphics.MeasureString(this.PrintString_Sel, this.textBox1.Font, size, StringFormat.GenericTypographic, out charsFitted, out linesFitted);
            // No measured line means there is nothing to print; the warning appears only on the
            // first page of a job the user started.
            if (linesFitted == 0)
            {
                if (this.PageNr == 0 && this.PrintTriggered)
                {
                    MessageBox.Show("Es wurde eine leere Seite zum drucken ausgewählt!", "Leere Seite drucken?",
					MessageBoxButtons.OK, 
					MessageBoxIcon.Exclamation);
                }
                this.PrintTriggered = false;
                return;
            }
            // Average characters per measured line, plus one; example: 2000 characters over 50
            // lines gives 41. It is the unit for the two-line and three-line thresholds below.
            charsPerLine = charsFitted / linesFitted + 1;
            if (charsPerLine < 1)
            {
                charsPerLine = 1;
            }
            // Both the page-range and the visible-area branch replace PrintString_Sel and
            // PrintString with their slice and set PrintSelection negative, so the following pages
            // of this job do not cut again.
            int selection = this.PrintSelection;
            if (selection > 0)
            {
                offset = this.printDialog1.PrinterSettings.FromPage;
                // Page range: start at (FromPage - 1) * charsFitted and end at (PrintSelection +
                // FromPage - 1) * charsFitted, capped at the text length. Example: FromPage 2,
                // PrintSelection 3, charsFitted 2000 gives characters 2000 to 8000.
                limit = (this.PrintSelection + offset - 1) * charsFitted;
                if (limit > this.PrintString_Sel.Length)
                {
                    limit = this.PrintString_Sel.Length;
                }
                offset = (offset - 1) * charsFitted;
                string rangeText = this.PrintString_Sel.Substring(offset, limit - offset);
                space = rangeText.LastIndexOf(" ");
                lineBreak = rangeText.LastIndexOf("\r\n");
                // Cut at the last line break when it follows the last space or lies within three
                // lines of the end; otherwise cut at the last space. A range that reaches the text
                // end, or holds neither, is kept whole.
                if (lineBreak > space || rangeText.Length - lineBreak <= charsPerLine * 3)
                {
                    cutAt = lineBreak;
                }
                else
                {
                    cutAt = space;
                }
                if (cutAt < 0 || limit == this.PrintString_Sel.Length)
                {
                    cutAt = rangeText.Length;
                }
                rangeText = rangeText.Substring(0, cutAt);
                space = rangeText.IndexOf(" ");
                lineBreak = rangeText.IndexOf("\r\n");
                // At a range start inside the text, a leading partial word or line is dropped: up
                // to the first space when the first line break comes at or after it and more than
                // two lines in, otherwise up to the first line break. cutAt becomes the remaining
                // length; example: cutAt 1000 with the first space at 5 gives offset 6 and length
                // 994. With neither found both indexes are -1 and the whole slice is kept.
                if (offset == 0)
                {
                    // From the text start there is nothing to skip.
                }
                else if (lineBreak >= space && lineBreak > charsPerLine * 2)
                {
                    cutAt = -1 - space + cutAt;
                    offset = space + 1;
                }
                else
                {
                    cutAt = -1 - lineBreak + cutAt;
                    offset = lineBreak + 1;
                }
                string printString_Sel = rangeText.Substring(offset, cutAt);
                this.PrintString_Sel = printString_Sel;
                this.PrintString = printString_Sel;
                this.PrintSelection = -2;
            }
            else if (selection == -1)
            {
                // Index of the character nearest the top-left corner of textBox1; the slice below
                // runs from there for at most one measured page.
                int firstVisible = this.textBox1.GetCharIndexFromPosition(new Point(0, 0));
                int pageLength = charsFitted;
                if (pageLength + firstVisible > this.PrintString_Sel.Length)
                {
                    pageLength = this.PrintString_Sel.Length - firstVisible;
                }
                string visibleText = this.PrintString_Sel.Substring(firstVisible, pageLength);
                space = visibleText.LastIndexOf(" ");
                lineBreak = visibleText.LastIndexOf("\r\n");
                // Same cut rule as for a page range, with pageLength as the slice length.
                if (lineBreak > space || pageLength - lineBreak <= charsPerLine * 3)
                {
                    cutAt = lineBreak;
                }
                else
                {
                    cutAt = space;
                }
                if (cutAt < 0 || firstVisible + pageLength == this.PrintString_Sel.Length)
                {
                    cutAt = pageLength;
                }
                visibleText = visibleText.Substring(0, cutAt);
                space = visibleText.IndexOf(" ");
                lineBreak = visibleText.IndexOf("\r\n");
                if (firstVisible == 0)
                {
                    // From the text start there is nothing to skip.
                    offset = 0;
                }
                else if (lineBreak >= space && lineBreak > charsPerLine * 2)
                {
                    cutAt = -1 - space + cutAt;
                    offset = space + 1;
                }
                else
                {
                    cutAt = -1 - lineBreak + cutAt;
                    offset = lineBreak + 1;
                }
                string trimmed = visibleText.Substring(offset, cutAt);
                this.PrintString_Sel = trimmed;
                this.PrintString = trimmed;
                this.PrintSelection = -3;
            }
            int fontPoints = (int)this.textBox1.Font.Size;
            // When the measured lines stay more than three below MarginBounds.Height divided by
            // the font size and by two, the rest of PrintString is taken whole with a page number,
            // and charsFitted grows by one line plus 30 so the length checks below accept it
            // together with the number. Example: height 900 and size 10 give 45, so up to 41
            // measured lines pass.
            if (linesFitted + 3 < e.MarginBounds.Height / fontPoints / 2)
            {
                pageText = this.PrintString;
                withPageNumber = true;
                charsFitted = charsPerLine + charsFitted + 30;
            }
            else
            {
                // The page target offset leaves three lines (limit) plus ten characters free for
                // the page number; example: charsFitted 2000 and 41 per line give limit 123 and
                // offset 1867. When the text is not longer than that target plus two lines, the
                // page takes at most charsFitted characters and gets no number if it takes that
                // full amount.
                limit = charsPerLine * 3;
                offset = charsFitted - limit - 10;
                if (offset > 0 && this.PrintString.Length > charsPerLine * 2 + offset)
                {
                    pageText = this.PrintString.Substring(0, offset);
                    withPageNumber = true;
                }
                else
                {
                    if (this.PrintString.Length > charsFitted)
                    {
                        pageText = this.PrintString.Substring(0, charsFitted);
                        offset = charsFitted;
                        withPageNumber = false;
                    }
                    else
                    {
                        pageText = this.PrintString;
                        offset = pageText.Length;
                        withPageNumber = true;
                    }
                }
                space = pageText.LastIndexOf(" ");
                lineBreak = pageText.LastIndexOf("\r\n");
                // The page ends just after the last line break when it follows the last space or
                // lies within three lines of the target, else just after the last space; a cut
                // past the target, or none found, falls back to the full target length.
                if (lineBreak > space || offset - lineBreak <= limit)
                {
                    cutAt = lineBreak + 1;
                }
                else
                {
                    cutAt = space + 1;
                }
                if (cutAt > offset || cutAt <= 0)
                {
                    cutAt = offset;
                }
                pageText = pageText.Substring(0, cutAt);
            }
            this.PageNr += 1;
            string pageNumber = "";
            // The number sits two line breaks below the text, indented by two thirds of a line in
            // spaces; example: 41 characters per line gives 41 - 13 = 28 spaces, then "- 3 -" on
            // page 3.
            if (withPageNumber && this.PrintPageNr)
            {
                pageNumber = "\r\n" + "\r\n";
                limit = charsPerLine - charsPerLine / 3;
                if (0 < limit)
                {
                    offset = limit;
                    do
                    {
                        pageNumber += " ";
                        offset--;
                    }
                    while (offset > 0);
                }
                pageNumber = pageNumber + "- " + this.PageNr.ToString() + " -";
            }
            // If everything left fits with the number in charsFitted minus ten, the page prints it
            // all and PrintString empties. Otherwise the cut part is removed from PrintString, and
            // the rest is still appended when page text, rest and number fit together.
            if (this.PrintString.Length + pageNumber.Length <= charsFitted - 10)
            {
                pageText = this.PrintString + pageNumber;
                this.PrintString = "";
            }
            else if (this.PrintString.Length > cutAt)
            {
                string rest = this.PrintString.Substring(cutAt);
                this.PrintString = rest;
                if (pageText.Length + pageNumber.Length + rest.Length <= charsFitted)
                {
                    pageText = pageText + this.PrintString + pageNumber;
                    this.PrintString = "";
                }
                else if (this.PrintSelection == -3)
                {
                    if (this.PrintString.Length + pageText.Length <= charsFitted)
                    {
                        pageText += this.PrintString;
                        this.PrintString = "";
                    }
                    else if (pageNumber.Length + pageText.Length <= charsFitted)
                    {
                        pageText += pageNumber;
                    }
                }
                else
                {
                    pageText += pageNumber;
                }
            }
            else
            {
                // Nothing remains after cutAt, so the job ends with this page.
                this.PrintString = "";
            }
            Rectangle rect = e.MarginBounds;
            // The drawing rectangle is the margin area enlarged by 45 in height and 25 in width,
            // giving DrawString slightly more room than MeasureString was given.
            rect.Height += 45;
            rect.Width += 25;
            e.Graphics.DrawString(pageText, this.textBox1.Font, Brushes.Black, rect);
            if (this.PrintString.Length > 0)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                // PrintString is refilled from PrintString_Sel and PageNr reset, so the next print
                // or preview starts from the first page; after a range or visible-area job
                // PrintString_Sel already holds that slice.
                this.PrintString = this.PrintString_Sel;
                this.PageNr = 0;
                this.printToolStripMenuItem.Enabled = true;
                this.printPreviewToolStripMenuItem.Enabled = true;
            }
            // Cleared on every page that gets this far, so the prompts and warnings tied to
            // PrintTriggered apply only until the first page is laid out.
            this.PrintTriggered = false;
		}
		
		/// <summary>
		/// Settings are saved and components disposed only when disposing is true, not on a call
		/// from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing) {
            try
            {
                if (disposing)
                {
                    this.SaveSettingsAndDisposeComponents();
                }
            }
            finally
            {
                // Runs in finally so the base form is disposed even if
                // SaveSettingsAndDisposeComponents throws.
                base.Dispose(disposing);
            }
		}
		
	}
	
	
}
