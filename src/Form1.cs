/*
 * Builds controller command packets from form input, shows them as spaced hex, and sends them over
 * TCP port 9200. Picking a list item makes listView1_SelectedIndexChanged show only the input
 * panels that command uses. Every edit then calls UpdateHexString, which passes the visible fields
 * to one Build* method and writes the bytes into txtHexString. Every Build* method writes the same
 * five-byte header and then fills in the length field at the end. btnTest_Click optionally sends a
 * login, then sends whatever UpdateHexString returns. button1, button2 and timer1 run fixed test
 * sequences on a connection, and timer1 needs the connection that button2 stores.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.IO;
using System.Reflection;

namespace HexStringSender {
    public partial class Form1 : Form {
        /// <summary>
        /// Connection opened by button2_Click and reused on every timer1_Tick; it stays null until
        /// button2 is clicked, so the timer does nothing before then.
        /// </summary>
        private TcpClient analogTestClient;
        /// <summary>
        /// These items are compared by reference in UpdateHexString and
        /// listView1_SelectedIndexChanged, so the same instances must be the ones added to
        /// listView1 in the constructor.
        /// </summary>
        private ListViewItem _lviLogin = new ListViewItem("Login");

        private ListViewItem _lviCloseOutput = new ListViewItem("Close Output");
        private ListViewItem _lviOpenOutput = new ListViewItem("Open Output");
        private ListViewItem _lviToggleOutput = new ListViewItem("Toggle Output");
        private ListViewItem _lviPulseSingleOutput = new ListViewItem("Pulse Single Output");
        private ListViewItem _lviPulseOutputBlock = new ListViewItem("Pulse Output Block");
        private ListViewItem _lviSetOutputBlock = new ListViewItem("Set Output Block");

        private ListViewItem _lviSetAnalog10VOutput = new ListViewItem("Set Analog 0-10V Output");
        private ListViewItem _lviSetAnalog420mAOutput = new ListViewItem("Set Analog 4-20mA Output");

        private ListViewItem _lviWriteRegistryKey = new ListViewItem("Write Registry Key");
        private ListViewItem _lviReadRegistryKey = new ListViewItem("Read Registry Key");

        /// <summary>
        /// Items are added in the order the list shows them; adding a new command also needs a
        /// branch in UpdateHexString and in listView1_SelectedIndexChanged.
        /// </summary>
        public Form1() {
            InitializeComponent();

            listView1.Items.Add(_lviLogin);

            listView1.Items.Add(_lviCloseOutput);
            listView1.Items.Add(_lviOpenOutput);
            listView1.Items.Add(_lviToggleOutput);
            listView1.Items.Add(_lviPulseSingleOutput);
            listView1.Items.Add(_lviPulseOutputBlock);
            listView1.Items.Add(_lviSetOutputBlock);

            listView1.Items.Add(_lviSetAnalog10VOutput);
            listView1.Items.Add(_lviSetAnalog420mAOutput);

            listView1.Items.Add(_lviWriteRegistryKey);
            listView1.Items.Add(_lviReadRegistryKey);

            // The header is hidden, so the single column is sized to the widest item text measured
            // with the list's own font, which keeps long names such as "Set Analog 4-20mA Output"
            // from being clipped.
            Graphics graphics = CreateGraphics();
            int maxWidth = 0;
            foreach (ListViewItem lvi in listView1.Items) {
                int width = (int)(graphics.MeasureString(lvi.Text, lvi.ListView.Font).Width);
                maxWidth = Math.Max(maxWidth, width);
            }
            graphics.Dispose();
            listView1.Columns[0].Width = maxWidth;

            this.Text = this.Text + " - " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Shared by Form1_Load and timer1_Tick as the last computed analog percentage, an integer
        /// from 0 to 100.
        /// </summary>
        private int percent = 50;
        private void Form1_Load(object sender, EventArgs e) {
            // Prints the 60 values timer1_Tick produces for minutes 0 to 59; percent is left at
            // the i = 59 value, which truncates to 0.
            for(int i=0; i<60; i++) {
                double f = (i / 30.0) * Math.PI - Math.PI;
                percent = (int)(((Math.Cos(f) + 1) * 50));
                Console.WriteLine("percent: " + percent);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateHexString();
        }

        private void cmbSelectChannel_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateHexString();
        }

        private void txtValue_TextChanged(object sender, EventArgs e) {
            UpdateHexString();
        }

        /// <summary>
        /// Login packet, command 0x7E. BinaryWriter.Write(string) emits a 7-bit encoded length
        /// prefix and then UTF-8 bytes, so "jnior" takes 6 bytes. For "jnior"/"jnior" the stream
        /// holds 5 + 1 + 6 + 6 = 18 bytes, and the length field becomes 13.
        /// </summary>
        private byte[] BuildLoginMessage(string username, string password) {
            byte[] output = null;
            using(MemoryStream memoryStream = new MemoryStream()) {
                using(BinaryWriter binaryWriter = new BinaryWriter(memoryStream)) {
                    binaryWriter.Write((byte) 0x1);
                    binaryWriter.Write((short) 0x0);    // message length (update at end of method)
                    binaryWriter.Write((byte) 0xFF);    // service code
                    binaryWriter.Write((byte) 0xFF);    // modbus address
                    binaryWriter.Write((byte) 0x7E);    // command code
                    binaryWriter.Write(username);
                    binaryWriter.Write(password);

                    // The placeholder short was written little-endian, so it is overwritten here:
                    // byte 1 is forced to 0 and byte 2 takes the low eight bits of the count. The
                    // count covers every byte after the five-byte header (0x01, two length bytes,
                    // 0xFF, 0xFF). The field therefore reads as big-endian and can only show 0 to
                    // 255.
                    output = memoryStream.ToArray();
                    output[1] = 0;
                    output[2] = (byte) (memoryStream.Length - 5);
                }
            }

            return output;
        }

        /// <summary>
        /// Used for close (1), open (2) and toggle (3); these carry no duration.
        /// </summary>
        private byte[] BuildCommandPacket(int action, string channelString) {
            return BuildCommandPacket(action, channelString, String.Empty);
        }

        /// <summary>
        /// The channel is parsed as decimal and written big-endian; text that does not parse gives
        /// channel 0. For example, close on channel 3 yields 01 00 04 FF FF 0A 01 00 03.
        /// </summary>
        private byte[] BuildCommandPacket(int action, string channelString, string durationString) {
            byte[] output = null;
            using(MemoryStream memoryStream = new MemoryStream()) {
                using(BinaryWriter binaryWriter = new BinaryWriter(memoryStream)) {
                    binaryWriter.Write((byte)0x1);
                    binaryWriter.Write((short)0x0);     // message length (update at end of method)
                    binaryWriter.Write((byte)0xFF);     // service code
                    binaryWriter.Write((byte)0xFF);     // modbus address
                    binaryWriter.Write((byte)0xA);      // command code
                    binaryWriter.Write((byte)action);   // action type
                    short channel = 0;
                    Int16.TryParse(channelString, out channel);
                    binaryWriter.Write(IPAddress.HostToNetworkOrder(channel));         // channel

                    // Only action 6 (pulse) appends a four-byte big-endian duration in
                    // milliseconds. Unparsable text becomes 0, so "1000" gives 00 00 03 E8.
                    if(action == 6) {
                        int duration = 0;
                        Int32.TryParse(durationString, out duration);
                        binaryWriter.Write(IPAddress.HostToNetworkOrder(duration));    // duration
                    }

                    output = memoryStream.ToArray();
                    output[1] = 0;
                    output[2] = (byte)(memoryStream.Length - 5);
                }
            }

            return output;
        }

        /// <summary>
        /// The payload layout depends on the action. Action 6 takes a decimal channel and a
        /// duration, action 7 takes hex channel and state masks plus a duration, and action 10
        /// takes the two masks only. Any other action gets just the header and the action byte.
        /// </summary>
        private byte[] BuildCommandPacket(int action, string channelString, string stateString, string durationString) {
            byte[] output = null;
            using(MemoryStream memoryStream = new MemoryStream()) {
                using(BinaryWriter binaryWriter = new BinaryWriter(memoryStream)) {
                    binaryWriter.Write((byte) 0x1);
                    binaryWriter.Write((short) 0x0);     // message length (update at end of method)
                    binaryWriter.Write((byte) 0xFF);     // service code
                    binaryWriter.Write((byte) 0xFF);     // modbus address
                    binaryWriter.Write((byte) 0xA);      // command code
                    binaryWriter.Write((byte) action);   // action type

                    if(action == 6) {
                        short channel = 0;
                        Int16.TryParse(channelString, out channel);
                        binaryWriter.Write(IPAddress.HostToNetworkOrder(channel));      // channel
                        int duration = 0;
                        Int32.TryParse(durationString, out duration);
                        binaryWriter.Write(IPAddress.HostToNetworkOrder(duration));     // duration
                    }
                    else if(action == 7) {
                        short channel = 0;
                        // Masks are parsed as hex bit patterns, so "FFFF" becomes -1 and is
                        // written as FF FF. Set Output Block with mask "FFFF" and state "0" yields
                        // 01 00 06 FF FF 0A 0A FF FF 00 00.
                        Int16.TryParse(channelString, System.Globalization.NumberStyles.HexNumber, null, out channel);
                        binaryWriter.Write(IPAddress.HostToNetworkOrder(channel));      // channel mask
                        short state = 0;
                        Int16.TryParse(stateString, System.Globalization.NumberStyles.HexNumber, null, out state);
                        binaryWriter.Write(IPAddress.HostToNetworkOrder(state));        // state mask
                        int duration = 0;
                        Int32.TryParse(durationString, out duration);
                        binaryWriter.Write(IPAddress.HostToNetworkOrder(duration));     // duration
                    }
                    else if(action == 10) {
                        short channel = 0;
                        Int16.TryParse(channelString, System.Globalization.NumberStyles.HexNumber, null, out channel);
                        binaryWriter.Write(IPAddress.HostToNetworkOrder(channel));      // channel mask
                        short state = 0;
                        Int16.TryParse(stateString, System.Globalization.NumberStyles.HexNumber, null, out state);
                        binaryWriter.Write(IPAddress.HostToNetworkOrder(state));        // state mask
                    }

                    // The length is set the same way as in BuildLoginMessage; for action 7 the
                    // payload is 1 + 1 + 2 + 2 + 4 bytes, so the field is 10.
                    output = memoryStream.ToArray();
                    output[1] = 0;
                    output[2] = (byte)(memoryStream.Length - 5);
                }
            }

            return output;
        }

        /// <summary>
        /// Analog packet, command 0x1F. It holds a device-type byte (0xFD or 0xFE from
        /// UpdateHexString), a one-byte channel, and the value as an eight-byte big-endian IEEE
        /// double. That makes 16 bytes in all and a length field of 11.
        /// </summary>
        private byte[] BuildSetAnalogOutputPacket(int deviceType, string channelString, string valueString) {
            byte[] output = null;
            using(MemoryStream memoryStream = new MemoryStream()) {
                using(BinaryWriter binaryWriter = new BinaryWriter(memoryStream)) {
                    binaryWriter.Write((byte) 0x1);
                    binaryWriter.Write((short) 0x0);     // message length (update at end of method)
                    binaryWriter.Write((byte) 0xFF);     // service code
                    binaryWriter.Write((byte) 0xFF);     // modbus address
                    binaryWriter.Write((byte) 0x1F);     // command code
                    binaryWriter.Write((byte) deviceType);
                    short channel = 0;
                    Int16.TryParse(channelString, out channel);
                    // The channel is parsed as a short but only its low byte is written, which is
                    // enough for the 1 to 4 range that ShowAnalogOutputControlConfig offers.
                    binaryWriter.Write((byte)channel);         // channel

                    double value = 0;
                    // Parsing uses the invariant culture, so the '.' that txtValue_KeyPress lets
                    // through is the decimal point on every system; text that does not parse sends 0.0.
                    Double.TryParse(valueString, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value);
                    // The raw bit pattern of the double is reordered, not a rounded integer value;
                    // for example, 50.0 is sent as 40 49 00 00 00 00 00 00.
                    long longValue = BitConverter.DoubleToInt64Bits(value);
                    binaryWriter.Write(IPAddress.HostToNetworkOrder(longValue)); // value

                    output = memoryStream.ToArray();
                    output[1] = 0;
                    output[2] = (byte)(memoryStream.Length - 5);
                }
            }

            return output;
        }

        /// <summary>
        /// Write-registry packet, command 0x0D. It holds a big-endian constant 1 followed by the
        /// key name and value, each as a length-prefixed UTF-8 string.
        /// </summary>
        private byte[] BuildWriteRegistryPacket(string registryKeyName, string registryKeyValue) {
            byte[] output = null;
            using(MemoryStream memoryStream = new MemoryStream()) {
                using(BinaryWriter binaryWriter = new BinaryWriter(memoryStream)) {
                    binaryWriter.Write((byte) 0x1);
                    binaryWriter.Write((short) 0x0);     // message length (update at end of method)
                    binaryWriter.Write((byte) 0xFF);     // service code
                    binaryWriter.Write((byte) 0xFF);     // modbus address
                    binaryWriter.Write((byte) 0xD);      // command code
                    binaryWriter.Write(IPAddress.HostToNetworkOrder((short) 0x1));

                    binaryWriter.Write(registryKeyName);        // key name
                    binaryWriter.Write(registryKeyValue);       // value

                    output = memoryStream.ToArray();
                    output[1] = 0;
                    output[2] = (byte)(memoryStream.Length - 5);
                }
            }

            return output;
        }

        /// <summary>
        /// Read-registry packet, command 0x0B. It holds a big-endian constant 1, a big-endian
        /// decimal key id (0 if unparsable), and then the length-prefixed key name.
        /// </summary>
        private byte[] BuildReadRegistryPacket(string registryKeyName, string registryKeyId) {
            byte[] output = null;
            using(MemoryStream memoryStream = new MemoryStream()) {
                using(BinaryWriter binaryWriter = new BinaryWriter(memoryStream)) {
                    binaryWriter.Write((byte)0x1);
                    binaryWriter.Write((short)0x0);     // message length (update at end of method)
                    binaryWriter.Write((byte)0xFF);     // service code
                    binaryWriter.Write((byte)0xFF);     // modbus address
                    binaryWriter.Write((byte)0xB);     // command code
                    binaryWriter.Write(IPAddress.HostToNetworkOrder((short) 0x1));

                    short registryKeyIdInt = 0;
                    Int16.TryParse(registryKeyId, out registryKeyIdInt);
                    binaryWriter.Write(IPAddress.HostToNetworkOrder(registryKeyIdInt));    // key id
                    
                    binaryWriter.Write(registryKeyName);        // key name

                    output = memoryStream.ToArray();
                    output[1] = 0;
                    output[2] = (byte)(memoryStream.Length - 5);
                }
            }

            return output;
        }

        /// <summary>
        /// Maps the selected list item to its builder, shows the packet in txtHexString, and returns
        /// the bytes for btnTest_Click.
        /// </summary>
        private byte[] UpdateHexString() {
            // An item must be selected: with none, the indexer throws. Callers are the input
            // boxes, which are visible only after a selection, plus the selection handler after it
            // has checked the count.
            ListViewItem selectedLvi = listView1.SelectedItems[0];

            byte[] bytes = null;
            if(selectedLvi == _lviLogin) {
                bytes = BuildLoginMessage(txtUserName.Text, txtPassword.Text);
            }
            else if(selectedLvi == _lviCloseOutput) {
                bytes = BuildCommandPacket(1, cmbSelectChannel.Text);
            }
            else if(selectedLvi == _lviOpenOutput) {
                bytes = BuildCommandPacket(2, cmbSelectChannel.Text);
            }
            else if(selectedLvi == _lviToggleOutput) {
                bytes = BuildCommandPacket(3, cmbSelectChannel.Text);
            }
            else if(selectedLvi == _lviPulseSingleOutput) {
                // A null state string is ignored by the action 6 branch.
                bytes = BuildCommandPacket(6, cmbSelectChannel.Text, null, txtDuration.Text);
            }
            else if(selectedLvi == _lviPulseOutputBlock) {
                bytes = BuildCommandPacket(7, txtChannelMask.Text, txtStateMask.Text, txtDuration.Text);
            }
            else if(selectedLvi == _lviSetOutputBlock) {
                bytes = BuildCommandPacket(10, txtChannelMask.Text, txtStateMask.Text, null);
            }
            else if(selectedLvi == _lviSetAnalog10VOutput) {
                bytes = BuildSetAnalogOutputPacket(0xFD, cmbSelectChannel.Text, txtValue.Text);
            }
            else if(selectedLvi == _lviSetAnalog420mAOutput) {
                bytes = BuildSetAnalogOutputPacket(0xFE, cmbSelectChannel.Text, txtValue.Text);
            }
            else if(selectedLvi == _lviWriteRegistryKey) {
                bytes = BuildWriteRegistryPacket(txtRegistryKeyName.Text, txtRegistryKeyValue.Text);
            }
            else if(selectedLvi == _lviReadRegistryKey) {
                bytes = BuildReadRegistryPacket(txtRegistryKeyName.Text, txtRegistryKeyId.Text);
            }

            // If no branch matched, bytes stays null; GetHexString then returns an empty string
            // and the caller receives null.
            txtHexString.Clear();
            txtHexString.AppendText(GetHexString(bytes));

            return bytes;
        }

        /// <summary>
        /// Renders each byte as two uppercase hex digits separated by single spaces, for example {
        /// 1, 0, 4 } becomes "01 00 04".
        /// </summary>
        private string GetHexString(byte[] message) {
            string hexString = string.Empty;

            if(message != null) {
                foreach(byte b in message) {
                    if(!String.IsNullOrEmpty(hexString)) {
                        hexString += " ";
                    }

                    hexString += String.Format("{0:X2}", b);
                }
            }

            return hexString;
        }

        /// <summary>
        /// Refills the channel combo with the integers 1 to channelCount. Clearing it also drops
        /// the current selection, so after a command switch the channel text is empty and the
        /// builders encode channel 0 until the user picks one.
        /// </summary>
        private void SetChannelSelectCount(int channelCount) {
            cmbSelectChannel.Items.Clear();
            for(int i = 1; i <= channelCount; i++) {
                cmbSelectChannel.Items.Add(i);
            }
        }

        #region Sub UserControls
        /// <summary>
        /// Also runs when the selection is cleared, which is why the empty case is handled before
        /// any item is read.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e) {
            ListView listView = (ListView) sender;

            // Every panel is hidden first, so each Show method only has to turn on the panels its
            // command needs.
            foreach(Control c in flowLayoutPanel1.Controls) {
                c.Visible = false;
            }

            if(listView.SelectedItems.Count == 0) {
                lblSelectedCommand.Text = "Select a command out of the list to the left...";
                txtHexString.Clear();
                return;
            }

            ListViewItem lvi = listView1.SelectedItems[0];
            if(lvi == _lviLogin) {
                ShowLoginConfig();
            }
            else if(lvi == _lviCloseOutput 
                || lvi == _lviOpenOutput
                || lvi == _lviToggleOutput) {
                ShowSimpleOutputControlConfig();
            }
            else if(lvi == _lviPulseSingleOutput) {
                ShowPulseSingleOutputControlConfig();
            }
            else if(lvi == _lviPulseOutputBlock) {
                ShowPulseOutputBlockControlConfig();
            }
            else if(lvi == _lviPulseSingleOutput) {
                ShowPulseSingleOutputControlConfig();
            }
            else if(lvi == _lviSetOutputBlock) {
                ShowSetOutputBlockControlConfig();
            }
            else if(lvi == _lviSetAnalog10VOutput
                || lvi == _lviSetAnalog420mAOutput) {
                ShowAnalogOutputControlConfig();
            }
            else if(lvi == _lviWriteRegistryKey) {
                ShowWriteRegistryKeyConfig();
            }
            else if(lvi == _lviReadRegistryKey) {
                ShowReadRegistryKeyConfig();
            }

            // The Show methods run first because they repopulate the channel combo, which the
            // packet built next reads.
            lblSelectedCommand.Text = lvi.Text;
            UpdateHexString();
        }

        /// <summary>
        /// Channel mask and state mask are shown; the state mask stays disabled until
        /// txtChannelMask_TextChanged sees a non-empty channel mask.
        /// </summary>
        private void ShowSetOutputBlockControlConfig() {
            Panel panel;

            panel = this.pnlChannelMask;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);

            panel = this.pnlStateMask;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);

            SetChannelSelectCount(16);
        }

        /// <summary>
        /// Same panels as Set Output Block, plus the duration used by action 7.
        /// </summary>
        private void ShowPulseOutputBlockControlConfig() {
            Panel panel;

            panel = this.pnlChannelMask;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);

            panel = this.pnlStateMask;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);

            panel = this.pnlDuration;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);

            SetChannelSelectCount(16);
        }

        /// <summary>
        /// Single channel from 1 to 16 plus a duration, matching action 6.
        /// </summary>
        private void ShowPulseSingleOutputControlConfig() {
            Panel panel;

            panel = this.panelSelectChannel;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);

            panel = this.pnlDuration;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);

            SetChannelSelectCount(16);
        }

        /// <summary>
        /// Offers channels 1 to 4 and the analog value box, which txtValue_KeyPress limits to
        /// digits and '.'.
        /// </summary>
        private void ShowAnalogOutputControlConfig() {
            Panel panel;

            panel = this.panelSelectChannel;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);

            panel = this.panelEditValue;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);

            SetChannelSelectCount(4);
        }

        /// <summary>
        /// Key name and value map to the two strings in BuildWriteRegistryPacket.
        /// </summary>
        private void ShowWriteRegistryKeyConfig() {
            Panel panel;

            panel = this.panelRegistryKeyName;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);

            panel = this.panelRegistryKeyValue;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);
        }

        private void ShowReadRegistryKeyConfig() {
            Panel panel;

            panel = this.panelRegistryKeyName;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);

            panel = this.panelRegistryKeyId;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);
        }

        /// <summary>
        /// Shared by close, open and toggle; only the action number in UpdateHexString differs.
        /// </summary>
        private void ShowSimpleOutputControlConfig() {
            Panel panel;

            panel = this.panelSelectChannel;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);

            SetChannelSelectCount(16);
        }

        /// <summary>
        /// The user name and password typed here only affect the displayed login packet;
        /// btnTest_Click builds its login with fixed credentials.
        /// </summary>
        private void ShowLoginConfig() {
            Panel panel = this.panelUserName;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);

            panel = this.panelPassword;
            panel.Visible = true;
            this.Controls.Remove(panel);
            flowLayoutPanel1.Controls.Add(panel);
        }
        #endregion

        private void txtUserName_TextChanged(object sender, EventArgs e) {
            UpdateHexString();
        }

        private void txtPassword_TextChanged(object sender, EventArgs e) {
            UpdateHexString();
        }

        /// <summary>
        /// Only the digits 0 to 9 and '.' get through; every other character, control characters
        /// included, is marked handled and never reaches the box.
        /// </summary>
        private void txtValue_KeyPress(object sender, KeyPressEventArgs e) {
            if(e.KeyChar < '0' || e.KeyChar > '9') {
                if(e.KeyChar != '.') {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Shared by txtChannelMask and txtStateMask.
        /// </summary>
        private void txtChannelMask_KeyPress(object sender, KeyPressEventArgs e) {
            TextBox textBox = (TextBox) sender;

            // allow backspace
            if(e.KeyChar == 8) {
                // fine - allow it
                return;
            }
            // Each keystroke is tested on its own against the hex-digit pattern, so only 0 to 9, a
            // to f and A to F are accepted.
            if(!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "^[0-9a-fA-F]+$")) {
                e.Handled = true;
            }

            // Four hex digits cover the 16-bit mask; once four characters are present, further
            // typing is blocked and only backspace, handled above, gets through.
            if(textBox.Text.Length == 4) {
                e.Handled = true;
            }
        }

        private void txtDuration_TextChanged(object sender, EventArgs e) {
            UpdateHexString();
        }

        private void txtStateMask_TextChanged(object sender, EventArgs e) {
            UpdateHexString();
        }

        /// <summary>
        /// A state mask only makes sense for the channels picked in the channel mask, so its box
        /// and picker link are enabled only while the channel mask is non-empty.
        /// </summary>
        private void txtChannelMask_TextChanged(object sender, EventArgs e) {
            txtStateMask.Enabled = !String.IsNullOrEmpty(txtChannelMask.Text);
            linkStateMaskHelp.Enabled = !String.IsNullOrEmpty(txtChannelMask.Text);

            UpdateHexString();
        }

        private void ipAddressControl1_TextChanged(object sender, EventArgs e) {
            btnTest.Enabled = !ipAddressControl1.Text.Equals("0.0.0.0");
        }

        private void btnTest_Click(object sender, EventArgs e) {
            // The form is disabled for the whole blocking exchange so no input can change the
            // packet mid-send; it is re-enabled after the try/catch.
            this.Enabled = false;
            TcpClient tcpClient = null;
            try {
                bool loginNeeded = false;
                // The constructor connects at once, so an unreachable address raises
                // SocketException and goes to the catch below.
                tcpClient = new TcpClient(ipAddressControl1.Text, 9200);
                // A read that waits longer than 15 seconds raises IOException.
                tcpClient.ReceiveTimeout = 15000;

                if(chkLoginRequired.Checked) {
                    // send login
                    byte[] loginMessage = BuildLoginMessage("jnior", "jnior");
                    // The login uses the same framing as the displayed packets.
                    tcpClient.GetStream().Write(loginMessage, 0, loginMessage.Length);

                    // check for response
                    BinaryReader binaryReader = new BinaryReader(tcpClient.GetStream());
                    // The loop keeps reading frames until one starts with a byte other than 0x01,
                    // the deadline passes, or the 2-byte reply 7D 80 arrives; a controller that
                    // stops sending ends it with the read timeout.
                    DateTime timeTillTimeout = DateTime.Now.AddSeconds(15);
                    while(binaryReader.ReadByte() == 0x1 && DateTime.Now < timeTillTimeout) {
                        // Reply frames mirror the request header: a big-endian payload length
                        // follows the 0x01 byte, then two bytes that are skipped, then the payload
                        // itself.
                        int messageLength = IPAddress.NetworkToHostOrder(binaryReader.ReadInt16());
                        binaryReader.ReadInt16();
                        byte[] buffer = binaryReader.ReadBytes(messageLength);

                        if(messageLength == 2 && buffer[0] == 0x7D && buffer[1] == 0x80) {
                            break;
                        }
                    }
                    // This is set after the loop whatever reply was received, and it only adds the
                    // pause before the connection is closed.
                    loginNeeded = true;
                }

                // Sends the packet currently shown in txtHexString, rebuilt from the visible fields.
                byte[] command = UpdateHexString();
                if(command != null) {
                    tcpClient.GetStream().Write(command, 0, command.Length);
                }

                // wait a bit
                if(loginNeeded) {
                    // The one-second pause after a logged-in send happens before Close.
                    System.Threading.Thread.Sleep(1000);
                }

                tcpClient.Close();
            }
            catch(Exception ex) when(ex is SocketException || ex is IOException) {
                // Socket errors, read timeouts and a connection closed mid-exchange get the message box.
                MessageBox.Show(this, "Unable to send command to selected JNIOR", "Unable to send command", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if(tcpClient != null) {
                tcpClient.Close();
            }
            this.Enabled = true;
        }

        /// <summary>
        /// Opens the picker with the current channel mask, read as hex. On OK the mask is written
        /// back as unpadded uppercase hex, for example 0x00A5 becomes "A5", which fires
        /// txtChannelMask_TextChanged.
        /// </summary>
        private void linkChannelMaskHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            FrmChannelSelect frm = new FrmChannelSelect();
            if(!String.IsNullOrEmpty(txtChannelMask.Text)) {
                frm.SelectedMask = Convert.ToInt32(txtChannelMask.Text, 16);
            }

            if(frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                txtChannelMask.Text = String.Format("{0:X}", frm.SelectedMask);
            }
        }

        /// <summary>
        /// The channel mask is passed to SetEnabledChannels before the state mask is preloaded, and
        /// on OK the result is written back in the same hex format.
        /// </summary>
        private void linkStateMaskHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            FrmChannelSelect frm = new FrmChannelSelect();

            if(!String.IsNullOrEmpty(txtChannelMask.Text)) {
                int selectedChannelMask = Convert.ToInt32(txtChannelMask.Text, 16);
                frm.SetEnabledChannels(selectedChannelMask);
            }

            if(!String.IsNullOrEmpty(txtStateMask.Text)) {
                frm.SelectedMask = Convert.ToInt32(txtStateMask.Text, 16);
            }

            if(frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                txtStateMask.Text = String.Format("{0:X}", frm.SelectedMask);
            }
        }

        /// <summary>
        /// Runs a fixed script on one connection: clear all, then pulse, close and open each of the
        /// 16 channels in turn. It then sets the block masks 5555/FFFF and AAAA/AAAA, clears, sets
        /// all on, and toggles each channel. All the Thread.Sleep calls run on the UI thread and
        /// add up to 77 seconds during which the form does not respond.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            int sleepShort = 1000;
            TcpClient tcpClient = new TcpClient(ipAddressControl1.Text, 9200);
            byte[] command;

            // The script logs in with the same fixed credentials as btnTest_Click, without waiting
            // for a reply.
            if(chkLoginRequired.Checked) {
                command = BuildLoginMessage("jnior", "jnior");
                tcpClient.GetStream().Write(command, 0, command.Length);
                txtHexString.AppendText(GetHexString(command) + "\r\n");
            }

            // clear all
            command = BuildCommandPacket(10, "ffff", "0", String.Empty);
            tcpClient.GetStream().Write(command, 0, command.Length);
            txtHexString.AppendText(GetHexString(command) + "\r\n");
            // Five-second pause after the clear-all command, before the per-channel steps start.
            System.Threading.Thread.Sleep(5000);

            // pulse all outputs
            for(int channel = 1; channel <= 16; channel++) {
                // The three-argument overload with action 6 writes a 1000 ms duration after the
                // channel.
                command = BuildCommandPacket(6, channel.ToString(), "1000");
                tcpClient.GetStream().Write(command, 0, command.Length);
                txtHexString.AppendText(GetHexString(command) + "\r\n");
                System.Threading.Thread.Sleep(sleepShort);
            }

            // close all outputs
            for(int channel = 1; channel <= 16; channel++) {
                command = BuildCommandPacket(1, channel.ToString());
                tcpClient.GetStream().Write(command, 0, command.Length);
                txtHexString.AppendText(GetHexString(command) + "\r\n");
                System.Threading.Thread.Sleep(sleepShort);
            }

            // open all outputs
            for(int channel = 1; channel <= 16; channel++) {
                command = BuildCommandPacket(2, channel.ToString());
                tcpClient.GetStream().Write(command, 0, command.Length);
                txtHexString.AppendText(GetHexString(command) + "\r\n");
                System.Threading.Thread.Sleep(sleepShort);
            }

            // set opposite as current
            command = BuildCommandPacket(10, "5555", "ffff", String.Empty);
            // Action 10 with channel mask 5555 and state mask FFFF switches on every channel whose
            // bit is set in 5555.
            tcpClient.GetStream().Write(command, 0, command.Length);
            txtHexString.AppendText(GetHexString(command) + "\r\n");
            System.Threading.Thread.Sleep(sleepShort);

            // set to reverse
            command = BuildCommandPacket(10, "aaaa", "aaaa", String.Empty);
            tcpClient.GetStream().Write(command, 0, command.Length);
            txtHexString.AppendText(GetHexString(command) + "\r\n");
            System.Threading.Thread.Sleep(sleepShort);

            // clear all
            command = BuildCommandPacket(10, "ffff", "0", String.Empty);
            tcpClient.GetStream().Write(command, 0, command.Length);
            txtHexString.AppendText(GetHexString(command) + "\r\n");
            System.Threading.Thread.Sleep(5000);

            // set all on
            command = BuildCommandPacket(10, "ffff", "ffff", String.Empty);
            tcpClient.GetStream().Write(command, 0, command.Length);
            txtHexString.AppendText(GetHexString(command) + "\r\n");
            System.Threading.Thread.Sleep(sleepShort);


            // toggle all
            for(int channel = 1; channel <= 16; channel++) {
                command = BuildCommandPacket(3, channel.ToString());
                tcpClient.GetStream().Write(command, 0, command.Length);
                txtHexString.AppendText(GetHexString(command) + "\r\n");
                System.Threading.Thread.Sleep(sleepShort);
            }
            tcpClient.Close();
        }

        private void txtRegistryKeyName_TextChanged(object sender, EventArgs e) {
            UpdateHexString();
        }

        private void txtRegistryKeyValue_TextChanged(object sender, EventArgs e) {
            UpdateHexString();
        }

        private void txtRegistryKeyId_TextChanged(object sender, EventArgs e) {
            UpdateHexString();
        }

        /// <summary>
        /// Opens the long-lived connection that timer1_Tick writes to; each click replaces
        /// analogTestClient with a new connection, closing the one before.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            string ipAddress = ipAddressControl1.Text;

            if(analogTestClient != null) {
                analogTestClient.Close();
            }

            analogTestClient = new TcpClient(ipAddress, 9200);

            // Without a login the connection is kept but nothing is sent.
            if(!chkLoginRequired.Checked) {
                return;
            }
            
            // send login
            byte[] loginMessage = BuildLoginMessage("jnior", "jnior");
            analogTestClient.GetStream().Write(loginMessage, 0, loginMessage.Length);
            txtHexString.AppendText(GetHexString(loginMessage) + "\r\n");
        }

        /// <summary>
        /// Runs every 20 seconds and does nothing until button2 has opened a connection that is
        /// still connected.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            if(analogTestClient == null || !analogTestClient.Connected) {
                return;
            }

            // The minute of the hour drives a cosine curve. Minute 0 gives f = -π and 0 %, minute
            // 15 gives 50 %, minute 30 gives f = 0 and 100 %, and minute 45 gives 50 % again, so
            // the value rises and falls once per hour.
            double f = (DateTime.Now.Minute / 30.0) * Math.PI - Math.PI;
            percent = (int) (((Math.Cos(f) + 1) * 50));
            // Sent to the 4-20 mA device (0xFE) on channel 1; an integer string parses the same in
            // any culture.
            byte[] command = BuildSetAnalogOutputPacket(0xFE, "1", percent.ToString(System.Globalization.CultureInfo.InvariantCulture));
            analogTestClient.GetStream().Write(command, 0, command.Length);
            txtHexString.AppendText(GetHexString(command) + "\r\n");

            // Each tick also pulses output 1 for 1000 ms after the analog update.
            command = BuildCommandPacket(6, "1", null, "1000");
            analogTestClient.GetStream().Write(command, 0, command.Length);
            txtHexString.AppendText(GetHexString(command) + "\r\n");
        }
    }
}
