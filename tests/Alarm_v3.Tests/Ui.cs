using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Alarm_v3.Tests
{
    // Drives the program's forms through their own event handlers, with a pumped message loop.
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "alarm-tests-" + Process.GetCurrentProcess().Id);
        public static readonly string Settings = Path.Combine(Dir, "Alarm_v3", "settings.ini");

        static Ui()
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Dir);
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Any).GetValue(o);
        }

        public static void Raise(object target, string on, EventArgs e)
        {
            target.GetType().GetMethod(on, Any).Invoke(target, new object[] { e });
        }

        public static void Key(object target, Keys keyData)
        {
            Raise(target, "OnKeyDown", new KeyEventArgs(keyData));
        }

        public static void Click(object target)
        {
            Raise(target, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        public static bool Pump(Func<bool> until, int ms = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return until();
        }

        // Runs act on the dialog of type T once the modal loop of the owner has shown it.
        public static void OnDialog<T>(Control owner, Action<T> act) where T : Form
        {
            owner.BeginInvoke(new MethodInvoker(delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) OnDialog(owner, act);
                else act(dialog);
            }));
        }

        // Posts WM_HOTKEY to the hook's window as Windows does; Mono's X11 driver delivers it to the window's WndProc.
        public static void PostHotkey(KeyboardHook hook, Keys key)
        {
            IntPtr window = Get<NativeWindow>(hook, "_window").Handle;
            Type xplat = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            xplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { window, Enum.ToObject(msg, 0x0312), IntPtr.Zero, (IntPtr)(((int)key << 16) | 3) });
        }
    }
}
