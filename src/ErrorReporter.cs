using System;
using System.Windows.Forms;

internal class ErrorReporter
{
	public static void ShowErrorMessage(string c, string e, AppSettings af)
	{
		// Throwing wins over all other output, even when Quiet is set.
		if (af != null && af.ThrowErrors)
		{
			throw ErrorFactory.Create(c);
		}
		if (af != null && af.ConsoleOutput)
		{
			// Quiet returns here, so console mode never falls back to a message box.
			if (af.Quiet)
			{
				return;
			}
			Console.Write(e + ResourceLookup.GetResourceString(82348));
			Console.WriteLine(c);
			return;
		}
		if (af != null && af.MessageTarget != null)
		{
			af.MessageTarget(c);
		}
		else
		{
			MessageBox.Show(c, e);
		}
	}
}
