/*
 * Shows and edits the alarm settings kept in static SettingsIO fields. The constructor copies each
 * value into the custom controls, and the FormClosing handler copies them back only when the user
 * closes the window. The radio controls form two groups: beep or sound file, and loop or play x
 * times. Each click handler checks its own control and unchecks its partner, so each pair behaves
 * as one choice. Hotkey capture is a small state machine in hk_set: clicking a hotkey checkbox
 * sets it to 1 or 2 and disables the other inputs, and the next key release, caught through
 * KeyPreview, stores the key and resets the state. Closing is refused while a capture is pending.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace Alarm_v3
{
    public class SettingsForm : Form
    {
        private System.ComponentModel.IContainer components;
        private SmoothRadio rad_sound;
        private SmoothRadio rad_beep;
        private SmoothRadio rad_soundloop;
        private SmoothCheckbox chk_bringtop;
        private SmoothRadio rad_soundplayxtimes;
        private SmoothCheckbox chk_run;
        private SmoothTextBoxPadding ed_soundpath;
        private SmoothCheckbox bt_browsesound;
        private SmoothTextBoxPadding ed_playxtimes;
        private SmoothRadio smoothRadio1;
        private SmoothTextBoxPadding ed_volume;
        private SmoothTextBoxPadding ed_runpath;
        private SmoothCheckbox bt_browserun;
        private SmoothCheckbox chk_balloon;
        private SmoothCheckbox chk_hk_alarmoff;
        private SmoothCheckbox chk_hk_restoretray;
        private SmoothTextBoxPadding ed_hk_alarmoff;
        private SmoothTextBoxPadding ed_hk_restoretray;
        /// <summary>
        /// Captions of the two hotkey checkboxes, copied once at the end of the constructor.
        /// </summary>
        private string hk_ao_txt, hk_rt_txt;
        /// <summary>
        /// Hotkey capture state: 0 means idle, 1 waits for the alarm-off key, 2 waits for the
        /// toggle-visibility key. The checkbox click handlers set it, SettingsForm_KeyUp consumes
        /// it and resets it to 0, and FormClosing checks it.
        /// </summary>
        private int hk_set = 0;

        public SettingsForm()
        {
            InitializeComponent();
            // InitializeComponent leaves AutoScaleMode as Inherit, so this switches the form to
            // DPI scaling against the 96 DPI baseline. For example, at 144 DPI every size and
            // position grows by a factor of 1.5.
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi; 

            //From http://stackoverflow.com/questions/2612487/how-to-fix-the-flickering-in-user-controls
            //for child panels
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, rad_beep, new object[] { true });
            // DoubleBuffered is protected, so it is set through reflection with NonPublic binding.
            // The setter is looked up on typeof(Panel), so each control passed in must be a Panel
            // or derive from one, or the call throws.
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, rad_sound, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, rad_soundloop, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, rad_soundplayxtimes, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, bt_browserun, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, bt_browsesound, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, ed_hk_alarmoff, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, ed_hk_restoretray, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, ed_playxtimes, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, ed_runpath, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, ed_soundpath, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, ed_volume, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, smoothRadio1, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, chk_balloon, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, chk_bringtop, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, chk_hk_alarmoff, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, chk_hk_restoretray, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, chk_run, new object[] { true });

            // Limits typed length to two digits for the play count and three for volume.
            // FormClosing still clamps the values, so a typed 250 is saved as 100.
            ed_playxtimes.tb.MaxLength = 2;
            ed_volume.tb.MaxLength = 3;

            // Each radio is loaded on its own. Nothing here forces exactly one control of a pair
            // to be checked.
            ed_soundpath.tb.Text = SettingsIO.soundpath;
            rad_sound.Checked = SettingsIO.sound;
            rad_beep.Checked = SettingsIO.beep;
            rad_soundplayxtimes.Checked = SettingsIO.playxtimes;
            rad_soundloop.Checked = SettingsIO.loop;
            ed_playxtimes.tb.Text = SettingsIO.playxtimes_count.ToString();
            ed_volume.tb.Text = SettingsIO.volume.ToString();
            chk_run.Checked = SettingsIO.runfile;
            ed_runpath.tb.Text = SettingsIO.runpath;
            chk_bringtop.Checked = SettingsIO.bringtop;
            chk_balloon.Checked = SettingsIO.balloon;
            // Both hotkey checkboxes start unchecked to match hk_set being 0, meaning no capture
            // is pending.
            chk_hk_alarmoff.Checked = false;
            chk_hk_restoretray.Checked = false;
            refreshHk();
            hk_ao_txt = chk_hk_alarmoff.Text_;
            hk_rt_txt = chk_hk_restoretray.Text_;
        }

        /// <summary>
        /// Shows both stored key codes as "Ctrl + Alt + " followed by the key name. KeysConverter
        /// turns the int code into its Keys name, and Form1.FirstCharToUpper adjusts the first
        /// letter. It runs at construction and after each capture.
        /// </summary>
        private void refreshHk()
        {
            KeysConverter kc = new KeysConverter();
            string s1 = kc.ConvertToString(SettingsIO.hk_alarmoff);
            string s2 = kc.ConvertToString(SettingsIO.hk_restoretray);
            ed_hk_alarmoff.tb.Text = "Ctrl + Alt + " + Form1.FirstCharToUpper(s1);
            ed_hk_restoretray.tb.Text = "Ctrl + Alt + " + Form1.FirstCharToUpper(s2);
        }

        /// <summary>
        /// Works with rad_sound_MouseClick as an exclusive pair. Both controls are refreshed so the
        /// one that was unchecked redraws at once.
        /// </summary>
        private void rad_beep_MouseClick(object sender, MouseEventArgs e)
        {
            rad_beep.Checked = true;
            rad_sound.Checked = false;
            rad_sound.Refresh();
            rad_beep.Refresh();
        }

        private void rad_sound_MouseClick(object sender, MouseEventArgs e)
        {
            rad_sound.Checked = true;
            rad_beep.Checked = false;
            rad_beep.Refresh();
            rad_sound.Refresh();
        }

        /// <summary>
        /// Works with rad_soundplayxtimes_MouseClick as the second exclusive pair, using the same
        /// check, uncheck and refresh steps.
        /// </summary>
        private void rad_soundloop_MouseClick(object sender, MouseEventArgs e)
        {
            rad_soundloop.Checked = true;
            rad_soundplayxtimes.Checked = false;
            rad_soundplayxtimes.Refresh();
            rad_soundloop.Refresh();
        }

        private void rad_soundplayxtimes_MouseClick(object sender, MouseEventArgs e)
        {
            rad_soundplayxtimes.Checked = true;
            rad_soundloop.Checked = false;
            rad_soundplayxtimes.Refresh();
            rad_soundloop.Refresh();
            // Selects the count and focuses its box, so typing replaces the old number.
            ed_playxtimes.tb.SelectAll();
            ed_playxtimes.tb.Focus();
        }

        private void bt_browsesound_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click opens the dialog.
            if (e.Button != MouseButtons.Left) return;

            OpenFileDialog fd = new OpenFileDialog();
            // The filter restricts the picker to four extensions. A path typed by hand is not
            // checked against it.
            fd.Filter = "Audio Files (*.wav ; *.mp3 ; *.ogg ; *.aiff)|*.wav;*.mp3;*.ogg;*.aiff";

            if (fd.ShowDialog() == DialogResult.OK)
            {
                // Moves the caret to the end so the file name at the tail of a long path stays
                // visible. Picking a file also switches the mode to sound.
                ed_soundpath.tb.Text = fd.FileName;
                ed_soundpath.tb.SelectionStart = ed_soundpath.tb.TextLength;
                ed_soundpath.tb.SelectionLength = 0;
                ed_soundpath.tb.Focus();
                rad_sound.Checked = true;
                rad_beep.Checked = false;
                rad_sound.Refresh();
                rad_beep.Refresh();
            }
            // The dialog is disposed whether or not the user chose a file.
            fd.Dispose();
        }

        private void bt_browsesound_OnChecked(object sender, CheckboxEventArgs e)
        {
            // The browse control is a SmoothCheckbox used as a push button. Whenever it becomes
            // checked it is unchecked again, so it never stays checked.
            if (e.checkedState) bt_browsesound.Checked = false;
        }

        private void bt_browserun_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "All Files (*.*) |*.*";

            if (fd.ShowDialog() == DialogResult.OK)
            {
                ed_runpath.tb.Text = fd.FileName;
                ed_runpath.tb.SelectionStart = ed_runpath.tb.TextLength;
                ed_runpath.tb.SelectionLength = 0;
                ed_runpath.tb.Focus();
                // Choosing a program also ticks "Run file on alarm", so the picked path takes
                // effect.
                chk_run.Checked = true;
                chk_run.Refresh();
            }
            fd.Dispose();
        }

        private void bt_browserun_OnChecked(object sender, CheckboxEventArgs e)
        {
            if (e.checkedState) bt_browserun.Checked = false;
        }

        private void chk_hk_alarmoff_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // Enters capture mode 1 and disables every input, so the next key release can only end
            // the capture.
            hk_set = 1;
            EnDis(false);
            ed_hk_alarmoff.tb.Text = "Press a key ..";
        }

        private void chk_hk_restoretray_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            hk_set = 2;
            EnDis(false);
            ed_hk_restoretray.tb.Text = "Press a key ..";
        }

        /// <summary>
        /// Runs for every key release on the form because KeyPreview is on, but acts only while a
        /// capture is pending. A key equal to the other hotkey is rejected: the old value stays,
        /// yet the capture still ends. For example, if the toggle key is R and R is pressed while
        /// capturing alarm-off, hk_alarmoff is unchanged and both boxes show their previous keys.
        /// </summary>
        private void SettingsForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (hk_set != 0)
            {
                if (hk_set == 1 && e.KeyValue != SettingsIO.hk_restoretray)
                    SettingsIO.hk_alarmoff = e.KeyValue;
                if (hk_set == 2 && e.KeyValue != SettingsIO.hk_alarmoff)
                    SettingsIO.hk_restoretray = e.KeyValue;

                refreshHk();
                // Clears whichever hotkey checkbox the starting click left checked.
                chk_hk_alarmoff.Checked = false;
                chk_hk_restoretray.Checked = false;
                chk_hk_alarmoff.Refresh();
                chk_hk_restoretray.Refresh();
                // Clears the selection in both read-only boxes so the refreshed text shows with no
                // highlight.
                ed_hk_alarmoff.tb.SelectionStart = 0;
                ed_hk_alarmoff.tb.SelectionLength = 0;
                ed_hk_restoretray.tb.SelectionStart = 0;
                ed_hk_restoretray.tb.SelectionLength = 0;
                // Inputs are enabled again before the state returns to 0, which lets the form
                // close again.
                EnDis(true);
                hk_set = 0;
            }
        }

        private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user saves. Other close reasons, such as WindowsShutDown
            // or ApplicationExitCall, leave SettingsIO unchanged. Hotkeys are not saved here
            // because KeyUp writes them straight away.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (hk_set == 0)
                {
                    SettingsIO.balloon = chk_balloon.Checked;
                    SettingsIO.beep = rad_beep.Checked;
                    SettingsIO.bringtop = chk_bringtop.Checked;
                    SettingsIO.loop = rad_soundloop.Checked;
                    SettingsIO.playxtimes = rad_soundplayxtimes.Checked;
                    SettingsIO.runfile = chk_run.Checked;
                    SettingsIO.sound = rad_sound.Checked;
                    SettingsIO.soundpath = ed_soundpath.tb.Text;
                    SettingsIO.runpath = ed_runpath.tb.Text;
                    // Empty boxes are filled first, then the values are clamped. The text is
                    // rewritten so the parses below read the corrected value. For example, a play
                    // count of "0" becomes 1, an empty volume becomes 50, and "150" becomes 100.
                    if (ed_playxtimes.tb.TextLength == 0) ed_playxtimes.tb.Text = "1";
                    if (ed_volume.tb.TextLength == 0) ed_volume.tb.Text = "50";
                    if (int.Parse(ed_playxtimes.tb.Text) <= 0) ed_playxtimes.tb.Text = "1";
                    if (int.Parse(ed_volume.tb.Text) > 100) ed_volume.tb.Text = "100";
                    SettingsIO.playxtimes_count = int.Parse(ed_playxtimes.tb.Text);
                    SettingsIO.volume = int.Parse(ed_volume.tb.Text);
                }
                else e.Cancel = true;
            }
        }

        /// <summary>
        /// The control labelled Volume only moves focus to the volume box and selects its text. Its
        /// Checked value is set in InitializeComponent and never changed here.
        /// </summary>
        private void smoothRadio1_MouseClick(object sender, MouseEventArgs e)
        {
            ed_volume.tb.SelectAll();
            ed_volume.tb.Focus();
        }

        /// <summary>
        /// On every repaint the caret is pushed to the end of the text, keeping the end of a long
        /// path in view. When the text is empty, only the selection length is reset.
        /// </summary>
        private void ed_soundpath_Paint(object sender, PaintEventArgs e)
        {
            if (ed_soundpath.tb.TextLength > 0) ed_soundpath.tb.SelectionStart = ed_soundpath.tb.TextLength;
            ed_soundpath.tb.SelectionLength = 0;
        }

        private void ed_runpath_Paint(object sender, PaintEventArgs e)
        {
            if (ed_runpath.tb.TextLength > 0) ed_runpath.tb.SelectionStart = ed_runpath.tb.TextLength;
            ed_runpath.tb.SelectionLength = 0;
        }

        /// <summary>
        /// Sets Enabled on every input control at once. It is called with false when a capture
        /// starts and with true when it ends.
        /// </summary>
        private void EnDis(bool i)
        {
            rad_beep.Enabled = i;
            rad_sound.Enabled = i;
            rad_soundloop.Enabled = i;
            rad_soundplayxtimes.Enabled = i;
            chk_balloon.Enabled = i;
            chk_bringtop.Enabled = i;
            chk_hk_alarmoff.Enabled = i;
            chk_hk_restoretray.Enabled = i;
            chk_run.Enabled = i;
            ed_hk_alarmoff.Enabled = i;
            ed_hk_restoretray.Enabled = i;
            ed_playxtimes.Enabled = i;
            ed_runpath.Enabled = i;
            ed_soundpath.Enabled = i;
            ed_volume.Enabled = i;
            bt_browserun.Enabled = i;
            bt_browsesound.Enabled = i;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview set to true here is what lets SettingsForm_KeyUp receive keys while a child
        /// control has focus. FormClosing and KeyUp are also wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.ed_hk_restoretray = new SmoothTextBoxPadding();
            this.ed_hk_alarmoff = new SmoothTextBoxPadding();
            this.chk_hk_restoretray = new SmoothCheckbox();
            this.chk_hk_alarmoff = new SmoothCheckbox();
            this.chk_balloon = new SmoothCheckbox();
            this.bt_browserun = new SmoothCheckbox();
            this.ed_runpath = new SmoothTextBoxPadding();
            this.ed_volume = new SmoothTextBoxPadding();
            this.smoothRadio1 = new SmoothRadio();
            this.bt_browsesound = new SmoothCheckbox();
            this.ed_playxtimes = new SmoothTextBoxPadding();
            this.ed_soundpath = new SmoothTextBoxPadding();
            this.chk_run = new SmoothCheckbox();
            this.rad_soundplayxtimes = new SmoothRadio();
            this.chk_bringtop = new SmoothCheckbox();
            this.rad_soundloop = new SmoothRadio();
            this.rad_beep = new SmoothRadio();
            this.rad_sound = new SmoothRadio();
            this.SuspendLayout();
            // 
            // ed_hk_restoretray
            // 
            this.ed_hk_restoretray.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ed_hk_restoretray.ForeColor = System.Drawing.Color.Black;
            this.ed_hk_restoretray.Location = new System.Drawing.Point(171, 209);
            this.ed_hk_restoretray.Name = "ed_hk_restoretray";
            this.ed_hk_restoretray.NumOnly_ = false;
            this.ed_hk_restoretray.padH = 10;
            this.ed_hk_restoretray.ReadOnly_ = true;
            this.ed_hk_restoretray.Size = new System.Drawing.Size(172, 28);
            this.ed_hk_restoretray.TabIndex = 18;
            this.ed_hk_restoretray.Text_ = "Test";
            // 
            // ed_hk_alarmoff
            // 
            this.ed_hk_alarmoff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ed_hk_alarmoff.ForeColor = System.Drawing.Color.Black;
            this.ed_hk_alarmoff.Location = new System.Drawing.Point(138, 175);
            this.ed_hk_alarmoff.Name = "ed_hk_alarmoff";
            this.ed_hk_alarmoff.NumOnly_ = false;
            this.ed_hk_alarmoff.padH = 10;
            this.ed_hk_alarmoff.ReadOnly_ = true;
            this.ed_hk_alarmoff.Size = new System.Drawing.Size(205, 28);
            this.ed_hk_alarmoff.TabIndex = 17;
            this.ed_hk_alarmoff.Text_ = "Test";
            // 
            // chk_hk_restoretray
            // 
            this.chk_hk_restoretray.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.chk_hk_restoretray.Checked = false;
            this.chk_hk_restoretray.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chk_hk_restoretray.ForeColor = System.Drawing.Color.Black;
            this.chk_hk_restoretray.Location = new System.Drawing.Point(17, 209);
            this.chk_hk_restoretray.Name = "chk_hk_restoretray";
            this.chk_hk_restoretray.Padding = new System.Windows.Forms.Padding(5);
            this.chk_hk_restoretray.Size = new System.Drawing.Size(148, 28);
            this.chk_hk_restoretray.TabIndex = 16;
            this.chk_hk_restoretray.Text_ = "Toggle visibility hotkey";
            this.chk_hk_restoretray.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chk_hk_restoretray_MouseClick);
            // 
            // chk_hk_alarmoff
            // 
            this.chk_hk_alarmoff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.chk_hk_alarmoff.Checked = false;
            this.chk_hk_alarmoff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chk_hk_alarmoff.ForeColor = System.Drawing.Color.Black;
            this.chk_hk_alarmoff.Location = new System.Drawing.Point(17, 175);
            this.chk_hk_alarmoff.Name = "chk_hk_alarmoff";
            this.chk_hk_alarmoff.Padding = new System.Windows.Forms.Padding(5);
            this.chk_hk_alarmoff.Size = new System.Drawing.Size(115, 28);
            this.chk_hk_alarmoff.TabIndex = 15;
            this.chk_hk_alarmoff.Text_ = "Alarm off hotkey";
            this.chk_hk_alarmoff.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chk_hk_alarmoff_MouseClick);
            // 
            // chk_balloon
            // 
            this.chk_balloon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.chk_balloon.Checked = false;
            this.chk_balloon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chk_balloon.ForeColor = System.Drawing.Color.Black;
            this.chk_balloon.Location = new System.Drawing.Point(176, 130);
            this.chk_balloon.Name = "chk_balloon";
            this.chk_balloon.Padding = new System.Windows.Forms.Padding(5);
            this.chk_balloon.Size = new System.Drawing.Size(167, 28);
            this.chk_balloon.TabIndex = 13;
            this.chk_balloon.Text_ = "Balloon message on alarm";
            // 
            // bt_browserun
            // 
            this.bt_browserun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.bt_browserun.Checked = false;
            this.bt_browserun.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bt_browserun.ForeColor = System.Drawing.Color.Black;
            this.bt_browserun.Location = new System.Drawing.Point(283, 96);
            this.bt_browserun.Name = "bt_browserun";
            this.bt_browserun.Padding = new System.Windows.Forms.Padding(5);
            this.bt_browserun.Size = new System.Drawing.Size(60, 28);
            this.bt_browserun.TabIndex = 12;
            this.bt_browserun.Text_ = "Browse";
            this.bt_browserun.OnChecked += new Alarm_v3.SmoothCheckbox.CheckboxUpdateHandler(this.bt_browserun_OnChecked);
            this.bt_browserun.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bt_browserun_MouseClick);
            // 
            // ed_runpath
            // 
            this.ed_runpath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ed_runpath.ForeColor = System.Drawing.Color.Black;
            this.ed_runpath.Location = new System.Drawing.Point(141, 96);
            this.ed_runpath.Name = "ed_runpath";
            this.ed_runpath.NumOnly_ = false;
            this.ed_runpath.padH = 10;
            this.ed_runpath.ReadOnly_ = false;
            this.ed_runpath.Size = new System.Drawing.Size(136, 28);
            this.ed_runpath.TabIndex = 11;
            this.ed_runpath.Text_ = "Test";
            this.ed_runpath.Paint += new System.Windows.Forms.PaintEventHandler(this.ed_runpath_Paint);
            // 
            // ed_volume
            // 
            this.ed_volume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ed_volume.ForeColor = System.Drawing.Color.Black;
            this.ed_volume.Location = new System.Drawing.Point(294, 51);
            this.ed_volume.Name = "ed_volume";
            this.ed_volume.NumOnly_ = true;
            this.ed_volume.padH = 10;
            this.ed_volume.ReadOnly_ = false;
            this.ed_volume.Size = new System.Drawing.Size(49, 28);
            this.ed_volume.TabIndex = 10;
            this.ed_volume.Text_ = "Test";
            // 
            // smoothRadio1
            // 
            this.smoothRadio1.AutoSize = true;
            this.smoothRadio1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.smoothRadio1.Checked = true;
            this.smoothRadio1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.smoothRadio1.ForeColor = System.Drawing.Color.White;
            this.smoothRadio1.Location = new System.Drawing.Point(226, 51);
            this.smoothRadio1.Name = "smoothRadio1";
            this.smoothRadio1.Padding = new System.Windows.Forms.Padding(5);
            this.smoothRadio1.Size = new System.Drawing.Size(62, 28);
            this.smoothRadio1.TabIndex = 9;
            this.smoothRadio1.Text_ = "Volume";
            this.smoothRadio1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.smoothRadio1_MouseClick);
            // 
            // bt_browsesound
            // 
            this.bt_browsesound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.bt_browsesound.Checked = false;
            this.bt_browsesound.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bt_browsesound.ForeColor = System.Drawing.Color.Black;
            this.bt_browsesound.Location = new System.Drawing.Point(283, 17);
            this.bt_browsesound.Name = "bt_browsesound";
            this.bt_browsesound.Padding = new System.Windows.Forms.Padding(5);
            this.bt_browsesound.Size = new System.Drawing.Size(60, 28);
            this.bt_browsesound.TabIndex = 8;
            this.bt_browsesound.Text_ = "Browse";
            this.bt_browsesound.OnChecked += new Alarm_v3.SmoothCheckbox.CheckboxUpdateHandler(this.bt_browsesound_OnChecked);
            this.bt_browsesound.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bt_browsesound_MouseClick);
            // 
            // ed_playxtimes
            // 
            this.ed_playxtimes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ed_playxtimes.ForeColor = System.Drawing.Color.Black;
            this.ed_playxtimes.Location = new System.Drawing.Point(171, 51);
            this.ed_playxtimes.Name = "ed_playxtimes";
            this.ed_playxtimes.NumOnly_ = true;
            this.ed_playxtimes.padH = 10;
            this.ed_playxtimes.ReadOnly_ = false;
            this.ed_playxtimes.Size = new System.Drawing.Size(49, 28);
            this.ed_playxtimes.TabIndex = 7;
            this.ed_playxtimes.Text_ = "Test";
            // 
            // ed_soundpath
            // 
            this.ed_soundpath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ed_soundpath.ForeColor = System.Drawing.Color.Black;
            this.ed_soundpath.Location = new System.Drawing.Point(144, 17);
            this.ed_soundpath.Name = "ed_soundpath";
            this.ed_soundpath.NumOnly_ = false;
            this.ed_soundpath.padH = 10;
            this.ed_soundpath.ReadOnly_ = false;
            this.ed_soundpath.Size = new System.Drawing.Size(133, 28);
            this.ed_soundpath.TabIndex = 6;
            this.ed_soundpath.Text_ = "Test";
            this.ed_soundpath.Paint += new System.Windows.Forms.PaintEventHandler(this.ed_soundpath_Paint);
            // 
            // chk_run
            // 
            this.chk_run.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.chk_run.Checked = false;
            this.chk_run.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chk_run.ForeColor = System.Drawing.Color.Black;
            this.chk_run.Location = new System.Drawing.Point(17, 96);
            this.chk_run.Name = "chk_run";
            this.chk_run.Padding = new System.Windows.Forms.Padding(5);
            this.chk_run.Size = new System.Drawing.Size(118, 28);
            this.chk_run.TabIndex = 4;
            this.chk_run.Text_ = "Run file on alarm";
            // 
            // rad_soundplayxtimes
            // 
            this.rad_soundplayxtimes.AutoSize = true;
            this.rad_soundplayxtimes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rad_soundplayxtimes.Checked = false;
            this.rad_soundplayxtimes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.rad_soundplayxtimes.ForeColor = System.Drawing.Color.Black;
            this.rad_soundplayxtimes.Location = new System.Drawing.Point(75, 51);
            this.rad_soundplayxtimes.Name = "rad_soundplayxtimes";
            this.rad_soundplayxtimes.Padding = new System.Windows.Forms.Padding(5);
            this.rad_soundplayxtimes.Size = new System.Drawing.Size(90, 28);
            this.rad_soundplayxtimes.TabIndex = 4;
            this.rad_soundplayxtimes.Text_ = "Play x times";
            this.rad_soundplayxtimes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rad_soundplayxtimes_MouseClick);
            // 
            // chk_bringtop
            // 
            this.chk_bringtop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.chk_bringtop.Checked = false;
            this.chk_bringtop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chk_bringtop.ForeColor = System.Drawing.Color.Black;
            this.chk_bringtop.Location = new System.Drawing.Point(17, 130);
            this.chk_bringtop.Name = "chk_bringtop";
            this.chk_bringtop.Padding = new System.Windows.Forms.Padding(5);
            this.chk_bringtop.Size = new System.Drawing.Size(153, 28);
            this.chk_bringtop.TabIndex = 3;
            this.chk_bringtop.Text_ = "Show window on alarm";
            // 
            // rad_soundloop
            // 
            this.rad_soundloop.AutoSize = true;
            this.rad_soundloop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rad_soundloop.Checked = false;
            this.rad_soundloop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rad_soundloop.ForeColor = System.Drawing.Color.Black;
            this.rad_soundloop.Location = new System.Drawing.Point(17, 51);
            this.rad_soundloop.Name = "rad_soundloop";
            this.rad_soundloop.Padding = new System.Windows.Forms.Padding(5);
            this.rad_soundloop.Size = new System.Drawing.Size(52, 28);
            this.rad_soundloop.TabIndex = 2;
            this.rad_soundloop.Text_ = "Loop";
            this.rad_soundloop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rad_soundloop_MouseClick);
            // 
            // rad_beep
            // 
            this.rad_beep.AutoSize = true;
            this.rad_beep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rad_beep.Checked = false;
            this.rad_beep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.rad_beep.ForeColor = System.Drawing.Color.Black;
            this.rad_beep.Location = new System.Drawing.Point(17, 17);
            this.rad_beep.Name = "rad_beep";
            this.rad_beep.Padding = new System.Windows.Forms.Padding(5);
            this.rad_beep.Size = new System.Drawing.Size(52, 28);
            this.rad_beep.TabIndex = 1;
            this.rad_beep.Text_ = "Beep";
            this.rad_beep.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rad_beep_MouseClick);
            // 
            // rad_sound
            // 
            this.rad_sound.AutoSize = true;
            this.rad_sound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rad_sound.Checked = false;
            this.rad_sound.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rad_sound.ForeColor = System.Drawing.Color.Black;
            this.rad_sound.Location = new System.Drawing.Point(75, 17);
            this.rad_sound.Name = "rad_sound";
            this.rad_sound.Padding = new System.Windows.Forms.Padding(5);
            this.rad_sound.Size = new System.Drawing.Size(63, 28);
            this.rad_sound.TabIndex = 0;
            this.rad_sound.Text_ = "Sound";
            this.rad_sound.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rad_sound_MouseClick);
            // 
            // SettingsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 254);
            this.Controls.Add(this.ed_hk_restoretray);
            this.Controls.Add(this.ed_hk_alarmoff);
            this.Controls.Add(this.chk_hk_restoretray);
            this.Controls.Add(this.chk_hk_alarmoff);
            this.Controls.Add(this.chk_balloon);
            this.Controls.Add(this.bt_browserun);
            this.Controls.Add(this.ed_runpath);
            this.Controls.Add(this.ed_volume);
            this.Controls.Add(this.smoothRadio1);
            this.Controls.Add(this.bt_browsesound);
            this.Controls.Add(this.ed_playxtimes);
            this.Controls.Add(this.ed_soundpath);
            this.Controls.Add(this.chk_run);
            this.Controls.Add(this.rad_soundplayxtimes);
            this.Controls.Add(this.chk_bringtop);
            this.Controls.Add(this.rad_soundloop);
            this.Controls.Add(this.rad_beep);
            this.Controls.Add(this.rad_sound);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsForm_FormClosing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SettingsForm_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
