// Stand-in for the third-party BetterComboBox control, which no package registry serves.
// It is a plain ComboBox: formSetup uses only ComboBox members on it.
namespace BetterComboBox
{
    public class BetterComboBox : System.Windows.Forms.ComboBox
    {
    }
}
