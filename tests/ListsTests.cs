/*
 * Drives MainForm against server folders from ServerFolder.Copy and checks the lists it shows and
 * the files it saves. Controls are found by name and buttons are pressed with PerformClick. Each
 * modal dialog is answered by a handler registered with ServerFolder.AnswerDialog before the click
 * that shows it, since ShowDialog does not return until the dialog closes. Protected and private
 * members are reached through reflection or ServerFolder.Private.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MC_Server_Manager.Classes;
using UnFound_Libraries.Controls;
using Xunit;

namespace MC_Server_Manager.Tests
{
    public class ListsTests
    {
        /// <summary>
        /// Only each row's first column is compared.
        /// </summary>
        private static string[] Rows(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void BanIPAddressAddsTheDialogsRowAndSaveWritesIt()
        {
            string path = ServerFolder.Copy();
            using (MainForm form = ServerFolder.Open(path))
            {
                ServerFolder.Find<TabControl>(form, "tabControl1").SelectedTab = ServerFolder.Find<TabPage>(form, "tpBannedIPs");
                // The handler fills all five fields and presses OK, so BanForm.ShowDialog returns
                // a full row.
                ServerFolder.AnswerDialog(f => f is BanForm, d =>
                {
                    ServerFolder.Find<TextBox>(d, "txtVictim").Text = "198.51.100.9";
                    ServerFolder.Find<TextBox>(d, "txtBanDate").Text = "2026-12-01 10:00:00";
                    ServerFolder.Find<TextBox>(d, "txtBannedBy").Text = "Admin";
                    ServerFolder.Find<TextBox>(d, "txtBannedUntil").Text = "Forever";
                    ServerFolder.Find<TextBox>(d, "txtReason").Text = "Hacking";
                    ServerFolder.Find<Button>(d, "btnOK").PerformClick();
                });
                ServerFolder.Find<Button>(form, "btnBanIPAddress").PerformClick();
                ServerFolder.Find<Button>(form, "btnSave").PerformClick();
            }

            string[] lines = File.ReadAllLines(Path.Combine(path, "banned-ips.txt"));
            Assert.StartsWith("# Updated", lines[0]);
            // The first three lines are a header, the first starting with "# Updated". The row
            // already in the folder stays first, and the new one is appended with its fields
            // joined by "|" exactly as typed, without the offset the older row carries.
            Assert.Equal(new[] { "203.0.113.7|2026-07-30 18:02:11 +0000|Notch|Forever|Spamming", "198.51.100.9|2026-12-01 10:00:00|Admin|Forever|Hacking" }, lines.Skip(3));
        }

        [Fact]
        public void BanDialogGivesNoRowOnCancelOrAnEmptyVictim()
        {
            // Cancel gives a null Item, and so does OK with nothing typed, because the victim is
            // checked after the dialog closes.
            ServerFolder.AnswerDialog(f => f is BanForm, d => ServerFolder.Find<Button>(d, "btnCancel").PerformClick());
            Assert.Null(BanForm.ShowDialog(null, BanTypes.PLAYER_NAME).Item);

            ServerFolder.AnswerDialog(f => f is BanForm, d => ServerFolder.Find<Button>(d, "btnOK").PerformClick());
            Assert.Null(BanForm.ShowDialog(null, BanTypes.PLAYER_NAME).Item);
        }

        [Fact]
        public void AddedOpIsSavedAndTheContextMenuRemovesSelectedRows()
        {
            string path = ServerFolder.Copy();
            using (MainForm form = ServerFolder.Open(path))
            {
                ServerFolder.Find<TabControl>(form, "tabControl1").SelectedTab = ServerFolder.Find<TabPage>(form, "tpOPs");
                ServerFolder.Find<TextBox>(form, "txtOPs").Text = "Steve";
                ServerFolder.Find<Button>(form, "btnAddOPs").PerformClick();
                // A second click with the same name still leaves a single Steve in the saved file.
                ServerFolder.Find<Button>(form, "btnAddOPs").PerformClick();
                ServerFolder.Find<Button>(form, "btnSave").PerformClick();
                // ops.txt holds one name per line with no trailing line break.
                Assert.Equal("Notch" + System.Environment.NewLine + "Steve", File.ReadAllText(Path.Combine(path, "ops.txt")));

                ServerFolder.Find<TabControl>(form, "tabControl1").SelectedTab = ServerFolder.Find<TabPage>(form, "tpWhiteList");
                CustomListView whiteList = ServerFolder.Find<CustomListView>(form, "clvWhiteList");
                whiteList.Items[0].Selected = true;
                // Menu item 1 removes the selected rows, so only Jeb, the second row, remains.
                whiteList.ContextMenu.MenuItems[1].PerformClick();
                Assert.Equal(new[] { "Jeb" }, Rows(whiteList));
                whiteList.Items.Add("Alex");
                // Item 2 and then item 1 must leave the list empty, including the row just added.
                whiteList.ContextMenu.MenuItems[2].PerformClick();
                whiteList.ContextMenu.MenuItems[1].PerformClick();
                Assert.Empty(Rows(whiteList));
            }
        }

        [Fact]
        public void DoubleClickedCellIsEditedInPlace()
        {
            string path = ServerFolder.Copy();
            using (MainForm form = ServerFolder.Open(path))
            {
                ServerFolder.Find<TabControl>(form, "tabControl1").SelectedTab = ServerFolder.Find<TabPage>(form, "tpBannedPlayers");
                Application.DoEvents();
                CustomListView players = ServerFolder.Find<CustomListView>(form, "clvBannedPlayers");
                ListViewItem.ListViewSubItem cell = players.Items[0].SubItems[2];
                // OnMouseDoubleClick and OnKeyPress are protected, so reflection calls them to
                // simulate input.
                MethodInfo raise = typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                MethodInfo press = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);

                // The point lies 2 pixels inside the third cell. The assertions expect the editor
                // to open, which CustomListView does on a double click only when
                // DoubleClickActivation is set.
                raise.Invoke(players, new object[] { new MouseEventArgs(MouseButtons.Left, 2, cell.Bounds.X + 2, cell.Bounds.Y + 2, 0) });
                TextBox editor = (TextBox)ServerFolder.Private(form, "editor");
                Assert.True(editor.Visible);
                Assert.Equal("Notch", editor.Text);
                editor.Text = "Jeb";
                // '\x1b' is Escape, which ends editing without writing, so the cell keeps Notch.
                press.Invoke(editor, new object[] { new KeyPressEventArgs('\x1b') });
                Assert.Equal("Notch", cell.Text);

                raise.Invoke(players, new object[] { new MouseEventArgs(MouseButtons.Left, 2, cell.Bounds.X + 2, cell.Bounds.Y + 2, 0) });
                editor.Text = "Jeb";
                // '\r' is Return, which writes Jeb into the cell and hides the editor. The save
                // then puts Jeb in the third field of the last row.
                press.Invoke(editor, new object[] { new KeyPressEventArgs('\r') });
                Assert.False(editor.Visible);
                ServerFolder.Find<Button>(form, "btnSave").PerformClick();
            }
            Assert.Equal("Griefer42|2026-07-31 09:15:40 +0000|Jeb|Forever|Griefing", File.ReadAllLines(Path.Combine(path, "banned-players.txt")).Last());
        }

        [Fact]
        public void AnotherServerFolderShowsOnlyItsOwnLists()
        {
            string first = ServerFolder.Copy();
            string second = ServerFolder.Copy();
            File.WriteAllText(Path.Combine(second, "ops.txt"), "Alex");
            using (MainForm form = ServerFolder.Open(first))
            {
                // A folder without server.properties is refused and the open one stays.
                File.Delete(Path.Combine(second, "server.properties"));
                // The answer points at the second folder, whose server.properties was just
                // deleted.
                ServerFolder.AnswerDialog(f => f is SettingsForm, d =>
                {
                    ((SettingsForm)d).textBox1.Text = second;
                    ServerFolder.Find<Button>(d, "btnOK").PerformClick();
                });
                // Any other form that opens is closed so that the menu click returns.
                ServerFolder.AnswerDialog(f => !(f is MainForm || f is SettingsForm), d => d.Close());
                ((MenuItem)ServerFolder.Private(form, "settingsMenuItem")).PerformClick();
                // The refused folder leaves ServerPath and the shown ops unchanged.
                Assert.Equal(first, Settings.ServerPath);
                Assert.Equal(new[] { "Notch" }, Rows(ServerFolder.Find<ListView>(form, "clvOPs")));

                File.Copy(Path.Combine(first, "server.properties"), Path.Combine(second, "server.properties"));
                Settings.ServerPath = second;
                // With server.properties restored, ServerPath is set directly and Reload is
                // called. The lists must then show only the second folder's files.
                ServerFolder.Private(form, "Reload");
                Assert.Equal(new[] { "Alex" }, Rows(ServerFolder.Find<ListView>(form, "clvOPs")));
                Assert.Equal(new[] { "Notch", "Jeb" }, Rows(ServerFolder.Find<ListView>(form, "clvWhiteList")));
            }
        }
    }
}
