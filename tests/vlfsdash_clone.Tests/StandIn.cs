/*
 * Starts LfsStandIn.exe under mono with a free loopback port as its argument and collects its
 * standard output into a shared list, so tests can both write lines to its input and wait for what
 * it prints. The constructor returns only after the process prints "InSim on", so a test can
 * connect to Port right away. WaitFor removes each match and the lines before it, so later waits
 * only see newer output. Dispose kills the process if it is still running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace vlfsdash_clone.Tests
{
    /// <summary>
    /// LFS's side of the tests: the stand-in from stubs/, run on a free port and fed lines.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        readonly Process process;
        readonly List<string> output = new List<string>();

        public StandIn()
        {
            Port = FreePort();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LfsStandIn.exe");
            // The exe path is quoted so a base directory with spaces stays one argument, and the
            // port follows as the second argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + Port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            process = Process.Start(start);
            // The handler is attached before BeginOutputReadLine so no early line is lost. The
            // lock is needed because this callback runs on another thread than WaitFor. Data can
            // be null when the stream ends, which WaitFor's null check skips.
            process.OutputDataReceived += (s, e) => { lock (output) output.Add(e.Data); };
            process.BeginOutputReadLine();
            WaitFor("InSim on");
        }

        public int Port { get; private set; }

        public static int FreePort()
        {
            // Port 0 makes the system assign a free port, which LocalEndpoint reports once the
            // listener has started.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Send(string line)
        {
            process.StandardInput.WriteLine(line);
        }

        /// <summary>
        /// Waits until the stand-in prints a line containing text; returns it and forgets the lines
        /// up to it.
        /// </summary>
        public string WaitFor(string text)
        {
            // Polls every 10 ms for up to ten seconds.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < end)
            {
                lock (output)
                {
                    int found = output.FindIndex(l => l != null && l.Contains(text));
                    if (found >= 0)
                    {
                        string line = output[found];
                        // With lines [a, "b InSim on", c], WaitFor("InSim") returns "b InSim on"
                        // and leaves [c], so a second wait for the same text needs a new line.
                        output.RemoveRange(0, found + 1);
                        return line;
                    }
                }
                Thread.Sleep(10);
            }
            // Assert.Fail throws, so the return below is never reached.
            Assert.Fail("the stand-in never printed " + text);
            return null;
        }

        public void Dispose()
        {
            // The check avoids calling Kill on a process that has already exited.
            if (!process.HasExited)
                process.Kill();
            process.Dispose();
        }
    }
}
