using System;
using System.Linq;
using JALVATRA.RadioTools.Core;
using Renci.SshNet;

/// <summary>
/// Runs commands one at a time on a radio's interactive SSH shell: each command is sent as a line
/// and, when asked to wait, its output is read up to the next prompt. A line of output that starts
/// with "% " is the radio refusing the command.
/// </summary>
internal sealed class SshShellWrapper : IDisposable
{
    private readonly ShellStream stream;
    private readonly bool ownsStream;
    private readonly TimeSpan timeout;
    private readonly string prompt;

    public SshShellWrapper(ShellStream stream, TimeSpan timeout, string prompt)
    {
        this.stream = stream;
        this.timeout = timeout;
        this.prompt = prompt;
    }

    /// <summary>Opens a shell of its own on the connected client and closes it on Dispose.</summary>
    public SshShellWrapper(SshClient client, TimeSpan timeout, string prompt)
        : this(client.CreateShellStream("ssh", 80, 24, 800, 600, 1024), timeout, prompt)
    {
        ownsStream = true;
    }

    /// <summary>Drops what the shell printed before the first command, up to its first prompt.</summary>
    public void ClearBuffer()
    {
        stream.Expect(prompt, timeout);
        while (stream.DataAvailable)
            stream.Read();
    }

    /// <summary>
    /// Sends the command. With wait set, returns its output up to and including the prompt, and
    /// throws CommandRejectedException when the radio refuses it or, given an expected text, its
    /// output lacks that text; a prompt that does not come within the timeout is a TimeoutException.
    /// </summary>
    public string RunCommand(string command, bool wait, string expected = null)
    {
        stream.WriteLine(command);
        if (!wait)
            return string.Empty;
        string output = stream.Expect(prompt, timeout);
        if (output == null)
            throw new TimeoutException("No prompt \"" + prompt + "\" after \"" + command + "\" within " + timeout + ".");
        string refusal = output.Split('\n').Select(line => line.Trim('\r')).FirstOrDefault(line => line.StartsWith("% "));
        if (refusal != null)
            throw new CommandRejectedException(refusal);
        if (expected != null && !output.Contains(expected))
            throw new CommandRejectedException(output.Trim());
        return output;
    }

    public void Dispose()
    {
        if (ownsStream)
            stream.Dispose();
    }
}
