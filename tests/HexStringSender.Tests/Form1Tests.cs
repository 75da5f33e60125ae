/*
 * Drives Form1 and its channel picker through the UI with no network: each test selects a command
 * in the list, fills the input boxes, and compares the spaced hex packet that Form1 rebuilds in
 * txtHexString after every change. Form1TestBase gives each test a fresh, shown Form1 and disposes
 * it afterwards. Its helpers find controls by name, raise protected and private handlers by
 * reflection, and answer modal pickers from a timer that must be armed before the click that opens
 * them.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Every test drives forms, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HexStringSender.Tests {
    /// <summary>
    /// Shows Form1 as the program builds it and finds its controls by name.
    /// </summary>
    public abstract class Form1TestBase : IDisposable {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own Form1 and no state
        /// carries over between tests.
        /// </summary>
        protected readonly Form1 form = new Form1();

        protected Form1TestBase() {
            // Showing the form matters because Control.Visible reads false for a child of a form
            // that is not shown, so the panel-visibility test would otherwise find nothing
            // visible.
            form.Show();
        }

        public void Dispose() {
            form.Dispose();
        }

        /// <summary>
        /// Finds the control in Form1, or in the given container such as an open picker.
        /// </summary>
        protected T Find<T>(string name, Control container = null) where T : Control {
            // Searches all nested children. If no control has the name, indexing the empty result
            // throws IndexOutOfRangeException, so the test fails at the lookup.
            return (T) (container ?? form).Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Selects the command in the list and returns the packet shown in the hex box.
        /// </summary>
        protected string Select(string command) {
            // Setting Selected raises the list's selection change at once, so the hex box is
            // already rebuilt when the next line reads it. First throws if no item has the command
            // text.
            Find<ListView>("listView1").Items.Cast<ListViewItem>().First(lvi => lvi.Text == command).Selected = true;
            return Find<TextBox>("txtHexString").Text;
        }

        /// <summary>
        /// Assigning Text raises TextChanged just as typing would, so the packet returned reflects
        /// this box's new value.
        /// </summary>
        protected string Type(string box, string text) {
            Find<TextBox>(box).Text = text;
            return Find<TextBox>("txtHexString").Text;
        }

        protected string PickChannel(int channel) {
            // SelectedItem picks the item that equals the boxed int, so the channel numbers must
            // match the combo box items by Equals.
            Find<ComboBox>("cmbSelectChannel").SelectedItem = channel;
            return Find<TextBox>("txtHexString").Text;
        }

        /// <summary>
        /// Runs action on the first modal form of type T once the modal loop has shown it.
        /// </summary>
        protected static void WhenShown<T>(Action<T> action) where T : Form {
            // A Windows Forms timer ticks from the UI thread's message loop, which keeps running
            // inside a modal dialog. The tick can therefore reach the dialog while the call that
            // opened it has not yet returned.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) => {
                // The Modal check skips Form1 itself and any modeless form. With T as Form, it
                // catches whatever modal form appears first.
                T shown = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                if(shown != null) {
                    // Disposing before the action stops further ticks, so the action runs at most
                    // once.
                    timer.Dispose();
                    action(shown);
                }
            };
            timer.Start();
        }

        protected void ClickLink(string name) {
            LinkLabel link = Find<LinkLabel>(name);
            // OnLinkClicked is the protected method that raises LinkClicked, so this runs Form1's
            // handler for the link's first link area as a mouse click would.
            Invoke(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        protected static void Invoke(object target, string method, params object[] args) {
            // GetMethod searches the runtime type for a non-public instance method, which finds
            // Form1's private handlers and inherited protected ones such as OnKeyPress. An unknown
            // name returns null, and the call then throws.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }
    }

    public class Form1Tests : Form1TestBase {
        [Fact]
        public void StartListsTheCommandsAndTitlesWithTheVersion() {
            string[] commands = Find<ListView>("listView1").Items.Cast<ListViewItem>().Select(lvi => lvi.Text).ToArray();

            Assert.Equal(new[] { "Login", "Close Output", "Open Output", "Toggle Output", "Pulse Single Output",
                "Pulse Output Block", "Set Output Block", "Set Analog 0-10V Output", "Set Analog 4-20mA Output",
                "Write Registry Key", "Read Registry Key" }, commands);
            // Form1 ends its title with a spaced dash and its assembly version.
            Assert.EndsWith(" - " + typeof(Form1).Assembly.GetName().Version, form.Text);
        }

        [Fact]
        public void LoginPacketCarriesUserNameAndPassword() {
            Select("Login");
            Type("txtUserName", "user");

            // Count 0B is eleven bytes: command 7E, then each field as a length byte followed by
            // its ASCII bytes, 04 plus "user" and 04 plus "pass", so 1 + 5 + 5 = 11.
            Assert.Equal("01 00 0B FF FF 7E 04 75 73 65 72 04 70 61 73 73", Type("txtPassword", "pass"));
        }

        [Fact]
        public void OutputPacketsCarryActionAndChannel() {
            Select("Close Output");
            // Each output frame is 0A, an action byte (01 close, 02 open, 03 toggle, 06 pulse),
            // and the channel as two big-endian bytes, so channel 16 becomes 00 10.
            Assert.Equal("01 00 04 FF FF 0A 01 00 03", PickChannel(3));
            Select("Open Output");
            Assert.Equal("01 00 04 FF FF 0A 02 00 05", PickChannel(5));
            Select("Toggle Output");
            Assert.Equal("01 00 04 FF FF 0A 03 00 10", PickChannel(16));

            Select("Pulse Single Output");
            PickChannel(2);
            // The duration follows the channel as four big-endian bytes: 1000 is 0x3E8, written 00
            // 00 03 E8, which raises the count to 08.
            Assert.Equal("01 00 08 FF FF 0A 06 00 02 00 00 03 E8", Type("txtDuration", "1000"));
        }

        [Fact]
        public void BlockPacketsCarryMasksAsHex() {
            Select("Pulse Output Block");
            // Mask boxes are read as hex, not decimal, so A5 becomes 00 A5 and 5 becomes 00 05.
            // With 0A 07 and the four-byte duration 500 (00 00 01 F4), the body is ten bytes,
            // count 0A.
            Type("txtChannelMask", "A5");
            Type("txtStateMask", "5");
            Assert.Equal("01 00 0A FF FF 0A 07 00 A5 00 05 00 00 01 F4", Type("txtDuration", "500"));

            Select("Set Output Block");
            Type("txtChannelMask", "FFFF");
            // Set Output Block carries no duration: 0A 0A, the channel mask and the state mask
            // make six bytes.
            Assert.Equal("01 00 06 FF FF 0A 0A FF FF 00 00", Type("txtStateMask", "0"));
        }

        [Fact]
        public void AnalogPacketsCarryDeviceChannelAndValue() {
            Select("Set Analog 0-10V Output");
            PickChannel(2);
            // The value is an eight-byte IEEE 754 double with the most significant byte first, so
            // 50.0 is 40 49 00 00 00 00 00 00. The byte after 1F is FD for this command and FE for
            // 4-20mA, followed by the channel byte.
            Assert.Equal("01 00 0B FF FF 1F FD 02 40 49 00 00 00 00 00 00", Type("txtValue", "50"));

            Select("Set Analog 4-20mA Output");
            PickChannel(4);
            // 20.0 encodes as 40 34 then zeros. 1F, FE, channel 04 and eight value bytes give the
            // count 0B.
            Assert.Equal("01 00 0B FF FF 1F FE 04 40 34 00 00 00 00 00 00", Type("txtValue", "20"));

            // The '.' is the decimal point where the culture's separator is a comma.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try {
                Assert.Equal("01 00 0B FF FF 1F FE 04 40 29 00 00 00 00 00 00", Type("txtValue", "12.5"));
            }
            finally {
                // Restoring in finally keeps the German culture from reaching later tests on this
                // thread even when the assertion fails.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void RegistryPacketsCarryKeyNameValueAndId() {
            Select("Write Registry Key");
            Type("txtRegistryKeyName", "Key");
            // Write Registry Key is 0D, the bytes 00 01, then the name and the value, each as a
            // length byte and ASCII: 03 "Key" and 01 "1", so 1 + 2 + 4 + 2 = 9.
            Assert.Equal("01 00 09 FF FF 0D 00 01 03 4B 65 79 01 31", Type("txtRegistryKeyValue", "1"));

            Select("Read Registry Key");
            // Read Registry Key puts the id as two big-endian bytes, 00 07, before the
            // length-prefixed name: 1 + 2 + 2 + 4 = 9.
            Assert.Equal("01 00 09 FF FF 0B 00 01 00 07 03 4B 65 79", Type("txtRegistryKeyId", "7"));
        }

        [Fact]
        public void EachCommandShowsItsPanelsAndClearingBringsBackThePrompt() {
            string[][] expected = {
                new[] { "Login", "panelPassword", "panelUserName" },
                new[] { "Close Output", "panelSelectChannel" },
                new[] { "Open Output", "panelSelectChannel" },
                new[] { "Toggle Output", "panelSelectChannel" },
                new[] { "Pulse Single Output", "panelSelectChannel", "pnlDuration" },
                new[] { "Pulse Output Block", "pnlChannelMask", "pnlDuration", "pnlStateMask" },
                new[] { "Set Output Block", "pnlChannelMask", "pnlStateMask" },
                new[] { "Set Analog 0-10V Output", "panelEditValue", "panelSelectChannel" },
                new[] { "Set Analog 4-20mA Output", "panelEditValue", "panelSelectChannel" },
                new[] { "Write Registry Key", "panelRegistryKeyName", "panelRegistryKeyValue" },
                new[] { "Read Registry Key", "panelRegistryKeyId", "panelRegistryKeyName" } };
            FlowLayoutPanel flowLayoutPanel = Find<FlowLayoutPanel>("flowLayoutPanel1");

            foreach(string[] command in expected) {
                Select(command[0]);
                // The names are sorted so the check does not depend on the order of panels in the
                // flow panel. The expected rows list them in the same sorted order.
                string[] shown = flowLayoutPanel.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Name).OrderBy(n => n).ToArray();
                Assert.Equal(command.Skip(1).ToArray(), shown);
                Assert.Equal(command[0], Find<Label>("lblSelectedCommand").Text);
            }
            // The last command in the loop to show the channel list was an analog one, which
            // offers four channels. An output command refills it with sixteen.
            Assert.Equal(4, Find<ComboBox>("cmbSelectChannel").Items.Count);
            Select("Toggle Output");
            Assert.Equal(16, Find<ComboBox>("cmbSelectChannel").Items.Count);

            // Clearing the selection resets the form: the prompt returns, the packet empties and
            // every input panel hides.
            Find<ListView>("listView1").SelectedItems.Clear();

            Assert.Equal("Select a command out of the list to the left...", Find<Label>("lblSelectedCommand").Text);
            Assert.Equal("", Find<TextBox>("txtHexString").Text);
            Assert.DoesNotContain(flowLayoutPanel.Controls.Cast<Control>(), c => c.Visible);
        }

        [Fact]
        public void ChannelMaskLinkOpensThePickerWithTheMaskAndWritesThePickBack() {
            Select("Set Output Block");
            Type("txtChannelMask", "5");
            int shownMask = 0;
            // The picker opens from the box's value: 5 sets bits 0 and 2, so channels 1 and 3
            // arrive checked.
            WhenShown<FrmChannelSelect>(frm => {
                shownMask = frm.SelectedMask;
                Find<CheckBox>("chkChannel16", frm).Checked = true;
                Find<Button>("btnOK", frm).PerformClick();
            });

            // The click blocks in the picker's modal loop until the timer action presses OK.
            // Checking channel 16 adds bit 15, so the mask comes back as 0x8005 and is written as
            // the hex text 8005.
            ClickLink("linkChannelMaskHelp");

            Assert.Equal(0x5, shownMask);
            Assert.Equal("8005", Find<TextBox>("txtChannelMask").Text);
            Assert.Equal("01 00 06 FF FF 0A 0A 80 05 00 00", Find<TextBox>("txtHexString").Text);
        }

        [Fact]
        public void StateMaskLinkOffersOnlyTheChannelsOfTheChannelMask() {
            Select("Set Output Block");
            Type("txtChannelMask", "8005");
            Type("txtStateMask", "1");
            string[] enabled = null;
            WhenShown<FrmChannelSelect>(frm => {
                // Only channels in the channel mask 0x8005 (bits 0, 2 and 15) are enabled, which
                // reads as 1, 3 and 16.
                enabled = Find<FlowLayoutPanel>("flowLayoutPanel1", frm).Controls.Cast<Control>().Where(c => c.Enabled).Select(c => c.Text).ToArray();
                Find<CheckBox>("chkChannel1", frm).Checked = false;
                Find<Button>("btnCancel", frm).PerformClick();
            });
            // Cancel discards the unchecking of channel 1, so the state mask stays 1.
            ClickLink("linkStateMaskHelp");

            Assert.Equal(new[] { "1", "3", "16" }, enabled);
            Assert.Equal("1", Find<TextBox>("txtStateMask").Text);

            WhenShown<FrmChannelSelect>(frm => {
                Find<CheckBox>("chkChannel3", frm).Checked = true;
                Find<Button>("btnOK", frm).PerformClick();
            });
            // The second picker opens with channel 1 checked from mask 1. Adding channel 3 gives 1
            // | 4 = 5.
            ClickLink("linkStateMaskHelp");

            Assert.Equal("5", Find<TextBox>("txtStateMask").Text);
        }

        [Fact]
        public void KeyFiltersLetThroughOnlyTheirCharacters() {
            Select("Pulse Output Block");
            // A filter blocks a key by setting Handled, so true here means the character would
            // reach the box.
            Func<string, char, bool> typed = (box, c) => {
                KeyPressEventArgs args = new KeyPressEventArgs(c);
                Invoke(Find<TextBox>(box), "OnKeyPress", args);
                return !args.Handled;
            };

            Assert.True(typed("txtValue", '7') && typed("txtValue", '.'));
            // The value box takes only digits and the point; even backspace and the minus sign are
            // held back.
            Assert.False(typed("txtValue", 'a') || typed("txtValue", '\b') || typed("txtValue", '-'));

            Assert.True(typed("txtChannelMask", '0') && typed("txtChannelMask", 'f') && typed("txtChannelMask", 'F'));
            Assert.False(typed("txtChannelMask", 'g') || typed("txtStateMask", ' '));
            // Once a mask box holds four hex digits, further digits are refused, but backspace
            // still passes.
            Type("txtChannelMask", "FFFF");
            Assert.False(typed("txtChannelMask", 'F'));
            Assert.True(typed("txtChannelMask", '\b'));

            Assert.True(Find<TextBox>("txtStateMask").Enabled && Find<LinkLabel>("linkStateMaskHelp").Enabled);
            // An empty channel mask disables both the state mask box and its picker link.
            Type("txtChannelMask", "");
            Assert.False(Find<TextBox>("txtStateMask").Enabled || Find<LinkLabel>("linkStateMaskHelp").Enabled);
        }
    }
}
