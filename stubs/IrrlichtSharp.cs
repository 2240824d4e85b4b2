// A plain stand-in for the 3D engine's .NET binding, with only the members that src/IrrMain.cs calls:
// a Windows Forms window that hands its keys to the receiver and is cleared to a colour. It has no
// renderer, so the scene calls are accepted and draw or animate nothing.
using System.Drawing;
using System.Windows.Forms;
using IrrlichtSharp.Core;
using IrrlichtSharp.Scene;
using IrrlichtSharp.Video;

namespace IrrlichtSharp
{
    public static class Logger
    {
        public enum Level { None }
        public static Level LoggingLevel;
    }

    public class CreationParameters
    {
        public DriverType DriverType;
        public int Bits;
        public IEventReceiver EventReceiver;
    }

    public interface IEventReceiver { bool OnEvent(IrrEvent e); }

    public enum EventTypes { KeyInput }

    public class KeyEvent { public Keys Key; public bool PressedDown; }

    public class IrrEvent { public EventTypes EventType; public KeyEvent Key; }

    public class IlsDevice
    {
        readonly Form form = new Form();
        public bool Quit;
        public VideoDriver VideoDriver { get; }
        public SceneManager SceneManager { get; } = new SceneManager();
        public CursorControl CursorControl { get; } = new CursorControl();

        public IlsDevice(CreationParameters param)
        {
            VideoDriver = new VideoDriver(form);
            KeyEventHandler send(bool down) => (s, e) => param.EventReceiver?.OnEvent(
                new IrrEvent { EventType = EventTypes.KeyInput, Key = new KeyEvent { Key = e.KeyCode, PressedDown = down } });
            form.KeyDown += send(true);
            form.KeyUp += send(false);
            form.Show();
        }

        public bool Run()
        {
            Application.DoEvents();
            return !Quit && !form.IsDisposed;
        }
    }

    public class CursorControl
    {
        public bool Visible { set { if (value) Cursor.Show(); else Cursor.Hide(); } }
    }
}

namespace IrrlichtSharp.Video
{
    public enum DriverType { OpenGL }

    public class Texture { internal Image Image; }

    public class VideoDriver
    {
        readonly Form form;
        internal VideoDriver(Form form) { this.form = form; }

        public Texture GetTexture(string file)
        {
            try { return new Texture { Image = Image.FromFile(file) }; }
            catch { return null; }
        }

        public void BeginScene(Color color) => form.BackColor = color;
        public void EndScene() => form.Refresh();
    }
}

namespace IrrlichtSharp.Scene
{
    public interface ISceneNodeAnimator { }

    class RotationAnimator : ISceneNodeAnimator { }

    public class TestSceneNode
    {
        public Vector3D Position;
        public void SetMaterialTexture(int layer, Texture texture) { }
        public void AddAnimator(ISceneNodeAnimator animator) { }
    }

    public class SceneManager
    {
        public void AddCameraSceneNodeFPS(object parent, int id, float rotateSpeed, float moveSpeed) { }
        public TestSceneNode AddTestSceneNode(float size) => new TestSceneNode();
        public ISceneNodeAnimator CreateRotationAnimator(Vector3D rotation) => new RotationAnimator();
        /// <summary>
        /// This stub draws nothing, unlike Irrlicht, whose scene manager renders every scene node;
        /// the window only shows BeginScene's clear colour.
        /// </summary>
        public void DrawAll() { }
    }
}

namespace IrrlichtSharp.Core
{
    public struct Vector3D
    {
        /// <summary>
        /// This stub drops the coordinates, unlike Irrlicht's vector, which stores x, y and z.
        /// </summary>
        public Vector3D(float x, float y, float z) { }
    }
}
