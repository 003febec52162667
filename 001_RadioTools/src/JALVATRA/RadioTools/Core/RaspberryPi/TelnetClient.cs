using System;
using System.Diagnostics;
using System.Text;
using System.Threading;
using JALVATRA.RadioTools.Core.Base;

namespace JALVATRA.RadioTools.Core.RaspberryPi
{
    /// <summary>
    /// A telnet session over a transport: every option the peer offers or asks for is refused, so
    /// the session stays a plain line exchange; over a serial line, where no telnet commands
    /// arrive, it is a plain terminal.
    /// </summary>
    public sealed class TelnetClient : IDisposable
    {
        private const byte Iac = 255, Dont = 254, Do = 253, Wont = 252, Will = 251, Sb = 250, Se = 240;
        private readonly IDataTransport transport;

        public TelnetClient(IDataTransport transport)
        {
            this.transport = transport;
        }

        public void Write(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text.Replace("\xFF", "\xFF\xFF"));
            transport.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Reads until the text read so far satisfies done, and returns it; throws a
        /// TimeoutException when that takes longer than timeout milliseconds.
        /// </summary>
        public string ReadUntil(Func<string, bool> done, int timeout)
        {
            var text = new StringBuilder();
            var watch = Stopwatch.StartNew();
            while (!done(text.ToString()))
            {
                if (watch.ElapsedMilliseconds > timeout)
                    throw new TimeoutException("No answer within " + timeout + " ms; received: " + text);
                if (!transport.DataAvailable)
                {
                    Thread.Sleep(10);
                    continue;
                }
                int b = transport.ReadByte();
                if (b == Iac)
                    b = Negotiate();
                if (b >= 0)
                    text.Append((char)b);
            }
            return text.ToString();
        }

        /// <summary>Answers the telnet command after an IAC; returns a data byte, or -1.</summary>
        private int Negotiate()
        {
            int command = transport.ReadByte();
            if (command == Iac)
                return Iac;
            if (command == Do || command == Will)
            {
                byte option = (byte)transport.ReadByte();
                transport.Write(new[] { Iac, command == Do ? Wont : Dont, option }, 0, 3);
            }
            else if (command == Dont || command == Wont)
            {
                transport.ReadByte();
            }
            else if (command == Sb)
            {
                int previous = 0, current;
                while ((current = transport.ReadByte()) >= 0 && !(previous == Iac && current == Se))
                    previous = current;
            }
            return -1;
        }

        public void Dispose()
        {
            transport.Dispose();
        }
    }

    /// <summary>
    /// The command line of a Raspberry Pi unit over a telnet session: log in, send commands, wait
    /// for the shell prompt ("$" or "#" at the end of the text).
    /// </summary>
    public sealed class RaspberryPiTelnetClient
    {
        private readonly TelnetClient telnet;

        public RaspberryPiTelnetClient(TelnetClient telnet)
        {
            this.telnet = telnet;
        }

        public void Login(string userName, string password)
        {
            telnet.ReadUntil(t => t.TrimEnd().EndsWith("login:"), 10000);
            telnet.Write(userName + "\r\n");
            telnet.ReadUntil(t => t.TrimEnd().EndsWith("Password:"), 10000);
            telnet.Write(password + "\r\n");
            string answer = telnet.ReadUntil(t => IsPrompt(t) || t.TrimEnd().EndsWith("login:"), 10000);
            if (!IsPrompt(answer))
                throw new UnauthorizedAccessException("Login refused: " + answer.Trim());
        }

        public void SendCommand(string command)
        {
            telnet.Write(command + "\r\n");
        }

        public string WaitForCommandPrompt(int timeout)
        {
            return telnet.ReadUntil(IsPrompt, timeout);
        }

        public void Exit()
        {
            SendCommand("exit");
        }

        private static bool IsPrompt(string text)
        {
            string end = text.TrimEnd(' ');
            return end.EndsWith("$") || end.EndsWith("#");
        }
    }
}
