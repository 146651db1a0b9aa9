// Stand-in for the JV-Link ActiveX control of JRA-VAN Data Lab (AxJVDTLabLib.AxJVLink). The real
// control is a Windows COM component that fetches JV-Data from JRA-VAN's servers and can't be had
// here. This one serves JV-Data records from text files, one Shift_JIS record a line, in the folder
// named by the environment variable JVLINK_DATA, else "jvdata" beside the executable:
// JVOpen("RACE", ...) reads RACE.txt and JVRTOpen(spec, key) reads "<spec>_<key>.txt".
namespace AxJVDTLabLib
{
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the records of the file opened last and hands them out one by one.
    /// </summary>
    public class AxJVLink : Control
    {
        /// <summary>
        /// JVRead's return code when no JVOpen or JVRTOpen is in progress.
        /// </summary>
        private const int NotOpened = -203;

        private static readonly Encoding ShiftJis = Encoding.GetEncoding("shift_jis");

        private string[] records;

        private int position;

        private string fileName = string.Empty;

        public int JVInit(string sid)
        {
            return 0;
        }

        public int JVOpen(string dataspec, string fromtime, int option, ref int readcount, ref int downloadcount, out string lastfiletimestamp)
        {
            lastfiletimestamp = string.Empty;
            downloadcount = 0;
            var ret = this.Open(dataspec + ".txt");
            readcount = ret == 0 ? this.records.Length : 0;
            return ret;
        }

        public int JVRTOpen(string dataspec, string key)
        {
            return this.Open(dataspec + "_" + key + ".txt");
        }

        public int JVRead(out string buff, out int size, out string filename)
        {
            buff = string.Empty;
            size = 0;
            filename = this.fileName;
            if (this.records == null)
            {
                return NotOpened;
            }

            if (this.position >= this.records.Length)
            {
                return 0;
            }

            buff = this.records[this.position++] + "\r\n";
            size = ShiftJis.GetByteCount(buff);
            return size;
        }

        public int JVClose()
        {
            this.records = null;
            return 0;
        }

        /// <summary>
        /// Reads the records of a file; -1 (no data) when there is no such file.
        /// </summary>
        private int Open(string name)
        {
            var folder = Environment.GetEnvironmentVariable("JVLINK_DATA")
                ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "jvdata");
            var path = Path.Combine(folder, name);
            this.records = null;
            if (!File.Exists(path))
            {
                return -1;
            }

            this.records = File.ReadAllLines(path, ShiftJis);
            this.position = 0;
            this.fileName = name;
            return 0;
        }
    }
}
