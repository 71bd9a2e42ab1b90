/*
 * Drives a shown BitViewMainFrame through its user jobs: typing into the editors, changing the bit
 * size, clearing, resetting, expanding, opening the About box, hiding to the tray and saving
 * settings. Private controls are reached by field name through reflection, so renaming a designer
 * field breaks these tests. Settings are reset before each frame is created and shown, and the
 * frame is disposed after each test.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BitView.Controls;
using BitView.Core;
using BitViewer;
using NUnit.Framework;

namespace BitView.Tests
{
    /// <summary>
    /// The jobs of the main window, run on a shown BitViewMainFrame.
    /// </summary>
    [TestFixture, Apartment(ApartmentState.STA)]
    class MainFrameTests
    {
        /// <summary>
        /// The three visualizer fields that must follow both editors and the bit size.
        /// </summary>
        private static readonly string[] visualizers = { "bvVis", "bvVisOffset", "bvVisRep" };
        private BitViewMainFrame frame;

        /// <summary>
        /// Mono keeps user settings under XDG_DATA_HOME, so the tests save theirs in a folder of
        /// their own and start each from the defaults.
        /// </summary>
        [OneTimeSetUp]
        public void KeepUserSettingsAside() {
            // A new GUID gives an empty folder on each run, so no settings saved earlier are read.
            string folder = Path.Combine(Path.GetTempPath(), "BitView.Tests." + Guid.NewGuid());
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
        }

        [SetUp]
        public void ShowFrame() {
            // The reset happens before the frame is built, because building the frame restores the
            // saved settings, as the last test relies on.
            Settings().Reset();
            frame = new BitViewMainFrame();
            frame.Show();
        }

        [TearDown]
        public void CloseFrame() {
            frame.Dispose();
        }

        private static ApplicationSettingsBase Settings() {
            // Finds the settings class by its full name in the application assembly and reads its
            // static Default property through reflection.
            Type type = typeof(BitViewMainFrame).Assembly.GetType("BitViewer.Properties.Settings");
            return (ApplicationSettingsBase)type.GetProperty("Default").GetValue(null);
        }

        private static T Field<T>(object owner, string name) {
            // Reads a private instance field; a wrong name makes GetField return null, and the
            // call then throws NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private T Frame<T>(string name) {
            return Field<T>(frame, name);
        }

        [Test]
        public void StartShowsBothEditorsAtZeroIn8Bit() {
            Assert.AreEqual(DataBitType.DataBitType8, Frame<ComboBox>("cboxBitSize").SelectedValue);
            Assert.AreEqual(0, Frame<BitViewDataControl>("bvcOne").Value);
            Assert.AreEqual(0, Frame<BitViewDataControl>("bvcTwo").Value);
        }

        [Test]
        public void TypedValueShowsInOtherFieldsAndVisualizers() {
            string[] fields = { "txtHex", "txtDec", "txtBin" };
            string[] texts = { "A5", "165", "10100101" };
            foreach (string editor in new[] { "bvcOne", "bvcTwo" }) {
                BitViewDataControl control = Frame<BitViewDataControl>(editor);
                for (int i = 0; i < fields.Length; i++) {
                    // Zeroing first makes each typed text a real change that must reach every
                    // other field.
                    control.Value = 0;
                    // Hex A5, decimal 165 and binary 10100101 are the same value, so any one of
                    // them must produce all three texts.
                    Field<TextBox>(control, fields[i]).Text = texts[i];
                    for (int j = 0; j < fields.Length; j++) {
                        Assert.AreEqual(texts[j], Field<TextBox>(control, fields[j]).Text, editor + " " + fields[j]);
                    }
                    Assert.AreEqual("1010 0101", Field<Label>(control, "lblEasyToReadBits").Text);
                    foreach (string name in visualizers) {
                        BitViewVisualizerControl visualizer = Frame<BitViewVisualizerControl>(name);
                        // bvcOne feeds Data1 and bvcTwo feeds Data2 of every visualizer.
                        Assert.AreEqual(165u, editor == "bvcOne" ? visualizer.Data1 : visualizer.Data2, name);
                    }
                }
            }
        }

        [Test]
        public void EmptyFieldIsZeroAndWrongTextThrows() {
            TextBox hex = Field<TextBox>(Frame<BitViewDataControl>("bvcOne"), "txtHex");
            hex.Text = "A5";
            hex.Text = "";
            Assert.AreEqual(0, Frame<BitViewDataControl>("bvcOne").Value);
            // The parse error propagates out of the Text setter, carrying the bad text in its
            // message.
            BitViewParseException e = Assert.Throws<BitViewParseException>(() => hex.Text = "Z");
            StringAssert.Contains("Z", e.Message);
        }

        [Test]
        public void BitSizeReachesEditorsAndVisualizers() {
            ComboBox bitSize = Frame<ComboBox>("cboxBitSize");
            BitViewDataControl one = Frame<BitViewDataControl>("bvcOne");
            bitSize.SelectedValue = DataBitType.DataBitType16;
            foreach (string editor in new[] { "bvcOne", "bvcTwo" }) {
                BitViewDataControl control = Frame<BitViewDataControl>(editor);
                Assert.AreEqual(DataBitType.DataBitType16, control.Data.DataBitType);
                // At 16 bits the fields accept 4 hex digits, 5 decimal digits (up to 65535) and 16
                // binary digits.
                Assert.AreEqual(4, Field<TextBox>(control, "txtHex").MaxLength);
                Assert.AreEqual(5, Field<TextBox>(control, "txtDec").MaxLength);
                Assert.AreEqual(16, Field<TextBox>(control, "txtBin").MaxLength);
            }
            foreach (string name in visualizers) {
                Assert.AreEqual(DataBitType.DataBitType16, Frame<BitViewVisualizerControl>(name).DataBitType, name);
            }
            Assert.AreEqual(16, Frame<BitViewVisualizerRepeaterControl>("bvVisRep").FrameSize);

            one.Value = 0x1234;
            // Narrowing after a value is set truncates it: 0x1234 keeps only its low byte, 0x34.
            bitSize.SelectedValue = DataBitType.DataBitType8;
            Assert.AreEqual(0x34, one.Value);
        }

        [Test]
        public void ClearKeepsOffsetsAndResetZeroesThem() {
            BitViewVisualizerControl offset = Frame<BitViewVisualizerControl>("bvVisOffset");
            Frame<BitViewDataControl>("bvcOne").Value = 7;
            Frame<BitViewDataControl>("bvcTwo").Value = 9;
            offset.Offset = -2;
            // Clear zeroes both editors but keeps the visualizer offset; Reset, below, also sets
            // the offset back to 0.
            Frame<Button>("btnClear").PerformClick();
            Assert.AreEqual(0, Frame<BitViewDataControl>("bvcOne").Value);
            Assert.AreEqual(0, Frame<BitViewDataControl>("bvcTwo").Value);
            Assert.AreEqual(-2, offset.Offset);

            Frame<BitViewDataControl>("bvcOne").Value = 7;
            Frame<Button>("btnReset").PerformClick();
            Assert.AreEqual(0, Frame<BitViewDataControl>("bvcOne").Value);
            Assert.AreEqual(0, offset.Offset);
        }

        [Test]
        public void ExpandGrowsAndShrinksBy108() {
            CheckBox expand = Frame<CheckBox>("btnViewMode");
            int height = frame.Height;
            expand.Checked = !expand.Checked;
            // The toggle starts from whatever state the frame opened in: expanding must add 108
            // and collapsing must remove 108, and toggling back must restore the height exactly.
            Assert.AreEqual(height + (expand.Checked ? 108 : -108), frame.Height);
            expand.Checked = !expand.Checked;
            Assert.AreEqual(height, frame.Height);
        }

        [Test]
        public void AboutOpensAndOkClosesIt() {
            // Both the button and the menu item must open the About box.
            Action[] abouts = { Frame<Button>("btnAbout").PerformClick, Frame<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick };
            foreach (Action about in abouts) {
                AboutBox shown = null;
                // A WinForms timer, started before the click, ticks on the UI thread's message
                // loop while the click runs. It finds the open AboutBox and presses OK, whose
                // DialogResult closes the box.
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer()) {
                    timer.Tick += delegate {
                        shown = Application.OpenForms.OfType<AboutBox>().FirstOrDefault();
                        if (shown != null) {
                            timer.Stop();
                            Field<Button>(shown, "btnOK").PerformClick();
                        }
                    };
                    timer.Start();
                    about();
                }
                Assert.IsNotNull(shown);
                // The box is no longer visible after OK, showing that it was closed.
                Assert.IsFalse(shown.Visible);
            }
        }

        [Test]
        public void CloseHidesToTrayAndOpenShowsAgain() {
            // Close must only hide the frame, leaving it undisposed, and the Open menu item must
            // show it again.
            frame.Close();
            Assert.IsFalse(frame.Visible);
            Assert.IsFalse(frame.IsDisposed);
            Frame<ToolStripMenuItem>("openToolStripMenuItem").PerformClick();
            Assert.IsTrue(frame.Visible);
        }

        [Test]
        public void SavedSettingsComeBackInNewFrame() {
            Frame<ComboBox>("cboxBitSize").SelectedValue = DataBitType.DataBitType16;
            Frame<BitViewDataControl>("bvcOne").Value = 0x1234;
            Frame<BitViewDataControl>("bvcTwo").Value = 5;
            Frame<CheckBox>("btnViewMode").Checked = true;
            Frame<BitViewVisualizerControl>("bvVisOffset").Offset = -1;
            Frame<BitViewVisualizerControl>("bvVisRep").Offset = 2;
            // The private SaveApplicationSettings is invoked through reflection; the frame is then
            // disposed and the settings reloaded from storage, so the new frame reads only what
            // was saved.
            typeof(BitViewMainFrame).GetMethod("SaveApplicationSettings", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frame, null);
            frame.Dispose();
            Settings().Reload();

            // A new frame, never shown, must restore the bit size, both values, the expand state
            // and both offsets.
            frame = new BitViewMainFrame();
            Assert.AreEqual(DataBitType.DataBitType16, Frame<ComboBox>("cboxBitSize").SelectedValue);
            Assert.AreEqual(0x1234, Frame<BitViewDataControl>("bvcOne").Value);
            Assert.AreEqual(5, Frame<BitViewDataControl>("bvcTwo").Value);
            Assert.IsTrue(Frame<CheckBox>("btnViewMode").Checked);
            Assert.AreEqual(-1, Frame<BitViewVisualizerControl>("bvVisOffset").Offset);
            Assert.AreEqual(2, Frame<BitViewVisualizerControl>("bvVisRep").Offset);
        }
    }
}
