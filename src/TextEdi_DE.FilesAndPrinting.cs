using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;


namespace TextEdi
{
	public partial class TextEdi_DE : Form
	{
		
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Text_Change_Encoding() {
            bool result;
            try
            {
                string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" + "buffy.buf";
                // Round trip through a file in ActualEncoding, so characters the encoding cannot
                // hold come back as they would from a saved file.
                File.WriteAllText(path, TextEdi_DE.ShowFileString, TextEdi_DE.ActualEncoding);
                // Set before Text is assigned, because assigning Text raises TextChanged.
                this.DoNotBuffer = true;
                this.textBox1.Text = File.ReadAllText(path, TextEdi_DE.ActualEncoding);
                File.Delete(path);
                result = true;
            }
            catch (IOException)
            {
                result = false;
            }
            return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetNextDisplay() {
            // Cleared first so a failed read never leaves the previous file's text.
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
		
		[return: MarshalAs(UnmanagedType.U1)]
		private bool WriteTextFile(string SContents, Encoding InEncoding) {
            string text = "Gefundene Fehler: ";
            byte b = 0;
            // Up to 100 immediate attempts; each exception type adds its message to the report
            // only once, via bits 1 and 2 of b.
            for (uint num = 0u; num < 100u; num += 1u)
            {
                try
                {
                    File.WriteAllText(TextEdi_DE.FileNameString, SContents, InEncoding);
                    this.AskSaveFile = false;
                    return true;
                }
                catch (IOException ex)
                {
                    if (((int)b & 1) == 0)
                    {
                        text = text + "\r\n" + ex.Message;
                        b |= 1;
                    }
                }
                catch (UnauthorizedAccessException ex2)
                {
                    if (((int)b & 2) == 0)
                    {
                        text = text + "\r\n" + ex2.Message;
                        b |= 2;
                    }
                }
            }
            this.Stop_Deactivation_Main();
            MessageBox.Show(string.Concat(new string[]
			{
				"Speicher in Datei: " + TextEdi_DE.FileNameString,
				" war nicht erfolgreich! Ist der Pfad beschreibbar?",
				"\r\n",
				text
			}), "FEHLER: Die Datei konnte nicht gespeichert werden        ", 
			MessageBoxButtons.OK, 
			MessageBoxIcon.Hand);
            // Marks the document as still unsaved after all attempts failed.
            this.AskSaveFile = true;
            return false;
		}
		
		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            // Without a user-started print the previous PrintPageNr choice stays in effect.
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
		
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            string text = "";
            int num = 0;
            int num3 = 0;
            int num4 = 0;
            int num6;
            int num7;
            int num8;
            int num9;
            int fromPage;
            string text2;
            bool flag;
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
            // num receives the number of characters that fit inside the margins and num3 the
            // number of lines they fill; both are measured on the whole PrintString_Sel, not on
            // the remaining text.
            e.Graphics.MeasureString(this.PrintString_Sel, this.textBox1.Font, size, StringFormat.GenericTypographic, out num, out num3);
            if (num3 == 0)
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
            // Average characters per printed line plus one. Example: 2400 characters fitted on 60
            // lines gives 41; the line breaks and page-number spacing below are sized from this.
            num6 = num / num3 + 1;
            if (num6 < 1)
            {
                num6 = 1;
            }
            int selection = this.PrintSelection;
            if (selection > 0)
            {
                fromPage = this.printDialog1.PrinterSettings.FromPage;
                // Page range: start at (FromPage - 1) * num and end at (PrintSelection + FromPage
                // - 1) * num, capped at the text length. Example: FromPage 2, PrintSelection 3, num
                // 2000 gives characters 2000 to 8000.
                num7 = (this.PrintSelection + fromPage - 1) * num;
                if (num7 > this.PrintString_Sel.Length)
                {
                    num7 = this.PrintString_Sel.Length;
                }
                fromPage = (fromPage - 1) * num;
                string text3 = this.PrintString_Sel.Substring(fromPage, num7 - fromPage);
                num8 = text3.LastIndexOf(" ");
                num9 = text3.LastIndexOf("\r\n");
                // Cut at the last line break when it follows the last space or lies within three
                // lines of the end; otherwise cut at the last space. A range that reaches the text
                // end, or holds neither, is kept whole.
                if (num9 > num8 || text3.Length - num9 <= num6 * 3)
                {
                    num4 = num9;
                }
                else
                {
                    num4 = num8;
                }
                if (num4 < 0 || num7 == this.PrintString_Sel.Length)
                {
                    num4 = text3.Length;
                }
                text3 = text3.Substring(0, num4);
                num8 = text3.IndexOf(" ");
                num9 = text3.IndexOf("\r\n");
                // Skip the partial first word, or the partial first line when its break comes
                // early, so the range starts on a whole word or line.
                if (fromPage == 0)
                {
                    // From the text start there is nothing to skip.
                }
                else if (num9 >= num8 && num9 > (num6 << 1))
                {
                    num4 = -1 - num8 + num4;
                    fromPage = num8 + 1;
                }
                else
                {
                    num4 = -1 - num9 + num4;
                    fromPage = num9 + 1;
                }
                string printString_Sel = text3.Substring(fromPage, num4);
                this.PrintString_Sel = printString_Sel;
                this.PrintString = printString_Sel;
                // A negative value keeps this trimming to the first page; the trimmed text becomes
                // the source for every later page and reprint.
                this.PrintSelection = -2;
            }
            else if (selection == -1)
            {
                Point pt = new Point(0, 0);
                int charIndexFromPosition = this.textBox1.GetCharIndexFromPosition(pt);
                int num10 = num;
                if (num10 + charIndexFromPosition > this.PrintString_Sel.Length)
                {
                    num10 = this.PrintString_Sel.Length - charIndexFromPosition;
                }
                string text4 = this.PrintString_Sel.Substring(charIndexFromPosition, num10);
                num8 = text4.LastIndexOf(" ");
                num9 = text4.LastIndexOf("\r\n");
                if (num9 > num8 || num10 - num9 <= num6 * 3)
                {
                    num4 = num9;
                }
                else
                {
                    num4 = num8;
                }
                if (num4 < 0 || charIndexFromPosition + num10 == this.PrintString_Sel.Length)
                {
                    num4 = num10;
                }
                text4 = text4.Substring(0, num4);
                num8 = text4.IndexOf(" ");
                num9 = text4.IndexOf("\r\n");
                if (charIndexFromPosition == 0)
                {
                    // From the text start there is nothing to skip.
                    fromPage = 0;
                }
                else if (num9 >= num8 && num9 > (num6 << 1))
                {
                    num4 = -1 - num8 + num4;
                    fromPage = num8 + 1;
                }
                else
                {
                    num4 = -1 - num9 + num4;
                    fromPage = num9 + 1;
                }
                string text5 = text4.Substring(fromPage, num4);
                this.PrintString_Sel = text5;
                this.PrintString = text5;
                this.PrintSelection = -3;
            }
            Rectangle marginBounds = e.MarginBounds;
            int num11 = (int)(double)this.textBox1.Font.Size;
            // Font size is in points and the margin height in hundredths of an inch. Example: 900
            // / 10 / 2 = 45, so fewer than 42 measured lines count as fitting on one page.
            if (num3 + 3 < marginBounds.Height / num11 / 2)
            {
                text2 = this.PrintString;
                text = text2;
                flag = true;
                // Widens the limit so the check before drawing takes the whole text together with
                // the page number.
                num = num6 + num + 30;
            }
            else
            {
                // Reserves three lines plus ten characters for the page number; a full page
                // without that room gets no page number.
                num7 = num6 * 3;
                fromPage = num - num7 - 10;
                if (fromPage > 0 && this.PrintString.Length > num6 * 2 + fromPage)
                {
                    text = this.PrintString.Substring(0, fromPage);
                    flag = true;
                }
                else
                {
                    if (this.PrintString.Length > num)
                    {
                        text = this.PrintString.Substring(0, num);
                        fromPage = num;
                        flag = false;
                    }
                    else
                    {
                        text2 = this.PrintString;
                        text = text2;
                        fromPage = text2.Length;
                        flag = true;
                    }
                }
                num8 = text.LastIndexOf(" ");
                num9 = text.LastIndexOf("\r\n");
                if (num9 > num8 || fromPage - num9 <= num7)
                {
                    num4 = num9 + 1;
                }
                else
                {
                    num4 = num8 + 1;
                }
                // No break found (index -1 gives 0) or a break past the cut falls back to cutting
                // at the full length.
                if (num4 > fromPage || num4 <= 0)
                {
                    num4 = fromPage;
                }
                text = text.Substring(0, num4);
            }
            this.PageNr += 1;
            string text6 = "";
            if (flag && this.PrintPageNr)
            {
                text6 = "\r\n" + "\r\n";
                // Indents the page number by about two thirds of a line. Example: 41 - 13 = 28
                // spaces.
                num7 = num6 - num6 / 3;
                if (0 < num7)
                {
                    fromPage = num7;
                    do
                    {
                        text6 += " ";
                        fromPage--;
                    }
                    while (fromPage > 0);
                }
                text6 = text6 + "- " + this.PageNr.ToString() + " -";
            }
            if (this.PrintString.Length + text6.Length <= num - 10)
            {
                text = this.PrintString + text6;
                this.PrintString = "";
            }
            else if (this.PrintString.Length > num4)
            {
                string text7 = this.PrintString.Substring(num4);
                this.PrintString = text7;
                int num12 = text6.Length + text7.Length;
                if (text.Length + num12 <= num)
                {
                    text = text + this.PrintString + text6;
                    this.PrintString = "";
                }
                else if (this.PrintSelection == -3)
                {
                    if (this.PrintString.Length + text.Length <= num)
                    {
                        text += this.PrintString;
                        this.PrintString = "";
                    }
                    else if (text6.Length + text.Length <= num)
                    {
                        text += text6;
                    }
                }
                else
                {
                    text += text6;
                }
            }
            else
            {
                this.PrintString = "";
            }
            Rectangle rect = e.MarginBounds;
            // Drawing area extends past the margins the text was measured against, leaving room
            // for the appended page number.
            rect.Height += 45;
            rect.Width += 25;
            e.Graphics.DrawString(text, this.textBox1.Font, Brushes.Black, rect);
            if (this.PrintString.Length > 0)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                // Restores the text and page counter so the next print or preview starts again at
                // the first page.
                this.PrintString = this.PrintString_Sel;
                this.PageNr = 0;
                this.printToolStripMenuItem.Enabled = true;
                this.printPreviewToolStripMenuItem.Enabled = true;
            }
            // Cleared after every page, so the page-number question and the empty-page message
            // only come up when the print was started by the user.
            this.PrintTriggered = false;
		}
		
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            bool arg_0E_0 = disposing;
            try
            {
                if (arg_0E_0)
                {
                    this.Dispose__FormsLogic( );
                }
            }
            finally
            {
                // Runs in finally so the base form is disposed even if Dispose__FormsLogic throws.
                base.Dispose(arg_0E_0);
            }
		}
		
	}
	
	
}
