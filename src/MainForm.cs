using System;
using System.Windows.Forms;

namespace MBoxToPST
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the Browse MBox Files dialog. Once it closes through Continue, which sets
        /// Program.show, the list shows the mailbox paths it handed on in Program.arrMBox.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            Program.show = false;
            using (BrowseForm frm = new BrowseForm(this))
            {
                frm.ShowDialog(this);
            }

            if (Program.show)
            {
                lstMBox.Items.Clear();
                foreach (string path in Program.arrMBox)
                    lstMBox.Items.Add(path);
            }
        }
    }
}
