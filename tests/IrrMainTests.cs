/*
 * Tests IrrMain through the stub device's window. One test runs the hidden Main while a WinForms
 * timer presses Escape through the window's protected OnKeyDown; if a later tick finds Main still
 * running, the timer closes the window and the test fails. The other test calls OnEvent directly
 * and checks that only a pressed Escape returns true and sets Quit.
 */
using System.Reflection;
using System.Windows.Forms;
using EarlyTutorial;
using IrrlichtSharp;
using Xunit;

public class IrrMainTests
{
    const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    /// <summary>
    /// Main's window is the last opened form, because each IlsDevice shows a new Form.
    /// </summary>
    static Form Newest => Application.OpenForms[Application.OpenForms.Count - 1];

    [Fact]
    public void EscapeInTheWindowEndsMain()
    {
        Form window = null;
        bool forced = false;
        var timer = new Timer { Interval = 500 };
        timer.Tick += (s, e) =>
        {
            // Presses Escape in Main's window; a second tick means the loop went on.
            if (window == null)
                typeof(Control).GetMethod("OnKeyDown", Hidden)
                    .Invoke(window = Newest, new object[] { new KeyEventArgs(Keys.Escape) });
            else { forced = true; window.Close(); }
        };
        timer.Start();
        // The timer ticks only while Main's loop pumps messages through the stub's
        // Application.DoEvents.
        typeof(IrrMain).GetMethod("Main", Hidden).Invoke(null, null);
        timer.Dispose();
        window.Dispose();
        Assert.False(forced);
    }

    [Fact]
    public void OnlyPressedEscapeIsHandledAndQuits()
    {
        var program = new IrrMain();
        var device = (IlsDevice)typeof(IrrMain).GetField("device", Hidden).GetValue(program);
        Assert.False(program.OnEvent(Key(Keys.Escape, false)));
        Assert.False(program.OnEvent(Key(Keys.Left, true)));
        Assert.False(device.Quit);
        Assert.True(program.OnEvent(Key(Keys.Escape, true)));
        Assert.True(device.Quit);
        Newest.Dispose();
    }

    static IrrEvent Key(Keys key, bool down) =>
        new IrrEvent { EventType = EventTypes.KeyInput, Key = new KeyEvent { Key = key, PressedDown = down } };
}
