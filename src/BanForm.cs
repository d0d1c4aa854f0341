/*
 * Collects one ban through a modal dialog and turns it into a list row. The constructor picks the
 * window title and victim label from the ban type and fills in the ban date. The static ShowDialog
 * builds the form, shows it, and reads the five text boxes into one ListViewItem before the using
 * block disposes the form. Cancel and an empty victim both give a result whose Item is null.
 */
using System;
using System.Windows.Forms;

namespace MC_Server_Manager
{
    /// <summary>
    /// Asks for the five fields of a ban, in the order the ban files hold them: the victim (an IP
    /// address or a player name), the ban date, who banned, until when, and why.
    /// </summary>
    public class BanForm : Form
    {
        #region Construct / Destruct
        public BanForm(BanTypes type)
        {
            InitializeComponent();
            // Any type other than IP_ADDRESS is titled and labelled as a player ban.
            this.Text = type == BanTypes.IP_ADDRESS ? "Ban IP-Address" : "Ban Player";
            lblVictim.Text = type == BanTypes.IP_ADDRESS ? "IP Address:" : "Player Name:";
            // The date is prefilled from the local clock with a four-digit year, a 24-hour clock
            // and no offset. It stays editable.
            txtBanDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion

        /// <summary>
        /// Shows the dialog. The result's Item is the row to add to the ban list, or null when the
        /// user cancels or leaves the victim empty.
        /// </summary>
        public static BanDialogResult ShowDialog(IWin32Window owner, BanTypes type)
        {
            using (BanForm form = new BanForm(type))
            {
                // The victim is checked only after the dialog has closed, so OK with an empty
                // victim still closes it and gives a null Item. The other four fields may be
                // empty.
                if (form.ShowDialog(owner) != DialogResult.OK || form.txtVictim.Text == "")
                    return new BanDialogResult(null);
                // Column order is victim, date, banned by, until, reason; the ban list's columns
                // and file fields rely on it.
                return new BanDialogResult(new ListViewItem(new string[] { form.txtVictim.Text, form.txtBanDate.Text, form.txtBannedBy.Text, form.txtBannedUntil.Text, form.txtReason.Text }));
            }
        }

        #region Designer
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblVictim = new System.Windows.Forms.Label();
            this.txtVictim = new System.Windows.Forms.TextBox();
            this.lblBanDate = new System.Windows.Forms.Label();
            this.txtBanDate = new System.Windows.Forms.TextBox();
            this.lblBannedBy = new System.Windows.Forms.Label();
            this.txtBannedBy = new System.Windows.Forms.TextBox();
            this.lblBannedUntil = new System.Windows.Forms.Label();
            this.txtBannedUntil = new System.Windows.Forms.TextBox();
            this.lblReason = new System.Windows.Forms.Label();
            this.txtReason = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblVictim
            // 
            this.lblVictim.AutoSize = true;
            this.lblVictim.Location = new System.Drawing.Point(9, 15);
            this.lblVictim.Name = "lblVictim";
            this.lblVictim.TabIndex = 0;
            // 
            // txtVictim
            // 
            this.txtVictim.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVictim.Location = new System.Drawing.Point(100, 12);
            this.txtVictim.Name = "txtVictim";
            this.txtVictim.Size = new System.Drawing.Size(272, 20);
            this.txtVictim.TabIndex = 1;
            // 
            // lblBanDate
            // 
            this.lblBanDate.AutoSize = true;
            this.lblBanDate.Location = new System.Drawing.Point(9, 41);
            this.lblBanDate.Name = "lblBanDate";
            this.lblBanDate.TabIndex = 2;
            this.lblBanDate.Text = "Ban Date:";
            // 
            // txtBanDate
            // 
            this.txtBanDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBanDate.Location = new System.Drawing.Point(100, 38);
            this.txtBanDate.Name = "txtBanDate";
            this.txtBanDate.Size = new System.Drawing.Size(272, 20);
            this.txtBanDate.TabIndex = 3;
            // 
            // lblBannedBy
            // 
            this.lblBannedBy.AutoSize = true;
            this.lblBannedBy.Location = new System.Drawing.Point(9, 67);
            this.lblBannedBy.Name = "lblBannedBy";
            this.lblBannedBy.TabIndex = 4;
            this.lblBannedBy.Text = "Banned By:";
            // 
            // txtBannedBy
            // 
            this.txtBannedBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBannedBy.Location = new System.Drawing.Point(100, 64);
            this.txtBannedBy.Name = "txtBannedBy";
            this.txtBannedBy.Size = new System.Drawing.Size(272, 20);
            this.txtBannedBy.TabIndex = 5;
            // 
            // lblBannedUntil
            // 
            this.lblBannedUntil.AutoSize = true;
            this.lblBannedUntil.Location = new System.Drawing.Point(9, 93);
            this.lblBannedUntil.Name = "lblBannedUntil";
            this.lblBannedUntil.TabIndex = 6;
            this.lblBannedUntil.Text = "Banned Until:";
            // 
            // txtBannedUntil
            // 
            this.txtBannedUntil.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBannedUntil.Location = new System.Drawing.Point(100, 90);
            this.txtBannedUntil.Name = "txtBannedUntil";
            this.txtBannedUntil.Size = new System.Drawing.Size(272, 20);
            this.txtBannedUntil.TabIndex = 7;
            // 
            // lblReason
            // 
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(9, 119);
            this.lblReason.Name = "lblReason";
            this.lblReason.TabIndex = 8;
            this.lblReason.Text = "Reason:";
            // 
            // txtReason
            // 
            this.txtReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReason.Location = new System.Drawing.Point(100, 116);
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(272, 20);
            this.txtReason.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(216, 144);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 144);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // BanForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 179);
            this.Controls.Add(this.lblVictim);
            this.Controls.Add(this.txtVictim);
            this.Controls.Add(this.lblBanDate);
            this.Controls.Add(this.txtBanDate);
            this.Controls.Add(this.lblBannedBy);
            this.Controls.Add(this.txtBannedBy);
            this.Controls.Add(this.lblBannedUntil);
            this.Controls.Add(this.txtBannedUntil);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.txtReason);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BanForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblVictim;
        private System.Windows.Forms.TextBox txtVictim;
        private System.Windows.Forms.Label lblBanDate;
        private System.Windows.Forms.TextBox txtBanDate;
        private System.Windows.Forms.Label lblBannedBy;
        private System.Windows.Forms.TextBox txtBannedBy;
        private System.Windows.Forms.Label lblBannedUntil;
        private System.Windows.Forms.TextBox txtBannedUntil;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.TextBox txtReason;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
