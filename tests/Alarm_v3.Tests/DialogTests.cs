using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Alarm_v3.Tests
{
    public class DialogTests
    {
        public DialogTests()
        {
            Alarm.mode = 0;
            File.Delete(Ui.Settings);
            SettingsIO.ConfigLoad();
        }

        static SmoothTextBoxPadding Field(Form dialog, string name) { return Ui.Get<SmoothTextBoxPadding>(dialog, name); }

        [Fact]
        public void AlarmFormOffersTheLastEntryOfItsMode()
        {
            Alarm.prev_aa_h = 7; Alarm.prev_aa_m = 45; Alarm.prev_ai_h = -1; Alarm.prev_ai_m = -1;
            Alarm.modus = 1;
            using (AlarmForm at = new AlarmForm())
            {
                Assert.Equal("7", Field(at, "ed_hours").tb.Text);
                Assert.Equal("45", Field(at, "ed_minutes").tb.Text);
            }
            Alarm.modus = 2;
            using (AlarmForm span = new AlarmForm())
            {
                Assert.Equal("", Field(span, "ed_hours").tb.Text);
                Assert.Same(Field(span, "ed_hours").tb, span.ActiveControl);
            }
        }

        [Fact]
        public void AlarmFormStartsNothingOnAnEmptyOrOutOfRangeEntryOrEsc()
        {
            Alarm.modus = 2;
            using (AlarmForm dialog = new AlarmForm())
            {
                dialog.Show();
                TextBox hours = Field(dialog, "ed_hours").tb, minutes = Field(dialog, "ed_minutes").tb;
                foreach (string[] entry in new[] { new[] { "", "5", "h" }, new[] { "24", "5", "h" }, new[] { "1", "60", "m" }, new[] { "0", "0", "m" } })
                {
                    hours.Text = entry[0];
                    minutes.Text = entry[1];
                    Ui.Key(dialog, Keys.Enter);
                    Assert.Equal(0, Alarm.mode);
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                    Assert.Same(entry[2] == "h" ? hours : minutes, dialog.ActiveControl);
                }
                Ui.Key(dialog, Keys.Escape);
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
                Assert.Equal(0, Alarm.mode);
            }
        }

        [Fact]
        public void SettingsFormMendsAnEmptyOrOutOfRangeCountAndVolume()
        {
            foreach (string[] entry in new[] { new[] { "", "", "1", "50" }, new[] { "0", "150", "1", "100" } })
            {
                SettingsForm dialog = new SettingsForm();
                dialog.Show();
                Field(dialog, "ed_playxtimes").tb.Text = entry[0];
                Field(dialog, "ed_volume").tb.Text = entry[1];
                dialog.Close();
                Assert.Equal(int.Parse(entry[2]), SettingsIO.playxtimes_count);
                Assert.Equal(int.Parse(entry[3]), SettingsIO.volume);
            }
        }

        [Fact]
        public void SettingsFormTakesTheNextKeyAsHotkeyAndStaysOpenMeanwhile()
        {
            SettingsForm dialog = new SettingsForm();
            dialog.Show();
            Ui.Click(Ui.Get<SmoothCheckbox>(dialog, "chk_hk_alarmoff"));
            dialog.Close();
            Assert.False(dialog.IsDisposed);

            Ui.Raise(dialog, "OnKeyUp", new KeyEventArgs(Keys.Q));
            Assert.Equal((int)Keys.Q, SettingsIO.hk_alarmoff);
            Ui.Click(Ui.Get<SmoothCheckbox>(dialog, "chk_hk_alarmoff"));
            Ui.Raise(dialog, "OnKeyUp", new KeyEventArgs(Keys.A));
            Assert.Equal((int)Keys.Q, SettingsIO.hk_alarmoff);
            Assert.Equal("Ctrl + Alt + Q", Field(dialog, "ed_hk_alarmoff").tb.Text);
            dialog.Close();
            Assert.True(dialog.IsDisposed);
        }
    }
}
