using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a scenario in a process of its own, started from a fresh copy of the build folder: the
/// program reads `data` from the current folder, and ends its
/// process on exit. The scenario drives MainForm as Program.Main creates it.
/// </summary>
public static class Child
{
    static readonly string BuildFolder = AppDomain.CurrentDomain.BaseDirectory;
    static readonly List<Process> Started = new List<Process>();

    /// <summary>Ends the processes that a failed test left running.</summary>
    public static void KillAll()
    {
        foreach (var process in Started.Where(p => !p.HasExited)) process.Kill();
        Started.Clear();
    }

    [System.Runtime.InteropServices.DllImport("libc")]
    static extern void _exit(int status);

    [STAThread]
    static int Main(string[] args)
    {
        try
        {
            string[] name = args[0].Split(':');
            Type.GetType(name[0]).GetMethod(name[1]).Invoke(null, null);
            // Ends at once: Mono's finalizers can fail on forms whose X connection is gone.
            Console.Out.Flush();
            _exit(0);
            return 0;
        }
        catch (TargetInvocationException e)
        {
            Fail(e.InnerException);
            return 1;
        }
    }

    /// <summary>Ends the scenario's process as failed, also from inside a modal dialog.</summary>
    public static void Fail(Exception e)
    {
        Console.WriteLine(e);
        Console.Out.Flush();
        _exit(1);
    }

    /// <summary>A new folder holding the program and the tests, with no data file.</summary>
    public static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "myclipboard-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        foreach (string file in Directory.GetFiles(BuildFolder))
        { File.Copy(file, Path.Combine(folder, Path.GetFileName(file))); }
        return folder;
    }

    /// <summary>Runs the public static method `scenario` of T in its own process in the folder.</summary>
    public static string Run<T>(string scenario, string folder = null)
    {
        var result = Start(folder ?? NewFolder(), "MyClipBoard.Tests.exe", typeof(T).FullName + ":" + scenario);
        string output = result.Item2.Invoke();
        Assert.True(result.Item1.ExitCode == 0, output);
        return output;
    }

    /// <summary>Starts mono with the exe and arguments in the folder; the function waits for the end and returns the output.</summary>
    public static Tuple<Process, Func<string>> Start(string folder, string exe, string arguments = "")
    {
        var info = new ProcessStartInfo("mono", "--debug " + exe + " " + arguments)
        {
            WorkingDirectory = folder,
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        var process = Process.Start(info);
        Started.Add(process);
        var output = process.StandardOutput.ReadToEndAsync();
        var error = process.StandardError.ReadToEndAsync();
        return Tuple.Create(process, new Func<string>(() =>
        {
            if (!process.WaitForExit(60000)) process.Kill();
            process.WaitForExit();
            return output.Result + error.Result;
        }));
    }
}
