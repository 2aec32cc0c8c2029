using System.Windows.Forms;
using WordCleaner;

// Shows an unexpected error in the error-report dialog, from which the user may send it, continue
// or quit (Abort).
public static class ExceptionLogger
{
    public static DialogResult ShowAndReturnResult(string message, string details)
    {
        using (ReportErrorForm form = new ReportErrorForm(message, details, "", ""))
        {
            return form.ShowDialog();
        }
    }
}
