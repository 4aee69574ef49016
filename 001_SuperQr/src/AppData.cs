/*
 * Keeps process-wide state that the static constructor sets up once: a reader for settings.ini,
 * the start time, a private-memory counter for this process and the licence flag. CheckReg asks
 * the licence checker about product "P3" and stores the answer, which Reg returns. CheckTrial
 * writes an encrypted timestamp into the ini file when none is stored. GetResData copies an
 * embedded resource into a byte array.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace SuperQr
{
    public class AppData
    {
        public static Lic.WagIni Ini;

        public const string _product = "P3";

        public static readonly DateTime mDatetimeRunningTime;
        private static Process process;
        public static PerformanceCounter performanceCounter;

        public static bool _allow_close;

        public static bool _expired { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]private set; }
        private static bool _reg;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static AppData()
        {
            string iniFile;

            Ini = null;

            // retrieve information on AppData.mDatetimeRunningTime ASAP
            mDatetimeRunningTime = DateTime.Now;

            _allow_close = true;
            _reg = false;

            // Based on the application directory, so the file does not depend on the current
            // working directory.
            iniFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.ini");

            Ini = new Lic.WagIni(iniFile);

            process = Process.GetCurrentProcess();
            // Reads the "Working Set - Private" counter for the instance named after this process.
            performanceCounter = new PerformanceCounter("Process", "Working Set - Private", process.ProcessName);
        }

        public static bool Reg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _reg;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckReg()
        {

            // Check valid
            bool valid;
            string d;

            d = "";
            // Only the boolean result is kept; d starts empty and its value afterwards is ignored.
            valid = Lic.WagLic.Check(ref d, _product);

            _reg = valid;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CheckTrial()
        {
            string key, stored, value;
            DateTime now;

            key = Environment.MachineName + "_" + Environment.UserName;
            // Pads the key to at least 32 characters with leading zeros, so "PC_bob" (6
            // characters) becomes 26 zeros followed by "PC_bob". Longer names are not cut.
            key = key.PadLeft(32, '0');

            // A missing entry and a blank entry both lead to the branch that writes a new
            // timestamp.
            stored = Ini.GetString("pc", "t1", "");

            if (string.IsNullOrWhiteSpace(stored))
            {
                now = DateTime.Now;
                value = Encoding.UTF8.GetString(Lic.Crypto.WagAES.Encrypt(Encoding.UTF8.GetBytes(now.ToString("yyyy-MM-dd HH:mm:ss")), key));
                Ini.WriteValue("pc", "t1", value);
            }
            else
            {
                try
                {
                    value = Encoding.UTF8.GetString(Lic.Crypto.WagAES.Decrypt(Encoding.UTF8.GetBytes(stored), key));
                    // The parse only checks the value. If decryption or parsing fails, t1 is
                    // cleared, so the next call writes a new timestamp.
                    DateTime.Parse(value);
                }
                catch (Exception)
                {
                    Ini.WriteValue("pc", "t1", "");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] GetResData(string name)
        {
            Assembly a;
            Stream s;

            int length;
            byte[] buf;
            a = Assembly.GetExecutingAssembly();


            // If no resource has this name, the stream is null and the next line throws.
            s = a.GetManifestResourceStream(name);

            length = (int)s.Length;
            buf = new byte[length];
            s.Read(buf, 0, length);
            s.Close();

            return buf;
        }
    }
}
