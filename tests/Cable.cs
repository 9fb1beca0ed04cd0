using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ValdeLio.Tests
{
    /// <summary>
    /// A window whose port is one end of a socat null-modem cable, with the stand-in instrument of
    /// stubs/ at the other end. The process needs stubs/ptymodem.so in LD_PRELOAD to open the port.
    /// </summary>
    internal sealed class Cable : IDisposable
    {
        private static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Process socat;
        private Process instrument;

        public readonly MainForm Form = new MainForm();

        /// <summary>
        /// What the instrument sends, or what it has received.
        /// </summary>
        public string File => Path.Combine(folder, "instrument.txt");

        public Cable(string protocol)
        {
            Directory.CreateDirectory(folder);
            socat = Process.Start(new ProcessStartInfo("socat", $"PTY,link={folder}/pc,raw,echo=0 PTY,link={folder}/instrument,raw,echo=0") { UseShellExecute = false });
            while (!System.IO.File.Exists(folder + "/pc") || !System.IO.File.Exists(folder + "/instrument"))
                Thread.Sleep(20);

            Form.CurrentProtocol = protocol;
            Form.CancellationTokenSource = new CancellationTokenSource();
            Form.Port.PortName = folder + "/pc";
            Form.Port.ReadTimeout = 10000;
            Form.Port.Open();
        }

        /// <summary>
        /// Starts the instrument: "receive" records into File (answering NAK when asked), "send" sends File.
        /// </summary>
        public void Instrument(string mode, string answer = "")
        {
            instrument = Process.Start(new ProcessStartInfo(Path.Combine(Stubs, "instrument"), $"{folder}/instrument {mode} {File} {answer}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
        }

        /// <summary>
        /// Waits for the instrument to end and gives what it printed.
        /// </summary>
        public string Finish()
        {
            string output = instrument.StandardOutput.ReadToEnd();
            instrument.WaitForExit();
            return output;
        }

        public void Dispose()
        {
            Form.Port.Close();
            if (instrument != null && !instrument.HasExited)
                instrument.Kill();
            socat.Kill();
            socat.WaitForExit();
            Form.Dispose();
            Directory.Delete(folder, true);
        }
    }
}
