/*
 * Holds the program's settings in static fields and keeps them in settings.ini in an Alarm_v3
 * folder under the user's ApplicationData. ConfigLoad parses name=value lines into a dictionary.
 * It then sets each field through Read, which converts text with the invariant culture. ConfigSave
 * writes every field back, creating the folder first. Until ConfigLoad runs, the fields hold the
 * language defaults (false, 0, null).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Alarm_v3
{
    public static class SettingsIO
    {
        public static bool sound, beep, loop, playxtimes, runfile, bringtop, balloon;
        /// <summary>
        /// The hotkey settings are stored as integer Keys codes.
        /// </summary>
        public static int playxtimes_count, volume, hk_alarmoff, hk_restoretray;
        public static string soundpath, runpath, message;

        private static string FilePath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Alarm_v3", "settings.ini"); }
        }

        // Reads settings.ini (one name=value line a setting); a missing file or value keeps the default.
        public static void ConfigLoad()
        {
            string path = FilePath;
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    // Splitting at the first '=' lets a value contain '=', so "message=a=b" yields
                    // "a=b". i > 0 skips lines with no '=' or an empty name. A name that appears
                    // again overwrites its earlier value.
                    int i = line.IndexOf('=');
                    if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
            sound = Read(values, "sound", false);
            beep = Read(values, "beep", true);
            loop = Read(values, "loop", true);
            playxtimes = Read(values, "playxtimes", false);
            playxtimes_count = Read(values, "playxtimes_count", 1);
            volume = Read(values, "volume", 50);
            bringtop = Read(values, "bringtop", true);
            balloon = Read(values, "balloon", true);
            runfile = Read(values, "runfile", false);
            soundpath = Read(values, "soundpath", "");
            runpath = Read(values, "runpath", "");
            message = Read(values, "message", "");
            hk_alarmoff = Read(values, "hk_alarmoff", (int)Keys.S);
            hk_restoretray = Read(values, "hk_restoretray", (int)Keys.A);
        }

        public static void ConfigSave()
        {
            string path = FilePath;
            // CreateDirectory does nothing if the folder already exists, so the first save also
            // works.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, new string[] {
                "sound=" + sound, "beep=" + beep, "loop=" + loop, "playxtimes=" + playxtimes,
                "playxtimes_count=" + playxtimes_count.ToString(CultureInfo.InvariantCulture),
                "volume=" + volume.ToString(CultureInfo.InvariantCulture),
                "bringtop=" + bringtop, "balloon=" + balloon, "runfile=" + runfile,
                "soundpath=" + soundpath, "runpath=" + runpath, "message=" + message,
                "hk_alarmoff=" + hk_alarmoff.ToString(CultureInfo.InvariantCulture),
                "hk_restoretray=" + hk_restoretray.ToString(CultureInfo.InvariantCulture) });
        }

        private static T Read<T>(Dictionary<string, string> values, string name, T fallback)
        {
            string value;
            if (!values.TryGetValue(name, out value)) return fallback;
            try
            {
                // A value that cannot be converted, such as "volume=abc", throws FormatException
                // and yields the default of 50. Too large a number throws OverflowException and is
                // handled the same way.
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                return fallback;
            }
        }
    }
}
