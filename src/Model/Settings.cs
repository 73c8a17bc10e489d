using System.IO;
using OpenPianoSchematico.Utils;

namespace OpenPianoSchematico.Model
{
    /// <summary>
    /// The program's saved settings: the snap sizes of the grid. Lazy singleton, loaded from the
    /// settings file on first use; with none saved yet it holds the tool panel's defaults of 50.
    /// </summary>
    public class Settings
    {
        private static Settings instance;
        /// <summary>
        /// Kept beside the program, so the values saved are there at the next start.
        /// </summary>
        internal static readonly string FileName = Path.Combine(Path.GetDirectoryName(typeof(Settings).Assembly.Location), "Settings.xml");

        public int X_Snap { get; set; } = 50;
        public int Y_Snap { get; set; } = 50;

        public static Settings Instance
        {
            get
            {
                if(instance == null) { instance = File.Exists(FileName) ? XmlIo.Read<Settings>(FileName) : new Settings(); }
                return instance;
            }
        }

        public static void Save()
        {
            XmlIo.Write(Instance, FileName);
        }
    }
}
