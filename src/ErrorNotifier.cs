using System.Windows.Forms;

// Shows an error message to the user.
public static class ErrorNotifier
{
    public static void Show(string message, string caption)
    {
        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
