/*
 * Plays the alarm sound through NAudio and supplies the owner-drawn WinForms controls used on the
 * alarm's forms. SoundPlayer opens a file with LoadSong, plays it with PlaySong, and reacts to
 * NAudio's PlaybackStopped event to replay it or mark it ended, following the loop and play-count
 * settings in SettingsIO. Callers must call LoadSong before PlaySong, because PlaySong uses the
 * reader and device that LoadSong creates. The controls keep hover and pressed flags from mouse
 * events and call Invalidate, so OnPaint picks the colours and draws centred text with ClearType
 * grid-fit rendering. SmoothTime reads Alarm.mode to choose between a one-line and a three-line
 * layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Media;
using NAudio;
using NAudio.Wave;

namespace Alarm_v3
{
    /// <summary>
    /// Keeps one output device and one file reader for the current song, and reuses them while the
    /// same path is loaded. The public songEnded flag is set once playback is over or cannot start,
    /// and is cleared by each PlaySong.
    /// </summary>
    class SoundPlayer
    {
        WaveOutEvent outputDevice;
        AudioFileReader audioFile;
        string songPath;
        public bool songEnded = false;
        /// <summary>
        /// Set by StopSong before the device stops, so OnSongEnd can tell a requested stop from the
        /// end of the file.
        /// </summary>
        bool songStopped = false;
        /// <summary>
        /// Counts plays of the current song. LoadSong resets it to 1, which counts the first play.
        /// </summary>
        int songPlayCount = 0;
        public SoundPlayer()
        {

        }
        /// <summary>
        /// When the path is unchanged, the existing reader and device are kept and only the play
        /// count is reset.
        /// </summary>
        public virtual void LoadSong(string location)
        {
            if (location != songPath) Dispose(); // another song gets its own reader and device
            songPath = location;
            songPlayCount = 1;

            // The end-of-song handler is attached only when a device is created, so each device
            // has one subscription.
            if (outputDevice is null)
            {
                outputDevice = new WaveOutEvent();
                outputDevice.PlaybackStopped += OnSongEnd;
            }
            if (audioFile is null)
            {
                audioFile = new AudioFileReader(songPath);
                outputDevice.Init(audioFile);
            }
        }
        /// <summary>
        /// Handles the end of playback. With play-x-times set and looping off, a count of 3 runs as
        /// follows: LoadSong sets 1, the first end raises it to 2 and replays, the second end
        /// raises it to 3 and replays, and the third end finds 3 &lt; 3 false and sets songEnded,
        /// for three plays in all.
        /// </summary>
        public virtual void OnSongEnd(object sender, StoppedEventArgs args)
        {
            if (outputDevice != null && audioFile != null && !songStopped)
            {
                // Sets songStopped before any replay. PlaySong clears it again, so the next
                // natural end is still handled.
                StopSong();

                if(SettingsIO.loop == false && SettingsIO.playxtimes)
                {
                    if(songPlayCount < SettingsIO.playxtimes_count)
                    {
                        songPlayCount++;
                        PlaySong();
                    }
                    else
                    {
                        StopSong();
                        songEnded = true;
                    }
                }

                // Looping takes precedence over the play count: with loop set, the play-count
                // branch above is skipped and the song starts again on every end.
                if (SettingsIO.loop)
                {
                    PlaySong();
                }
                else if (!SettingsIO.playxtimes)
                {
                    songEnded = true;
                }

                
            }       

        }
        public virtual void PlaySong()
        {
            songEnded = false;
            songStopped = false;
            // The volume setting is read on every play, so a change applies from the next start.
            // For example, 75 becomes 0.75f.
            audioFile.Volume = Convert.ToSingle(SettingsIO.volume / 100.0);
            // Rewinds the reader, so a replay starts from the beginning instead of at the end of
            // the file.
            audioFile.Position = 0;
            try
            {
                outputDevice.Play();
            }
            catch
            {
                StopSong();
                songEnded = true; // a song that can't start has ended
            }
        }
        public virtual void StopSong()
        {
            if(outputDevice != null && audioFile != null)
            {
                songStopped = true; // its stopped event then ends the song without playing it again
                outputDevice?.Stop();
            }
            
        }
        /// <summary>
        /// Releases the device and reader and nulls both fields, so the next LoadSong builds new
        /// ones.
        /// </summary>
        public virtual void Dispose()
        {
            if(outputDevice != null || audioFile != null)
            {
                outputDevice?.Dispose();
                outputDevice = null;
                audioFile?.Dispose();
                audioFile = null;
            }
        }
        ~SoundPlayer()
        {
            Dispose();
        }
    }
    /// <summary>
    /// A panel drawn as a button. flag selects the palette: with 0 it is light grey and turns
    /// HoverColor on hover or press; with any other value it is HoverColor and turns black on hover
    /// or press.
    /// </summary>
    public class SmoothButton : Panel
    {
        public Color HoverColor = Color.FromArgb(204, 0, 0);
        public Color HoverColorText = Color.White;

        public Color HoverLeftColor = ColorTranslator.FromHtml("#F0F0F0");
        public Color HoverLeftColorText = Color.Black;

        public Color HoverAlarmHoverColor = Color.Black;
        public Color HoverAlarmHoverColorText = Color.White;
        /// <summary>
        /// Zero selects the normal palette; any other value selects the alarm palette described on
        /// the class.
        /// </summary>
        public int flag = 0;

        private string _text;
        private String _hotkeyText;
        public bool _mouseHover = false;
        public bool _mouseDown = false;
        private bool oneLine;

        Color tempBackColor;
        Color tempForeColor;
        public SmoothButton()
        {
            tempBackColor = HoverLeftColor;
            tempForeColor = HoverLeftColorText;
        }
        public virtual string Text
        {
            get { return _text; }
            set { _text = value; Invalidate(); } // Mono repaints no grandchildren on the form's Refresh
        }
        public virtual string HotkeyText
        {
            get { return _hotkeyText; }
            set { _hotkeyText = value; Invalidate(); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _mouseDown = true;
            Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _mouseDown = false;
            Invalidate();
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _mouseHover = true;
            Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _mouseHover = false;
            Invalidate();

        }
        /// <summary>
        /// When true, Text is drawn alone in the middle. When false, Text is drawn above the centre
        /// and HotkeyText in a smaller font below it.
        /// </summary>
        public virtual bool _oneLine
        {
            get { return oneLine; }
            set { oneLine = value; }
        }
        /// <summary>
        /// The StringFormats place text relative to a point: Far puts the text's bottom on the
        /// point, Near puts its top on it, and Center centres it there.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            var st = new StringFormat();
            st.Alignment = StringAlignment.Center;
            st.LineAlignment = StringAlignment.Center;

            var stHV = new StringFormat();
            stHV.Alignment = StringAlignment.Center;
            stHV.LineAlignment = StringAlignment.Far;

            var stHH = new StringFormat();
            stHH.Alignment = StringAlignment.Center;
            stHH.LineAlignment = StringAlignment.Near;

            pe.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            SolidBrush sb = null;
            // The colours are chosen here in OnPaint, so a change to flag or to the colour fields
            // shows from the next repaint.
            if (flag == 0)
            {
                if (_mouseHover || _mouseDown)
                {
                    BackColor = HoverColor; sb = new SolidBrush(HoverColorText);
                }
                else
                {
                    BackColor = HoverLeftColor; sb = new SolidBrush(HoverLeftColorText);
                }
            }
            else
            {
                if (_mouseHover || _mouseDown)
                {
                    BackColor = HoverAlarmHoverColor; sb = new SolidBrush(HoverAlarmHoverColorText);
                }
                else
                {
                    BackColor = HoverColor; sb = new SolidBrush(HoverColorText);
                }
            }
            if (!_oneLine)
            {
                Font f = new Font("Microsoft Sans Serif", 9);
                // The hotkey is measured in the small font and replaced by an ellipsis when it is
                // wider than the client width minus 20. With a width of 100, any hotkey wider than
                // 80 is drawn as "...".
                var s = pe.Graphics.MeasureString(HotkeyText, f);
                // For a height of 40, the hotkey's top sits at y 27 and the main text's bottom at
                // y 30.
                pe.Graphics.DrawString(s.Width > ClientSize.Width - 20 ? "..." : HotkeyText, f, sb, new Point(ClientRectangle.Width / 2, ClientRectangle.Height / 2 + 7), stHH);
                pe.Graphics.DrawString(Text, Font, sb, new Point(ClientRectangle.Width / 2, ClientRectangle.Height / 2 + 10), stHV);
                f.Dispose();
            }
            else
            {
                pe.Graphics.DrawString(Text, Font, sb, new Point(ClientRectangle.Width / 2, ClientRectangle.Height / 2 + 1), st);

                Color topColor;
                if (_mouseHover || _mouseDown)
                    topColor = HoverColor;
                else topColor = ColorTranslator.FromHtml("#f0f0f0");
                // Draws a one-pixel line along the top edge. Its right end is Width-1, so it stays
                // inside the client area.
                using (Pen pen = new Pen(topColor)) pe.Graphics.DrawLine(pen, 0, 0, ClientRectangle.Width - 1, 0);
            }
            sb.Dispose(); st.Dispose(); stHV.Dispose(); stHH.Dispose();
            base.OnPaint(pe);
        }


    }
    /// <summary>
    /// A Label that only switches text rendering to ClearType grid-fit before the normal paint.
    /// </summary>
    public class SmoothText : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            base.OnPaint(e);
        }
    }
    /// <summary>
    /// A Label that draws up to three separate strings. The setters do not invalidate, so new
    /// values show on the next repaint.
    /// </summary>
    public class SmoothTime : Label
    {
        private string _text1;
        private string _text2;
        private string _text3;
        public virtual string Text1
        {
            get => _text1;
            set => _text1 = value;
        }
        public virtual string Text2
        {
            get => _text2;
            set => _text2 = value;
        }
        public virtual string Text3
        {
            get => _text3;
            set => _text3 = value;
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                var st = new StringFormat();
                st.Alignment = StringAlignment.Center;
                st.LineAlignment = StringAlignment.Center;

                var stHV = new StringFormat();
                stHV.Alignment = StringAlignment.Center;
                stHV.LineAlignment = StringAlignment.Far;

                var stHH = new StringFormat();
                stHH.Alignment = StringAlignment.Center;
                stHH.LineAlignment = StringAlignment.Near;

                var sb = new SolidBrush(ForeColor);
                // With mode 0 only Text1 is drawn, centred. In any other mode Text1 ends 10 px
                // above the centre, Text2 is centred in a small font, and Text3 starts 10 px below
                // the centre.
                if (Alarm.mode == 0)
                {
                    e.Graphics.DrawString(Text1, Font, sb, new Point(ClientRectangle.Width / 2, ClientRectangle.Height / 2), st);
                }
                else
                {
                    e.Graphics.DrawString(Text1, Font, sb, new Point(ClientRectangle.Width / 2, ClientRectangle.Height / 2 - 10), stHV);
                    using (Font f = new Font("Microsoft Sans Serif", 9)) e.Graphics.DrawString(Text2, f, sb, new Point(ClientRectangle.Width / 2, ClientRectangle.Height / 2), st);
                    e.Graphics.DrawString(Text3, Font, sb, new Point(ClientRectangle.Width / 2, ClientRectangle.Height / 2 + 10), stHH);
                }
                sb.Dispose(); st.Dispose(); stHV.Dispose(); stHH.Dispose();
                base.OnPaint(e);
            }
            catch
            {

            }
        }
    }
    public class SmoothTextBox : TextBox
    {
        /// <summary>
        /// Word wrap is turned off so the text stays on one line.
        /// </summary>
        public SmoothTextBox()
        {
            WordWrap = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            base.OnPaint(e);
        }
    }

    public class SmoothTextBoxPadded : TextBox
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            base.OnPaint(e);
        }
    }
    /// <summary>
    /// A panel that hosts a borderless TextBox, inset by padH on each side and centred vertically,
    /// and draws its own one-pixel border around it.
    /// </summary>
    public class SmoothTextBoxPadding : Panel
    {
        public TextBox tb;
        private int _padH;
        private string _text;
        private bool _numOnly;
        private bool _readonly;
        public virtual int padH
        {
            get => _padH;
            set => _padH = value;
        }
        /// <summary>
        /// The getter returns the last value assigned here, not what the user has typed. Typed text
        /// is read from tb.Text.
        /// </summary>
        public virtual string Text_
        {
            get => _text;
            set { _text = value; tb.Text = value; }
        }
        public virtual bool NumOnly_
        {
            get => _numOnly;
            set => _numOnly = value;
        }
        public virtual bool ReadOnly_
        {
            get => _readonly;
            set => _readonly = value;
        }
        public SmoothTextBoxPadding()
        {
            tb = new TextBox();
            tb.BorderStyle = BorderStyle.None;
            tb.WordWrap = false;
            tb.Text = Text_;
            // Suggestions come from tb's custom source, which callers fill through the public tb
            // field.
            tb.AutoCompleteMode = AutoCompleteMode.Suggest;
            tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tb.TabStop = false;
            tb.BackColor = Color.White;
            // Key presses go to tb, so the digit filter is attached to tb rather than to the
            // panel.
            tb.KeyPress += OnKeyPress;
            Controls.Add(tb);
            BorderStyle = BorderStyle.None;
        }
        /// <summary>
        /// Clicking the panel outside the text box focuses tb. The caret position is saved before
        /// Focus and restored afterwards with an empty selection, so the click only moves focus.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!ReadOnly_)
            {
                int temp = tb.SelectionStart;
                tb.Focus();
                tb.SelectionStart = temp;
                tb.SelectionLength = 0;
            }
        }
        void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Raises the panel's own KeyPress with the same arguments before filtering, so panel
            // subscribers see every key.
            base.OnKeyPress(e);
            // Only digits and backspace get through while NumOnly_ is set and the box is not
            // read-only.
            if (NumOnly_ && !ReadOnly_)
            {
                if (Char.IsDigit(e.KeyChar))
                {
                    // Digits are OK
                }
                else if (e.KeyChar == '\b')
                {
                    // Backspace key is OK
                }
                else
                {
                    // Swallow this invalid key
                    e.Handled = true;
                }
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // ReadOnly_ reaches tb only when the panel paints.
            if (ReadOnly_)
            {
                tb.ReadOnly = true;
            }
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            tb.ForeColor = this.ForeColor;

            // Centres tb vertically, one pixel above the middle. With a panel height of 30 and a
            // box height of 20, Top is 15 - 10 - 1 = 4.
            tb.Top = ClientRectangle.Height / 2 - tb.Size.Height / 2 - 1;
            tb.Left = padH;
            // With a width of 200 and a padH of 8, tb is 184 wide and starts at x 8.
            tb.Size = new Size(ClientRectangle.Width - padH * 2, tb.Height);

            // Width-1 and Height-1 keep the right and bottom edges of the border inside the client
            // area.
            using (Pen pen = new Pen(ColorTranslator.FromHtml("#f0f0f0"))) e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1));

            base.OnPaint(e);
        }
    }
    /// <summary>
    /// A panel drawn as a radio option. Mouse events only change the hover and pressed look, and
    /// Checked is set by the caller. Its setter does not repaint.
    /// </summary>
    public class SmoothRadio : Panel
    {
        public Color HoverColor = Color.FromArgb(204, 0, 0);
        public Color HoverColorText = Color.White;

        public Color HoverLeftColor = ColorTranslator.FromHtml("#F0F0F0");
        public Color HoverLeftColorText = Color.Black;

        public Color HoverCheckedHoverColor = Color.Black;
        public Color HoverCheckedHoverColorText = Color.White;

        public SmoothRadio()
        {
            Padding = new Padding(5);
        }

        private bool _mouseHover = false;
        private bool _mouseDown = false;
        private bool _checked;
        private string _text;


        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _mouseDown = true;
            Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _mouseDown = false;
            Invalidate();
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _mouseHover = true;
            Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _mouseHover = false;
            Invalidate();

        }

        public virtual bool Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }
        public virtual string Text_
        {
            get { return _text; }
            set { _text = value; }
        }
        protected override void OnPaint(PaintEventArgs e)
        {

            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            // Unchecked options use the grey palette and change to HoverColor on hover or press.
            // Checked options show HoverColor in every case.
            if (!Checked)
            {
                if (_mouseHover || _mouseDown)
                {
                    BackColor = HoverColor;
                    ForeColor = HoverColorText;
                }
                else
                {
                    BackColor = HoverLeftColor;
                    ForeColor = HoverLeftColorText;
                }
            }
            else
            {
                if (_mouseHover || _mouseDown)
                {
                    BackColor = HoverColor;
                    ForeColor = HoverColorText;
                }
                else
                {
                    BackColor = HoverColor;
                    ForeColor = HoverColorText;
                }
            }

            var st = new StringFormat();
            st.Alignment = StringAlignment.Center;
            st.LineAlignment = StringAlignment.Center;
            var sb = new SolidBrush(this.ForeColor);

            e.Graphics.DrawString(Text_, Font, sb, new Point(ClientRectangle.Width / 2, ClientRectangle.Height / 2), st);
            sb.Dispose(); st.Dispose();

            base.OnPaint(e);
        }
    }

    /// <summary>
    /// A panel drawn as a toggle. A left-button release flips Checked and raises OnChecked. It uses
    /// the same colour rules as SmoothRadio.
    /// </summary>
    public class SmoothCheckbox : Panel
    {
        public Color HoverColor = Color.FromArgb(204, 0, 0);
        public Color HoverColorText = Color.White;

        public Color HoverLeftColor = ColorTranslator.FromHtml("#F0F0F0");
        public Color HoverLeftColorText = Color.Black;

        public Color HoverCheckedHoverColor = Color.Black;
        public Color HoverCheckedHoverColorText = Color.White;

        public SmoothCheckbox()
        {
            Padding = new Padding(5);

            // init the checkbox state.
            FireCheckedEvent(Checked);
        }

        private bool _mouseHover = false;
        private bool _mouseDown = false;
        private bool _checked;
        private string _text;


        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _mouseDown = true;
            Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _mouseDown = false;

            // Only the left button toggles. Other buttons just clear the pressed look.
            if(e.Button == MouseButtons.Left)
            {
                Checked = !Checked;
                // Subscribers receive the new state, after the flip.
                FireCheckedEvent(Checked);
            }

            Invalidate();
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _mouseHover = true;
            Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _mouseHover = false;
            Invalidate();
        }

        public virtual bool Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }
        public virtual string Text_
        {
            get { return _text; }
            set { _text = value; }
        }
        protected override void OnPaint(PaintEventArgs e)
        {

            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            // The checked state keeps HoverColor whether hovered or not, so only an unchecked box
            // shows a hover change.
            if (!Checked)
            {
                if (_mouseHover || _mouseDown)
                {
                    BackColor = HoverColor;
                    ForeColor = HoverColorText;
                }
                else
                {
                    BackColor = HoverLeftColor;
                    ForeColor = HoverLeftColorText;
                }
            }
            else
            {
                if (_mouseHover || _mouseDown)
                {
                    BackColor = HoverColor;
                    ForeColor = HoverColorText;
                }
                else
                {
                    BackColor = HoverColor;
                    ForeColor = HoverColorText;
                }
            }

            var st = new StringFormat();
            st.Alignment = StringAlignment.Center;
            st.LineAlignment = StringAlignment.Center;
            var sb = new SolidBrush(this.ForeColor);

            e.Graphics.DrawString(Text_, Font, sb, new Point(ClientRectangle.Width / 2, ClientRectangle.Height / 2), st);
            sb.Dispose(); st.Dispose();

            base.OnPaint(e);
        }

        public delegate void CheckboxUpdateHandler(object sender, CheckboxEventArgs e);
        public virtual event CheckboxUpdateHandler OnChecked;
        /// <summary>
        /// Returns without raising when no handler is attached.
        /// </summary>
        private void FireCheckedEvent(bool checkedState)
        {
            if (OnChecked == null)
            {
                return;
            }

            OnChecked(this, new CheckboxEventArgs(checkedState));
        }
    }

    /// <summary>
    /// Carries the checkbox state at the moment it was raised. The private setter keeps it
    /// read-only for handlers.
    /// </summary>
    public class CheckboxEventArgs : EventArgs
    {
        private bool _checkedState;
        public virtual bool checkedState
        {
            get => _checkedState;
            private set => _checkedState = value;
        }
        public CheckboxEventArgs(bool checkedState_)
        {
            checkedState = checkedState_;
        }
    }

    /// <summary>
    /// A panel that draws a one-pixel light grey line along its bottom row (Height-1) and then
    /// paints normally.
    /// </summary>
    public class PanelBottomBorder : System.Windows.Forms.Panel
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawLine(new Pen(ColorTranslator.FromHtml("#d1d1d1")), 0, this.ClientRectangle.Height - 1, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            base.OnPaint(e);
        }
    }
}
