using System;
using System.Windows.Forms;
using Xunit;

namespace Alarm_v3.Tests
{
    public class KeyboardHookTests
    {
        [Fact]
        public void AHotkeyIsTakenUntilItsHookIsDisposed()
        {
            KeyboardHook first = new KeyboardHook(), second = new KeyboardHook();
            first.RegisterHotKey(ModifierKeys.Alt | ModifierKeys.Control, Keys.Q);
            Assert.Throws<InvalidOperationException>(() => second.RegisterHotKey(ModifierKeys.Alt | ModifierKeys.Control, Keys.Q));

            first.Dispose();
            second.RegisterHotKey(ModifierKeys.Alt | ModifierKeys.Control, Keys.Q);
            second.Dispose();
        }
    }
}
