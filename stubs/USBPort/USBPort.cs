// Stand-in for the console (pult) device library, which talks to the alarm consoles on serial
// ports. Each console is a UTF-8 text file named after its port (e.g. "COM1") in the folder that
// the environment variable CONSOLES_DIR names (default: "Consoles" under the working folder).
// Line 1 is the console's name; every further line is one pager slot, in list order:
// <pager name>\t<G>\t<N> (0 when never set). Everything returned is read from these files.
namespace USBPort {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Finds the ports that have a console.
    /// </summary>
    public static class PortDetect {
        internal static string Dir {
            get { return Environment.GetEnvironmentVariable("CONSOLES_DIR") ?? "Consoles"; }
        }

        /// <summary>
        /// Every port that has a console file, sorted; empty when there is none.
        /// </summary>
        public static string[] GetPorts() {
            if (!Directory.Exists(Dir)) {
                return new string[0];
            }
            return Directory.GetFiles(Dir).Select(Path.GetFileName).OrderBy(p => p, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// First detected port, "" when there is none.
        /// </summary>
        public static string GetFirstPort() {
            return GetPorts().FirstOrDefault() ?? "";
        }
    }

    /// <summary>
    /// The consoles on the ports given to GetInstance (names joined by ';').
    /// </summary>
    public class CUSBPort {
        private string[] _ports;

        public static CUSBPort GetInstance(string ports, int baudRate) {
            return new CUSBPort { _ports = ports.Split(';') };
        }

        private static string FileOf(string port) {
            return Path.Combine(PortDetect.Dir, port);
        }

        private bool Present(string port) {
            return _ports.Contains(port) && File.Exists(FileOf(port));
        }

        private List<string> Read(string port) {
            if (!Present(port)) {
                throw new IOException("No console answers on port " + port);
            }
            return File.ReadAllLines(FileOf(port)).ToList();
        }

        private string PortOf(string pult) {
            string port = _ports.FirstOrDefault(p => Present(p) && Read(p)[0] == pult);
            if (port == null) {
                throw new IOException("No console named " + pult);
            }
            return port;
        }

        private List<string> Slots(string pult, int index, out string port) {
            port = PortOf(pult);
            List<string> lines = Read(port);
            if (index < 0 || index >= lines.Count - 1) {
                throw new ArgumentOutOfRangeException("index", index, "No such slot on " + pult);
            }
            return lines;
        }

        public string GetPultName(string port) {
            return Read(port)[0];
        }

        public void SetPultName(string port, string name) {
            List<string> lines = Read(port);
            lines[0] = name;
            File.WriteAllLines(FileOf(port), lines);
        }

        public string[] GetPults() {
            return _ports.Where(Present).Select(GetPultName).ToArray();
        }

        public string[] GetPagerNames(string pult) {
            return Read(PortOf(pult)).Skip(1).Select(l => l.Split('\t')[0]).ToArray();
        }

        /// <summary>
        /// Replaces the pager list; a name already held keeps its outputs, a new one gets 0.
        /// </summary>
        public void SetPultNames(string pult, string[] names) {
            string port = PortOf(pult);
            List<string> lines = Read(port);
            IEnumerable<string> slots = names.Select(n => lines.Skip(1).FirstOrDefault(l => l.Split('\t')[0] == n) ?? n + "\t0\t0");
            File.WriteAllLines(FileOf(port), new[] { lines[0] }.Concat(slots));
        }

        public void GetOutput(string pult, int index, out byte g, out byte n) {
            string port;
            string[] f = Slots(pult, index, out port)[index + 1].Split('\t');
            g = byte.Parse(f[1]);
            n = byte.Parse(f[2]);
        }

        public void SetOutput(string pult, int index, byte g, byte n) {
            string port;
            List<string> lines = Slots(pult, index, out port);
            lines[index + 1] = lines[index + 1].Split('\t')[0] + "\t" + g + "\t" + n;
            File.WriteAllLines(FileOf(port), lines);
        }

        /// <summary>
        /// Restarts the console; the stand-in only checks that it is there.
        /// </summary>
        public void ResetPult(string pult) {
            PortOf(pult);
        }
    }
}
