/*
 * Parses a text box as an int, returning 0 for empty, non-numeric or overflowing text.
 */
using System.Windows.Forms;

namespace RenameMe
{
    public static class TextBoxExtensions
    {
        public static int IntValue(this TextBox textBox)
        {
            try { return int.Parse(textBox.Text); }
            catch { return 0; }
        }
    }
}
