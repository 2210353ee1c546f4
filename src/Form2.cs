/*
 * A destination-folder dialog that the caller shows and then reads through Download and Folder.
 * The constructor sets the captions in Italian for lang 0 and in English for any other value. Load
 * then fills the version label from Versione and ServicePack, so these must be set before the form
 * is shown. Confirm sets Download and closes only when the folder text is not blank, while Cancel
 * or closing the window leaves Download false.
 */
using System;
using System.Windows.Forms;

namespace DownloadDVD
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Kept after the constructor because Form2_Load picks its label prefix from the same
        /// 0-or-other test.
        /// </summary>
        int lang;

        /// <summary>
        /// Callers should check this before trusting Folder, since Folder still returns whatever
        /// was typed after a cancel.
        /// </summary>
        public bool Download { get; private set; }
        public string Folder
        {
            // Returns the raw, untrimmed text, so " C:\x " comes back with its spaces even though
            // btnOK_Click trims it for the blank test.
            get { return txtFolder.Text; }
        }
        /// <summary>
        /// A null value concatenates as empty, so unset Versione and ServicePack give the label
        /// "Versione:  ()".
        /// </summary>
        public string Versione { get; set; }
        public string ServicePack { get; set; }

        public Form2(int lang)
        {
            InitializeComponent();
            this.lang = lang;
            if (lang == 0)
            {
                this.Text = "Destinazione";
                lblFolder.Text = "Cartella di destinazione:";
                btnOK.Text = "Conferma";
                btnCancel.Text = "Annulla";
            }
            else
            {
                this.Text = "Destination";
                lblFolder.Text = "Destination folder:";
                btnOK.Text = "Confirm";
                btnCancel.Text = "Cancel";
            }
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            if (lang == 0) { lblVersione.Text = "Versione: " + Versione + " (" + ServicePack + ")"; }
            else { lblVersione.Text = "Release: " + Versione + " (" + ServicePack + ")"; }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Whitespace-only input such as " " trims to empty and keeps the dialog open with
            // Download false. Existence of the folder is not checked here.
            if (txtFolder.Text.Trim() == string.Empty) { return; }
            this.Download = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
