using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MC_Server_Manager;
using MC_Server_Manager.Classes;
namespace MC_Server_Manager.Tests
{
    /// <summary>
    /// A copy of the sample server folder (stubs/server) and the main window opened on it, as
    /// Program.Main opens it.
    /// </summary>
    internal static class ServerFolder
    {
        static ServerFolder()
        {
            // dotnet test runs the tests in its own test host, so the program's startup folder is
            // the host's: put this build's layout there, where MainForm.LoadLayout reads it.
            string layout = Path.Combine(Application.StartupPath, "MC Server Manager");
            Directory.CreateDirectory(layout);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MC Server Manager", "Properties.xml"), Path.Combine(layout, "Properties.xml"), true);
        }

        public static string Copy()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(path);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server")))
                File.Copy(file, Path.Combine(path, Path.GetFileName(file)));
            return path;
        }

        public static MainForm Open(string path)
        {
            Settings.ServerPath = path;
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static object Private(object target, string name, params object[] args)
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            FieldInfo field = target.GetType().GetField(name, flags);
            return field != null ? field.GetValue(target) : target.GetType().GetMethod(name, flags).Invoke(target, args);
        }

        /// <summary>
        /// Once the next dialog that matches is open, hands it to answer on the UI thread.
        /// </summary>
        public static void AnswerDialog(Func<Form, bool> which, Action<Form> answer)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => which(f) && f.Visible);
                if (dialog == null)
                    return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }
    }
}
