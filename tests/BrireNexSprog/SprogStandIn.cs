using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace DccSuite.Tests.BrireNexSprog
{
    /// <summary>
    /// Runs the SPROG stand-in (stubs/SprogStandIn) on a fresh pseudo-terminal and hands on the
    /// commands it receives.
    /// </summary>
    public sealed class SprogStandIn : IDisposable
    {
        /// <summary>
        /// Linux signal number; SIGSTOP suspends the process without ending it and cannot be
        /// caught.
        /// </summary>
        private const int SIGSTOP = 19;
        private readonly Process _process;
        private readonly BlockingCollection<string> _lines = new BlockingCollection<string>();

        [DllImport("libc")]
        private static extern int kill(int pid, int sig);

        public SprogStandIn()
        {
            var psi = new ProcessStartInfo("python3", "sprog_standin.py")
            {
                WorkingDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SprogStandIn"),
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            _process = Process.Start(psi);
            // Lines arrive on another thread; the blocking queue hands them to the test thread. A
            // null Data marks the end of the stream and is skipped.
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) _lines.Add(e.Data); };
            _process.BeginOutputReadLine();
            // Blocks until the first line arrives; after 5000 ms without output, PortName stays
            // null.
            PortName = NextLine();
        }

        public string PortName { get; }

        /// <summary>Next command the stand-in received, without its CR.</summary>
        public string NextCommand()
        {
            string line = NextLine();
            // Lines without the "RX " prefix are returned whole, and null is passed on after a
            // timeout.
            return line != null && line.StartsWith("RX ") ? line.Substring(3) : line;
        }

        /// <summary>Stops the stand-in, which then answers nothing.</summary>
        public void Silence() => kill(_process.Id, SIGSTOP);

        private string NextLine() => _lines.TryTake(out string line, 5000) ? line : null;

        public void Dispose()
        {
            // Waiting for exit makes sure the process has ended before its handle is released.
            _process.Kill();
            _process.WaitForExit();
            _process.Dispose();
        }
    }
}
