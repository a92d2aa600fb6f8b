/*
 * Drives the editor's main window through its menu items and toolbar buttons, reading its private
 * controls and fields by reflection. Each test gets a fresh shown window and its own temporary
 * folder. Every click runs through Click, whose Dialogs helper answers the modal dialogs opened
 * meanwhile and reports how many came, so tests check both the outcome and the number of prompts.
 * Printing is checked through PDF output, and preview through the pixels of its page view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace Kraeuterh.Tests
{
    /// <summary>
    /// Drives the real main window: its menu items and buttons are clicked, and the modal dialogs
    /// they open are answered from a WinForms Timer.
    /// </summary>
    [TestFixture]
    public class Form1Tests
    {
        private Texteditor.Form1 form;
        /// <summary>
        /// Unique temporary folder for each test, removed with its contents in TearDown.
        /// </summary>
        private string dir;

        [SetUp]
        public void SetUp()
        {
            dir = Path.Combine(Path.GetTempPath(), "kraeuterh-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            form = new Texteditor.Form1();
            form.Show();
            // Showing the window and pumping pending messages once lets it finish loading before
            // the first assertion or click.
            Application.DoEvents();
        }

        [TearDown]
        public void TearDown()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        private T Field<T>(string name)
        {
            // Reads a private instance field by name; a misspelled name makes GetField return null
            // so the call throws, and a wrong T fails the cast.
            return (T)typeof(Texteditor.Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private TextBox Editor { get { return Field<TextBox>("tbEditor"); } }

        /// Clicks a menu item or toolbar button; the dialogs it opens get the given answers.
        private int Click(string item, params Action<Form>[] answers)
        {
            // The timer must start before the click, because PerformClick does not return while a
            // modal dialog it opened waits; the ticks run inside that dialog's message loop.
            using (Dialogs dialogs = new Dialogs(answers))
            {
                Field<ToolStripItem>(item).PerformClick();
                return dialogs.Count;
            }
        }

        [Test]
        public void StartShowsLineOneAndEmptyCounts()
        {
            Assert.AreEqual("1", Field<Label>("lbZeilenzahl").Text.Trim());
            Assert.AreEqual("Number of characters: 0", Field<ToolStripStatusLabel>("tsslbZeichenzahl").Text);
            Assert.AreEqual("Number of lines: 0", Field<ToolStripStatusLabel>("tsslbZeilenzahl").Text);
        }

        [Test]
        public void EditingUpdatesCountsAndEnterNumbersTheNextLine()
        {
            // The count includes the line break pair, so two letters, CR LF and two more letters
            // give 6 characters on 2 lines.
            Editor.Text = "ab\r\ncd";
            Assert.AreEqual("Number of characters: 6", Field<ToolStripStatusLabel>("tsslbZeichenzahl").Text);
            Assert.AreEqual("Number of lines: 2", Field<ToolStripStatusLabel>("tsslbZeilenzahl").Text);

            // OnKeyPress is protected, so it is invoked by reflection to raise the editor's
            // KeyPress event without a real keystroke.
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            onKeyPress.Invoke(Editor, new object[] { new KeyPressEventArgs('x') });
            // Enter after two lines is expected to extend the line number label to three numbers.
            onKeyPress.Invoke(Editor, new object[] { new KeyPressEventArgs('\r') });
            Assert.AreEqual("1\n2\n3\n", Field<Label>("lbZeilenzahl").Text);
        }

        [Test]
        public void SaveWritesTheTextToTheCurrentFile()
        {
            string path = Path.Combine(dir, "a.kraut");
            File.WriteAllText(path, "old");
            Click("tsmiOeffnen", Dialogs.Choose(path, "Open"));
            Editor.Text = "new";
            // Zero dialogs shows that saving with a current file writes straight to it without
            // asking for a name.
            Assert.AreEqual(0, Click("tsbSpeichern"));
            Assert.AreEqual("new", File.ReadAllText(path));
        }

        [Test]
        public void SaveWithNoFileGoesThroughSaveAs()
        {
            string path = Path.Combine(dir, "b.kraut");
            Editor.Text = "hello";
            // With no current file, the only dialog is the save dialog.
            Assert.AreEqual(1, Click("tsmiSpeichern", Dialogs.Choose(path, "Save")));
            Assert.AreEqual("hello", File.ReadAllText(path));
            Assert.IsTrue(Field<bool>("bGespeichert"));
        }

        [Test]
        public void SaveIntoARemovedFolderShowsTheErrorAndLeavesTheTextUnsaved()
        {
            string sub = Directory.CreateDirectory(Path.Combine(dir, "sub")).FullName;
            Editor.Text = "first";
            Click("tsmiSpeichernUn", Dialogs.Choose(Path.Combine(sub, "c.kraut"), "Save"));
            Directory.Delete(sub, true);
            Editor.Text = "second";
            // Saving into the deleted folder fails; the single dialog is the error message, and
            // the flag stays false.
            Assert.AreEqual(1, Click("tsmiSpeichern", Dialogs.Press("OK")));
            Assert.IsFalse(Field<bool>("bGespeichert"));
        }

        [Test]
        public void OpenLoadsTheChosenFileAsSaved()
        {
            string path = Path.Combine(dir, "d.kraut");
            File.WriteAllText(path, "line 1\r\nline 2");
            Assert.AreEqual(1, Click("tsbOeffnen", Dialogs.Choose(path, "Open")));
            Assert.AreEqual("line 1\r\nline 2", Editor.Text);
            Assert.IsTrue(Field<bool>("bGespeichert"));
        }

        [Test]
        public void OpenThatCannotReadTheFileLeavesSaveOnTheCurrentFile()
        {
            string a = Path.Combine(dir, "a.kraut"), b = Path.Combine(dir, "b.kraut");
            File.WriteAllText(a, "A text");
            File.WriteAllText(b, "B text");
            Click("tsmiOeffnen", Dialogs.Choose(a, "Open"));
            // Holding b with FileShare.None keeps the editor from reading it, so the open dialog
            // and then an error message appear.
            using (new FileStream(b, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) // b is in use
                Assert.AreEqual(2, Click("tsmiOeffnen", Dialogs.Choose(b, "Open"), Dialogs.Press("OK")));
            Assert.AreEqual("A text", Editor.Text);
            // Saving asks nothing and writes to a, so b still holds its own text.
            Assert.AreEqual(0, Click("tsbSpeichern"));
            Assert.AreEqual("B text", File.ReadAllText(b));
        }

        [Test]
        public void NewAsksForUnsavedTextAndLeavesAnEmptySavedDocument()
        {
            Editor.Text = "abc";
            // Cancel in the unsaved-text prompt keeps the document; No in the second prompt
            // discards it.
            Assert.AreEqual(1, Click("tsmiNeu", Dialogs.Press("Cancel")));
            Assert.AreEqual("abc", Editor.Text);

            Assert.AreEqual(1, Click("tsbNeu", Dialogs.Press("No")));
            Assert.AreEqual("", Editor.Text);
            // The new empty document counts as saved: closing asks nothing.
            Assert.AreEqual(0, Click("tsmiBeenden"));
            Assert.IsTrue(form.IsDisposed);
        }

        [Test]
        public void CloseAsksForUnsavedText()
        {
            Editor.Text = "abc";
            Assert.AreEqual(1, Click("tsmiBeenden", Dialogs.Press("Cancel")));
            Assert.IsTrue(form.Visible);
            Assert.AreEqual(1, Click("tsmiBeenden", Dialogs.Press("No")));
            Assert.IsTrue(form.IsDisposed);
        }

        [Test]
        public void AboutOpensForm2()
        {
            Click("tsUeber");
            // The about window is still open after Click returns, so it is the last entry of
            // OpenForms and is closed here.
            Form about = Application.OpenForms[Application.OpenForms.Count - 1];
            Assert.IsInstanceOf<Kraeuterh.Form2>(about);
            about.Close();
        }

        [Test]
        public void PrintWritesTheTextToThePrinter()
        {
            // Printer output is looked for as PDF files in the PDF folder under HOME.
            string pdfs = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            Directory.CreateDirectory(pdfs);
            // One second earlier, so a file written within the same second still passes the
            // last-write-time filter.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Editor.Text = String.Join("\r\n", new string[81]) + "Kraeuterh prints this"; // on page 2
            Preview(); // a print after a preview still reaches the printer
            Assert.AreEqual(1, Click("tsmiDrucken", Dialogs.Press("OK")));

            string text = "";
            // Printing finishes outside the test, so the folder is polled every 500 ms for up to
            // 60 tries, about 30 seconds, rereading all new PDFs each time.
            for (int tries = 0; tries < 60 && !text.Contains("Kraeuterh prints this"); tries++)
            {
                Thread.Sleep(500);
                text = "";
                foreach (string pdf in Directory.GetFiles(pdfs, "*.pdf"))
                    if (File.GetLastWriteTime(pdf) >= start)
                        text += PdfToText(pdf);
            }
            StringAssert.Contains("Kraeuterh prints this", text);
        }

        private static string PdfToText(string pdf)
        {
            // The argument - makes pdftotext write the text to standard output.
            ProcessStartInfo info = new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process p = Process.Start(info))
            {
                // Output is read to the end before waiting, so a full pipe cannot block the child
                // while the test waits.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }

        [Test]
        public void PreviewDrawsTheTextOnceHoweverOftenItRan()
        {
            Editor.Text = "Kraeuterh previews this";
            Click("tsmiDrucken", Dialogs.Press("OK")); // a preview after a print still shows the page
            Bitmap first = Preview();
            Click("tsmiDrucken", Dialogs.Press("OK"));
            Bitmap second = Preview();

            bool dark = false, same = true;
            for (int x = 0; x < first.Width; x++)
                for (int y = 0; y < first.Height; y++)
                {
                    // A pixel with brightness below 0.3 counts as drawn text; sameness needs every
                    // pixel pair to match exactly.
                    dark |= first.GetPixel(x, y).GetBrightness() < 0.3;
                    same &= first.GetPixel(x, y) == second.GetPixel(x, y);
                }
            Assert.IsTrue(dark, "the page shows no text");
            Assert.IsTrue(same, "the second preview draws the page differently");
        }

        /// Opens the toolbar's preview and returns what its page view shows.
        private Bitmap Preview()
        {
            Bitmap shown = null;
            // The answer renders the dialog's page view into a bitmap at its current size, then
            // closes the dialog.
            Click("tsbVorschau", f =>
            {
                PrintPreviewControl view = Dialogs.Find<PrintPreviewControl>(f, c => true);
                shown = new Bitmap(view.Width, view.Height);
                view.DrawToBitmap(shown, new Rectangle(Point.Empty, view.Size));
                f.Close();
            });
            return shown;
        }

        [Test]
        public void PageSetupKeepsTheChosenOrientation()
        {
            Assert.AreEqual(1, Click("tsmiSeiteEinr", f =>
            {
                Dialogs.Find<RadioButton>(f, r => r.Text == "L&andscape").Checked = true;
                Dialogs.Press("OK")(f);
            }));
            Assert.IsTrue(Field<PrintDocument>("prDocument").DefaultPageSettings.Landscape);
        }
    }

    /// <summary>
    /// Answers, from a WinForms Timer, the modal dialogs that an action opens: one answer each, in
    /// order; a dialog beyond the answers is closed, which cancels it. Count tells how many came.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A WinForms timer raises Tick on the UI thread, and a dialog's modal loop keeps
        /// dispatching it, so answers run while the click is blocked.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly Queue<Action<Form>> answers;
        /// <summary>
        /// The last dialog handled; while it stays visible nothing else is answered, so a dialog
        /// still closing is not counted twice.
        /// </summary>
        private Form current;
        public int Count;

        public Dialogs(Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Interval = 100;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            if (current != null && current.Visible)
                return;
            // Copied first: the dialog closes while it is answered.
            Form[] forms = new Form[Application.OpenForms.Count];
            ((ICollection)Application.OpenForms).CopyTo(forms, 0);
            foreach (Form f in forms)
            {
                // Only modal, visible forms qualify, so the non-modal main window and hidden forms
                // are skipped.
                if (f.Modal && f.Visible)
                {
                    current = f;
                    Count++;
                    if (answers.Count > 0)
                        answers.Dequeue()(f);
                    else
                        f.Close();
                    // One dialog per tick; a dialog opened by this answer is picked up on a later
                    // tick.
                    return;
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        public static T Find<T>(Control parent, Predicate<T> match) where T : Control
        {
            // Depth first: each child is tested before its own children and before later siblings;
            // null when nothing matches.
            foreach (Control c in parent.Controls)
            {
                T t = c as T;
                if (t != null && match(t))
                    return t;
                t = Find<T>(c, match);
                if (t != null)
                    return t;
            }
            return null;
        }

        public static Action<Form> Press(string text)
        {
            // Mnemonic ampersands are removed, so "&OK" matches OK; if no button matches, Find
            // returns null and the click throws.
            return f => Find<Button>(f, b => b.Text.Replace("&", "") == text).PerformClick();
        }

        /// Types a path into a file dialog's name box, then presses its button.
        public static Action<Form> Choose(string path, string button)
        {
            return f =>
            {
                // The name box is the first control whose type is exactly ComboBox with an
                // editable drop-down style; its text is set before the button is pressed.
                Find<ComboBox>(f, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Press(button)(f);
            };
        }
    }
}
