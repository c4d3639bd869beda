using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Alarm_v3.Tests
{
    public class SettingsIOTests
    {
        [Fact]
        public void SavedSettingsAndMessageLoadAgain()
        {
            File.Delete(Ui.Settings);
            SettingsIO.sound = true; SettingsIO.beep = false; SettingsIO.loop = false; SettingsIO.playxtimes = true;
            SettingsIO.runfile = true; SettingsIO.bringtop = false; SettingsIO.balloon = false;
            SettingsIO.playxtimes_count = 3; SettingsIO.volume = 70;
            SettingsIO.hk_alarmoff = (int)Keys.Q; SettingsIO.hk_restoretray = (int)Keys.W;
            SettingsIO.soundpath = "/tmp/a b.wav"; SettingsIO.runpath = "/tmp/run.sh"; SettingsIO.message = "Tea = ready";
            SettingsIO.ConfigSave();
            SettingsIO.ConfigLoad();

            Assert.Equal(new[] { true, false, false, true, true, false, false },
                new[] { SettingsIO.sound, SettingsIO.beep, SettingsIO.loop, SettingsIO.playxtimes, SettingsIO.runfile, SettingsIO.bringtop, SettingsIO.balloon });
            Assert.Equal(new[] { 3, 70, (int)Keys.Q, (int)Keys.W },
                new[] { SettingsIO.playxtimes_count, SettingsIO.volume, SettingsIO.hk_alarmoff, SettingsIO.hk_restoretray });
            Assert.Equal(new[] { "/tmp/a b.wav", "/tmp/run.sh", "Tea = ready" }, new[] { SettingsIO.soundpath, SettingsIO.runpath, SettingsIO.message });
        }

        [Fact]
        public void NoFileOrABadValueKeepsTheDefaults()
        {
            File.Delete(Ui.Settings);
            SettingsIO.ConfigLoad();
            Assert.Equal(new[] { false, true, true, false, false, true, true },
                new[] { SettingsIO.sound, SettingsIO.beep, SettingsIO.loop, SettingsIO.playxtimes, SettingsIO.runfile, SettingsIO.bringtop, SettingsIO.balloon });
            Assert.Equal(new[] { 1, 50, (int)Keys.S, (int)Keys.A },
                new[] { SettingsIO.playxtimes_count, SettingsIO.volume, SettingsIO.hk_alarmoff, SettingsIO.hk_restoretray });
            Assert.Equal(new[] { "", "", "" }, new[] { SettingsIO.soundpath, SettingsIO.runpath, SettingsIO.message });

            File.WriteAllLines(Ui.Settings, new[] { "volume=loud", "no line", "playxtimes_count=4" });
            SettingsIO.ConfigLoad();
            Assert.Equal(50, SettingsIO.volume);
            Assert.Equal(4, SettingsIO.playxtimes_count);
        }
    }
}
