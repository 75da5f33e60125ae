/*
 * Channel picker opened by Form1's two "select" links. Bit 0 of a mask is channel 1 and bit 15 is
 * channel 16; each channel has a check box labelled with its number.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HexStringSender {
    public partial class FrmChannelSelect : Form {
        private CheckBox[] _chkChannels = new CheckBox[16];

        public FrmChannelSelect() {
            InitializeComponent();

            for(int i = 0; i < _chkChannels.Length; i++) {
                CheckBox checkBox = new CheckBox();
                checkBox.Name = "chkChannel" + (i + 1);
                checkBox.Text = (i + 1).ToString();
                checkBox.Size = new Size(40, 17);
                _chkChannels[i] = checkBox;
                flowLayoutPanel1.Controls.Add(checkBox);
            }
        }

        /// <summary>
        /// Setting it checks the boxes of the channels whose bits are set; getting it reads them.
        /// </summary>
        public int SelectedMask {
            get {
                int mask = 0;
                for(int i = 0; i < _chkChannels.Length; i++) {
                    if(_chkChannels[i].Checked) {
                        mask |= 1 << i;
                    }
                }
                return mask;
            }
            set {
                for(int i = 0; i < _chkChannels.Length; i++) {
                    _chkChannels[i].Checked = (value & (1 << i)) != 0;
                }
            }
        }

        /// <summary>
        /// Only the channels whose bits are set can be changed; the others are disabled.
        /// </summary>
        public void SetEnabledChannels(int mask) {
            for(int i = 0; i < _chkChannels.Length; i++) {
                _chkChannels[i].Enabled = (mask & (1 << i)) != 0;
            }
        }
    }
}
