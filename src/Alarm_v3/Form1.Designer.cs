namespace Alarm_v3
{
    partial class Form1
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.menu_tray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.bt_settings = new Alarm_v3.SmoothButton();
            this.bt_message = new Alarm_v3.SmoothButton();
            this.ed_message = new Alarm_v3.SmoothTextBox();
            this.bt_alarm_at = new Alarm_v3.SmoothButton();
            this.txt_time = new Alarm_v3.SmoothTime();
            this.bt_alarm_in = new Alarm_v3.SmoothButton();
            this.panel1 = new Alarm_v3.PanelBottomBorder();
            this.menu_tray.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.menu_tray;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Alarm";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // menu_tray
            // 
            this.menu_tray.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menu_tray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.menu_tray.Name = "contextMenuStrip1";
            this.menu_tray.ShowItemToolTips = false;
            this.menu_tray.Size = new System.Drawing.Size(129, 64);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(128, 30);
            this.showToolStripMenuItem.Text = "Show";
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(128, 30);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // bt_settings
            // 
            this.bt_settings._oneLine = false;
            this.bt_settings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.bt_settings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_settings.BackgroundImage")));
            this.bt_settings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bt_settings.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bt_settings.HotkeyText = null;
            this.bt_settings.Location = new System.Drawing.Point(461, 0);
            this.bt_settings.Margin = new System.Windows.Forms.Padding(5);
            this.bt_settings.Name = "bt_settings";
            this.bt_settings.Size = new System.Drawing.Size(40, 40);
            this.bt_settings.TabIndex = 8;
            this.toolTip.SetToolTip(this.bt_settings, "Settings");
            this.bt_settings.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bt_settings_MouseClick);
            // 
            // bt_message
            // 
            this.bt_message._oneLine = false;
            this.bt_message.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.bt_message.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_message.BackgroundImage")));
            this.bt_message.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bt_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bt_message.HotkeyText = null;
            this.bt_message.Location = new System.Drawing.Point(461, 59);
            this.bt_message.Margin = new System.Windows.Forms.Padding(5);
            this.bt_message.Name = "bt_message";
            this.bt_message.Size = new System.Drawing.Size(40, 40);
            this.bt_message.TabIndex = 9;
            this.toolTip.SetToolTip(this.bt_message, "Move to tray");
            this.bt_message.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bt_message_MouseClick);
            // 
            // ed_message
            // 
            this.ed_message.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ed_message.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ed_message.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ed_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ed_message.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.ed_message.Location = new System.Drawing.Point(10, 110);
            this.ed_message.Multiline = true;
            this.ed_message.Name = "ed_message";
            this.ed_message.Size = new System.Drawing.Size(485, 33);
            this.ed_message.TabIndex = 4;
            this.ed_message.WordWrap = false;
            this.ed_message.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ed_message_KeyDown);
            // 
            // bt_alarm_at
            // 
            this.bt_alarm_at._oneLine = false;
            this.bt_alarm_at.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.bt_alarm_at.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.25F);
            this.bt_alarm_at.HotkeyText = null;
            this.bt_alarm_at.Location = new System.Drawing.Point(181, -1);
            this.bt_alarm_at.Margin = new System.Windows.Forms.Padding(5);
            this.bt_alarm_at.Name = "bt_alarm_at";
            this.bt_alarm_at.Size = new System.Drawing.Size(130, 100);
            this.bt_alarm_at.TabIndex = 4;
            this.bt_alarm_at.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bt_alarm_at_MouseClick);
            // 
            // txt_time
            // 
            this.txt_time.AutoEllipsis = true;
            this.txt_time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.txt_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txt_time.ForeColor = System.Drawing.Color.White;
            this.txt_time.Location = new System.Drawing.Point(16, 0);
            this.txt_time.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.txt_time.Name = "txt_time";
            this.txt_time.Size = new System.Drawing.Size(155, 100);
            this.txt_time.TabIndex = 4;
            this.txt_time.Text1 = null;
            this.txt_time.Text2 = null;
            this.txt_time.Text3 = null;
            this.txt_time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bt_alarm_in
            // 
            this.bt_alarm_in._oneLine = false;
            this.bt_alarm_in.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.bt_alarm_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bt_alarm_in.HotkeyText = null;
            this.bt_alarm_in.Location = new System.Drawing.Point(321, -1);
            this.bt_alarm_in.Margin = new System.Windows.Forms.Padding(5);
            this.bt_alarm_in.Name = "bt_alarm_in";
            this.bt_alarm_in.Size = new System.Drawing.Size(130, 100);
            this.bt_alarm_in.TabIndex = 7;
            this.bt_alarm_in.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bt_alarm_in_MouseClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.bt_message);
            this.panel1.Controls.Add(this.bt_settings);
            this.panel1.Controls.Add(this.bt_alarm_in);
            this.panel1.Controls.Add(this.txt_time);
            this.panel1.Controls.Add(this.bt_alarm_at);
            this.panel1.Location = new System.Drawing.Point(-6, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 100);
            this.panel1.TabIndex = 3;
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(505, 150);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ed_message);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alarm v3.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.menu_tray.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip menu_tray;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
        private SmoothTextBox ed_message;
        private SmoothButton bt_alarm_at;
        private SmoothTime txt_time;
        private SmoothButton bt_alarm_in;
        private SmoothButton bt_settings;
        private SmoothButton bt_message;
        private PanelBottomBorder panel1;
    }
}
