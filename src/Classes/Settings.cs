/*
 * Holds the window placement, splitter position, server folder and a notification flag in static
 * fields, and persists them to an INI file under the startup folder. LoadINI creates the folder
 * and, if the file is missing, first writes the in-code defaults. It then reads each key from the
 * General section, with the current value as the fallback. SaveINI writes the same seven keys.
 */
using Org.Mentalis.Files;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MC_Server_Manager.Classes
{
    public class Settings
    {
        /// <summary>
        /// The path is fixed to the startup folder plus the MC Server Manager subfolder, which
        /// LoadINI creates if it is absent.
        /// </summary>
        public static IniReader INI = new IniReader(Application.StartupPath + "\\MC Server Manager\\MC Server Manager.ini");
        /// <summary>
        /// Our default location
        /// </summary>
        public static Point Location = new Point(10, 10);
        /// <summary>
        /// Our default size
        /// </summary>
        public static Size Size = new Size(400, 614);
        public static int SplitterDistance = 228;
        public static string ServerPath = "";
        public static bool DontNotify = false;

        public static void LoadINI()
        {
            if (!Directory.Exists(Path.GetDirectoryName(INI.Filename)))
                Directory.CreateDirectory(Path.GetDirectoryName(INI.Filename));
            if (!File.Exists(INI.Filename))
            {
                // On first run this stores the defaults, such as X=10, Y=10, Width=400 and
                // Height=614, before they are read back.
                SaveINI();
            }

            Location.X = INI.ReadInteger("General", "X", Location.X);
            Location.Y = INI.ReadInteger("General", "Y", Location.Y);

            Size.Width = INI.ReadInteger("General", "Width", Size.Width);
            Size.Height = INI.ReadInteger("General", "Height", Size.Height);

            SplitterDistance = INI.ReadInteger("General", "SplitterDistance", SplitterDistance);

            ServerPath = INI.ReadString("General", "ServerPath", ServerPath);

            DontNotify = INI.ReadBoolean("General", "DontNotify", DontNotify);
        }

        public static void SaveINI()
        {
            INI.Write("General", "X", Location.X);
            INI.Write("General", "Y", Location.Y);

            INI.Write("General", "Width", Size.Width);
            INI.Write("General", "Height", Size.Height);

            INI.Write("General", "SplitterDistance", SplitterDistance);

            INI.Write("General", "ServerPath", ServerPath);

            INI.Write("General", "DontNotify", DontNotify);
        }
    }
}
