/*
 * Declares the handler signature and the kinds of change for text-changing events.
 */
namespace StatProgram.Controls
{
    using System.Windows.Forms;

    public delegate void TextChangingEventHandler(object sender, TextChangingEventArgs e);
    public enum TextChangingType { Assign, Backspace, Clear, Cut, KeyPress, Paste }
}
