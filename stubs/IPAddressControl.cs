/*
 * Stand-in for the third-party IP address control that Form1 uses, which no package registry
 * serves. It is a plain TextBox holding the dotted address; Form1 reads its Text and TextChanged.
 */
using System.Windows.Forms;

namespace NullFX.Controls {
    public class IPAddressControl : TextBox {
    }
}
