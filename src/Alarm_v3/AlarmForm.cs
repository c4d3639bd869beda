/*
 * A small fixed-size dialog where the user types hours and minutes and starts an alarm, either at
 * a clock time or after a span depending on Alarm.modus. The constructor builds the controls and
 * fills both fields with the last entry saved for the current mode. It then focuses the hours
 * field. Enter or a left click on Start runs StartAlarm, which checks both fields. A bad field is
 * refocused and left open. Valid input is stored back into Alarm's prev_ fields, the matching
 * Alarm start method is called, and the form closes with OK. Escape closes it with Cancel.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace Alarm_v3
{
    public class AlarmForm : Form
    {
        private SmoothText lbl_hours;
        private SmoothText lbl_minutes;
        private SmoothTextBoxPadding ed_hours;
        private SmoothTextBoxPadding ed_minutes;
        private SmoothButton bt_start;

        public AlarmForm()
        {
            InitializeComponent();
            // These lines override the Inherit mode that InitializeComponent sets, so the layout
            // scales with screen DPI.
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;

            // DoubleBuffered is a protected property, so it is set through reflection on the Panel
            // member; the calls depend on these controls being Panel instances.
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, ed_hours, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, ed_minutes, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, bt_start, new object[] { true });

            // Two characters fit any valid hour or minute; the range checks themselves are in
            // StartAlarm.
            ed_hours.tb.MaxLength = 2;
            ed_minutes.tb.MaxLength = 2;
            ed_hours.tb.TabStop = true;
            ed_minutes.tb.TabStop = true;

            // Alarm.modus: 1 = alarm at a clock time, 2 = alarm in a span; each mode offers its last entry again
            int h = Alarm.modus == 1 ? Alarm.prev_aa_h : Alarm.prev_ai_h;
            int m = Alarm.modus == 1 ? Alarm.prev_aa_m : Alarm.prev_ai_m;
            // An hour of -1 means nothing was saved for this mode, so both fields stay empty.
            if (h != -1)
            {
                ed_hours.tb.Text = h.ToString();
                ed_minutes.tb.Text = m.ToString();
            }
            SelectField(ed_hours);
        }

        private void SelectField(SmoothTextBoxPadding field)
        {
            // SelectAll means the first keystroke replaces a prefilled value instead of adding to
            // it.
            this.ActiveControl = field.tb;
            field.tb.SelectAll();
            field.tb.Focus();
        }

        private void StartAlarm()
        {
            int h, m;
            // Empty or non-numeric text fails TryParse just like an out-of-range value; for
            // example, "24" refocuses the hours field.
            if (!int.TryParse(ed_hours.tb.Text, out h) || h < 0 || h > 23)
            {
                SelectField(ed_hours);
                return;
            }
            // In span mode, 0 hours and 0 minutes is rejected, so a zero-length span refocuses the
            // minutes field.
            if (!int.TryParse(ed_minutes.tb.Text, out m) || m < 0 || m > 59 || (Alarm.modus == 2 && h == 0 && m == 0))
            {
                SelectField(ed_minutes);
                return;
            }

            // Storing the values before starting lets the next dialog in the same mode offer them
            // again.
            if (Alarm.modus == 1)
            {
                Alarm.prev_aa_h = h;
                Alarm.prev_aa_m = m;
                Alarm.startAlarmAt(h, m);
            }
            else
            {
                Alarm.prev_ai_h = h;
                Alarm.prev_ai_m = m;
                Alarm.startAlarmIn(h, m);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bt_start_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) StartAlarm();
        }

        private void AlarmForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // KeyPreview lets the form see Enter while a text box has focus; suppressing the
                // key stops the box from handling it as well.
                e.SuppressKeyPress = true;
                StartAlarm();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void InitializeComponent()
        {
            this.lbl_hours = new SmoothText();
            this.lbl_minutes = new SmoothText();
            this.ed_hours = new SmoothTextBoxPadding();
            this.ed_minutes = new SmoothTextBoxPadding();
            this.bt_start = new SmoothButton();
            this.SuspendLayout();
            // 
            // lbl_hours
            // 
            this.lbl_hours.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_hours.Location = new System.Drawing.Point(17, 17);
            this.lbl_hours.Name = "lbl_hours";
            this.lbl_hours.Size = new System.Drawing.Size(80, 20);
            this.lbl_hours.TabIndex = 0;
            this.lbl_hours.Text = "Hours";
            // 
            // lbl_minutes
            // 
            this.lbl_minutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_minutes.Location = new System.Drawing.Point(103, 17);
            this.lbl_minutes.Name = "lbl_minutes";
            this.lbl_minutes.Size = new System.Drawing.Size(80, 20);
            this.lbl_minutes.TabIndex = 1;
            this.lbl_minutes.Text = "Minutes";
            // 
            // ed_hours
            // 
            this.ed_hours.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ed_hours.ForeColor = System.Drawing.Color.Black;
            this.ed_hours.Location = new System.Drawing.Point(17, 40);
            this.ed_hours.Name = "ed_hours";
            this.ed_hours.NumOnly_ = true;
            this.ed_hours.padH = 10;
            this.ed_hours.ReadOnly_ = false;
            this.ed_hours.Size = new System.Drawing.Size(80, 28);
            this.ed_hours.TabIndex = 2;
            // 
            // ed_minutes
            // 
            this.ed_minutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ed_minutes.ForeColor = System.Drawing.Color.Black;
            this.ed_minutes.Location = new System.Drawing.Point(103, 40);
            this.ed_minutes.Name = "ed_minutes";
            this.ed_minutes.NumOnly_ = true;
            this.ed_minutes.padH = 10;
            this.ed_minutes.ReadOnly_ = false;
            this.ed_minutes.Size = new System.Drawing.Size(80, 28);
            this.ed_minutes.TabIndex = 3;
            // 
            // bt_start
            // 
            this.bt_start._oneLine = true;
            this.bt_start.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.bt_start.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bt_start.Location = new System.Drawing.Point(0, 85);
            this.bt_start.Name = "bt_start";
            this.bt_start.Size = new System.Drawing.Size(200, 35);
            this.bt_start.TabIndex = 4;
            this.bt_start.Text = "Start";
            this.bt_start.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bt_start_MouseClick);
            // 
            // AlarmForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(200, 120);
            this.Controls.Add(this.lbl_hours);
            this.Controls.Add(this.lbl_minutes);
            this.Controls.Add(this.ed_hours);
            this.Controls.Add(this.ed_minutes);
            this.Controls.Add(this.bt_start);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alarm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AlarmForm_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
