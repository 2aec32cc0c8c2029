/*
 * Routes an error message by settings, in order: throw it, write it to the console, pass it to a
 * callback, or show a message box. Null settings always gets the message box.
 */
using System;
using System.Windows.Forms;

internal class ErrorReporter
{
	public static void ShowErrorMessage(string message, string caption, AppSettings settings)
	{
		if (settings != null && settings.ThrowErrors)
		{
			throw ErrorFactory.Create(message);
		}
		if (settings != null && settings.ConsoleOutput)
		{
			// When Quiet is set, the method returns here, so the message is dropped instead of
			// reaching the callback or message box.
			if (settings.Quiet)
			{
				return;
			}
			Console.Write(caption + ResourceLookup.GetResourceString(82348));
			Console.WriteLine(message);
			return;
		}
		if (settings != null && settings.MessageTarget != null)
		{
			settings.MessageTarget(message);
		}
		else
		{
			MessageBox.Show(message, caption);
		}
	}
}
