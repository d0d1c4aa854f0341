/*
 * Edits a Minecraft server's server.properties and its four list files (banned-ips.txt,
 * banned-players.txt, ops.txt, white-list.txt) from one window. At construction LoadLayout reads
 * Properties.xml and builds one editor control per setting, keyed by setting name. On Load,
 * LoadProperties reads server.properties into those editors, keeps comment lines by position and
 * unrecognised lines as text, then LoadLists fills the list views. SaveProperties writes all of it
 * back and then calls SaveLists. The changed and listChanged flags record edits so closing can
 * offer to save, and Reload repeats layout and load after the server folder changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using MC_Server_Manager.Classes;
using MC_Server_Manager.Controls;
using UnFound_Libraries.Controls;

namespace MC_Server_Manager
{
    public class MainForm : Form
    {
        #region Fields
        /// <summary>
        /// Written into the header line that SaveProperties places above the unrecognised settings.
        /// </summary>
        private string _CurrentVersion = "1.5";
        /// <summary>
        /// Shown in the title and in saved file headers; LoadLayout replaces this default with the
        /// first attribute of the layout's properties element.
        /// </summary>
        private string _CurrentMCVersion = "1.0";

        /// <summary>
        /// Holds every boolean setting as a BoolItem; booleans are kept here instead of in the
        /// properties dictionary.
        /// </summary>
        private CheckedListBox properties_bools;
        /// <summary>
        /// Number of child nodes of the layout's properties element, compared with the count of
        /// non-comment lines in server.properties to detect a mismatched file.
        /// </summary>
        private int properties_count;

        /// <summary>
        /// Set by any editor change; LoadProperties resets it after filling the editors.
        /// </summary>
        private bool changed = false;
        /// <summary>
        /// Set right before a save-and-close, or when loading is abandoned, so FormClosing skips
        /// the save prompt.
        /// </summary>
        private bool dontSave = false;
        /// <summary>
        /// Set by any edit to the four list views; nothing in this class clears it.
        /// </summary>
        private bool listChanged = false;

        private List<string> banned_ip = new List<string>();
        private List<string> banned_players = new List<string>();
        /// <summary>
        /// Comment lines of server.properties keyed by their index in the file as read; sorted keys
        /// let SaveProperties reinsert them in ascending order.
        /// </summary>
        private SortedDictionary<int, string> comments = new SortedDictionary<int, string>();
        private SortedDictionary<string, IProperty> properties = new SortedDictionary<string, IProperty>();
        /// <summary>
        /// Holds every line of server.properties right after reading, then only the lines no editor
        /// took, which are written back unchanged.
        /// </summary>
        private List<string> properties_unimplement = new List<string>();

        /// <summary>
        /// One text box shared by all list views for sub-item editing, created on first use.
        /// </summary>
        private TextBox editor;
        #endregion

        #region Construct / Destruct
        public MainForm()
        {
            // LoadLayout must run before the title is set, because it reads the Minecraft version
            // the title shows.
            InitializeComponent();
            LoadLayout();

            this.Text = "MC Server Manager (Minecraft " + _CurrentMCVersion + ")";

            // One context menu serves all four lists; its handlers find the active list through
            // the selected tab's Tag.
            clvBannedIPs.ContextMenu = contextMenu1;
            clvBannedPlayers.ContextMenu = contextMenu1;
            clvOPs.ContextMenu = contextMenu1;
            clvWhiteList.ContextMenu = contextMenu1;

            // These Tags are how the list handlers reach the right list view: every one of them
            // casts tabControl1.SelectedTab.Tag to a ListView.
            tpBannedIPs.Tag = clvBannedIPs;
            tpBannedPlayers.Tag = clvBannedPlayers;
            tpOPs.Tag = clvOPs;
            tpWhiteList.Tag = clvWhiteList;

            // The Add buttons carry their text box so btnAddLists_Click can serve both tabs.
            btnAddOPs.Tag = txtOPs;
            btnAddWhiteList.Tag = txtWhiteList;

            // Passes each list view's window handle to Program.SetWindowTheme with the "explorer"
            // theme name.
            Program.SetWindowTheme(clvBannedIPs.Handle, @"explorer", null);
            Program.SetWindowTheme(clvBannedPlayers.Handle, @"explorer", null);
            Program.SetWindowTheme(clvOPs.Handle, @"explorer", null);
            Program.SetWindowTheme(clvWhiteList.Handle, @"explorer", null);

            // The same message with the same arguments is sent again on Enter and on selection
            // change.
            Program.SendMessage(clvBannedIPs.Handle, 295, 65537, 0);
            Program.SendMessage(clvBannedPlayers.Handle, 295, 65537, 0);
            Program.SendMessage(clvOPs.Handle, 295, 65537, 0);
            Program.SendMessage(clvWhiteList.Handle, 295, 65537, 0);
        }
        #endregion

        #region Events
        #region Form
        /// <summary>
        /// Restores the saved window bounds before loading, so a form closed inside LoadProperties
        /// still has them set.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Location = Settings.Location;
            this.Size = Settings.Size;
            LoadProperties();
        }

        /// <summary>
        /// Prompts only when something changed and no save-and-close or abandoned load set
        /// dontSave.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!dontSave && (changed || listChanged))
            {
                // Cancel keeps the form open, Yes saves, and No closes without saving.
                DialogResult d = MessageBox.Show(this, "Do you want to save changed properties?", "Save changes?", MessageBoxButtons.YesNoCancel);
                if (d == DialogResult.Cancel)
                    e.Cancel = true;
                else if (d == DialogResult.Yes)
                    SaveProperties();
            }

            // Window position and size are written on every pass through here, including when
            // closing was just cancelled.
            Settings.Location = this.Location;
            Settings.Size = this.Size;
            Settings.SaveINI();
        }
        #endregion

        #region Panel
        /// <summary>
        /// Keeps every editor as wide as the panel; the checked list is made 10 pixels narrower
        /// than the others.
        /// </summary>
        private void flowLayoutPanel1_SizeChanged(object sender, EventArgs e)
        {
            flowLayoutPanel1.SuspendLayout();
            foreach (Control c in flowLayoutPanel1.Controls)
            {
                if (c is CheckedListBox)
                {
                    c.Width = flowLayoutPanel1.ClientSize.Width - 16;

                    // Sizes the checked list to show all items without scrolling: item height
                    // times item count plus the border, found as Height minus ClientSize.Height.
                    // With 16-pixel items, 10 items and a 4-pixel border, Height becomes 164.
                    int lines = (c as CheckedListBox).ItemHeight * (c as CheckedListBox).Items.Count;
                    c.Height = lines + c.Height - c.ClientSize.Height;
                }
                else
                    c.Width = flowLayoutPanel1.ClientSize.Width - 6;
            }
            flowLayoutPanel1.ResumeLayout();
        }

        #region CheckedListBox
        /// <summary>
        /// ItemCheck fires before the check state changes, so e.NewValue is the value to store in
        /// the BoolItem.
        /// </summary>
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            (properties_bools.Items[e.Index] as BoolItem).PropertyValue = e.NewValue == CheckState.Checked;
            changed = true;
        }
        private void properties_ValueChanged(object sender, EventArgs e)
        {
            changed = true;
        }
        #endregion

        #region Buttons
        /// <summary>
        /// dontSave is set after saving so the closing handler does not ask again.
        /// </summary>
        private void btnSaveAndExit_Click(object sender, EventArgs e)
        {
            SaveProperties();
            dontSave = true;
            this.Close();
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveProperties();
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #endregion

        #region TabControl
        private void btnBanIPAddress_Click(object sender, EventArgs e)
        {
            // A null Item means the dialog produced nothing, and the list stays unchanged.
            BanDialogResult d = BanForm.ShowDialog(this, BanTypes.IP_ADDRESS);
            if (d.Item == null)
                return;
            clvBannedIPs.Items.Add(d.Item);
            listChanged = true;
        }
        private void btnBanPlayer_Click(object sender, EventArgs e)
        {
            BanDialogResult d = BanForm.ShowDialog(this, BanTypes.PLAYER_NAME);
            if (d.Item == null)
                return;
            clvBannedPlayers.Items.Add(d.Item);
            listChanged = true;
        }

        /// <summary>
        /// Adds the typed text to the list on the selected tab, so it relies on the tab holding
        /// this text box being the selected one.
        /// </summary>
        private void txtLists_KeyDown(object sender, KeyEventArgs e)
        {
            ListView li = (ListView)tabControl1.SelectedTab.Tag;
            if (e.KeyCode == Keys.Return && (sender as TextBox).Text != "")
            {
                li.Items.Add((sender as TextBox).Text);
                (sender as TextBox).Clear();
                // SuppressKeyPress stops the Return key from reaching the single-line box.
                e.SuppressKeyPress = true;
                listChanged = true;
            }
        }
        /// <summary>
        /// listChanged is set even when the box is empty and nothing is added.
        /// </summary>
        private void btnAddLists_Click(object sender, EventArgs e)
        {
            ListView li = (ListView)tabControl1.SelectedTab.Tag;
            TextBox tb = (TextBox)(sender as Button).Tag;
            if (tb.Text != "")
            {
                li.Items.Add(tb.Text);
                tb.Clear();
            }
            listChanged = true;
        }
        #endregion

        #region Listviews
        /// <summary>
        /// Repeats the constructor's message each time a list view gets focus.
        /// </summary>
        private void customListViews_Enter(object sender, EventArgs e)
        {
            Program.SendMessage((sender as CustomListView).Handle, 295, 65537, 0);
        }
        private void customListViews_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.SendMessage((sender as CustomListView).Handle, 295, 65537, 0);
        }
        /// <summary>
        /// The shared editor is added to the form once and then reused for whichever list and cell
        /// was clicked; listChanged is set when editing starts, whatever the outcome.
        /// </summary>
        private void customListViews_SubItemClicked(object sender, SubItemEventArgs e)
        {
            if (editor == null)
            {
                editor = new TextBox();
                editor.BorderStyle = BorderStyle.FixedSingle;
                this.Controls.Add(editor);
            }
            CustomListView li = (CustomListView)sender;

            li.StartEditing(editor, e.Item, e.SubItem);
            listChanged = true;
        }
        #endregion
        #endregion

        #region Menu
        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            SaveProperties();
        }
        /// <summary>
        /// Same sequence as the Save &amp; Exit button.
        /// </summary>
        private void saveExitMenuItem_Click(object sender, EventArgs e)
        {
            SaveProperties();
            dontSave = true;
            this.Close();
        }
        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Settings
        /// <summary>
        /// Changes the server folder only when the new folder passes the file check; then it offers
        /// to save and reloads everything.
        /// </summary>
        private void settingsMenuItem_Click(object sender, EventArgs e)
        {
            SettingsForm form = new SettingsForm();
            form.textBox1.Text = Settings.ServerPath;
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // As at start, a folder counts as a server folder only if it holds
                // server.properties; otherwise the current folder stays.
                if (!File.Exists(form.textBox1.Text + "\\server.properties"))
                {
                    MessageBox.Show(this, "\"server.properties\" file is missing.", "Missing File", MessageBoxButtons.OK);
                    form.Dispose();
                    return;
                }
                // Saving here writes to the old folder, since Settings.ServerPath is changed only
                // afterwards.
                if (MessageBox.Show("Do you want to save before changing server path?", "Save Changes", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    SaveProperties();
                Settings.ServerPath = form.textBox1.Text;
                Reload();
            }
            form.Dispose();
        }
        #endregion
        #endregion

        #region Context Menu
        /// <summary>
        /// Edit and Remove need a selection, and Select All needs at least one item; each popup
        /// starts from all enabled and then turns items off.
        /// </summary>
        private void contextMenu1_Popup(object sender, EventArgs e)
        {
            ListView li = (ListView)tabControl1.SelectedTab.Tag;

            editMenuItem.Enabled = true;
            removeMenuItem.Enabled = true;
            selectAllMenuItem.Enabled = true;
            
            if (li.SelectedItems.Count < 1)
            {
                editMenuItem.Enabled = false;
                removeMenuItem.Enabled = false;
            }
            if (li.Items.Count < 1)
                selectAllMenuItem.Enabled = false;
        }
        /// <summary>
        /// BeginEdit works because the designer sets LabelEdit on every list; only the first
        /// selected item is edited.
        /// </summary>
        private void editMenuItem_Click(object sender, EventArgs e)
        {
            ListView li = (ListView)tabControl1.SelectedTab.Tag;
            if (li.SelectedItems.Count < 1)
                return;
            li.SelectedItems[0].BeginEdit();
            listChanged = true;
        }
        private void removeMenuItem_Click(object sender, EventArgs e)
        {
            ListView li = (ListView)tabControl1.SelectedTab.Tag;
            // Removing the first selected item shrinks SelectedItems, so the loop ends when none
            // are left.
            while (li.SelectedItems.Count != 0)
            {
                li.Items.Remove(li.SelectedItems[0]);
            }
            listChanged = true;
        }
        private void selectAllMenuItem_Click(object sender, EventArgs e)
        {
            ListView li = (ListView)tabControl1.SelectedTab.Tag;
            foreach (ListViewItem item in li.Items)
            {
                item.Selected = true;
            }
        }
        #endregion

        #region Helpers
        private bool GetPropertyExists(string name)
        {
            // Bool settings live only in the checked list, not in the dictionary, so both places
            // are searched.
            // A todo entry has no editor, so it counts as unknown and its line is written back as
            // read.
            if (properties.ContainsKey(name))
                return properties[name] != null;
            // Linear search over the checked list by PropertyName.
            for (int i = 0; i < properties_bools.Items.Count; i++)
            {
                BoolItem bi = (BoolItem)properties_bools.Items[i];
                if (bi.PropertyName == name)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Builds a "name=value" line; booleans are lower-cased, so property "a" with value true
        /// gives "a=true" rather than "a=True".
        /// </summary>
        private string GetPropertyLine(string property, object value)
        {
            string _value = value.ToString();
            if (value.GetType() == typeof(Boolean))
                _value = value.ToString().ToLower();
            return string.Format("{0}={1}", property, _value);
        }
        /// <summary>
        /// Looks up a raw value among the unrecognised lines, beginning at index 2; the result is
        /// only the text between the first and second "=", and an empty string when no line
        /// matches.
        /// </summary>
        private string GetPropertyValue(string property)
        {
            for (int i = 2; i < properties_unimplement.Count; i++)
            {
                string p = properties_unimplement[i];
                if (p.Split('=')[0] == property)
                {
                    return p.Split('=')[1];
                }
            }
            return string.Empty;
        }
        #endregion

        #region Loaders
        /// <summary>
        /// Builds the editors from Properties.xml beside the executable and throws when that file
        /// is missing. For every element, attribute 0 is the setting key and attribute 1 the
        /// display name. Editors are added to the panel grouped by element kind: integers, item
        /// lists, integer item lists and strings, then the checked list of booleans last.
        /// </summary>
        private void LoadLayout()
        {
            string properties_xml = Application.StartupPath + @"\MC Server Manager\Properties.xml";

            if (!File.Exists(properties_xml))
                throw new Exception("Didn't find properties layout file.");

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(File.ReadAllText(properties_xml));

            // Attribute order matters here and below: the version is the first attribute of the
            // first properties element.
            _CurrentMCVersion = doc.GetElementsByTagName("properties")[0].Attributes[0].Value;
            // ChildNodes counts every child node of that element, not only one kind of element.
            properties_count = doc.GetElementsByTagName("properties")[0].ChildNodes.Count;

            #region Default Values
            foreach (XmlNode d in doc.GetElementsByTagName("integer"))
            {
                string p = d.Attributes[0].Value;
                string name = d.Attributes[1].Value;
                IntegerProperty ip;
                // An integer element with exactly two attributes has no range; otherwise
                // attributes 2 and 3 are parsed as min and max, and int.Parse throws on
                // non-numeric text.
                if (d.Attributes.Count == 2)
                    ip = new IntegerProperty(p, name);
                else
                {
                    int min = int.Parse(d.Attributes[2].Value);
                    int max = int.Parse(d.Attributes[3].Value);
                    ip = new IntegerProperty(p, name, min, max);
                }
                flowLayoutPanel1.Controls.Add(ip);
                ip.ValueChanged += new EventHandler(this.properties_ValueChanged);
                properties.Add(p, ip);
            }
            foreach (XmlNode d in doc.GetElementsByTagName("items"))
            {
                string p = d.Attributes[0].Value;
                string name = d.Attributes[1].Value;
                // The optional third attribute must parse as a boolean; when it is missing the
                // value is false.
                bool eligibleToBeForceEqual = d.Attributes.Count > 2 ? bool.Parse(d.Attributes[2].Value) : false;
                var items = new List<ItemPropertyItem>();
                foreach (XmlNode item in d.ChildNodes)
                {
                    // Each child item has either one attribute or two, and both forms are passed
                    // on to ItemPropertyItem.
                    if (item.Attributes.Count == 1)
                        items.Add(new ItemPropertyItem(item.Attributes[0].Value));
                    else
                        items.Add(new ItemPropertyItem(item.Attributes[0].Value, item.Attributes[1].Value));
                }
                ItemProperty ip = new ItemProperty(p, name, items.ToArray(), eligibleToBeForceEqual);
                flowLayoutPanel1.Controls.Add(ip);
                ip.ValueChanged += new EventHandler(this.properties_ValueChanged);
                properties.Add(p, ip);
            }
            foreach (XmlNode d in doc.GetElementsByTagName("items-integer"))
            {
                string p = d.Attributes[0].Value;
                string name = d.Attributes[1].Value;
                bool eligibleToBeForceEqual = d.Attributes.Count > 2 ? bool.Parse(d.Attributes[2].Value) : false;
                var items = new List<string>();
                foreach (XmlNode item in d.ChildNodes)
                {
                    // Only the first attribute of each child is kept as a choice.
                    items.Add(item.Attributes[0].Value);
                }
                ItemIntegerProperty ip = new ItemIntegerProperty(p, name, items.ToArray(), eligibleToBeForceEqual);
                flowLayoutPanel1.Controls.Add(ip);
                ip.ValueChanged += new EventHandler(this.properties_ValueChanged);
                properties.Add(p, ip);
            }
            foreach (XmlNode d in doc.GetElementsByTagName("string"))
            {
                string p = d.Attributes[0].Value;
                string name = d.Attributes[1].Value;
                StringProperty sp = new StringProperty(p, name);
                flowLayoutPanel1.Controls.Add(sp);
                sp.ValueChanged += new EventHandler(this.properties_ValueChanged);
                properties.Add(p, sp);
            }

            // The checked list is created once and reused. Reload clears its items rather than
            // replacing it, so the ItemCheck wiring made here is kept.
            if (properties_bools == null)
            {
                properties_bools = new CheckedListBox();
                properties_bools.ItemCheck += new ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            }

            // The checked list is re-added to the panel on every call, after the other editors.
            flowLayoutPanel1.Controls.Add(properties_bools);
            foreach (XmlNode d in doc.GetElementsByTagName("bool"))
            {
                string p = d.Attributes[0].Value;
                string name = d.Attributes[1].Value;
                properties_bools.Items.Add(new BoolItem(p, name));
            }

            foreach (XmlNode d in doc.GetElementsByTagName("todo"))
            {
                string p = d.Attributes[0].Value;
                properties.Add(p, null);
            }
            #endregion
        }
        /// <summary>
        /// Each list file is read only if it exists in the server folder. In the two ban files,
        /// empty lines and lines starting with "#" are skipped, and every other line must have at
        /// least five '|'-separated fields, which fill the five columns in order.
        /// </summary>
        private void LoadLists()
        {
            if (File.Exists(Settings.ServerPath + @"\banned-ips.txt"))
            {
                // The raw lines, comments included, are appended to banned_ip before the rows are
                // built.
                banned_ip.AddRange(File.ReadAllLines(Settings.ServerPath + @"\banned-ips.txt"));
                foreach (string item in banned_ip)
                {
                    if (item == "" || item.StartsWith("#"))
                        continue;
                    ListViewItem li = new ListViewItem(item.Split('|')[0]);
                    li.SubItems.Add(item.Split('|')[1]);
                    li.SubItems.Add(item.Split('|')[2]);
                    li.SubItems.Add(item.Split('|')[3]);
                    li.SubItems.Add(item.Split('|')[4]);
                    clvBannedIPs.Items.Add(li);
                }
                // With no rows, columns are sized to their headers so the headers stay readable.
                if (clvBannedIPs.Items.Count > 0)
                    clvBannedIPs.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                else
                    clvBannedIPs.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            if (File.Exists(Settings.ServerPath + @"\banned-players.txt"))
            {
                banned_players.AddRange(File.ReadAllLines(Settings.ServerPath + @"\banned-players.txt"));
                foreach (string item in banned_players)
                {
                    if (item == "" || item.StartsWith("#"))
                        continue;
                    ListViewItem li = new ListViewItem(item.Split('|')[0]);
                    li.SubItems.Add(item.Split('|')[1]);
                    li.SubItems.Add(item.Split('|')[2]);
                    li.SubItems.Add(item.Split('|')[3]);
                    li.SubItems.Add(item.Split('|')[4]);
                    clvBannedPlayers.Items.Add(li);
                }
                if (clvBannedPlayers.Items.Count > 0)
                    clvBannedPlayers.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                else
                    clvBannedPlayers.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            // In ops.txt and white-list.txt every line, blank ones included, becomes one row.
            if (File.Exists(Settings.ServerPath + @"\ops.txt"))
            {
                foreach (string item in File.ReadAllLines(Settings.ServerPath + @"\ops.txt"))
                    clvOPs.Items.Add(item);
            }
            if (File.Exists(Settings.ServerPath + @"\white-list.txt"))
            {
                foreach (string item in File.ReadAllLines(Settings.ServerPath + @"\white-list.txt"))
                    clvWhiteList.Items.Add(item);
            }
        }
        /// <summary>
        /// Reads server.properties from the server folder, warns when its setting count differs
        /// from the layout, then moves each recognised value into its editor.
        /// </summary>
        private void LoadProperties()
        {
            properties_unimplement = new List<string>(File.ReadAllLines(Settings.ServerPath + @"\server.properties"));

            // Blank lines count here as well, since only "#" lines are excluded.
            int uncommented = 0;
            foreach (var item in properties_unimplement)
            {
                if (!item.StartsWith("#"))
                    uncommented++;
            }

            // Holding Shift when answering turns off the warning for good, whichever answer is
            // given; No closes the form without saving.
            if (!Settings.DontNotify && uncommented != properties_count)
            {
                if (MessageBox.Show(this, "\"server.properties\" doesn't seem to match. Properties added in lastest Minecraft will not load/save.\nDo you want to continue? (Shift click to suppress this message forever)",
                    "Unsupported Minecraft Version", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    if (ModifierKeys == Keys.Shift)
                        Settings.DontNotify = true;
                    dontSave = true;
                    this.Close();
                    return;
                }
                else if (ModifierKeys == Keys.Shift)
                    Settings.DontNotify = true;
            }

            // Walks backwards so RemoveAt never shifts lines not yet visited, and i stays the
            // line's original index, which is the key stored in comments.
            for (int i = properties_unimplement.Count - 1; i > -1; i--)
            {
                var line = properties_unimplement[i];
                if (line.StartsWith("#"))
                {
                    // The header SaveProperties writes above the unrecognised lines is dropped
                    // here so a later save does not add it twice.
                    if (!line.StartsWith("#These properties was not registered by MC Server Manager "))
                        comments.Add(i, line);
                    properties_unimplement.RemoveAt(i);
                    continue;
                }
                // A line without "=", such as a blank line, is no setting and stays with the
                // unknown lines. The value is everything after the first "=".
                if (!line.Contains("="))
                    continue;
                // For "motd=a=b", prop is "motd" and value is "a=b".
                var prop = line.Split('=')[0];
                var value = line.Substring(prop.Length + 1);
                if (GetPropertyExists(prop))
                {
                    SetPropertyValue(prop, value);
                    properties_unimplement.RemoveAt(i);
                }
            }

            // Filling the editors above raised their change events; only the user's edits from
            // here on count.
            changed = false;
            // Lists load after the changed reset; they use listChanged, not changed.
            LoadLists();
        }
        #endregion

        /// <summary>
        /// Clears all loaded state and rebuilds it for the current Settings.ServerPath. The
        /// dictionary, the comments and the panel must be emptied first, because LoadLayout and
        /// LoadProperties add entries again and Add throws on keys that already exist.
        /// </summary>
        private void Reload()
        {
            properties_unimplement.Clear();
            banned_ip.Clear();
            banned_players.Clear();
            comments.Clear();
            // The old editors are disposed; the checked list is kept and only taken off the panel.
            foreach (IProperty item in properties.Values)
                if (item != null)
                    (item as Control).Dispose();
            properties.Clear();
            flowLayoutPanel1.Controls.Clear();
            properties_bools.Items.Clear();
            clvBannedIPs.Items.Clear();
            clvBannedPlayers.Items.Clear();
            clvOPs.Items.Clear();
            clvWhiteList.Items.Clear();

            LoadLayout();
            LoadProperties();
        }

        #region Savers
        /// <summary>
        /// Rewrites all four list files from the list views.
        /// </summary>
        private void SaveLists()
        {
            string ips_text = "";
            string players_text = "";
            string ops_text = "";
            string whitelist_text = "";

            // Each ban file starts with two "#" lines, then one empty line, then one "|"-joined
            // row per item, with each row preceded by a newline.
            ips_text = string.Format("# Updated {0} {1} by Minecraft {2}", DateTime.Today.ToShortDateString(), DateTime.Now.ToShortTimeString(), _CurrentMCVersion) + Environment.NewLine
                + "# victim ip | ban date | banned by | banned until | reason" + Environment.NewLine;
            foreach (ListViewItem li in clvBannedIPs.Items)
                ips_text += Environment.NewLine + string.Format("{0}|{1}|{2}|{3}|{4}", li.Text, li.SubItems[1].Text, li.SubItems[2].Text, li.SubItems[3].Text, li.SubItems[4].Text);

            players_text = string.Format("# Updated {0} {1} by Minecraft {2}", DateTime.Today.ToShortDateString(), DateTime.Now.ToShortTimeString(), _CurrentMCVersion) + Environment.NewLine
                + "# victim ip | ban date | banned by | banned until | reason" + Environment.NewLine;
            foreach (ListViewItem li in clvBannedPlayers.Items)
                players_text += Environment.NewLine + string.Format("{0}|{1}|{2}|{3}|{4}", li.Text, li.SubItems[1].Text, li.SubItems[2].Text, li.SubItems[3].Text, li.SubItems[4].Text);

            // The newline goes only between names, so the file has no trailing newline and is
            // empty when the list is empty.
            foreach (ListViewItem li in clvOPs.Items)
                ops_text += ((ops_text == "") ? "" : Environment.NewLine) + li.Text;
            foreach (ListViewItem li in clvWhiteList.Items)
                whitelist_text += ((whitelist_text == "") ? "" : Environment.NewLine) + li.Text;

            // Each file is overwritten in full; WriteAllText creates it if missing.
            File.WriteAllText(Settings.ServerPath + @"\banned-ips.txt", ips_text);
            File.WriteAllText(Settings.ServerPath + @"\banned-players.txt", players_text);
            File.WriteAllText(Settings.ServerPath + @"\ops.txt", ops_text);
            File.WriteAllText(Settings.ServerPath + @"\white-list.txt", whitelist_text);
        }
        /// <summary>
        /// Output order: editor lines in key order, boolean lines in list order, then the header
        /// and unrecognised lines, and finally the comments inserted at their stored indices. The
        /// property file is written before the list files.
        /// </summary>
        private void SaveProperties()
        {
            List<string> lines = new List<string>();

            foreach (var item in properties.Values)
            {
                // todo entries are null; their lines are among the unknown ones.
                if (item != null)
                    lines.Add(item.Deserialize());
            }
            // Each boolean line comes from its BoolItem, which the ItemCheck handler keeps in step
            // with the check marks.
            foreach (BoolItem item in properties_bools.Items)
            {
                lines.Add(item.Deserialize());
            }
            foreach (var item in properties_unimplement)
            {
                // The header goes in once, before the first unrecognised line; with no such lines
                // there is no header.
                var header = "#These properties was not registered by MC Server Manager " + _CurrentVersion + " (Minecraft Version: " + _CurrentMCVersion + ")";
                if (!lines.Contains(header))
                    lines.Add(header);
                lines.Add(item);
            }
            // Ascending keys mean each earlier comment is already in place when the next is
            // inserted, so comments read at indices 0 and 1 land at indices 0 and 1 again.
            foreach (var item in comments)
            {
                lines.Insert(item.Key, item.Value);
            }

            // Overwrites server.properties in the current server folder.
            File.WriteAllLines(Settings.ServerPath + @"\server.properties", lines.ToArray());
            SaveLists();
        }
        #endregion

        #region Setters
        private void SetPropertyValue(string name, string value)
        {
            if (properties.ContainsKey(name))
            {
                if (properties[name] == null)
                    return;
                properties[name].SetProperty(value);
                return;
            }
            for (int i = 0; i < properties_bools.Items.Count; i++)
            {
                BoolItem bi = (BoolItem)properties_bools.Items[i];
                if (bi.PropertyName == name)
                {
                    // bool.Parse accepts "true" or "false" in any letter case and throws
                    // FormatException on any other text.
                    properties_bools.SetItemChecked(i, bool.Parse(value));
                    return;
                }
            }
            throw new Exception("Property '" + name + "' not found.");
        }
        #endregion

        #region Designer
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns the main menu and the
            // tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.fileMenuItem = new System.Windows.Forms.MenuItem();
            this.saveMenuItem = new System.Windows.Forms.MenuItem();
            this.saveExitMenuItem = new System.Windows.Forms.MenuItem();
            this.exitMenuItem = new System.Windows.Forms.MenuItem();
            this.toolsMenuItem = new System.Windows.Forms.MenuItem();
            this.settingsMenuItem = new System.Windows.Forms.MenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tpBannedIPs = new System.Windows.Forms.TabPage();
            this.btnBanIPAddress = new System.Windows.Forms.Button();
            this.clvBannedIPs = new UnFound_Libraries.Controls.CustomListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.tpBannedPlayers = new System.Windows.Forms.TabPage();
            this.btnBanPlayer = new System.Windows.Forms.Button();
            this.clvBannedPlayers = new UnFound_Libraries.Controls.CustomListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.tpOPs = new System.Windows.Forms.TabPage();
            this.btnAddOPs = new System.Windows.Forms.Button();
            this.txtOPs = new System.Windows.Forms.TextBox();
            this.clvOPs = new UnFound_Libraries.Controls.CustomListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tpWhiteList = new System.Windows.Forms.TabPage();
            this.btnAddWhiteList = new System.Windows.Forms.Button();
            this.txtWhiteList = new System.Windows.Forms.TextBox();
            this.clvWhiteList = new UnFound_Libraries.Controls.CustomListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSaveAndExit = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.editMenuItem = new System.Windows.Forms.MenuItem();
            this.removeMenuItem = new System.Windows.Forms.MenuItem();
            this.selectAllMenuItem = new System.Windows.Forms.MenuItem();
            this.dropDownMenu1 = new UnFound.Controls.DropDownMenu();
            this.loadPresetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsPresetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tpBannedIPs.SuspendLayout();
            this.tpBannedPlayers.SuspendLayout();
            this.tpOPs.SuspendLayout();
            this.tpWhiteList.SuspendLayout();
            this.dropDownMenu1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.fileMenuItem,
            this.toolsMenuItem});
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.Index = 0;
            this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.saveMenuItem,
            this.saveExitMenuItem,
            this.exitMenuItem});
            this.fileMenuItem.Text = "File";
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Index = 0;
            this.saveMenuItem.Text = "Save";
            this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // saveExitMenuItem
            // 
            this.saveExitMenuItem.Index = 1;
            this.saveExitMenuItem.Text = "Save && Exit";
            this.saveExitMenuItem.Click += new System.EventHandler(this.saveExitMenuItem_Click);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Index = 2;
            this.exitMenuItem.Text = "Exit";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // toolsMenuItem
            // 
            this.toolsMenuItem.Index = 1;
            this.toolsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.settingsMenuItem});
            this.toolsMenuItem.Text = "Tools";
            // 
            // settingsMenuItem
            // 
            this.settingsMenuItem.Index = 0;
            this.settingsMenuItem.Text = "Settings";
            this.settingsMenuItem.Click += new System.EventHandler(this.settingsMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tpBannedIPs);
            this.tabControl1.Controls.Add(this.tpBannedPlayers);
            this.tabControl1.Controls.Add(this.tpOPs);
            this.tabControl1.Controls.Add(this.tpWhiteList);
            this.tabControl1.Location = new System.Drawing.Point(9, 9);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(385, 493);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.flowLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(377, 467);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Properties";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(371, 461);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.SizeChanged += new System.EventHandler(this.flowLayoutPanel1_SizeChanged);
            // 
            // tpBannedIPs
            // 
            this.tpBannedIPs.Controls.Add(this.btnBanIPAddress);
            this.tpBannedIPs.Controls.Add(this.clvBannedIPs);
            this.tpBannedIPs.Location = new System.Drawing.Point(4, 22);
            this.tpBannedIPs.Name = "tpBannedIPs";
            this.tpBannedIPs.Padding = new System.Windows.Forms.Padding(3);
            this.tpBannedIPs.Size = new System.Drawing.Size(377, 467);
            this.tpBannedIPs.TabIndex = 1;
            this.tpBannedIPs.Text = "Banned IPs";
            this.tpBannedIPs.UseVisualStyleBackColor = true;
            // 
            // btnBanIPAddress
            // 
            this.btnBanIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBanIPAddress.Location = new System.Drawing.Point(6, 438);
            this.btnBanIPAddress.Name = "btnBanIPAddress";
            this.btnBanIPAddress.Size = new System.Drawing.Size(365, 23);
            this.btnBanIPAddress.TabIndex = 6;
            this.btnBanIPAddress.Text = "Ban IP-Address";
            this.btnBanIPAddress.UseVisualStyleBackColor = true;
            this.btnBanIPAddress.Click += new System.EventHandler(this.btnBanIPAddress_Click);
            // 
            // clvBannedIPs
            // 
            this.clvBannedIPs.AllowColumnReorder = true;
            this.clvBannedIPs.AllowDrop = true;
            this.clvBannedIPs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvBannedIPs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.clvBannedIPs.DoubleClickActivation = true;
            this.clvBannedIPs.FullRowSelect = true;
            this.clvBannedIPs.LabelEdit = true;
            this.clvBannedIPs.Location = new System.Drawing.Point(6, 6);
            this.clvBannedIPs.Name = "clvBannedIPs";
            this.clvBannedIPs.ShowGroups = false;
            this.clvBannedIPs.Size = new System.Drawing.Size(365, 426);
            this.clvBannedIPs.TabIndex = 4;
            this.clvBannedIPs.UseCompatibleStateImageBehavior = false;
            this.clvBannedIPs.View = System.Windows.Forms.View.Details;
            this.clvBannedIPs.SubItemClicked += new UnFound_Libraries.Controls.SubItemEventHandler(this.customListViews_SubItemClicked);
            this.clvBannedIPs.SelectedIndexChanged += new System.EventHandler(this.customListViews_SelectedIndexChanged);
            this.clvBannedIPs.Enter += new System.EventHandler(this.customListViews_Enter);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "IP Address";
            this.columnHeader1.Width = 110;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Ban Date";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Banned By";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Banned Until";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Reason";
            // 
            // tpBannedPlayers
            // 
            this.tpBannedPlayers.Controls.Add(this.btnBanPlayer);
            this.tpBannedPlayers.Controls.Add(this.clvBannedPlayers);
            this.tpBannedPlayers.Location = new System.Drawing.Point(4, 22);
            this.tpBannedPlayers.Name = "tpBannedPlayers";
            this.tpBannedPlayers.Padding = new System.Windows.Forms.Padding(3);
            this.tpBannedPlayers.Size = new System.Drawing.Size(377, 467);
            this.tpBannedPlayers.TabIndex = 2;
            this.tpBannedPlayers.Text = "Banned Players";
            this.tpBannedPlayers.UseVisualStyleBackColor = true;
            // 
            // btnBanPlayer
            // 
            this.btnBanPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBanPlayer.Location = new System.Drawing.Point(6, 438);
            this.btnBanPlayer.Name = "btnBanPlayer";
            this.btnBanPlayer.Size = new System.Drawing.Size(365, 23);
            this.btnBanPlayer.TabIndex = 6;
            this.btnBanPlayer.Text = "Ban Player";
            this.btnBanPlayer.UseVisualStyleBackColor = true;
            this.btnBanPlayer.Click += new System.EventHandler(this.btnBanPlayer_Click);
            // 
            // clvBannedPlayers
            // 
            this.clvBannedPlayers.AllowColumnReorder = true;
            this.clvBannedPlayers.AllowDrop = true;
            this.clvBannedPlayers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvBannedPlayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13});
            this.clvBannedPlayers.DoubleClickActivation = true;
            this.clvBannedPlayers.FullRowSelect = true;
            this.clvBannedPlayers.LabelEdit = true;
            this.clvBannedPlayers.Location = new System.Drawing.Point(6, 6);
            this.clvBannedPlayers.Name = "clvBannedPlayers";
            this.clvBannedPlayers.ShowGroups = false;
            this.clvBannedPlayers.Size = new System.Drawing.Size(365, 426);
            this.clvBannedPlayers.TabIndex = 4;
            this.clvBannedPlayers.UseCompatibleStateImageBehavior = false;
            this.clvBannedPlayers.View = System.Windows.Forms.View.Details;
            this.clvBannedPlayers.SubItemClicked += new UnFound_Libraries.Controls.SubItemEventHandler(this.customListViews_SubItemClicked);
            this.clvBannedPlayers.SelectedIndexChanged += new System.EventHandler(this.customListViews_SelectedIndexChanged);
            this.clvBannedPlayers.Enter += new System.EventHandler(this.customListViews_Enter);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Player Name";
            this.columnHeader2.Width = 110;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Ban Date";
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Banned By";
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Banned Until";
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Reason";
            // 
            // tpOPs
            // 
            this.tpOPs.Controls.Add(this.btnAddOPs);
            this.tpOPs.Controls.Add(this.txtOPs);
            this.tpOPs.Controls.Add(this.clvOPs);
            this.tpOPs.Location = new System.Drawing.Point(4, 22);
            this.tpOPs.Name = "tpOPs";
            this.tpOPs.Padding = new System.Windows.Forms.Padding(3);
            this.tpOPs.Size = new System.Drawing.Size(377, 467);
            this.tpOPs.TabIndex = 3;
            this.tpOPs.Text = "OPs";
            this.tpOPs.UseVisualStyleBackColor = true;
            // 
            // btnAddOPs
            // 
            this.btnAddOPs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddOPs.Location = new System.Drawing.Point(296, 438);
            this.btnAddOPs.Name = "btnAddOPs";
            this.btnAddOPs.Size = new System.Drawing.Size(75, 23);
            this.btnAddOPs.TabIndex = 6;
            this.btnAddOPs.Text = "Add";
            this.btnAddOPs.UseVisualStyleBackColor = true;
            this.btnAddOPs.Click += new System.EventHandler(this.btnAddLists_Click);
            // 
            // txtOPs
            // 
            this.txtOPs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOPs.Location = new System.Drawing.Point(6, 440);
            this.txtOPs.Name = "txtOPs";
            this.txtOPs.Size = new System.Drawing.Size(284, 20);
            this.txtOPs.TabIndex = 5;
            this.txtOPs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLists_KeyDown);
            // 
            // clvOPs
            // 
            this.clvOPs.AllowColumnReorder = true;
            this.clvOPs.AllowDrop = true;
            this.clvOPs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvOPs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.clvOPs.DoubleClickActivation = true;
            this.clvOPs.FullRowSelect = true;
            this.clvOPs.LabelEdit = true;
            this.clvOPs.Location = new System.Drawing.Point(6, 6);
            this.clvOPs.Name = "clvOPs";
            this.clvOPs.ShowGroups = false;
            this.clvOPs.Size = new System.Drawing.Size(365, 426);
            this.clvOPs.TabIndex = 4;
            this.clvOPs.UseCompatibleStateImageBehavior = false;
            this.clvOPs.View = System.Windows.Forms.View.Details;
            this.clvOPs.SubItemClicked += new UnFound_Libraries.Controls.SubItemEventHandler(this.customListViews_SubItemClicked);
            this.clvOPs.SelectedIndexChanged += new System.EventHandler(this.customListViews_SelectedIndexChanged);
            this.clvOPs.Enter += new System.EventHandler(this.customListViews_Enter);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Players";
            this.columnHeader3.Width = 351;
            // 
            // tpWhiteList
            // 
            this.tpWhiteList.Controls.Add(this.btnAddWhiteList);
            this.tpWhiteList.Controls.Add(this.txtWhiteList);
            this.tpWhiteList.Controls.Add(this.clvWhiteList);
            this.tpWhiteList.Location = new System.Drawing.Point(4, 22);
            this.tpWhiteList.Name = "tpWhiteList";
            this.tpWhiteList.Padding = new System.Windows.Forms.Padding(3);
            this.tpWhiteList.Size = new System.Drawing.Size(377, 467);
            this.tpWhiteList.TabIndex = 4;
            this.tpWhiteList.Text = "White-List";
            this.tpWhiteList.UseVisualStyleBackColor = true;
            // 
            // btnAddWhiteList
            // 
            this.btnAddWhiteList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddWhiteList.Location = new System.Drawing.Point(296, 438);
            this.btnAddWhiteList.Name = "btnAddWhiteList";
            this.btnAddWhiteList.Size = new System.Drawing.Size(75, 23);
            this.btnAddWhiteList.TabIndex = 3;
            this.btnAddWhiteList.Text = "Add";
            this.btnAddWhiteList.UseVisualStyleBackColor = true;
            this.btnAddWhiteList.Click += new System.EventHandler(this.btnAddLists_Click);
            // 
            // txtWhiteList
            // 
            this.txtWhiteList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWhiteList.Location = new System.Drawing.Point(6, 440);
            this.txtWhiteList.Name = "txtWhiteList";
            this.txtWhiteList.Size = new System.Drawing.Size(284, 20);
            this.txtWhiteList.TabIndex = 2;
            this.txtWhiteList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLists_KeyDown);
            // 
            // clvWhiteList
            // 
            this.clvWhiteList.AllowColumnReorder = true;
            this.clvWhiteList.AllowDrop = true;
            this.clvWhiteList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvWhiteList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.clvWhiteList.DoubleClickActivation = true;
            this.clvWhiteList.FullRowSelect = true;
            this.clvWhiteList.LabelEdit = true;
            this.clvWhiteList.Location = new System.Drawing.Point(6, 6);
            this.clvWhiteList.Name = "clvWhiteList";
            this.clvWhiteList.ShowGroups = false;
            this.clvWhiteList.Size = new System.Drawing.Size(365, 426);
            this.clvWhiteList.TabIndex = 1;
            this.clvWhiteList.UseCompatibleStateImageBehavior = false;
            this.clvWhiteList.View = System.Windows.Forms.View.Details;
            this.clvWhiteList.SubItemClicked += new UnFound_Libraries.Controls.SubItemEventHandler(this.customListViews_SubItemClicked);
            this.clvWhiteList.SelectedIndexChanged += new System.EventHandler(this.customListViews_SelectedIndexChanged);
            this.clvWhiteList.Enter += new System.EventHandler(this.customListViews_Enter);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Players";
            this.columnHeader4.Width = 351;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(238, 505);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveAndExit
            // 
            this.btnSaveAndExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAndExit.Location = new System.Drawing.Point(124, 505);
            this.btnSaveAndExit.Name = "btnSaveAndExit";
            this.btnSaveAndExit.Size = new System.Drawing.Size(108, 23);
            this.btnSaveAndExit.TabIndex = 26;
            this.btnSaveAndExit.Text = "Save && Exit";
            this.btnSaveAndExit.UseVisualStyleBackColor = true;
            this.btnSaveAndExit.Click += new System.EventHandler(this.btnSaveAndExit_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(319, 505);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 25;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 15000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.editMenuItem,
            this.removeMenuItem,
            this.selectAllMenuItem});
            this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Index = 0;
            this.editMenuItem.Shortcut = System.Windows.Forms.Shortcut.F2;
            this.editMenuItem.Text = "Edit";
            this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
            // 
            // removeMenuItem
            // 
            this.removeMenuItem.Index = 1;
            this.removeMenuItem.Shortcut = System.Windows.Forms.Shortcut.Del;
            this.removeMenuItem.Text = "Remove";
            this.removeMenuItem.Click += new System.EventHandler(this.removeMenuItem_Click);
            // 
            // selectAllMenuItem
            // 
            this.selectAllMenuItem.Index = 2;
            this.selectAllMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.selectAllMenuItem.Text = "Select All";
            this.selectAllMenuItem.Click += new System.EventHandler(this.selectAllMenuItem_Click);
            // 
            // dropDownMenu1
            // 
            this.dropDownMenu1.DropDownButton = null;
            this.dropDownMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadPresetToolStripMenuItem,
            this.saveAsPresetToolStripMenuItem});
            this.dropDownMenu1.Name = "dropDownMenu1";
            this.dropDownMenu1.Size = new System.Drawing.Size(148, 48);
            // 
            // loadPresetToolStripMenuItem
            // 
            this.loadPresetToolStripMenuItem.Name = "loadPresetToolStripMenuItem";
            this.loadPresetToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.loadPresetToolStripMenuItem.Text = "Load Preset...";
            // 
            // saveAsPresetToolStripMenuItem
            // 
            this.saveAsPresetToolStripMenuItem.Name = "saveAsPresetToolStripMenuItem";
            this.saveAsPresetToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.saveAsPresetToolStripMenuItem.Text = "Save as Preset";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 540);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSaveAndExit);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.Name = "MainForm";
            this.Text = "MC Server Manager (Minecraft Version)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tpBannedIPs.ResumeLayout(false);
            this.tpBannedPlayers.ResumeLayout(false);
            this.tpOPs.ResumeLayout(false);
            this.tpOPs.PerformLayout();
            this.tpWhiteList.ResumeLayout(false);
            this.tpWhiteList.PerformLayout();
            this.dropDownMenu1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Menu bar with the File and Tools menus.
        /// </summary>
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem fileMenuItem;
        private System.Windows.Forms.MenuItem toolsMenuItem;
        /// <summary>
        /// Its selected tab decides which list view the list and context-menu handlers act on.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpBannedIPs;
        private System.Windows.Forms.Button btnBanIPAddress;
        /// <summary>
        /// Five columns, matching the five '|'-separated fields of banned-ips.txt that LoadLists
        /// reads and SaveLists writes.
        /// </summary>
        private UnFound_Libraries.Controls.CustomListView clvBannedIPs;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.TabPage tpBannedPlayers;
        private System.Windows.Forms.Button btnBanPlayer;
        /// <summary>
        /// Five columns, matching the fields of banned-players.txt.
        /// </summary>
        private UnFound_Libraries.Controls.CustomListView clvBannedPlayers;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.TabPage tpOPs;
        private System.Windows.Forms.Button btnAddOPs;
        private System.Windows.Forms.TextBox txtOPs;
        /// <summary>
        /// One column; each row is one line of ops.txt.
        /// </summary>
        private UnFound_Libraries.Controls.CustomListView clvOPs;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TabPage tpWhiteList;
        private System.Windows.Forms.Button btnAddWhiteList;
        private System.Windows.Forms.TextBox txtWhiteList;
        /// <summary>
        /// One column; each row is one line of white-list.txt.
        /// </summary>
        private UnFound_Libraries.Controls.CustomListView clvWhiteList;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSaveAndExit;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.MenuItem saveMenuItem;
        private System.Windows.Forms.MenuItem saveExitMenuItem;
        private System.Windows.Forms.MenuItem exitMenuItem;
        private System.Windows.Forms.MenuItem settingsMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Attached to all four list views in the constructor; its shortcuts are F2, Del and
        /// Ctrl+A.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem editMenuItem;
        private System.Windows.Forms.MenuItem removeMenuItem;
        private System.Windows.Forms.MenuItem selectAllMenuItem;
        private UnFound.Controls.DropDownMenu dropDownMenu1;
        private System.Windows.Forms.ToolStripMenuItem loadPresetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsPresetToolStripMenuItem;
        /// <summary>
        /// The Properties tab; its flow panel holds the editors LoadLayout creates.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Emptied by Reload and filled again by LoadLayout; its SizeChanged handler sizes the
        /// editors.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        #endregion
    }
}
