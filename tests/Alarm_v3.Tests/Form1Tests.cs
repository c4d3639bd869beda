using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;

namespace Alarm_v3.Tests
{
    public class Form1Tests : IDisposable
    {
        readonly Form1 form;

        public Form1Tests()
        {
            File.Delete(Ui.Settings);
            form = new Form1();
            form.Show();
            Ui.Pump(() => form.Opacity == 1);
        }

        public void Dispose()
        {
            Ui.Get<KeyboardHook>(form, "hook").Dispose();
            Control<NotifyIcon>("notifyIcon1").Visible = false; // as the program leaves it at exit
            form.Dispose();
            Application.DoEvents(); // takes the WM_QUIT of an Esc, which would end the next modal dialog at once
        }

        T Control<T>(string name) { return Ui.Get<T>(form, name); }

        // Sets an alarm with the F1 or F2 dialog, started by Enter or by a click on its button.
        void SetAlarm(Keys key, string hours, string minutes, bool click = false)
        {
            Ui.OnDialog<AlarmForm>(form, dialog =>
            {
                Ui.Get<SmoothTextBoxPadding>(dialog, "ed_hours").tb.Text = hours;
                Ui.Get<SmoothTextBoxPadding>(dialog, "ed_minutes").tb.Text = minutes;
                if (click) Ui.Click(Ui.Get<SmoothButton>(dialog, "bt_start"));
                else Ui.Key(dialog, Keys.Enter);
            });
            Ui.Key(form, key);
        }

        // Sets the alarm to the given second, as the dialog does.
        static void SetAlarmSecond(DateTime at)
        {
            Alarm.mode = 1;
            Alarm.aa_h = at.Hour;
            Alarm.aa_m = at.Minute;
            Alarm.aa_s = at.Second;
        }

        // The clock's check, as each tick of the timer runs it.
        void Tick()
        {
            form.GetType().GetMethod("refreshTimerText", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, null);
        }

        // Brings the running clock to the alarm second.
        void GoOff()
        {
            do
            {
                SetAlarmSecond(DateTime.Now);
                Tick();
            } while (Alarm.mode == 1);
        }

        // A PCM .wav of the given number of samples at a quarter of full scale.
        static string WriteTone(int samples)
        {
            string wav = Path.Combine(Ui.Dir, "tone.wav");
            using (BinaryWriter w = new BinaryWriter(File.Create(wav)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + samples * 2); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(samples * 2);
                for (int i = 0; i < samples; i++) w.Write((short)16384);
            }
            return wav;
        }

        // The 32-bit float samples that the wave output wrote to the file.
        static float[] ReadPlayed(string played)
        {
            byte[] bytes = File.ReadAllBytes(played);
            return Enumerable.Range(0, bytes.Length / 4).Select(i => BitConverter.ToSingle(bytes, i * 4)).ToArray();
        }

        bool Hidden() { return form.WindowState == FormWindowState.Minimized && !form.Visible; }

        // Mono's Visible stays false when a window hidden while minimized is mapped again: the state tells.
        bool Shown() { return form.WindowState == FormWindowState.Normal; }

        void AssertReady()
        {
            Assert.Equal(0, Alarm.mode);
            Assert.Equal("Alarm at", Control<SmoothButton>("bt_alarm_at").Text);
            Assert.Equal("Alarm in", Control<SmoothButton>("bt_alarm_in").Text);
            Assert.True(Control<SmoothButton>("bt_alarm_at").Enabled && Control<SmoothButton>("bt_alarm_in").Enabled && Control<SmoothButton>("bt_settings").Enabled);
        }

        [Fact]
        public void StartShowsTheTickingClockTheMessageAndTheHotkey()
        {
            SmoothTime clock = Control<SmoothTime>("txt_time");
            Assert.Equal(DateTime.Now.ToString("HH : mm : ss"), clock.Text1);
            string first = clock.Text1;
            Assert.True(Ui.Pump(() => clock.Text1 != first, 2500));
            Assert.Equal("Your message", Control<SmoothTextBox>("ed_message").Text);
            Assert.Equal("Press Ctrl + Alt + S to stop an active alarm.", Control<NotifyIcon>("notifyIcon1").BalloonTipTitle);
        }

        [Fact]
        public void F1SetsTheAlarmAtTheClockTime()
        {
            SetAlarm(Keys.F1, "7", "45");

            Assert.Equal(1, Alarm.mode);
            Assert.Equal(new[] { 7, 45, 0 }, new[] { Alarm.aa_h, Alarm.aa_m, Alarm.aa_s });
            Assert.Equal(ColorTranslator.FromHtml("#007ACC"), Control<SmoothTime>("txt_time").BackColor);
            Assert.Equal("07 : 45 : 00", Control<SmoothTime>("txt_time").Text3);
            Assert.Equal("Alarm at 07:45", Control<NotifyIcon>("notifyIcon1").Text);
            Assert.Equal("Alarm off", Control<SmoothButton>("bt_alarm_at").Text);
            Assert.Equal("F3", Control<SmoothButton>("bt_alarm_at").HotkeyText);
            Assert.False(Control<SmoothButton>("bt_alarm_in").Enabled || Control<SmoothButton>("bt_settings").Enabled);
        }

        [Fact]
        public void F2SetsTheAlarmInTheSpanFromNow()
        {
            int want = (int)DateTime.Now.AddMinutes(90).TimeOfDay.TotalSeconds;
            SetAlarm(Keys.F2, "1", "30", click: true);

            int got = Alarm.aa_h * 3600 + Alarm.aa_m * 60 + Alarm.aa_s;
            Assert.Equal(1, Alarm.mode);
            Assert.InRange((got - want + 86400) % 86400, 0, 2);
            Assert.Equal("Alarm off", Control<SmoothButton>("bt_alarm_in").Text);
            Assert.False(Control<SmoothButton>("bt_alarm_at").Enabled);
        }

        [Fact]
        public void AlarmPlaysTheSoundFileTheSetNumberOfTimesThenStops()
        {
            const int samples = 800;
            string wav = WriteTone(samples), played = Path.Combine(Ui.Dir, "played.raw");
            File.Delete(played);
            Environment.SetEnvironmentVariable("WAVEOUT_FILE", played);
            SettingsIO.sound = true; SettingsIO.beep = false; SettingsIO.soundpath = wav;
            SettingsIO.loop = false; SettingsIO.playxtimes = true; SettingsIO.playxtimes_count = 2; SettingsIO.volume = 50;

            GoOff();
            Assert.True(Ui.Pump(() => Alarm.mode == 0, 10000));

            float[] output = ReadPlayed(played);
            int buffered = output.Length / 2;
            Assert.True(buffered >= samples);
            float[] once = Enumerable.Repeat(0.25f, samples).Concat(Enumerable.Repeat(0f, buffered - samples)).ToArray();
            Assert.Equal(once.Concat(once), output);

            SettingsIO.playxtimes = false; // neither loop nor play x times: it plays once, then the alarm stops
            GoOff();
            Assert.True(Ui.Pump(() => Alarm.mode == 0, 10000));

            File.WriteAllText(wav, "not a sound"); // a file that can't be read ends the alarm, and frees the device
            GoOff();
            Assert.Equal(0, Alarm.mode);
            Assert.Null(Ui.Get<WaveOutEvent>(Control<SoundPlayer>("sound"), "outputDevice"));
        }

        [Fact]
        public void StoppingALoopingSongDoesNotPlayItAgain()
        {
            SettingsIO.loop = true;
            SoundPlayer sound = Ui.Get<SoundPlayer>(form, "sound");
            sound.LoadSong(WriteTone(800));
            sound.PlaySong();
            sound.StopSong();

            WaveOutEvent device = Ui.Get<WaveOutEvent>(sound, "outputDevice");
            Assert.False(Ui.Pump(() => device.PlaybackState == PlaybackState.Playing, 1000));
            sound.Dispose();
        }

        [Fact]
        public void TheLastSongLoadedIsPlayedAndASongThatCannotStartHasEnded()
        {
            string played = Path.Combine(Ui.Dir, "played.raw"), second = Path.Combine(Ui.Dir, "second.wav");
            File.Copy(WriteTone(1600), second, true);
            File.Delete(played);
            Environment.SetEnvironmentVariable("WAVEOUT_FILE", played);
            SettingsIO.loop = false; SettingsIO.playxtimes = false;
            SoundPlayer sound = new SoundPlayer();
            sound.LoadSong(WriteTone(800));
            sound.LoadSong(second);
            sound.PlaySong();
            Assert.True(Ui.Pump(() => sound.songEnded));
            Assert.Equal(1600, ReadPlayed(played).Count(v => v != 0));

            Ui.Get<WaveOutEvent>(sound, "outputDevice").Dispose(); // the device fails: playback can't start
            sound.PlaySong();
            Assert.True(sound.songEnded);
            sound.Dispose();
        }

        [Fact]
        public void AlarmGoesOffWhenNoTickFallsInItsSecond()
        {
            DateTime now = DateTime.Now;
            SetAlarmSecond(now.AddSeconds(1));
            Tick();
            Thread.Sleep(2000 - now.Millisecond); // the program is busy through the whole alarm second
            Assert.True(Ui.Pump(() => Alarm.mode == 2, 3000));
            Ui.Key(form, Keys.F3);
        }

        [Fact]
        public void AlarmBeepsTheSetNumberOfTimesShowsTheWindowAndRunsTheFile()
        {
            string script = Path.Combine(Ui.Dir, "run.sh"), mark = Path.Combine(Ui.Dir, "ran");
            File.WriteAllText(script, "#!/bin/sh\ntouch ran\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            File.Delete(mark);
            SettingsIO.loop = false; SettingsIO.playxtimes = true; SettingsIO.playxtimes_count = 3;
            SettingsIO.runfile = true; SettingsIO.runpath = script;
            Control<SmoothTextBox>("ed_message").Text = "Wake up";
            form.WindowState = FormWindowState.Minimized;
            Assert.True(Ui.Pump(Hidden));

            GoOff();
            Assert.True(Ui.Pump(() => form.WindowState == FormWindowState.Normal));
            Assert.Equal(ColorTranslator.FromHtml("#CC0000"), Control<SmoothTime>("txt_time").BackColor);
            Assert.Equal("Wake up", Control<NotifyIcon>("notifyIcon1").BalloonTipText);
            Assert.True(Ui.Pump(() => Alarm.mode == 0 && File.Exists(mark), 5000));
            Assert.Equal(3, Ui.Get<int>(form, "beepPlayCount"));
        }

        [Fact]
        public void F3StopsTheAlarmAndResetsTheWindow()
        {
            SetAlarm(Keys.F1, "7", "45");
            Ui.Key(form, Keys.F3);
            AssertReady();
        }

        [Fact]
        public void HotkeysStopTheAlarmAndToggleTheWindow()
        {
            SetAlarm(Keys.F2, "0", "5");
            Ui.PostHotkey(Control<KeyboardHook>("hook"), Keys.S);
            Assert.True(Ui.Pump(() => Alarm.mode == 0));
            AssertReady();

            Ui.PostHotkey(Control<KeyboardHook>("hook"), Keys.A);
            Assert.True(Ui.Pump(Hidden));
            Ui.PostHotkey(Control<KeyboardHook>("hook"), Keys.A);
            Assert.True(Ui.Pump(Shown));
        }

        [Fact]
        public void SettingsFromTheGearAreTakenAndTheHotkeysRegisteredAgain()
        {
            Ui.OnDialog<SettingsForm>(form, dialog =>
            {
                Assert.True(Ui.Get<SmoothRadio>(dialog, "rad_beep").Checked);
                Assert.Equal("50", Ui.Get<SmoothTextBoxPadding>(dialog, "ed_volume").tb.Text);
                Ui.Click(Ui.Get<SmoothRadio>(dialog, "rad_sound"));
                Ui.Get<SmoothTextBoxPadding>(dialog, "ed_volume").tb.Text = "70";
                dialog.Close();
            });
            Ui.Click(Control<SmoothButton>("bt_settings"));

            Assert.True(SettingsIO.sound);
            Assert.False(SettingsIO.beep);
            Assert.Equal(70, SettingsIO.volume);
            Assert.False(Ui.Get<bool>(form, "hookFailed"));
        }

        [Fact]
        public void AHotkeyTakenElsewhereIsRegisteredOnceItIsFree()
        {
            KeyboardHook other = new KeyboardHook();
            Ui.OnDialog<SettingsForm>(form, dialog =>
            {
                other.RegisterHotKey(ModifierKeys.Alt | ModifierKeys.Control, Keys.A);
                dialog.Close();
            });
            Ui.Click(Control<SmoothButton>("bt_settings"));
            Assert.True(Ui.Get<bool>(form, "hookFailed"));
            KeyboardHook failed = Control<KeyboardHook>("hook");
            Assert.True(Ui.Pump(() => Control<KeyboardHook>("hook") != failed)); // the clock retries while it is taken

            Ui.OnDialog<SettingsForm>(form, dialog => // freed while the settings are open: the clock's retry takes it meanwhile
            {
                other.Dispose();
                Ui.Pump(() => !Ui.Get<bool>(form, "hookFailed"), 3000);
                dialog.Close();
            });
            Ui.Click(Control<SmoothButton>("bt_settings"));
            Assert.True(Ui.Pump(() => !Ui.Get<bool>(form, "hookFailed"), 3000));
            Ui.PostHotkey(Control<KeyboardHook>("hook"), Keys.A);
            Assert.True(Ui.Pump(Hidden));
        }

        [Fact]
        public void TrayAndMoveToTrayHideAndShowTheWindow()
        {
            Ui.Click(Control<SmoothButton>("bt_message"));
            Assert.True(Ui.Pump(Hidden));
            Ui.Click(Control<NotifyIcon>("notifyIcon1"));
            Assert.True(Ui.Pump(Shown));
            Ui.Key(Control<SmoothTextBox>("ed_message"), Keys.Enter);
            Assert.True(Ui.Pump(Hidden));
            Control<ToolStripMenuItem>("showToolStripMenuItem").PerformClick();
            Assert.True(Ui.Pump(Shown));
        }

        [Fact]
        public void CtrlBackspaceDeletesTheWordBeforeTheCursorAndAHotkeyIsNotTyped()
        {
            SmoothTextBox box = Control<SmoothTextBox>("ed_message");
            box.Text = "hello big world";
            box.SelectionStart = box.TextLength;
            Ui.Key(box, Keys.Control | Keys.Back);
            Assert.Equal("hello big ", box.Text);

            Ui.Key(box, Keys.Control | Keys.A);
            Assert.Equal(box.TextLength, box.SelectionLength);
            Ui.Key(box, Keys.Control | Keys.Back);
            Assert.Equal("", box.Text);

            KeyEventArgs hotkey = new KeyEventArgs(Keys.Control | Keys.Alt | (Keys)SettingsIO.hk_alarmoff);
            Ui.Raise(box, "OnKeyDown", hotkey);
            Assert.True(hotkey.SuppressKeyPress);
        }

        [Fact]
        public void EscSavesTheSettingsAndTheMessageAndEnds()
        {
            Control<SmoothTextBox>("ed_message").Text = "Bye";
            SettingsIO.volume = 70;
            Ui.Key(form, Keys.Escape);

            Assert.True(form.IsDisposed);
            SettingsIO.ConfigLoad();
            Assert.Equal("Bye", SettingsIO.message);
            Assert.Equal(70, SettingsIO.volume);
        }
    }
}
