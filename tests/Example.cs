/*
 * Launches example.exe from the test's base directory under mono with Windows path mapping and,
 * optionally, a custom ALSA configuration. The test fails unless the process exits with 0.
 */
using System;
using System.Diagnostics;
using System.IO;

// Runs the example program, as its users do, and returns what it printed.
static class Example
{
    public static string Run(string arguments, string alsaConfig = null)
    {
        ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example.exe") + " " + arguments);
        start.UseShellExecute = false;
        start.RedirectStandardOutput = true;
        // MONO_IOMAP=all lets Mono resolve the backslash-separated paths the libraries build.
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        if (alsaConfig != null)
        {
            // Points ALSA at a configuration written by the test, so played audio can be captured.
            start.EnvironmentVariables["ALSA_CONFIG_PATH"] = alsaConfig;
        }
        using (Process process = Process.Start(start))
        {
            // Output is read to the end before WaitForExit, so a full pipe cannot block the child
            // process.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Xunit.Assert.Equal(0, process.ExitCode);
            return output;
        }
    }
}
