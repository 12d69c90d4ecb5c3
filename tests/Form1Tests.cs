/*
 * Drives the cipher form end to end through its own controls under NUnit on an STA thread, which
 * WinForms windows and dialogs run on. Open gives each test a freshly shown form and Close
 * disposes it; helpers find controls by name, fill the inputs, click a button and read the result
 * box. Answer runs a blocking click while a timer replies to any dialog or message box it raises,
 * so the load and save tests go through real file dialogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace lab_1.Tests
{
    /// <summary>
    /// Drives the real form as a user does: text into the boxes, a cipher picked, a button or menu
    /// item clicked, the result box read.
    /// </summary>
    [TestFixture, Apartment(ApartmentState.STA)]
    public class Form1Tests
    {
        /// <summary>
        /// Replaced by Open before every test, so no text or selection carries over from one test
        /// to the next.
        /// </summary>
        Form1 form;

        /// <summary>
        /// Mono's file dialog opens on the desktop folder when InitialDirectory (C:\) is missing,
        /// and opens or saves nothing while that folder is missing too.
        /// </summary>
        [OneTimeSetUp]
        public void MakeDesktop()
        {
            // DoNotVerify returns the desktop path even when the folder does not exist yet, and
            // CreateDirectory does nothing if it already exists.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));
        }

        [SetUp]
        public void Open()
        {
            form = new Form1();
            form.Show();
        }

        [TearDown]
        public void Close()
        {
            form.Dispose();
        }

        T Get<T>(string name) where T : Control
        {
            // Find searches nested containers too; indexing [0] throws if no control has that
            // name.
            return (T)form.Controls.Find(name, true)[0];
        }

        void Fill(int cipher, string text, string key)
        {
            Get<ComboBox>("cbox_ciphertype").SelectedIndex = cipher;
            Get<TextBox>("tbox_plaintext").Text = text;
            Get<TextBox>("tbox_key").Text = key;
            // Called once all three inputs are set, which is when
            // ButtonsNeedTextAndForVigenereAKey reads the enabled states.
            form.check();
        }

        string Run(int cipher, string text, string key, string button)
        {
            Fill(cipher, text, key);
            Get<Button>(button).PerformClick();
            return Get<TextBox>("tbox_result").Text;
        }

        /// <summary>
        /// Runs the click and answers each window it opens: a file dialog gets the path and its
        /// Open or Save button, any other window is closed. Returns the windows' titles.
        /// </summary>
        List<string> Answer(Action click, string path = null)
        {
            var seen = new List<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            // The Windows Forms timer ticks through the message loop that a modal window runs
            // while click() blocks, so each tick fires during the click, on the UI thread.
            timer.Tick += (s, e) =>
            {
                // Takes the most recently opened visible window other than the form under test;
                // between windows nothing matches and the tick waits.
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form && f.Visible);
                if (dialog == null)
                    return;
                // A file dialog still open after its answer (a missing file) is closed as well.
                bool again = seen.Contains(dialog);
                seen.Add(dialog);
                // The exact-type test skips ComboBox subclasses, and only an editable DropDown box
                // counts as the file name field.
                var name = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                if (name == null || again)
                    dialog.Close();
                else
                {
                    // The path goes into the name box; a null path leaves it empty.
                    name.Text = path;
                    // Posted, so that a window the click opens is answered by a later tick.
                    dialog.BeginInvoke((Action)dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick);
                }
            };
            timer.Start();
            try
            {
                click();
            }
            finally
            {
                // Stopped even when the click throws, so no later tick can answer a window in
                // another test.
                timer.Stop();
            }
            // Titles come in the order the windows were answered; a file dialog answered and then
            // closed appears twice.
            return seen.Select(f => f.Text).ToList();
        }

        void Menu(string item, string path)
        {
            Answer(Get<MenuStrip>("menuStrip1").Items[item].PerformClick, path);
        }

        [TestCase("Hello, World!", "GIQUUD, UACMIU!")]
        [TestCase("Taxxi", "YBZZQP")]
        [TestCase("Hi Xena", "IQ VIWF")]
        public void PlayfairEncryptsKeepingNonLettersAndSplittingDoubles(string text, string cipher)
        {
            // Index 0 selects the Playfair cipher with an empty key; the case "Hello, World!"
            // shows the comma, space and "!" kept in place.
            Assert.AreEqual(cipher, Run(0, text, "", "btn_crypt"));
        }

        [Test]
        public void PlayfairDecryptsCipherPairsAsTheyStand()
        {
            // The filler X letters stay in the output: "HELLO" comes back as "HELXLO" and "WORLD"
            // as "WORLDX".
            Assert.AreEqual("HELXLO WORLDX", Run(0, "GIQUUD UACMIU", "", "btn_decrypt"));
        }

        [Test]
        public void VigenereEncryptsAndDecryptsBack()
        {
            Assert.AreEqual("ЪЬЖЩРЯ ЛБЭ", Run(1, "привет мир", "ключ", "btn_crypt"));
            // Decryption returns upper case, so the round trip gives the input upper-cased.
            Assert.AreEqual("ПРИВЕТ МИР", Run(1, "ЪЬЖЩРЯ ЛБЭ", "ключ", "btn_decrypt"));
        }

        [TestCase("привет", "ключключ")]
        [TestCase("привет", "kлюч")]
        [TestCase("привет", "  ")]
        public void VigenereRejectsBadKey(string text, string key)
        {
            Fill(1, text, key);
            Get<TextBox>("tbox_result").Text = "old";
            // Each case's key is refused with a single error window whose title is checked next.
            var titles = Answer(Get<Button>("btn_crypt").PerformClick);
            CollectionAssert.AreEqual(new[] { "Ошибка" }, titles);
            // The "old" text set above is gone, so a refused key also empties the result box.
            Assert.AreEqual("", Get<TextBox>("tbox_result").Text);
        }

        [Test]
        public void ButtonsNeedTextAndForVigenereAKey()
        {
            var buttons = new[] { Get<Button>("btn_crypt"), Get<Button>("btn_decrypt") };
            Fill(0, "", "");
            // With index 0 the key box stays disabled, and with no text both buttons do too.
            Assert.IsFalse(Get<TextBox>("tbox_key").Enabled);
            Assert.IsFalse(buttons.Any(b => b.Enabled));
            Fill(0, "текст", "");
            Assert.IsTrue(buttons.All(b => b.Enabled));
            Fill(1, "текст", "");
            Assert.IsTrue(Get<TextBox>("tbox_key").Enabled);
            Assert.IsFalse(buttons.Any(b => b.Enabled));
            Fill(1, "текст", "ключ");
            Assert.IsTrue(buttons.All(b => b.Enabled));
        }

        [TestCase("1\nHello\n", 0, "Hello", "")]
        [TestCase("2\nпривет\nключ\n", 1, "привет", "ключ")]
        public void LoadPicksCipherAndFillsBoxes(string file, int cipher, string text, string key)
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, file);
                // The other cipher is selected first, so the assertion below proves that loading
                // switched it.
                Get<ComboBox>("cbox_ciphertype").SelectedIndex = 1 - cipher;
                Menu("menu_load", path);
                Assert.AreEqual(cipher, Get<ComboBox>("cbox_ciphertype").SelectedIndex);
                Assert.AreEqual(text, Get<TextBox>("tbox_plaintext").Text);
                Assert.AreEqual(key, Get<TextBox>("tbox_key").Text);
                Assert.IsTrue(Get<Button>("btn_crypt").Enabled);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Test]
        public void ClearEmptiesBoxesAndDisablesButtons()
        {
            Run(1, "привет мир", "ключ", "btn_crypt");
            Get<Button>("btn_clear").PerformClick();
            Assert.AreEqual("", Get<TextBox>("tbox_plaintext").Text + Get<TextBox>("tbox_key").Text + Get<TextBox>("tbox_result").Text);
            Assert.IsFalse(Get<Button>("btn_crypt").Enabled || Get<Button>("btn_decrypt").Enabled);
            Assert.AreEqual(1, Get<ComboBox>("cbox_ciphertype").SelectedIndex);
        }

        [TestCase(0, "Hello, World!", "")]
        [TestCase(1, "привет мир", "ключ")]
        public void SavedResultLoadsBackForDecryption(int cipher, string text, string key)
        {
            // A fresh name in the temp folder, so no file exists there until the save dialog
            // writes it; File.Delete does nothing if the file is missing.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            try
            {
                string result = Run(cipher, text, key, "btn_crypt");
                Menu("menu_save", path);
                Get<Button>("btn_clear").PerformClick();
                // Clear keeps the cipher choice, so it is switched by hand before the saved file
                // is loaded back.
                Get<ComboBox>("cbox_ciphertype").SelectedIndex = 1 - cipher;
                Menu("menu_load", path);
                Assert.AreEqual(cipher, Get<ComboBox>("cbox_ciphertype").SelectedIndex);
                Assert.AreEqual(result, Get<TextBox>("tbox_plaintext").Text);
                Assert.AreEqual(key, Get<TextBox>("tbox_key").Text);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
