using System.Windows.Forms;

namespace WordCleaner
{
    /// <summary>
    /// Notices a key pressed in the program while a run pumps its messages (Application.DoEvents).
    /// CheckKey tells whether the key was pressed since the last check.
    /// </summary>
    public class KeyboardMonitor : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;

        private Keys pressed = Keys.None;

        public enum KeyCode
        {
            Escape = (int)Keys.Escape
        }

        public bool KeyWasDown;

        public KeyboardMonitor()
        {
            Application.AddMessageFilter(this);
        }

        public void CheckKey(KeyCode key)
        {
            KeyWasDown = pressed == (Keys)key;
            if (KeyWasDown)
            {
                Application.RemoveMessageFilter(this);
            }
            pressed = Keys.None;
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN)
            {
                pressed = (Keys)(int)m.WParam & Keys.KeyCode;
            }
            return false;
        }
    }
}
