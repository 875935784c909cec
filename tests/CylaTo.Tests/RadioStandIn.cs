using System;
using System.Diagnostics;
using System.IO;

namespace CylaTo.Tests
{
    /// <summary>
    /// Runs stubs/radio.py, the radio stand-in, on a link of its own for one test. Opening its pty
    /// from Mono needs the ioctl shim preloaded, as the README's test command does.
    /// </summary>
    sealed class RadioStandIn : IDisposable
    {
        private readonly Process _process;
        private readonly string _memory = Path.GetTempFileName();

        public string Link { get; private set; }

        public RadioStandIn(byte model, string link = null)
        {
            Link = link ?? Path.Combine(Path.GetTempPath(), "cylato-radio-" + Guid.NewGuid().ToString("N"));
            File.Delete(_memory);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "radio.py")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            _process = Process.Start(new ProcessStartInfo("python3",
                string.Format("\"{0}\" --link \"{1}\" --memory \"{2}\" --model {3}", Path.Combine(root, "stubs", "radio.py"), Link, _memory, model))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            if (_process.StandardOutput.ReadLine() == null)
            {
                throw new InvalidOperationException("The radio stand-in did not start.");
            }
        }

        public void Dispose()
        {
            _process.Kill();
            _process.WaitForExit();
            File.Delete(Link);
            File.Delete(_memory);
        }
    }
}
