/*
 * A single-window plain-text editor. One multiline text box can be edited, loaded from a file,
 * saved to a file, printed and previewed, with a line-number label to its left and character and
 * line counts in the status bar. The flag bGespeichert links the handlers: every text change
 * clears it, a successful load or write sets it, and New, Open and closing the form ask about
 * saving while it is false. These prompts reuse the other handlers through PerformClick, so Save
 * falls through to Save As while the file name is still "Unknown", and New and Open call
 * themselves again after answering. Printing and preview use one PrintDocument, whose page handler
 * keeps its place between pages in iDruckzeile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;

namespace Texteditor
{
    /// - my small word processor.
    /// 
    /// Text files can be create, load, modified and saved.
    /// 
    /// @version 1.0
    /// @since 02.10.2013
    /// 
    public class Form1 : Form
    {
        /// <summary>
        /// Construction of the form and initialization of the "Save" and "FileName".
        /// </summary>
        public Form1()
        {
            // Builds the controls and wires their events; the toolbar buttons for New, Open, Save
            // and Print call the same handlers as the menu items, so both paths behave the same.
            this.InitializeComponent();

            bGespeichert = true;    // Programm started; no change...
            sDateiname = "Unknown"; // ... so no filename.
        }


        // Definition of variables.
        private bool bGespeichert; // true for having file saved, false for unsaved file
        /// <summary>
        /// Holds the full path of the current file, or the text "Unknown" while the document has no
        /// file; tsmiSpeichern_Click compares against that exact text to choose between writing and
        /// asking for a name.
        /// </summary>
        private string sDateiname; // contains the filename
        /// <summary>
        /// The number the next Enter adds to the margin label; tbEditor_TextChanged sets it to the
        /// line count plus one after every change.
        /// </summary>
        private int iNaechsteZeile = 1; // next number of the line margin
        /// <summary>
        /// Height limit in pixels for the margin label, computed again from the client height on
        /// load and on every resize.
        /// </summary>
        private int Maximalgroesse = 0; //Feldhoehe
        /// <summary>
        /// Index into tbEditor.Lines of the first line of the next page; it persists between
        /// PrintPage calls of one job and goes back to 0 after the last page.
        /// </summary>
        private int iDruckzeile = 0; // first line of the next printed page


        /// <summary>
        /// Prefixes every line of the text with its line number.
        /// </summary>
        /// @param text
        private string AddLineNumbersToText(string text)
        {
            // Numbers from 0 and ends every line with a break, so "a\r\nb" becomes "0:\ta" and
            // "1:\tb", each followed by Environment.NewLine; a text ending in a break gets one
            // more numbered empty line, and an empty text gives only "0:\t" and a break.
            StringBuilder result = new StringBuilder();
            // "\r\n" is listed before "\r", as Split checks separators in array order, so a
            // Windows line break counts as one break.
            string[] lines = text.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

            int lineNumber = 0;

            foreach (string line in lines)
            {
                result.Append(lineNumber.ToString());
                result.Append(":\t");
                result.Append(line);
                result.Append(Environment.NewLine);

                ++lineNumber;
            }

            return result.ToString();
        }
        


        /// - "New" from "Filemenu" or icon
        /// 
        /// @param sender
        /// @param e
        private void tsmiNeu_Click(object sender, EventArgs e)
        {
            // This branch runs when nothing is pending, either at once or on the second pass after
            // the user answered the question below.
            if(bGespeichert == true)
            {
                // Clear raises TextChanged, which clears bGespeichert; the new empty document
                // counts as saved again, so the next New, Open or close asks nothing.
                this.tbEditor.Clear();
                bGespeichert = true;
                this.sDateiname = "Unknown";
                
            }

            // diverses Speichern.
            else
            {
                // For a document that has never been saved, the question names "Unknown".
                DialogResult res = MessageBox.Show("Do you want to save the changes at "+sDateiname+" ?",
                    "Was tun wenn's brennt?", MessageBoxButtons.YesNoCancel);
                
                if (res == DialogResult.Yes)  // JA speichern
                {
                    // Saves, then runs New again: if the save worked, the flag is true and the
                    // first branch clears the editor; if it failed or Save As was cancelled, the
                    // flag stays false and the question comes back.
                    this.tsmiSpeichern.PerformClick(); // jetzt ruhig so.
                    this.tsmiNeu.PerformClick();
                }
                else if (res == DialogResult.No)
                {
                    // Marks the changes as dropped, so the repeated New takes the first branch
                    // without asking.
                    bGespeichert = true; // NEIN, nicht speichern.
                    this.tsmiNeu.PerformClick();
                }
                // else -> do nothing, nur OK for CANCEL.
            }
        }


        //-----------------------------------------------------
        // handling of menu events - ToolStripMenuItem
        //-----------------------------------------------------
        
        /// - "Open" clicked
        /// 
        /// @param sender
        /// @param e
        private void tsmiOeffnen_Click(object sender, EventArgs e)
        {
           // The file dialog opens only when no changes are pending; otherwise the question below
           // comes first, and Open runs itself again as New does.
           if (this.bGespeichert == true)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "Krauts|*.kraut|Hexadecimalfile|*.hex|All Files|*.*";
                DialogResult result = dlg.ShowDialog();
                
                switch(result)
                {
                    case DialogResult.OK:
                        try
                        {
                            // Reads the whole file in one call; if it throws, the assignment never
                            // happens and the editor text stays as it was.
                            this.tbEditor.Text = File.ReadAllText(dlg.FileName);
                            this.sDateiname = dlg.FileName;
                            // This must follow the Text assignment, because the TextChanged it
                            // raised has just cleared the flag; swapping the two lines would leave
                            // a freshly opened file marked as changed.
                            bGespeichert = true;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Was tun wenn's brennt?", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // A failed read keeps the text and its file name, so a later Save does
                            // not write this text over the file that could not be read.
                            this.bGespeichert = false;
                        }
                        break;
                    case DialogResult.Cancel:
                        this.bGespeichert = false;
                        break;
                }
                // The dialog is created anew on each call, so it is disposed here.
                dlg.Dispose();
            }

            // ask for saving the changes first
            else
            {
                DialogResult res = MessageBox.Show("Do you want to save the changes at " + sDateiname + " ?",
                    "Was tun wenn's brennt?", MessageBoxButtons.YesNoCancel);

                // actual file saves
                if (res == DialogResult.Yes)
                {
                    // Save, then run Open again; if the save did not complete, the flag stays
                    // false and the question is asked again.
                    this.tsmiSpeichern.PerformClick();
                    this.tsmiOeffnen.PerformClick();
                }
                else if (res == DialogResult.No)
                {
                    this.bGespeichert = true;
                    this.tsmiOeffnen.PerformClick();
                }
                // else -> do nothing, nur OK for CANCEL.
            }



        }

        
        
        /// - "Save" clicked
        /// 
        /// @param sender
        /// @param e
        private void tsmiSpeichern_Click(object sender, EventArgs e)
        {
            // A document with no file yet goes to Save As, which stores a name and calls back into
            // this method to write.
            if (this.sDateiname == "Unknown")
            {
                this.tsmiSpeichernUn.PerformClick();
            }

            else
            {
                try
                {
                    // Writes the whole editor text and replaces any existing file; the flag set on
                    // success is what New, Open and FormClosing check after calling Save.
                    File.WriteAllText(this.sDateiname, this.tbEditor.Text);
                    this.bGespeichert = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Was tun wenn's brennt?", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Staying false tells the caller that the save did not happen; FormClosing
                    // then cancels the close.
                    this.bGespeichert = false;
                }
            }
        }



        /// - "Save As..." clicked
        /// 
        /// @param sender
        /// @param e
        private void tsmiSpeichernUn_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgSp = new SaveFileDialog();
            dlgSp.Filter = "Krauts|*.kraut|Hexadecimalfile|*.hex|All Files|*.*";
            DialogResult result = dlgSp.ShowDialog();
            switch (result)
            {
                case DialogResult.OK:
                    // The name is stored before calling Save, so that Save takes its write branch
                    // instead of coming back here.
                    this.sDateiname = dlgSp.FileName;
                    this.tsmiSpeichern.PerformClick();
                    break;

                case DialogResult.Cancel:
                    // Cancel leaves the flag false, so a caller that started a Save, such as
                    // FormClosing, treats the save as not done.
                    bGespeichert = false;
                    break;
            }
            dlgSp.Dispose();
        }



        /// - "Page Setup..." clicked
        /// 
        /// @param sender
        /// @param e
        private void tsmiSeiteEinr_Click(object sender, EventArgs e)
        {
            // With the document attached, the page setup dialog edits prDocument's page settings,
            // which print and preview then use.
            this.psDialog.Document = prDocument;
            this.psDialog.ShowDialog();
        }


        
        /// - "Print..." clicked
        /// 
        /// @param sender
        /// @param e
        private void tsmiDrucken_Click(object sender, EventArgs e)
        {
            // The file path, or "Unknown", becomes the print job's name.
            prDocument.DocumentName = this.sDateiname;
            // Under Mono the print dialog and the preview each keep the print controller that the
            // other left on prDocument, so a print after a preview printed nothing and a preview
            // after a print showed nothing; each starts from the standard controller.
            prDocument.PrintController = new StandardPrintController();
            prDialog.Document = prDocument;
            DialogResult result = this.prDialog.ShowDialog();
            switch (result)
            {
                case DialogResult.OK:
                    // Print raises PrintPage once per page until document_print sets HasMorePages
                    // to false.
                    this.prDocument.Print();
                    break;

                case DialogResult.Cancel:
                    break;
            }
        }



        /// - "Close" clicked
        /// 
        /// @param sender
        /// @param e
        private void tsmiBeenden_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing for open forms, so unsaved changes are still
            // asked about.
            Application.Exit();
        }

        
        
        /// - prints the document written in the text editor
        /// 
        /// @param sender
        /// @param e
        public void document_print(Object sender, PrintPageEventArgs e)
        {
            String[] sZeilen = this.tbEditor.Lines;
            Font prFont = new Font("Arial", 12);
            // Each page takes the lines that fit below (10, 10), one font height apart; the rest
            // goes on the next pages, and after the last page the next print starts again at the
            // first line. The lines are placed in points (the page bounds are in 1/100 inch): Mono's
            // printer graphics draws in points whatever the page unit, and spaces a block of lines
            // unlike its font height.
            e.Graphics.PageUnit = GraphicsUnit.Point;
            float fZeilenhoehe = prFont.GetHeight(e.Graphics);
            // PageBounds.Height is in hundredths of an inch and the product uses integer
            // arithmetic: a page 1100 high gives 1100 * 72 / 100 = 792 points, and 772 after
            // taking off 20. With a line height of 14 points that fits 55 lines, capped by the
            // lines left, so 120 lines print as 55, 55 and 10.
            int iAnzahl = Math.Min((int)((e.PageBounds.Height * 72 / 100 - 20) / fZeilenhoehe), sZeilen.Length - iDruckzeile);
            for (int n = 0; n < iAnzahl; n++)
                e.Graphics.DrawString(sZeilen[iDruckzeile + n], prFont, Brushes.Black, 10, 10 + n * fZeilenhoehe);
            prFont.Dispose();
            iDruckzeile += iAnzahl;
            // An empty text gives 0 lines here, so one blank page is printed and the job ends.
            e.HasMorePages = iDruckzeile < sZeilen.Length;
            if (!e.HasMorePages)
                iDruckzeile = 0;
        }

        
        
        /// - PrintPreview clicked
        /// 
        /// @param sender
        /// @param e
        private void tsbVorschau_Click(object sender, EventArgs e)
        {
            this.prDocument.DocumentName = this.sDateiname;
            // Sets the preview to 1024 by 768 at (30, 30) and a zoom of 1, that is 100 percent,
            // each time it opens.
            this.ppvDialog.ClientSize = new Size(1024, 768);
            this.ppvDialog.DesktopLocation = new Point(30, 30);
            this.ppvDialog.PrintPreviewControl.Zoom = 1;
            this.prDocument.PrintController = new StandardPrintController(); // see tsmiDrucken_Click
            this.ppvDialog.Document = prDocument;
            // The preview draws its pages through document_print, so it moves iDruckzeile and
            // leaves it at 0 when done.
            this.ppvDialog.ShowDialog();
        }
        
        
        
        /// - triggered whenever the text is changed.
        /// 
        /// @param sender
        /// @param e
        private void tbEditor_TextChanged(object sender, EventArgs e)
        {
            // Any change, whether typed or set in code by Open or New, marks the document unsaved;
            // code that loads or clears text sets the flag back afterwards.
            this.bGespeichert = false;

            // Character Counting
            this.tsslbZeichenzahl.Text = "Number of characters: " + tbEditor.Text.Length;

            // Line Counting
            int iZeilen = tbEditor.Lines.Length;
            this.tsslbZeilenzahl.Text = "Number of lines: " + iZeilen;

            // Line margin: a number for each line, at least 1; iNaechsteZeile is left as the next
            // number.
            StringBuilder sbZeilen = new StringBuilder();
            // With 3 lines this writes "1\n2\n3\n" and leaves iNaechsteZeile at 4; an empty editor
            // has 0 lines and still shows "1".
            for (iNaechsteZeile = 1; iNaechsteZeile <= Math.Max(1, iZeilen); iNaechsteZeile++)
                sbZeilen.Append(iNaechsteZeile + "\n");
            this.lbZeilenzahl.Text = sbZeilen.ToString();
        }



        /// - included to pre-save the file before Form1 gets canceled.
        /// 
        /// @param sender
        /// @param e
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only unsaved changes lead to a question; a document with no pending changes closes
            // at once.
            if(this.bGespeichert == false)
            {
                DialogResult result = MessageBox.Show("Do you want to save the changes at " + sDateiname + " ?",
                    "Was tun wenn's brennt?", MessageBoxButtons.YesNoCancel);

                // No matches no case, so the close goes ahead and the changes are lost.
                switch(result)
                {
                    case DialogResult.Yes:
                        {
                            // Save may go through Save As; the flag afterwards shows whether the
                            // text was written.
                            this.tsmiSpeichern.PerformClick();
                            // After a successful save, Close calls Application.Exit; any further
                            // FormClosing finds the flag true and asks nothing.
                            if(this.bGespeichert == true)
                                this.tsmiBeenden.PerformClick();
                            else
                                e.Cancel = true;    // let the Programm continue, save is net finished.
                            break;
                        }
                    
                    case DialogResult.Cancel:
                        {
                            e.Cancel = true;        // programm continues.
                            break;
                        }
                    
                    // No - Programm brennt weg.
                }
            }
        }



        /// - controls the LinesContainer.
        /// 
        /// @param sender
        /// @param e
        private void tbEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter adds the next number at once; tbEditor_TextChanged then numbers the margin
            // again from the real line count, also after deleting, pasting, Open or New.
            if (e.KeyChar == '\r')
            {
                // Form1_Load has already written 1 and set iNaechsteZeile to 2.
                this.lbZeilenzahl.Text += iNaechsteZeile+"\n";
                iNaechsteZeile++; // increasing line display
            }
        
        }


        /// - controls size of the LinesContainer, when the Form is loaded.
        /// 
        /// @param sender
        /// @param e
        private void Form1_Load(object sender, EventArgs e)
        {
            // Starts the margin at "1" and sets the counter to 2 before any text exists.
            lbZeilenzahl.Text = iNaechsteZeile+"\n";
            iNaechsteZeile++;
            
            // Leaves the height between the menu, the toolbar and the status bar, less 25 pixels;
            // with the designer sizes that is 485 - 24 - 25 - 22 - 25 = 389. A width of 0 in
            // MaximumSize sets no width limit, so only the height is capped.
            Maximalgroesse = this.ClientSize.Height - msHauptmenue.Size.Height -tsIcons.Size.Height -ssStatus.Size.Height -25;
            this.lbZeilenzahl.MaximumSize = new Size(0, Maximalgroesse);
        }
        

        /// - controls size of the LinesContainer, when the Form gets resized.
        /// 
        /// @param sender
        /// @param e
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // Same formula as on load, so the margin label stays within the editor area after a
            // resize.
            Maximalgroesse = this.ClientSize.Height - msHauptmenue.Size.Height - tsIcons.Size.Height - ssStatus.Size.Height - 25;
            this.lbZeilenzahl.MaximumSize = new Size(0, Maximalgroesse);
        }




        /// - About clicked
        /// 
        /// @param sender
        /// @param e
        private void tsUeber_Click(object sender, EventArgs e)
        {
            // A new Form2 is created on each click and shown without blocking, so several can be
            // open at once.
            Kraeuterh.Form2 Form2 = new Kraeuterh.Form2();
            Form2.Show();
        }



        /// - releases the used components.
        /// 
        /// @param disposing
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, that is, from Dispose() and not
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, sizes and adds the controls with layout suspended, then resumes layout once at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.msHauptmenue = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSpeichern = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSpeichernUn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSeiteEinr = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDrucken = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiBeenden = new System.Windows.Forms.ToolStripMenuItem();
            this.überToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsUeber = new System.Windows.Forms.ToolStripMenuItem();
            this.tsIcons = new System.Windows.Forms.ToolStrip();
            this.tsbNeu = new System.Windows.Forms.ToolStripButton();
            this.tsbOeffnen = new System.Windows.Forms.ToolStripButton();
            this.tsbSpeichern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbVorschau = new System.Windows.Forms.ToolStripButton();
            this.tsbDrucken = new System.Windows.Forms.ToolStripButton();
            this.psDialog = new System.Windows.Forms.PageSetupDialog();
            this.prDialog = new System.Windows.Forms.PrintDialog();
            this.prDocument = new System.Drawing.Printing.PrintDocument();
            this.ppvDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.tsslbZeichenzahl = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslbZeilenzahl = new System.Windows.Forms.ToolStripStatusLabel();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.tbEditor = new System.Windows.Forms.TextBox();
            this.lbZeilenzahl = new System.Windows.Forms.Label();
            this.msHauptmenue.SuspendLayout();
            this.tsIcons.SuspendLayout();
            this.ssStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // msHauptmenue
            // 
            this.msHauptmenue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.überToolStripMenuItem});
            this.msHauptmenue.Location = new System.Drawing.Point(0, 0);
            this.msHauptmenue.Name = "msHauptmenue";
            this.msHauptmenue.Size = new System.Drawing.Size(669, 24);
            this.msHauptmenue.TabIndex = 0;
            this.msHauptmenue.Text = "Hauptmenü";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNeu,
            this.tsmiOeffnen,
            this.toolStripSeparator2,
            this.tsmiSpeichern,
            this.tsmiSpeichernUn,
            this.toolStripSeparator1,
            this.tsmiSeiteEinr,
            this.tsmiDrucken,
            this.toolStripSeparator3,
            this.tsmiBeenden});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.dateiToolStripMenuItem.Text = "&File";
            // 
            // tsmiNeu
            // 
            this.tsmiNeu.Name = "tsmiNeu";
            this.tsmiNeu.Size = new System.Drawing.Size(142, 22);
            this.tsmiNeu.Text = "&New";
            this.tsmiNeu.Click += new System.EventHandler(this.tsmiNeu_Click);
            // 
            // tsmiOeffnen
            // 
            this.tsmiOeffnen.Name = "tsmiOeffnen";
            this.tsmiOeffnen.Size = new System.Drawing.Size(142, 22);
            this.tsmiOeffnen.Text = "&Open...";
            this.tsmiOeffnen.Click += new System.EventHandler(this.tsmiOeffnen_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(139, 6);
            // 
            // tsmiSpeichern
            // 
            this.tsmiSpeichern.Name = "tsmiSpeichern";
            this.tsmiSpeichern.Size = new System.Drawing.Size(142, 22);
            this.tsmiSpeichern.Text = "&Save";
            this.tsmiSpeichern.Click += new System.EventHandler(this.tsmiSpeichern_Click);
            // 
            // tsmiSpeichernUn
            // 
            this.tsmiSpeichernUn.Name = "tsmiSpeichernUn";
            this.tsmiSpeichernUn.Size = new System.Drawing.Size(142, 22);
            this.tsmiSpeichernUn.Text = "Save &as...";
            this.tsmiSpeichernUn.Click += new System.EventHandler(this.tsmiSpeichernUn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(139, 6);
            // 
            // tsmiSeiteEinr
            // 
            this.tsmiSeiteEinr.Name = "tsmiSeiteEinr";
            this.tsmiSeiteEinr.Size = new System.Drawing.Size(142, 22);
            this.tsmiSeiteEinr.Text = "Page S&etup...";
            this.tsmiSeiteEinr.Click += new System.EventHandler(this.tsmiSeiteEinr_Click);
            // 
            // tsmiDrucken
            // 
            this.tsmiDrucken.Name = "tsmiDrucken";
            this.tsmiDrucken.Size = new System.Drawing.Size(142, 22);
            this.tsmiDrucken.Text = "&Print...";
            this.tsmiDrucken.Click += new System.EventHandler(this.tsmiDrucken_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(139, 6);
            // 
            // tsmiBeenden
            // 
            this.tsmiBeenden.Name = "tsmiBeenden";
            this.tsmiBeenden.Size = new System.Drawing.Size(142, 22);
            this.tsmiBeenden.Text = "&Close";
            this.tsmiBeenden.Click += new System.EventHandler(this.tsmiBeenden_Click);
            // 
            // überToolStripMenuItem
            // 
            this.überToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsUeber});
            this.überToolStripMenuItem.Name = "überToolStripMenuItem";
            this.überToolStripMenuItem.Size = new System.Drawing.Size(24, 20);
            this.überToolStripMenuItem.Text = "&?";
            // 
            // tsUeber
            // 
            this.tsUeber.Name = "tsUeber";
            this.tsUeber.Size = new System.Drawing.Size(116, 22);
            this.tsUeber.Text = "&About...";
            this.tsUeber.Click += new System.EventHandler(this.tsUeber_Click);
            // 
            // tsIcons
            // 
            this.tsIcons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNeu,
            this.tsbOeffnen,
            this.tsbSpeichern,
            this.toolStripSeparator4,
            this.tsbVorschau,
            this.tsbDrucken});
            this.tsIcons.Location = new System.Drawing.Point(0, 24);
            this.tsIcons.Name = "tsIcons";
            this.tsIcons.Size = new System.Drawing.Size(669, 25);
            this.tsIcons.TabIndex = 1;
            this.tsIcons.Text = "Icons";
            // 
            // tsbNeu
            // 
            this.tsbNeu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNeu.Image = ((System.Drawing.Image)(resources.GetObject("tsbNeu.Image")));
            this.tsbNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNeu.Name = "tsbNeu";
            this.tsbNeu.Size = new System.Drawing.Size(23, 22);
            this.tsbNeu.Text = "&New";
            this.tsbNeu.Click += new System.EventHandler(this.tsmiNeu_Click);
            // 
            // tsbOeffnen
            // 
            this.tsbOeffnen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOeffnen.Image = ((System.Drawing.Image)(resources.GetObject("tsbOeffnen.Image")));
            this.tsbOeffnen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOeffnen.Name = "tsbOeffnen";
            this.tsbOeffnen.Size = new System.Drawing.Size(23, 22);
            this.tsbOeffnen.Text = "O&pen";
            this.tsbOeffnen.Click += new System.EventHandler(this.tsmiOeffnen_Click);
            // 
            // tsbSpeichern
            // 
            this.tsbSpeichern.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("tsbSpeichern.Image")));
            this.tsbSpeichern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSpeichern.Name = "tsbSpeichern";
            this.tsbSpeichern.Size = new System.Drawing.Size(23, 22);
            this.tsbSpeichern.Text = "&Save";
            this.tsbSpeichern.Click += new System.EventHandler(this.tsmiSpeichern_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbVorschau
            // 
            this.tsbVorschau.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVorschau.Image = ((System.Drawing.Image)(resources.GetObject("tsbVorschau.Image")));
            this.tsbVorschau.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVorschau.Name = "tsbVorschau";
            this.tsbVorschau.Size = new System.Drawing.Size(23, 22);
            this.tsbVorschau.Text = "&Preview";
            this.tsbVorschau.Click += new System.EventHandler(this.tsbVorschau_Click);
            // 
            // tsbDrucken
            // 
            this.tsbDrucken.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDrucken.Image = ((System.Drawing.Image)(resources.GetObject("tsbDrucken.Image")));
            this.tsbDrucken.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDrucken.Name = "tsbDrucken";
            this.tsbDrucken.Size = new System.Drawing.Size(23, 22);
            this.tsbDrucken.Text = "&Print";
            this.tsbDrucken.Click += new System.EventHandler(this.tsmiDrucken_Click);
            // 
            // prDialog
            // 
            this.prDialog.UseEXDialog = true;
            // 
            // prDocument
            // 
            this.prDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.document_print);
            // 
            // ppvDialog
            // 
            this.ppvDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.ppvDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ppvDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.ppvDialog.Enabled = true;
            this.ppvDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("ppvDialog.Icon")));
            this.ppvDialog.Name = "ppvDialog";
            this.ppvDialog.Visible = false;
            // 
            // tsslbZeichenzahl
            // 
            this.tsslbZeichenzahl.Name = "tsslbZeichenzahl";
            this.tsslbZeichenzahl.Size = new System.Drawing.Size(134, 17);
            this.tsslbZeichenzahl.Text = "Number of characters: 0";
            // 
            // tsslbZeilenzahl
            // 
            this.tsslbZeilenzahl.Name = "tsslbZeilenzahl";
            this.tsslbZeilenzahl.Size = new System.Drawing.Size(104, 17);
            this.tsslbZeilenzahl.Text = "Number of lines: 0";
            // 
            // ssStatus
            // 
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslbZeichenzahl,
            this.tsslbZeilenzahl});
            this.ssStatus.Location = new System.Drawing.Point(0, 463);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(669, 22);
            this.ssStatus.TabIndex = 3;
            this.ssStatus.Text = "Statusleiste";
            // 
            // tbEditor
            // 
            this.tbEditor.AcceptsReturn = true;
            this.tbEditor.AcceptsTab = true;
            this.tbEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbEditor.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEditor.Location = new System.Drawing.Point(26, 49);
            this.tbEditor.MaxLength = 65535;
            this.tbEditor.Multiline = true;
            this.tbEditor.Name = "tbEditor";
            this.tbEditor.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbEditor.Size = new System.Drawing.Size(643, 414);
            this.tbEditor.TabIndex = 9;
            this.tbEditor.WordWrap = false;
            this.tbEditor.TextChanged += new System.EventHandler(this.tbEditor_TextChanged);
            this.tbEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbEditor_KeyPress);
            // 
            // lbZeilenzahl
            // 
            this.lbZeilenzahl.AutoSize = true;
            this.lbZeilenzahl.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbZeilenzahl.Location = new System.Drawing.Point(0, 49);
            this.lbZeilenzahl.MinimumSize = new System.Drawing.Size(26, 0);
            this.lbZeilenzahl.Name = "lbZeilenzahl";
            this.lbZeilenzahl.Size = new System.Drawing.Size(26, 13);
            this.lbZeilenzahl.TabIndex = 8;
            this.lbZeilenzahl.Text = "1";
            this.lbZeilenzahl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 485);
            this.Controls.Add(this.tbEditor);
            this.Controls.Add(this.lbZeilenzahl);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this.tsIcons);
            this.Controls.Add(this.msHauptmenue);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msHauptmenue;
            this.Name = "Form1";
            this.Text = "Kraeuterh.exe";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.msHauptmenue.ResumeLayout(false);
            this.msHauptmenue.PerformLayout();
            this.tsIcons.ResumeLayout(false);
            this.tsIcons.PerformLayout();
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
      
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MenuStrip msHauptmenue;
        private ToolStripMenuItem dateiToolStripMenuItem;
        private ToolStripMenuItem tsmiNeu;
        private ToolStripMenuItem tsmiOeffnen;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiSpeichern;
        private ToolStripMenuItem tsmiSpeichernUn;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiSeiteEinr;
        private ToolStripMenuItem tsmiDrucken;
        private ToolStripMenuItem tsmiBeenden;

        private ToolStripSeparator toolStripSeparator3;

        private ToolStrip tsIcons;
        private ToolStripButton tsbNeu;
        private ToolStripButton tsbOeffnen;
        private ToolStripButton tsbSpeichern;
        private ToolStripButton tsbVorschau;
        private ToolStripButton tsbDrucken;

        private ToolStripSeparator toolStripSeparator4;

        private PageSetupDialog psDialog;
        private PrintDialog prDialog;
        /// <summary>
        /// Shared by print, preview and page setup; document_print handles its PrintPage event.
        /// </summary>
        private PrintDocument prDocument;
        private PrintPreviewDialog ppvDialog;
        private ToolStripStatusLabel tsslbZeichenzahl;
        private ToolStripStatusLabel tsslbZeilenzahl;
        private StatusStrip ssStatus;
        /// <summary>
        /// The editor is multiline, has no word wrap, holds at most 65535 characters, and is docked
        /// to fill the space beside the margin label.
        /// </summary>
        private TextBox tbEditor;
        /// <summary>
        /// The line-number margin is docked left of the editor and is at least 26 pixels wide;
        /// Load, KeyPress and TextChanged build its text.
        /// </summary>
        private Label lbZeilenzahl;

        private ToolStripMenuItem überToolStripMenuItem;
        private ToolStripMenuItem tsUeber;
        
    }
}
