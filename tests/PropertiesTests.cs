/*
 * Each window test copies the sample server folder with ServerFolder.Copy, opens MainForm on it
 * with ServerFolder.Open, edits or saves through the controls, then reads server.properties or the
 * INI back from disk. Settings is static and shared, so the tests set it before opening and reset
 * what they change. One test edits the shared Properties.xml layout and restores it in a finally
 * block. The last test drives the property classes directly, with no window.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MC_Server_Manager.Classes;
using MC_Server_Manager.Controls;
using Xunit;

namespace MC_Server_Manager.Tests
{
    public class PropertiesTests
    {
        /// <summary>
        /// Returns the editor of one property: the only PropertyControl in flowLayoutPanel1 whose
        /// name equals key, then its only child that is not a Label. Single throws if none or
        /// several match, so a missing key fails the test.
        /// </summary>
        private static Control Editor(MainForm form, string key)
        {
            FlowLayoutPanel panel = ServerFolder.Find<FlowLayoutPanel>(form, "flowLayoutPanel1");
            PropertyControl property = panel.Controls.OfType<PropertyControl>().Single(p => p.GetPropertyName() == key);
            return property.Controls.Cast<Control>().Single(c => !(c is Label));
        }

        [Fact]
        public void ClosingTheMainWindowKeepsItsPlaceAndFolderForTheNextStart()
        {
            string path = ServerFolder.Copy();
            MainForm form = ServerFolder.Open(path);
            form.Location = new Point(50, 60);
            // Filling the editors is no edit: closing asks nothing.
            Assert.False((bool)ServerFolder.Private(form, "changed"));
            form.Close();

            // Clearing both static values first means the asserts pass only if LoadINI reads back
            // what Close wrote, not values still left in Settings.
            Settings.Location = Point.Empty;
            Settings.ServerPath = "";
            Settings.LoadINI();
            Assert.Equal(new Point(50, 60), Settings.Location);
            Assert.Equal(path, Settings.ServerPath);
        }

        [Fact]
        public void SaveWritesTheEditedSettingsAndKeepsTheRest()
        {
            string path = ServerFolder.Copy();
            string[] before = File.ReadAllLines(Path.Combine(path, "server.properties"));
            using (MainForm form = ServerFolder.Open(path))
            {
                Assert.Equal("MC Server Manager (Minecraft 1.0)", form.Text);
                Assert.Equal(25565m, ((NumericUpDown)Editor(form, "server-port")).Value);
                Assert.Equal("Easy", Editor(form, "difficulty").Text);

                Editor(form, "level-name").Text = "world2";
                // One typed edit sets the private changed flag, unlike the filling done on open,
                // which the first test checks leaves it false.
                Assert.True((bool)ServerFolder.Private(form, "changed"));
                ((NumericUpDown)Editor(form, "server-port")).Value = 25570;
                ((ComboBox)Editor(form, "difficulty")).SelectedIndex = 3;
                // Boolean properties are all items of one CheckedListBox rather than
                // PropertyControls; checking item 1 is expected to write allow-flight=true.
                CheckedListBox bools = ServerFolder.Find<FlowLayoutPanel>(form, "flowLayoutPanel1").Controls.OfType<CheckedListBox>().Single();
                bools.SetItemChecked(1, true);
                ServerFolder.Find<Button>(form, "btnSave").PerformClick();
            }

            string[] after = File.ReadAllLines(Path.Combine(path, "server.properties"));
            // The first two lines of the file stay as they were.
            Assert.Equal(before.Take(2), after.Take(2));
            string[] edited = { "server-port=25570", "difficulty=3", "level-name=world2", "allow-flight=true" };
            // Except works as a set, so the lines new after saving must be exactly these four
            // edits, whatever their order.
            Assert.Equal(edited.OrderBy(l => l), after.Except(before).OrderBy(l => l));
            Assert.Equal(before.Length, after.Length);
            // With equal lengths and four lines gone, each edit replaced one old line and nothing
            // else moved out.
            Assert.Equal(4, before.Except(after).Count());
        }

        [Fact]
        public void SettingTheLayoutDoesNotKnowIsKeptUnderTheHeader()
        {
            string path = ServerFolder.Copy();
            File.AppendAllText(Path.Combine(path, "server.properties"), "hardcore=false\n\nlevel-type=DEFAULT\n");
            // A layout entry still to do has no editor: its line is kept as it was.
            string layout = Path.Combine(Application.StartupPath, "MC Server Manager", "Properties.xml");
            string given = File.ReadAllText(layout);
            File.WriteAllText(layout, given.Replace("</properties>", "<todo key=\"level-type\"/></properties>"));
            // Both the static flag and the layout file are put back in finally, so later tests see
            // them unchanged even if Open or Save throws.
            Settings.DontNotify = true;
            try
            {
                using (MainForm form = ServerFolder.Open(path))
                    ServerFolder.Find<Button>(form, "btnSave").PerformClick();
            }
            finally
            {
                Settings.DontNotify = false;
                File.WriteAllText(layout, given);
            }

            string[] after = File.ReadAllLines(Path.Combine(path, "server.properties"));
            // The header sits just above the three kept lines, so it is fourth from the end.
            Assert.StartsWith("#These properties was not registered by MC Server Manager", after[after.Length - 4]);
            // The appended lines, blank one included, are kept in their order.
            Assert.Equal(new[] { "hardcore=false", "", "level-type=DEFAULT" }, after.Skip(after.Length - 3));
            Assert.StartsWith("#Minecraft server properties", after[0]);
        }

        [Fact]
        public void ItemPropertyWritesTheItemsValueOrTheTypedValueWhenNotForced()
        {
            ItemPropertyItem[] items = { new ItemPropertyItem("0", "Survival"), new ItemPropertyItem("1", "Creative") };
            ItemProperty forced = new ItemProperty("gamemode", "Game Mode", items, true);
            forced.SetProperty("1");
            Assert.Equal("gamemode=1", forced.Deserialize());

            // With the last argument false, 7 is written as typed even though it is neither 3 nor
            // 10.
            ItemIntegerProperty free = new ItemIntegerProperty("view-distance", "View Distance", new[] { "3", "10" }, false);
            free.SetProperty("7");
            Assert.Equal("view-distance=7", free.Deserialize());
        }
    }
}
