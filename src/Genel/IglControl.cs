/*
 * Defines what an OpenGL view offers the rest of the program: mouse events that carry both the
 * control-space point and the model-space point, a DrawWorld hook that subscribers use to draw the
 * scene, screenshot and drawing access, and camera settings held in a GLMatrCont.
 */
using System.Drawing;

using OpenTK;

namespace Genel
{
    public interface IglControl
    {
        event MouseEvntDel MouseMove2;
        event MouseEvntDel MouseDown2;

        event drawworddelegate DrawWorld;
        event drawworddelegate MouseUp2;

        GLMatrCont glMatrCont { get; set; }

        bool PressedButtonOnMouseMoveEnabled { get; set; }
        
        double Cad2PixOrtho();

        void Draw3D();

        void MakeCurrent();

        Bitmap GrabScreenshot();

        Graphics CreateGraphics();

        bool AnimZoom { get; set; }

        double WheelRatio { get; set; }        
    }

    public delegate void MouseEvntDel(object sender, WpfOglControl.MouseInfo e, Vec2 PointIN_Control, Vec3 PointIN_OGLModel);
    public delegate void drawworddelegate(object sender);
}
