/*
 * Fills a list box from the current user's personal certificate store and closes with OK only
 * while a certificate is selected, so pressing OK or Enter with nothing chosen leaves the dialog
 * open. Cancel or Escape closes it as cancelled, and the caller then reads SelectedCertificate.
 */
namespace Briderix.PowerTCP.SecureMail
{
	using System;
	using System.Drawing;
	using System.Security.Cryptography.X509Certificates;
	using System.Windows.Forms;

	/// <summary>
	/// Lists the current user's personal certificates and lets one be chosen.
	/// </summary>
	public class CertificateListForm : Form
	{
		#region Member Variables
		private ListBox lstCertificates;
		private Button cmdOK;
		private Button cmdCancel;
		#endregion

		public CertificateListForm()
		{
			InitializeComponent();

			// The store is opened read-only. Each certificate is wrapped in Certificate so that
			// DisplayMember can show its Name, and the store is closed once the list is filled.
			X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
			store.Open(OpenFlags.ReadOnly);
			foreach (X509Certificate2 certificate in store.Certificates)
				this.lstCertificates.Items.Add(new Certificate(certificate));
			store.Close();
		}

		private void InitializeComponent()
		{
			this.lstCertificates = new ListBox();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.SuspendLayout();
			// 
			// lstCertificates
			// 
			this.lstCertificates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lstCertificates.DisplayMember = "Name";
			this.lstCertificates.Location = new Point(8, 8);
			this.lstCertificates.Name = "lstCertificates";
			this.lstCertificates.Size = new Size(376, 160);
			this.lstCertificates.TabIndex = 0;
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdOK.Location = new Point(208, 176);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new Size(80, 24);
			this.cmdOK.TabIndex = 1;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Location = new Point(304, 176);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size(80, 24);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Cancel";
			// 
			// CertificateListForm
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(392, 208);
			this.Controls.AddRange(new Control[] { this.lstCertificates, this.cmdOK, this.cmdCancel });
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CertificateListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Select Client Certificate";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The certificate chosen in the list (null while none is).
		/// </summary>
		public Certificate SelectedCertificate
		{
			get { return this.lstCertificates.SelectedItem as Certificate; }
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			// The caller reads the chosen certificate's name, so OK needs one.
			if (this.SelectedCertificate != null)
				this.DialogResult = DialogResult.OK;
		}
	}
}
