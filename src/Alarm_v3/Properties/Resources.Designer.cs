namespace Alarm_v3.Properties
{
    /// <summary>
    /// A strongly typed resource class for the icons in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan =
            new global::System.Resources.ResourceManager("Alarm_v3.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// The tray icon while an alarm is ringing.
        /// </summary>
        internal static System.Drawing.Icon alarm
        {
            get { return ((System.Drawing.Icon)(resourceMan.GetObject("alarm"))); }
        }

        /// <summary>
        /// The tray icon while no alarm is ringing.
        /// </summary>
        internal static System.Drawing.Icon alarmoff
        {
            get { return ((System.Drawing.Icon)(resourceMan.GetObject("alarmoff"))); }
        }
    }
}
