// Stand-in for tidy.exe, the HTML Tidy program that WordCleaner starts from its own folder.
// It hands its arguments on to HTML Tidy from Debian's packages (/usr/bin/tidy) and returns its exit code.
using System.Diagnostics;
using System.Linq;

internal static class Program
{
    private static int Main(string[] args)
    {
        string line = string.Join(" ", args.Select(a => a.Contains(" ") ? "\"" + a + "\"" : a));
        ProcessStartInfo psi = new ProcessStartInfo("tidy", line) { UseShellExecute = false };
        using (Process p = Process.Start(psi))
        {
            p.WaitForExit();
            return p.ExitCode;
        }
    }
}
