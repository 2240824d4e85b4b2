using IrrlichtSharp;
using IrrlichtSharp.Video;
using IrrlichtSharp.Scene;
using IrrlichtSharp.Core;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace EarlyTutorial
{
   public class IrrMain : IEventReceiver
   {
    // A member of this class that will be used throughout the tutorial
    IlsDevice device;

    // This class also has the method OnEvent, which is called by the engine to
    // deliver keyboard and mouse events. By returning true the event is marked
    // as being processed and won't be passed to other listeners

    public IrrMain()
    {
   CreationParameters param = new CreationParameters();
   param.DriverType = DriverType.OpenGL;
   param.Bits      = 32;
   // Registering this instance is what lets OnEvent see the Escape key; without it the window
   // could not be closed from the keyboard.
   param.EventReceiver = this;

   device = new IlsDevice(param);
    }

    public bool OnEvent(IrrEvent e)
    {
   switch(e.EventType)
   {
       case EventTypes.KeyInput:
    // quit if escape is pressed
    if ((e.Key.Key == Keys.Escape) && e.Key.PressedDown)
    {
     // quit the device
     device.Quit = true;
     // Returning true marks the key as handled, so it is not passed on to other listeners such as
     // the FPS camera.
     return true;
    }
    break;
   }
   // Every event not handled above returns false, so the engine and camera still receive mouse
   // movement and other keys.
   return false;
    }




    // Finally, here comes the main() method
    [STAThread]
        static void Main()
        {
            // Note that the Logger is not actually one speciffic instance created by
            // an instance of an object, and instead it is a single instance that is
            // shared between all instances, hence it is static:
            Logger.LoggingLevel = Logger.Level.None;

            // We will run the simulation in an IrrMain instance:
            IrrMain irrMainInstance = new IrrMain();

            // For easy access, store the device:
            IlsDevice IrrDevice = irrMainInstance.device;

            // Assign the VideoDriver and Scenemanager variables
            VideoDriver IrrDriver = IrrDevice.VideoDriver;
            SceneManager IrrScene = IrrDevice.SceneManager;




    // Test new camera system by manually calling FPS camera function
    IrrScene.AddCameraSceneNodeFPS(null, -1, 250.0f, 100.0f);

    // disable mouse cursor
    IrrDevice.CursorControl.Visible = false;




            TestSceneNode node = IrrScene.AddTestSceneNode(10.0f);

       Texture texture = IrrDriver.GetTexture("rockwall.bmp");
       node.Position = new Vector3D(0, 0, 15);
       node.SetMaterialTexture(0, texture);

       // Let the box rotate slowly around its vertical axis
       ISceneNodeAnimator rotAnim = IrrScene.CreateRotationAnimator(new Vector3D(0, 0.5f, 0));
       // Once added, the animator turns the node by 0.5 about the vertical axis on every update,
       // with no further calls from this loop.
       node.AddAnimator(rotAnim);

       // Draw everything until the device is closed
       while(IrrDevice.Run())
       {
           // The cleared background is blue; BeginScene must come before DrawAll and EndScene
           // after it, so each frame is drawn between the two calls.
           IrrDriver.BeginScene(Color.Blue);
           IrrScene.DrawAll();
           IrrDriver.EndScene();
       }
        }
   }
}
