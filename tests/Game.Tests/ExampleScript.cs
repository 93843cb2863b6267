using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Host;
using Xunit;

/// <summary>
/// An example script of host/examples, run by the host program in a process of its own, as a player starts the game
/// (the game's static state new, as at every start), against the server stand-in that the host starts. Each part of
/// the script ("# N." and the lines after it) keeps the commands that failed (their "command: ..." results).
/// </summary>
public class ExampleScript
{
    public readonly Dictionary<int, List<string>> failures = new Dictionary<int, List<string>>();
    public readonly string output;
    /// <summary>The game's log (the host's standard error): the game's exceptions and the server's lines.</summary>
    public readonly string log;

    public ExampleScript(string name, params string[] hostArgs)
    {
        string root = ConfigTests.RepoRoot();
        ProcessStartInfo start = new ProcessStartInfo("dotnet");
        start.ArgumentList.Add(typeof(GameHost).Assembly.Location);
        start.ArgumentList.Add("--frame-pace");
        start.ArgumentList.Add("0.005");
        foreach (string arg in hostArgs)
            start.ArgumentList.Add(arg);
        start.RedirectStandardInput = true;
        start.RedirectStandardOutput = true;
        start.RedirectStandardError = true;
        using (Process host = Process.Start(start))
        {
            var errors = new System.Text.StringBuilder();
            host.ErrorDataReceived += (s, e) => { lock (errors) errors.AppendLine(e.Data); };
            host.BeginErrorReadLine();
            host.StandardInput.Write(File.ReadAllText(Path.Combine(root, "host", "examples", name)));
            host.StandardInput.Close();
            var text = new System.Text.StringBuilder();
            int part = 0;
            failures[part] = new List<string>();
            string command = null;
            string line;
            while ((line = host.StandardOutput.ReadLine()) != null)
            {
                text.AppendLine(line);
                Match m = Regex.Match(line, "^> # (\\d+)\\.");
                if (m.Success)
                {
                    part = int.Parse(m.Groups[1].Value);
                    if (!failures.ContainsKey(part))
                        failures[part] = new List<string>();
                }
                if (line.StartsWith("> "))
                    command = line.Substring(2);
                else if (command != null && Regex.IsMatch(line, "^(click|type|press|choose|slide|joystick|touch|frames|wait|unknown command)\\b"))
                {
                    failures[part].Add(command + " -> " + line);
                    // A start that failed holds every later part: the script ends there.
                    if (part == 0)
                    {
                        host.Kill(true);
                        break;
                    }
                }
            }
            host.WaitForExit();
            output = text.ToString();
            log = errors.ToString();
        }
    }

    /// <summary>The repository's root: the nearest folder above the tests that holds Game.csproj.</summary>
    /// <summary>
    /// The labels that the script's first "labels" command after the command (the first line that ends with this text)
    /// printed.
    /// </summary>
    public string LabelsAfter(string command)
    {
        string rest = output.Substring(output.IndexOf(command + "\n"));
        rest = rest.Substring(rest.IndexOf("> labels\n") + 9);
        int next = rest.IndexOf("\n> ");
        return next < 0 ? rest : rest.Substring(0, next);
    }

    /// <summary>The commands of the part all did what they say.</summary>
    public void Passed(int part)
    {
        List<string> failed = failures.ContainsKey(part) ? failures[part] : new List<string> { "part " + part + " of the script did not run" };
        if (failed.Count == 0)
            return;
        // The log's end, without the music lines that fill it.
        string[] logLines = Array.FindAll(log.Split('\n'), l => !l.StartsWith("audio: "));
        Assert.True(false, string.Join("\n", failed) +
            (part != 0 && failures[0].Count > 0 ? "\nthe start (part 0) failed: " + string.Join("\n", failures[0]) : "") +
            "\nthe log's end:\n" + string.Join("\n", logLines, Math.Max(0, logLines.Length - 40), Math.Min(40, logLines.Length)));
    }
}
