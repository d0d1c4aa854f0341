/*
 * Base for the setting editors. The constructor sets the name label, a subclass then calls
 * AddEditor with its editor control, and Deserialize writes the key, an equals sign and whatever
 * the subclass's GetProperty returns. Each text change of the added editor is passed on as
 * ValueChanged, with this control as sender.
 */
using System;
using System.Windows.Forms;
using MC_Server_Manager.Classes;

namespace MC_Server_Manager.Controls
{
    /// <summary>
    /// The editor of one setting of server.properties: its display name on the left and, right of
    /// it, the editor that the subclass adds with AddEditor.
    /// </summary>
    public abstract class PropertyControl : UserControl, IProperty
    {
        #region Fields
        private string _Key;
        #endregion

        /// <summary>
        /// Raised whenever the editor's text changes, by the user or by SetProperty.
        /// </summary>
        public event EventHandler ValueChanged;

        #region Construct
        protected PropertyControl(string key, string name)
        {
            InitializeComponent();
            _Key = key;
            this.label1.Text = name;
        }

        protected void AddEditor(Control editor)
        {
            // The editor starts 150 pixels in and leaves 3 on the right, so at the 350-pixel
            // designer width it is 197 wide; the right anchor then stretches it with the control.
            editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            editor.Location = new System.Drawing.Point(150, 3);
            editor.Width = this.Width - 153;
            editor.TextChanged += new EventHandler(this.editor_TextChanged);
            this.Controls.Add(editor);
        }
        #endregion

        #region IProperty
        public string Deserialize()
        {
            // GetProperty's object becomes text through concatenation, so an int 25565 under key k
            // gives "k=25565".
            return _Key + "=" + GetProperty();
        }

        public abstract object GetProperty();

        public string GetPropertyName()
        {
            return _Key;
        }

        public abstract void SetProperty(object value);
        #endregion

        #region Events
        private void editor_TextChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // PropertyControl
            // 
            this.Controls.Add(this.label1);
            this.Name = "PropertyControl";
            this.Size = new System.Drawing.Size(350, 27);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        #endregion
    }
}
