/*
 * Runs a desktop alarm clock that arms one alarm, either at a clock time or after a delay, rings
 * it with a sound file or beeps, and can hide in the system tray. A one-second timer started in
 * Form1_Shown hands each tick to the UI thread, where refreshTimerText repaints the clock, retries
 * a failed hotkey registration and moves Alarm.mode from 1 (armed) to 2 (ringing) once the target
 * second arrives, then calls DoAlarm. stopAlarm returns everything to mode 0. Global Ctrl+Alt
 * hotkeys, F1/F2/F3/Escape, the tray icon and the buttons all lead into the same DoAlarmAt,
 * DoAlarmIn, stopAlarm and ShowWin methods. Settings are read from the static SettingsIO.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Reflection;

namespace Alarm_v3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set when hotkey registration throws; while it is true, every timer tick tries to
        /// register the hotkeys again.
        /// </summary>
        private bool hookFailed = false;
        private KeyboardHook hook = new KeyboardHook();
        private Boolean startedMinimized = false;
        private SoundPlayer sound = new SoundPlayer();
        /// <summary>
        /// Created in DoAlarm for each beeping alarm; its callback loopBeep runs on a thread-pool
        /// thread and disposes the timer once the alarm is no longer ringing.
        /// </summary>
        private System.Threading.Timer timerBeep;
        private int beepPlayCount;
        /// <summary>
        /// Whole UTC seconds at the previous due check. It starts at 0, so the first check sees a
        /// huge gap, which does no harm because Alarm.mode is still 0 then.
        /// </summary>
        private long lastCheckSecond;
        /// <summary>
        /// The latest alarm dialog, kept so Form1_Resize can close it when the window is minimized.
        /// </summary>
        private AlarmForm frm;

        public Form1()
        {
            InitializeComponent();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            // DoubleBuffered is not public, so reflection sets it on each Smooth control, which is
            // repainted every second.
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, txt_time, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, bt_alarm_at, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, bt_alarm_in, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, bt_settings, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, bt_message, new object[] { true });

            // This items are not recognized in the designer
            bt_alarm_at.Text = "Alarm at";
            bt_alarm_at.HotkeyText = "F1";
            bt_alarm_in.Text = "Alarm in";
            bt_alarm_in.HotkeyText = "F2";
            bt_settings.BackgroundImageLayout = ImageLayout.Center;
            bt_message.BackgroundImageLayout = ImageLayout.Center;

            // Starts idle and paints the clock once before the config is loaded; hookFailed is
            // still false here, so this call does not try to register hotkeys.
            Alarm.mode = 0;
            refreshTimerText();
            SettingsIO.ConfigLoad();
            if (SettingsIO.message.Length != 0)
            {
                ed_message.Text = SettingsIO.message;
            }
            else
            {
                ed_message.Text = "Your message";
            }
            ed_message.SelectionStart = 0;
            ed_message.SelectionLength = 0;

            // Both hotkeys are Ctrl+Alt plus a key code stored as an int in SettingsIO and cast to
            // Keys. If either registration throws, hookFailed hands the work to the per-tick
            // retry.
            try
            {
                hook.KeyPressed += new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);
                hook.RegisterHotKey(Alarm_v3.ModifierKeys.Alt | Alarm_v3.ModifierKeys.Control, (System.Windows.Forms.Keys)SettingsIO.hk_alarmoff);
                hook.RegisterHotKey(Alarm_v3.ModifierKeys.Alt | Alarm_v3.ModifierKeys.Control, (System.Windows.Forms.Keys)SettingsIO.hk_restoretray);
            }
            catch
            {
                hookFailed = true;
            }
        }

        private void hook_KeyPressed(object sender, KeyPressedEventArgs e)
        {
            // The alarm-off combination acts only while an alarm is armed or ringing. The restore
            // combination toggles between minimized, which Form1_Resize turns into hidden, and
            // shown.
            if ((int)e.Key == SettingsIO.hk_alarmoff && Alarm.mode != 0)
            {
                stopAlarm();
            }
            if ((int)e.Key == SettingsIO.hk_restoretray)
            {
                if (WindowState != FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Minimized;
                }
                else
                {
                    ShowWin();
                }
            }
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // The balloon names the alarm-off key as KeysConverter spells it, with its first
            // letter raised by FirstCharToUpper.
            KeysConverter converter = new KeysConverter();
            string combo = converter.ConvertToString(SettingsIO.hk_alarmoff);

            notifyIcon1.BalloonTipTitle = "Press Ctrl + Alt + " + FirstCharToUpper(combo) + " to stop an active alarm.";
            notifyIcon1.BalloonTipText = "This key combination works in all overlay programs.";
            notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
            notifyIcon1.ShowBalloonTip(500);

            System.Timers.Timer t;
            t = new System.Timers.Timer(1000);
            t.Elapsed += new ElapsedEventHandler(loop);
            t.Start();

            // Workaround to start the program minimized
            if (FormWindowState.Minimized == WindowState)
            {
                startedMinimized = true;
            }
            else
            {
                // A window that is already minimized at startup is left hidden, with only the tray
                // icon showing. Otherwise ShowWin makes the form visible, because the designer
                // starts it at Opacity 0.
                ShowWin();
            }
            this.CenterToScreen();
        }

        /// <summary>
        /// Returns "" for null or empty input; otherwise it uppercases only the first character, so
        /// "abc" becomes "Abc".
        /// </summary>
        public static string FirstCharToUpper(string input)
        {
            if (String.IsNullOrEmpty(input))
                return "";
            else
                return input.First().ToString().ToUpper() + input.Substring(1);
        }

        private void loop(Object source, ElapsedEventArgs e)
        {
            try
            {
                // The timer thread cannot touch controls, so the work is invoked on the UI thread.
                // Exceptions, such as those from a form that is already disposed, are swallowed.
                this.Invoke(new MethodInvoker(delegate() { refreshTimerText(); }));
            }
            catch { }
        }

        private void refreshTimerText_()
        {
            // Paints the clock panel by mode. Mode 0 is grey with the current time. Mode 1 is
            // blue, with the value from Alarm.getCurrentAlarmIn in Text2 and the target time in
            // Text3. Mode 2 is red, with Text2 fixed at zero. Each field is padded to two digits,
            // so 7:05:09 shows as "07 : 05 : 09".
            DateTime d = DateTime.Now;
            if (Alarm.mode == 0)
            {
                txt_time.BackColor = ColorTranslator.FromHtml("#636363");
                txt_time.Text1 = d.Hour.ToString("D2") + " : " + d.Minute.ToString("D2") + " : " + d.Second.ToString("D2");
            }
            else if (Alarm.mode == 1)
            {
                txt_time.BackColor = ColorTranslator.FromHtml("#007ACC");
                Alarm.getCurrentAlarmIn();
                txt_time.Text1 = d.Hour.ToString("D2") + " : " + d.Minute.ToString("D2") + " : " + d.Second.ToString("D2");
                txt_time.Text2 = Alarm.cur_ai_h.ToString("D2") + " : " + Alarm.cur_ai_m.ToString("D2") + " : " + Alarm.cur_ai_s.ToString("D2");
                txt_time.Text3 = Alarm.aa_h.ToString("D2") + " : " + Alarm.aa_m.ToString("D2") + " : " + Alarm.aa_s.ToString("D2");
            }
            else if (Alarm.mode == 2)
            {
                txt_time.BackColor = ColorTranslator.FromHtml("#CC0000");
                txt_time.Text1 = d.Hour.ToString("D2") + " : " + d.Minute.ToString("D2") + " : " + d.Second.ToString("D2");
                txt_time.Text2 = "00 : 00 : 00";
                txt_time.Text3 = Alarm.aa_h.ToString("D2") + " : " + Alarm.aa_m.ToString("D2") + " : " + Alarm.aa_s.ToString("D2");
            }
            try { txt_time.Refresh(); }
            catch { }
        }

        private void refreshTimerText()
        {
            refreshTimerText_();

            if (hookFailed)
            {
                // Retry path: the old hook is disposed and a new one is built with both
                // combinations. Success clears hookFailed; another failure leaves it set for the
                // next tick.
                try
                {
                    if (hook != null)
                    {
                        hook.Dispose();
                    }
                    hook = new KeyboardHook();
                    hook.KeyPressed += new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);
                    hook.RegisterHotKey(Alarm_v3.ModifierKeys.Alt | Alarm_v3.ModifierKeys.Control, (System.Windows.Forms.Keys)SettingsIO.hk_alarmoff);
                    hook.RegisterHotKey(Alarm_v3.ModifierKeys.Alt | Alarm_v3.ModifierKeys.Control, (System.Windows.Forms.Keys)SettingsIO.hk_restoretray);
                    hookFailed = false;
                }
                catch
                {
                    hookFailed = true;
                }
            }

            DateTime d = DateTime.Now;
            int h = d.Hour;
            int m = d.Minute;
            int s = d.Second;
            // a late tick may skip the alarm second: it is due when it came since the previous check
            long second = d.ToUniversalTime().Ticks / TimeSpan.TicksPerSecond;
            // sinceAlarm counts the seconds from the alarm time to now on a 24-hour circle. With
            // the alarm at 07:00:00, now 07:00:01 gives 1 and now 06:59:59 gives 86399. With the
            // alarm at 23:59:59, now 00:00:00 gives 1 across midnight.
            int sinceAlarm = (h * 3600 + m * 60 + s - (Alarm.aa_h * 3600 + Alarm.aa_m * 60 + Alarm.aa_s) + 86400) % 86400;
            // The alarm is due when less time has passed since it than since the last check,
            // counting that gap as at least 1. An on-time tick at 07:00:00 gives 0 < 1. A late
            // tick at 07:00:01 after a check at 06:59:59 gives 1 < 2. The next tick at 07:00:02
            // gives 2 < 1, which is false. A clock turned back gives a negative gap, which Max
            // raises to 1.
            bool due = sinceAlarm < Math.Max(1, second - lastCheckSecond);
            lastCheckSecond = second;
            // Only an armed alarm can fire. Mode 2 is set before the repaint, so the red ringing
            // view shows, and the countdown fields are zeroed.
            if (Alarm.mode == 1 && due)
            {
                Alarm.mode = 2;
                refreshTimerText_();
                notifyIcon1.Text = "Alarm";
                Alarm.cur_ai_h = 0;
                Alarm.cur_ai_m = 0;
                Alarm.cur_ai_s = 0;
                DoAlarm();
            }
            // DoAlarm sets songEnded when the sound file cannot be read. The alarm is then stopped
            // on the next tick, and the flag is cleared afterwards so it cannot stop a later
            // alarm.
            if (sound.songEnded)
            {
                stopAlarm();
                sound.songEnded = false;
            }
        }

        private void DoAlarm()
        {
            notifyIcon1.Icon = Properties.Resources.alarm;
            
            // A file plays only when sound is on and beep is off; every other combination beeps.
            // If the file does not exist, nothing plays and the alarm stays in mode 2 until it is
            // stopped.
            if (SettingsIO.sound && !SettingsIO.beep)
            {
                if (File.Exists(SettingsIO.soundpath))
                {
                    try
                    {
                        sound.LoadSong(SettingsIO.soundpath);
                        sound.PlaySong();
                    }
                    catch
                    {
                        sound.songEnded = true; // a file that can't be read ends as a song that can't start
                    }
                }
            }
            else
            {
                beepPlayCount = 0;
                // The first beep comes after 10 ms, then one callback every 800 ms. Each beep
                // lasts 750 ms, so the beeps run almost back to back.
                timerBeep = new System.Threading.Timer(loopBeep, null, 10, 800);
            }
            if (SettingsIO.bringtop)
            {
                ShowWin();
            }
            if (SettingsIO.balloon)
            {
                notifyIcon1.BalloonTipIcon = ToolTipIcon.None;

                // The balloon uses the Info icon only on Windows NT 6.2.9200 or later, and no icon
                // on older systems.
                Version requiredSystemVer = new Version(6, 2, 9200, 0);
                if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= requiredSystemVer)
                {
                    notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                }

                // A blank message gives an untitled balloon that reads "Alarm"; otherwise the
                // message becomes the text under the title "Alarm".
                if (!String.IsNullOrWhiteSpace(ed_message.Text))
                {
                    notifyIcon1.BalloonTipTitle = "Alarm";
                    notifyIcon1.BalloonTipText = ed_message.Text;
                }
                else
                {
                    notifyIcon1.BalloonTipTitle = "";
                    notifyIcon1.BalloonTipText = "Alarm";
                }
                notifyIcon1.ShowBalloonTip(1000);
            }
            if (SettingsIO.runfile)
            {
                if (File.Exists(SettingsIO.runpath))
                {
                    // The working directory is switched to the file's folder while the process
                    // starts, then restored, so the started program inherits its own folder as
                    // current.
                    String olddir = Directory.GetCurrentDirectory();
                    Directory.SetCurrentDirectory(Path.GetDirectoryName(SettingsIO.runpath));
                    Process.Start(SettingsIO.runpath);
                    Directory.SetCurrentDirectory(olddir);
                }
            }
        }

        private void doBeep()
        {
            // Volume 0 to 100 maps linearly to a pitch of 500 to 2000 Hz, so volume 50 beeps at
            // 1250 Hz. Console.Beep blocks this timer thread for the 750 ms.
            Console.Beep(ConvertRange(0, 100, 500, 2000, SettingsIO.volume), 750);
        }

        private void loopBeep(object sender)
        {
            // With looping on and the count option off, beeps repeat while Alarm.mode is 2.
            // Otherwise at most playxtimes_count beeps play: with a count of 3, callbacks one to
            // three beep and the fourth stops the alarm.
            if (SettingsIO.loop && !SettingsIO.playxtimes)
            {
                if (Alarm.mode == 2)
                {
                    doBeep();
                }
                else
                {
                    timerBeep.Dispose();
                }
            }
            else
            {
                if (beepPlayCount < SettingsIO.playxtimes_count)
                {
                    beepPlayCount++;
                    if (Alarm.mode == 2)
                    {
                        doBeep();
                    }
                    else
                    {
                        timerBeep.Dispose();
                    }
                }
                else
                {
                    try
                    {
                        // stopAlarm changes controls, so it runs on the UI thread. It sets
                        // Alarm.mode to 0, and the check below then disposes this timer.
                        this.Invoke(new MethodInvoker(delegate() { stopAlarm(); }));
                    }
                    catch{}
                }
            }
           if (Alarm.mode == 0)
            {
                timerBeep.Dispose();
            }
        }

        /// <summary>
        /// Maps a value linearly from one range to another and truncates toward zero.
        /// ConvertRange(0, 100, 500, 2000, 50) uses scale 15 and returns 1250. Values outside the
        /// first range are extrapolated, not clamped.
        /// </summary>
        public static int ConvertRange(
            int originalStart, int originalEnd, // original range
            int newStart, int newEnd, // desired range
            int value) // value to convert
        {
            double scale = (double)(newEnd - newStart) / (originalEnd - originalStart);
            return (int)(newStart + ((value - originalStart) * scale));
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall) return; // raised again by the Application.Exit below
            // Stops the sound, saves the typed message with the rest of the config and removes the
            // tray icon, then exits. The Exit menu item and Escape also call this handler directly
            // with a new FormClosingEventArgs, and it never cancels the close.
            sound.StopSong();
            sound.Dispose();
            SettingsIO.message = ed_message.Text;
            SettingsIO.ConfigSave();
            notifyIcon1.Visible = false;
            notifyIcon1.Icon = null;
            Application.Exit();
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            // Any button but the right one toggles the window: a shown window is minimized, which
            // Form1_Resize turns into hiding, and a minimized one is restored. Right clicks open
            // the context menu set in the designer.
            if (e.Button != MouseButtons.Right)
            {
                if (WindowState != FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Minimized;
                }
                else
                {
                    ShowWin();
                }
            }
        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowWin();
        }

        private void ShowWin()
        {
            // Sets Opacity to 1, restores the window, puts it back in the taskbar and raises it.
            Show();
            Opacity = 1;
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
            BringToFront();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form1_FormClosing(sender, new FormClosingEventArgs(CloseReason.None, true));
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // Minimizing always ends in hiding to the tray. An open alarm dialog is closed and the
            // text selection is cleared before the window hides.
            if (FormWindowState.Minimized == WindowState)
            {
                if (frm != null)
                {
                    frm.Close();
                }
                ed_message.SelectionLength = 0;
                this.Hide();
            }
        }

        private void bt_alarm_at_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                DoAlarmAt();
            }
        }

        private void bt_alarm_in_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                DoAlarmIn();
            }
        }

        private void DoAlarmAt()
        {
            // When idle, this opens the dialog. With an alarm armed or ringing, the same button
            // works as "Alarm off".
            if (Alarm.mode == 0)
            {
                // Alarm.modus is set to 1 here, and to 2 in DoAlarmIn, before the shared AlarmForm
                // opens.
                Alarm.modus = 1;
                // The button is drawn pressed while the modal dialog is open and released once the
                // dialog returns.
                bt_alarm_at._mouseDown = true;
                bt_alarm_at.Refresh();
                frm = new AlarmForm();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.Text = "Alarm at";
                frm.ShowDialog();
                bt_alarm_at._mouseDown = false;
                // On OK the clock is repainted and the tray tooltip shows the target hour and
                // minute. The button becomes "Alarm off" on F3, and the other alarm button and
                // settings stay disabled until stopAlarm enables them again.
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    refreshTimerText();
                    notifyIcon1.Text = "Alarm at " + Alarm.aa_h.ToString("D2") + ":" + Alarm.aa_m.ToString("D2");
                    bt_alarm_at.flag = 1;
                    bt_alarm_at.Text = "Alarm off";
                    bt_alarm_at.HotkeyText = "F3";
                    bt_alarm_in.Enabled = false;
                    bt_settings.Enabled = false;
                    ed_message.SelectAll();
                    ed_message.Focus();
                }
                this.Refresh();
            }
            else
            {
                stopAlarm();
            }
        }

        private void DoAlarmIn()
        {
            // Mirrors DoAlarmAt for the delay dialog; the tray tooltip still shows the resulting
            // target time from the Alarm.aa fields.
            if (Alarm.mode == 0)
            {
                Alarm.modus = 2;
                bt_alarm_in._mouseDown = true;
                bt_alarm_in.Refresh();
                frm = new AlarmForm();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.Text = "Alarm in";
                frm.ShowDialog();
                bt_alarm_in._mouseDown = false;
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    refreshTimerText();
                    notifyIcon1.Text = "Alarm at " + Alarm.aa_h.ToString("D2") + ":" + Alarm.aa_m.ToString("D2");
                    bt_alarm_in.flag = 1;
                    bt_alarm_in.Text = "Alarm off";
                    bt_alarm_in.HotkeyText = "F3";
                    bt_alarm_at.Enabled = false;
                    bt_settings.Enabled = false;
                    ed_message.SelectAll();
                    ed_message.Focus();
                }
                this.Refresh();
            }
            else
            {
                stopAlarm();
            }
        }

        private void stopAlarm()
        {
            // Returns every alarm control to idle: mode 0, the off icon, the first labels and
            // hotkeys, all three buttons enabled and the flags cleared. Then the player is stopped
            // and disposed.
            Alarm.mode = 0;
            notifyIcon1.Icon = Properties.Resources.alarmoff;
            notifyIcon1.Text = "Alarm";
            bt_alarm_at.Text = "Alarm at";
            bt_alarm_at.HotkeyText = "F1";
            bt_alarm_in.Text = "Alarm in";
            bt_alarm_in.HotkeyText = "F2";
            bt_alarm_at.Enabled = true;
            bt_alarm_in.Enabled = true;
            bt_settings.Enabled = true;
            bt_alarm_at.flag = 0;
            bt_alarm_in.flag = 0;
            refreshTimerText_();
            sound.StopSong();
            sound.Dispose();
            this.Refresh();
        }

        private void bt_message_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        private void ed_message_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter minimizes the window instead of adding a line to the multiline box.
            if (e.KeyCode == Keys.Enter)
            {
                WindowState = FormWindowState.Minimized;
                e.SuppressKeyPress = true;
            }

            // Keeps the two global Ctrl+Alt combinations from typing their key into the box.
            if (e.Modifiers == (Keys.Control | Keys.Alt) & (int)e.KeyCode == SettingsIO.hk_restoretray ||
                e.Modifiers == (Keys.Control | Keys.Alt) & (int)e.KeyCode == SettingsIO.hk_alarmoff)
            {
                e.SuppressKeyPress = true;
            }
            // Ctrl+Backspace deletes the word before the caret, together with the spaces after it.
            // With "hello world  " and the caret at 13, pos backs over the spaces to 11, the last
            // space before that is at 5, and the 7 characters from 6 are removed, leaving "hello
            // ". With the caret at 0 the length is 0 and nothing is removed.
            if (e.KeyCode == Keys.Back && e.Control)
            {
                if (ed_message.SelectionLength != ed_message.TextLength)
                {
                    e.SuppressKeyPress = true;
                    int pos = ed_message.SelectionStart;
                    while (pos > 0 && ed_message.Text.Substring(pos - 1, 1) == " ")
                    {
                        pos--;
                    }
                    int pos2 = -1;
                    if (pos != 0)
                    {
                        pos2 = ed_message.Text.LastIndexOf(' ', pos - 1);
                    }
                    ed_message.Select(pos2 + 1, ed_message.SelectionStart - pos2 - 1);
                    ed_message.SelectedText = "";
                }
                else
                {
                    // When the whole text is selected, the box is simply emptied.
                    e.SuppressKeyPress = true;
                    ed_message.Text = "";
                }
            }
            if (e.KeyCode == Keys.A && e.Control)
            {
                ed_message.SelectAll(); ed_message.Focus();
            }
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form even while the message box has focus.
            // F1 and F2 start an alarm only when idle; F3 stops one only while it is armed or
            // ringing.
            if (e.KeyCode == Keys.F1 && Alarm.mode == 0)
            {
                DoAlarmAt();
            }
            if (e.KeyCode == Keys.F2 && Alarm.mode == 0)
            {
                DoAlarmIn();
            }
            if (e.KeyCode == Keys.F3 && Alarm.mode != 0)
            {
                stopAlarm();
            }
            if (e.KeyCode == Keys.Escape)
            {
                Form1_FormClosing(sender, new FormClosingEventArgs(CloseReason.None, false));
            }
        }

        private void bt_settings_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                try
                {
                    // The hotkey object is disposed before the dialog opens. Afterwards it is
                    // rebuilt with the key codes SettingsIO holds once the dialog has closed, and
                    // any failure falls back on the per-tick retry through hookFailed.
                    hook.Dispose();
                }
                catch
                {
                }

                SettingsForm frm = new SettingsForm();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                try
                {
                    hook.Dispose(); // a retry may have made another hook while the dialog was open
                    hook = new KeyboardHook();
                    hook.KeyPressed += new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);
                    hook.RegisterHotKey(Alarm_v3.ModifierKeys.Alt | Alarm_v3.ModifierKeys.Control, (System.Windows.Forms.Keys)SettingsIO.hk_alarmoff);
                    hook.RegisterHotKey(Alarm_v3.ModifierKeys.Alt | Alarm_v3.ModifierKeys.Control, (System.Windows.Forms.Keys)SettingsIO.hk_restoretray);
                }
                catch
                {
                    hookFailed = true;
                }
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }
    }
}
