using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OpenPianoSchematico.Controller;
using OpenPianoSchematico.DbModel;
using OpenPianoSchematico.Gui;
using OpenPianoSchematico.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TrackLayoutEditor.Tests
{
    /// <summary>
    /// A main window as the program opens it, at snap 50, with the way to see what it holds.
    /// </summary>
    static class Plan
    {
        public static FrmMain Open()
        {
            Settings.Instance.X_Snap = 50;
            Settings.Instance.Y_Snap = 50;
            return new FrmMain();
        }

        /// <summary>
        /// Saves through the window's controller to a new file, as if the save dialog had been
        /// answered with it, and reads the file back.
        /// </summary>
        public static DbTrackLayout Save(FrmMain main)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            typeof(GraphController).GetField("current_file_name", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main.controller, path);
            main.controller.OnSaveFile();
            return DbTrackLayout.Read(path);
        }

        public static void Key(FrmMain main, Keys key)
        {
            main.frm_tools.FrmTools_KeyDown(main, new KeyEventArgs(key));
        }

        public static Color Pixel(FrmMain main, int x, int y)
        {
            return ((Bitmap)main.pb_plan.Image).GetPixel(x, y);
        }
    }
}
