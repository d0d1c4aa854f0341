/*
 * Starts the WinForms app: it loads the settings, then checks that the saved server folder holds
 * server.properties before showing the main form. When it doesn't, a loop shows SettingsForm until
 * the user picks a folder containing the file, cancels the dialog, or declines to retry. Only a
 * valid pick reaches MainForm, with ServerPath updated in memory.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MC_Server_Manager
{
    static class Program
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [System.Runtime.InteropServices.DllImport("uxtheme", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern int SetWindowTheme(IntPtr hWnd, String textSubAppName, String textSubIdList);
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Adds the MC Server Manager subfolder to assembly probing; this is the same folder
            // that holds the INI file.
            AppDomain.CurrentDomain.AppendPrivatePath("MC Server Manager");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.DoEvents();

            Classes.Settings.LoadINI();
            // A saved folder without server.properties, or an empty saved path, fails this check,
            // so the first run always lands in the folder prompt.
            if (!File.Exists(Classes.Settings.ServerPath + "\\server.properties"))
            {
                bool exit = false;
                MessageBox.Show("\"" + Classes.Settings.ServerPath + "\\server.properties\"\ndoesn't exist. You need to select a new server path.", "Missing Server Path", MessageBoxButtons.OK);
                SettingsForm settings;
                do
                {
                    settings = new SettingsForm();
                    // Prefills the last saved path, or the startup folder when none is saved.
                    settings.textBox1.Text = Classes.Settings.ServerPath == "" ? Application.StartupPath : Classes.Settings.ServerPath;

                    // Cancelling the dialog ends the program rather than asking to retry.
                    if (settings.ShowDialog() != DialogResult.OK)
                    {
                        exit = true;
                        goto Done;
                    }

                    if (File.Exists(settings.textBox1.Text + "\\server.properties"))
                    {
                        Classes.Settings.ServerPath = settings.textBox1.Text;
                        goto Done;
                    }
                    // A rejected form is disposed here; forms that reach Done are disposed after
                    // the label.
                    settings.Dispose();

                } while (MessageBox.Show("\"server.properties\" file is missing. Select new server path?", "Missing File", MessageBoxButtons.YesNo) == DialogResult.Yes);
                // Reached only when the user answers No to retrying.
                exit = true;
            Done:
                settings.Dispose();

                if (exit)
                {
                    return;
                }
            }
            Application.Run(new MainForm());
        }
    }
}
