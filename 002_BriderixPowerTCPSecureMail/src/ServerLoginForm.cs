/*
 * A modal settings dialog for one mail server connection: IMAP, POP or SMTP. It loads its values
 * from the current user's registry hive when it is built. It validates them when OK is pressed and
 * writes them back. The password is stored encrypted with DPAPI for the current user. The checkbox
 * handlers keep the default port, the security group's visibility and the login group's enabled
 * state in step. Callers read the public properties after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Briderix.PowerTCP.SecureMail
{
	/// <summary>
	/// Summary description for ServerLoginForm.
	/// </summary>
	public class ServerLoginForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Decides the default ports in the checkbox handlers, and whether the login group starts
		/// disabled behind the auth checkbox.
		/// </summary>
		public enum MailProtocol {Imap, Pop, Smtp};

		internal System.Windows.Forms.Button cmdCancel;
		internal System.Windows.Forms.Button cmdOK;
		internal System.Windows.Forms.Label lblPassword;
		internal System.Windows.Forms.Label lblServer;
		internal System.Windows.Forms.TextBox txtPassword;
		internal System.Windows.Forms.TextBox txtServer;
		internal System.Windows.Forms.Label lblUsername;

		internal System.Windows.Forms.Label lblPort;
		internal System.Windows.Forms.TextBox txtPort;
		internal System.Windows.Forms.Label lblSeconds;
		private System.Windows.Forms.Label lblTimeout;
		internal System.Windows.Forms.TextBox txtTimeout;
		internal System.Windows.Forms.TextBox txtUsername;

		public   System.Windows.Forms.CheckBox chkSSLRequired;
        private System.Windows.Forms.CheckBox chkUseStartTls;
		private System.Windows.Forms.GroupBox groupServer;
		private System.Windows.Forms.GroupBox groupLogin;
		private System.Windows.Forms.CheckBox chkIgnoreCA;
		private System.Windows.Forms.GroupBox groupSecurity;
		private System.Windows.Forms.CheckBox chkIgnoreName;
		private System.Windows.Forms.CheckBox chkIgnoreDate;
		private System.Windows.Forms.Label lblClientCertName;
		private System.Windows.Forms.Button cmdSelectCert;
        private System.Windows.Forms.CheckBox chkAuthLogin;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		/// <summary>
		/// Registry subkey suffix, so each protocol keeps separate settings under the same
		/// application name.
		/// </summary>
		private string            appName;
        private MailProtocol      protocol;
		private Certificate       clientCertificate;


        public ServerLoginForm(string appName, MailProtocol protocol)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // For example, an appName of "MyMail" with Imap gives the subkey "MyMail\Imap".
            this.appName = appName + "\\" + protocol.ToString();
            // This must be set before GetSettings, because setting the checkboxes there can fire
            // handlers that switch on protocol.
            this.protocol = protocol;
            this.Text = protocol.ToString() + " Server Settings";

			// Setting the SSL and STARTTLS checkboxes here fires their CheckedChanged handlers
			// only when the stored value differs from the current state, so the port may or may
			// not be rewritten at this point.
			GetSettings();

            if (this.protocol == MailProtocol.Smtp)
            {
                // SMTP login is optional: the group stays disabled until chkAuthLogin is checked,
                // and Username and Password return "" meanwhile.
                groupLogin.Enabled = false;
            }
            else
            {
                // IMAP and POP always need login, so the toggle is hidden and the group stays
                // enabled.
                chkAuthLogin.Visible = false;
            }

            // This call is made unconditionally because the designer default is Checked, so a
            // stored True fires no event. It sets the form height, the security group's visibility
            // and the default port. The port is never loaded from the registry; it always comes
            // from this step.
            chkSSLRequired_CheckedChanged(chkSSLRequired, null);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ServerLoginForm));
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblUsername = new System.Windows.Forms.Label();
			this.lblServer = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.txtUsername = new System.Windows.Forms.TextBox();
			this.txtServer = new System.Windows.Forms.TextBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.chkSSLRequired = new System.Windows.Forms.CheckBox();
			this.chkUseStartTls = new System.Windows.Forms.CheckBox();
			this.lblSeconds = new System.Windows.Forms.Label();
			this.lblTimeout = new System.Windows.Forms.Label();
			this.txtTimeout = new System.Windows.Forms.TextBox();
			this.chkIgnoreCA = new System.Windows.Forms.CheckBox();
			this.groupServer = new System.Windows.Forms.GroupBox();
			this.chkAuthLogin = new System.Windows.Forms.CheckBox();
			this.groupLogin = new System.Windows.Forms.GroupBox();
			this.groupSecurity = new System.Windows.Forms.GroupBox();
			this.cmdSelectCert = new System.Windows.Forms.Button();
			this.lblClientCertName = new System.Windows.Forms.Label();
			this.chkIgnoreDate = new System.Windows.Forms.CheckBox();
			this.chkIgnoreName = new System.Windows.Forms.CheckBox();
			this.groupServer.SuspendLayout();
			this.groupLogin.SuspendLayout();
			this.groupSecurity.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(384, 272);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(80, 24);
			this.cmdCancel.TabIndex = 12;
			this.cmdCancel.Text = "Cancel";
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.Location = new System.Drawing.Point(288, 272);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(80, 24);
			this.cmdOK.TabIndex = 11;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(236, 28);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(57, 13);
			this.lblPassword.TabIndex = 21;
			this.lblPassword.Text = "Password:";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUsername
			// 
			this.lblUsername.Location = new System.Drawing.Point(8, 28);
			this.lblUsername.Name = "lblUsername";
			this.lblUsername.Size = new System.Drawing.Size(64, 13);
			this.lblUsername.TabIndex = 20;
			this.lblUsername.Text = "User Name:";
			this.lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblServer
			// 
			this.lblServer.AutoSize = true;
			this.lblServer.Location = new System.Drawing.Point(8, 28);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(41, 13);
			this.lblServer.TabIndex = 17;
			this.lblServer.Text = "Server:";
			this.lblServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(296, 24);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(152, 20);
			this.txtPassword.TabIndex = 5;
			this.txtPassword.Text = "";
			this.txtPassword.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// txtUsername
			// 
			this.txtUsername.Location = new System.Drawing.Point(72, 24);
			this.txtUsername.Name = "txtUsername";
			this.txtUsername.Size = new System.Drawing.Size(152, 20);
			this.txtUsername.TabIndex = 4;
			this.txtUsername.Text = "";
			this.txtUsername.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// txtServer
			// 
			this.txtServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.txtServer.Location = new System.Drawing.Point(56, 24);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(296, 20);
			this.txtServer.TabIndex = 0;
			this.txtServer.Text = "";
			this.txtServer.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// lblPort
			// 
			this.lblPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPort.AutoSize = true;
			this.lblPort.Location = new System.Drawing.Point(372, 28);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(28, 13);
			this.lblPort.TabIndex = 26;
			this.lblPort.Text = "Port:";
			this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPort
			// 
			this.txtPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPort.Location = new System.Drawing.Point(408, 24);
			this.txtPort.MaxLength = 5;
			this.txtPort.Name = "txtPort";
			this.txtPort.Size = new System.Drawing.Size(40, 20);
			this.txtPort.TabIndex = 1;
			this.txtPort.Text = "";
			this.txtPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPort.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// chkSSLRequired
			// 
			this.chkSSLRequired.Checked = true;
			this.chkSSLRequired.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSSLRequired.Location = new System.Drawing.Point(316, 54);
			this.chkSSLRequired.Name = "chkSSLRequired";
			this.chkSSLRequired.Size = new System.Drawing.Size(132, 24);
			this.chkSSLRequired.TabIndex = 3;
			this.chkSSLRequired.Text = "Server Requires SSL";
			this.chkSSLRequired.CheckedChanged += new System.EventHandler(this.chkSSLRequired_CheckedChanged);
			// 
			// chkUseStartTls
			// 
			this.chkUseStartTls.Location = new System.Drawing.Point(348, 16);
			this.chkUseStartTls.Name = "chkUseStartTls";
			this.chkUseStartTls.TabIndex = 10;
			this.chkUseStartTls.Text = "Use STARTTLS";
			this.chkUseStartTls.CheckedChanged += new System.EventHandler(this.chkUseStartTls_CheckedChanged);
			// 
			// lblSeconds
			// 
			this.lblSeconds.AutoSize = true;
			this.lblSeconds.Location = new System.Drawing.Point(132, 60);
			this.lblSeconds.Name = "lblSeconds";
			this.lblSeconds.Size = new System.Drawing.Size(46, 13);
			this.lblSeconds.TabIndex = 31;
			this.lblSeconds.Text = "seconds";
			this.lblSeconds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTimeout
			// 
			this.lblTimeout.AutoSize = true;
			this.lblTimeout.Location = new System.Drawing.Point(8, 60);
			this.lblTimeout.Name = "lblTimeout";
			this.lblTimeout.Size = new System.Drawing.Size(85, 13);
			this.lblTimeout.TabIndex = 30;
			this.lblTimeout.Text = "Server Timeout:";
			this.lblTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtTimeout
			// 
			this.txtTimeout.Location = new System.Drawing.Point(96, 56);
			this.txtTimeout.MaxLength = 3;
			this.txtTimeout.Name = "txtTimeout";
			this.txtTimeout.Size = new System.Drawing.Size(32, 20);
			this.txtTimeout.TabIndex = 2;
			this.txtTimeout.Text = "30";
			this.txtTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTimeout.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// chkIgnoreCA
			// 
			this.chkIgnoreCA.Location = new System.Drawing.Point(12, 16);
			this.chkIgnoreCA.Name = "chkIgnoreCA";
			this.chkIgnoreCA.Size = new System.Drawing.Size(126, 24);
			this.chkIgnoreCA.TabIndex = 6;
			this.chkIgnoreCA.Text = "Ignore Untrusted CA";
			// 
			// groupServer
			// 
			this.groupServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.groupServer.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.chkAuthLogin,
																					  this.lblServer,
																					  this.txtServer,
																					  this.lblPort,
																					  this.txtPort,
																					  this.lblTimeout,
																					  this.txtTimeout,
																					  this.lblSeconds,
																					  this.chkSSLRequired});
			this.groupServer.Location = new System.Drawing.Point(8, 8);
			this.groupServer.Name = "groupServer";
			this.groupServer.Size = new System.Drawing.Size(456, 88);
			this.groupServer.TabIndex = 33;
			this.groupServer.TabStop = false;
			this.groupServer.Text = "Server Information";
			// 
			// chkAuthLogin
			// 
			this.chkAuthLogin.Location = new System.Drawing.Point(200, 58);
			this.chkAuthLogin.Name = "chkAuthLogin";
			this.chkAuthLogin.Size = new System.Drawing.Size(100, 16);
			this.chkAuthLogin.TabIndex = 32;
			this.chkAuthLogin.Text = "Use Auth Login";
			this.chkAuthLogin.CheckedChanged += new System.EventHandler(this.chkAuthLogin_CheckedChanged);
			// 
			// groupLogin
			// 
			this.groupLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.groupLogin.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.lblUsername,
																					 this.lblPassword,
																					 this.txtUsername,
																					 this.txtPassword});
			this.groupLogin.Location = new System.Drawing.Point(8, 104);
			this.groupLogin.Name = "groupLogin";
			this.groupLogin.Size = new System.Drawing.Size(456, 56);
			this.groupLogin.TabIndex = 34;
			this.groupLogin.TabStop = false;
			this.groupLogin.Text = "Login Information";
			// 
			// groupSecurity
			// 
			this.groupSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.groupSecurity.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.cmdSelectCert,
																						this.lblClientCertName,
																						this.chkIgnoreDate,
																						this.chkIgnoreName,
																						this.chkIgnoreCA,
																						this.chkUseStartTls});
			this.groupSecurity.Location = new System.Drawing.Point(8, 168);
			this.groupSecurity.Name = "groupSecurity";
			this.groupSecurity.Size = new System.Drawing.Size(456, 96);
			this.groupSecurity.TabIndex = 35;
			this.groupSecurity.TabStop = false;
			this.groupSecurity.Text = "Security Settings";
			// 
			// cmdSelectCert
			// 
			this.cmdSelectCert.Location = new System.Drawing.Point(168, 16);
			this.cmdSelectCert.Name = "cmdSelectCert";
			this.cmdSelectCert.Size = new System.Drawing.Size(144, 24);
			this.cmdSelectCert.TabIndex = 9;
			this.cmdSelectCert.Text = "Select Client Certificate";
			this.cmdSelectCert.Click += new System.EventHandler(this.cmdSelectCert_Click);
			// 
			// lblClientCertName
			// 
			this.lblClientCertName.Location = new System.Drawing.Point(168, 44);
			this.lblClientCertName.Name = "lblClientCertName";
			this.lblClientCertName.Size = new System.Drawing.Size(280, 28);
			this.lblClientCertName.TabIndex = 36;
			this.lblClientCertName.Text = "<no certificate selected>";
			// 
			// chkIgnoreDate
			// 
			this.chkIgnoreDate.Location = new System.Drawing.Point(12, 64);
			this.chkIgnoreDate.Name = "chkIgnoreDate";
			this.chkIgnoreDate.Size = new System.Drawing.Size(124, 24);
			this.chkIgnoreDate.TabIndex = 8;
			this.chkIgnoreDate.Text = "Ignore Invalid Date";
			// 
			// chkIgnoreName
			// 
			this.chkIgnoreName.Location = new System.Drawing.Point(12, 40);
			this.chkIgnoreName.Name = "chkIgnoreName";
			this.chkIgnoreName.Size = new System.Drawing.Size(126, 24);
			this.chkIgnoreName.TabIndex = 7;
			this.chkIgnoreName.Text = "Ignore Invalid Name";
			// 
			// ServerLoginForm
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(474, 304);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupSecurity,
																		  this.groupLogin,
																		  this.groupServer,
																		  this.cmdCancel,
																		  this.cmdOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServerLoginForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Server Settings";
			this.groupServer.ResumeLayout(false);
			this.groupLogin.ResumeLayout(false);
			this.groupSecurity.ResumeLayout(false);
			this.ResumeLayout(false);

        }
		#endregion


		public string Server
		{
			get {return txtServer.Text;}
			set {txtServer.Text=value;}
		}

		public int Port
		{
			// Convert.ToInt32 throws on empty or non-numeric text; only cmdOK_Click guards against
			// that.
			get {return Convert.ToInt32(txtPort.Text);}
			set {
				if (value > 65535 || value < 1)
				{
					throw new Exception("Invalid Port - Range must be 1-65535");
				}	
				txtPort.Text=value.ToString();
			}
		}

		public string Username
		{
			get {
				if (groupLogin.Enabled)
				{
					return txtUsername.Text;
				}
				else
				{
					return "";
				}
			}
			set {txtUsername.Text=value;}
        }

        public string Password
        {
            get
            {
                if (groupLogin.Enabled)
                {
                    return txtPassword.Text;
                }
                else
                {
                    return "";
                }
            }
            set { txtPassword.Text = value; }
        }

		/// <summary>
		/// Bounded to 1-999 by the setter and by cmdOK_Click; the textbox MaxLength of 3 matches
		/// this range.
		/// </summary>
		public int Timeout
		{
			get {return Convert.ToInt32(txtTimeout.Text);}
			set {
				if (value > 999 || value < 1)
				{
					throw new Exception("Invalid Timeout - Range must be 1-999");
				}	
				txtTimeout.Text=value.ToString();
			}
		}

		public bool UseSSL
		{
			get {return chkSSLRequired.Checked;}
			set {
				chkSSLRequired.Checked=value;
			    // Assigning Checked fires the handler only on a change, so it is called again to
			    // reset the height and port even when the value is unchanged.
			    chkSSLRequired_CheckedChanged(this, null);
			}
		}

		public bool UseStartTls
		{
			get {return chkUseStartTls.Checked;}
			set {
				chkUseStartTls.Checked=value;
			}
		}

		public bool IgnoreUntrustedCA
		{
			get {return chkIgnoreCA.Checked;}
			set {chkIgnoreCA.Checked=value;}
		}

		public bool IgnoreInvalidName { 
			get {return chkIgnoreName.Checked;}
			set {chkIgnoreName.Checked=value;}
		}

		public bool IgnoreInvalidDate
		{ 
			get {return chkIgnoreDate.Checked;}
			set {chkIgnoreDate.Checked=value;}
		} 

		public Certificate ClientCertificate
		{
			get { return clientCertificate; }
			set { 
				// The value must not be null, because its Name is read immediately for the label.
				clientCertificate = value;
				lblClientCertName.Text = clientCertificate.Name;
			}
		}

		private void textBox_Enter(object sender, System.EventArgs e)
		{
			TextBox tb = (TextBox)sender;

			// Selects the whole text on focus, so typing replaces the old value.
			tb.SelectionStart = 0;
			tb.SelectionLength = tb.Text.Length;
		}

		/// <summary>
		/// Checks run in order and stop at the first failure, leaving the dialog open. Only when
		/// all pass are the settings saved and DialogResult set to OK, which closes the modal form.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			int port;

			if (txtServer.Text == "")
			{
				ShowMessage("Server must not be empty");
				return;
			}

			try
			{
				port = Convert.ToInt32(txtPort.Text);
			}
			catch
			{
				// Unparsable text becomes 0, so it fails the same range check. For example, "abc"
				// becomes 0 and shows the range message, and "70000" fails because it is above
				// 65535.
				port = 0;
			}

			if (port < 1 || port > 65535)
			{
				ShowMessage("Port must be in the range 1 - 65535");
				return;
			}

			int timeout;

			try
			{
				timeout = Convert.ToInt32(txtTimeout.Text);
			}
			catch
			{
				timeout = 0;
			}

			if (timeout < 1 || timeout > 999)
			{
				ShowMessage("Timeout must be in the range 1 - 999");
				return;
			}
			
			SaveSettings();

			this.DialogResult = DialogResult.OK;
		}

		private void ShowMessage(string Message)
		{
			MessageBox.Show(Message, "Invalid Setting", MessageBoxButtons.OK);
		}

		private void cmdSelectCert_Click(object sender, System.EventArgs e)
		{
			CertificateListForm certListForm = new CertificateListForm();

			if (certListForm.ShowDialog() == DialogResult.OK)
			{
				// The chosen certificate is held only in memory; SaveSettings does not write it.
				clientCertificate = certListForm.SelectedCertificate;
				lblClientCertName.Text = clientCertificate.Name;
			}
			else
			{
				lblClientCertName.Text = "<no certificate selected>";
			}

			certListForm.Dispose();
		}

		private void chkSSLRequired_CheckedChanged(object sender, System.EventArgs e)
		{
			groupSecurity.Visible = chkSSLRequired.Checked;

			if (chkSSLRequired.Checked)
			{
				// The taller size makes room for the visible security group; 232 drops that space
				// when the group is hidden.
				Height = 336;
			}
			else
			{
				Height = 232;
			}

			switch (protocol)
			{
				case MailProtocol.Imap:
					// The implicit-TLS port is used only when SSL is on and STARTTLS is off. For
					// example, IMAP with SSL on and STARTTLS off gives 993; turning STARTTLS on,
					// or SSL off, gives 143. A port typed by the user is overwritten.
					if (chkSSLRequired.Checked && !chkUseStartTls.Checked)
					{
						 txtPort.Text = "993";
					}
					else
					{
						txtPort.Text = "143";					
					}
					break;
				case MailProtocol.Pop:
					if (chkSSLRequired.Checked && !chkUseStartTls.Checked)
					{
						txtPort.Text = "995";
					}
					else
					{
						txtPort.Text = "110";					
					}
					break;
				case MailProtocol.Smtp:
					if (chkSSLRequired.Checked && !chkUseStartTls.Checked)
					{
						txtPort.Text = "465";
					}
					else
					{
						txtPort.Text = "25";					
					}
					break;
			}


		}

		private void chkAuthLogin_CheckedChanged(object sender, System.EventArgs e)
		{
			// The login group is enabled only while this box is checked; the Username and Password
			// getters depend on that state.
			groupLogin.Enabled = chkAuthLogin.Checked;
		}

		private void chkUseStartTls_CheckedChanged(object sender, System.EventArgs e)
		{
			// This toggles between the plain and implicit-TLS port without checking
			// chkSSLRequired.
			switch (protocol)
			{
				case MailProtocol.Imap:
					if (chkUseStartTls.Checked)
					{
						txtPort.Text = "143";
					}
					else
					{
						txtPort.Text = "993";					
					}
					break;
				case MailProtocol.Pop:
					if (chkUseStartTls.Checked)
					{
						txtPort.Text = "110";
					}
					else
					{
						txtPort.Text = "995";					
					}
					break;
				case MailProtocol.Smtp:
					if (chkUseStartTls.Checked)
					{
						txtPort.Text = "25";
					}
					else
					{
						txtPort.Text = "465";					
					}
					break;
				}
		}

		/// <summary>
		/// The port is not written, because it is re-derived on load. Booleans are stored as "True"
		/// or "False" strings and read back with Convert.ToBoolean.
		/// </summary>
		private void SaveSettings()
		{
			SaveBriderixSampleSettingAsObject(appName, "Server", this.txtServer.Text);
			SaveBriderixSampleSettingAsObject(appName, "Username", this.txtUsername.Text);
            // The encrypted byte array is stored as a binary registry value, which
            // UnprotectPassword recognises on load.
            SaveBriderixSampleSettingAsObject(appName, "Password", ProtectPassword(this.txtPassword.Text));
			SaveBriderixSampleSettingAsObject(appName, "Timeout", this.txtTimeout.Text);
			SaveBriderixSampleSettingAsObject(appName, "UseSSL", this.chkSSLRequired.Checked.ToString());
			SaveBriderixSampleSettingAsObject(appName, "UseStartTls", this.chkUseStartTls.Checked.ToString());
			SaveBriderixSampleSettingAsObject(appName, "IgnoreCA", this.chkIgnoreCA.Checked.ToString());
			SaveBriderixSampleSettingAsObject(appName, "IgnoreName", this.chkIgnoreName.Checked.ToString());
			SaveBriderixSampleSettingAsObject(appName, "IgnoreDate", this.chkIgnoreDate.Checked.ToString());
		}


        private void GetSettings()
        {

            this.txtServer.Text = GetBriderixSampleSettingAsObject(appName, "Server", "mail").ToString();
            this.txtUsername.Text = GetBriderixSampleSettingAsObject(appName, "Username", "").ToString();
            this.txtPassword.Text = UnprotectPassword(GetBriderixSampleSettingAsObject(appName, "Password", ""));
            this.txtTimeout.Text = GetBriderixSampleSettingAsObject(appName, "Timeout", "30").ToString();
            // SSL is read before STARTTLS. Each assignment may fire its handler and rewrite
            // txtPort.
            this.chkSSLRequired.Checked = Convert.ToBoolean(GetBriderixSampleSettingAsObject(appName, "UseSSL", true));
            this.chkUseStartTls.Checked = Convert.ToBoolean(GetBriderixSampleSettingAsObject(appName, "UseStartTls", false));
            this.chkIgnoreCA.Checked = Convert.ToBoolean(GetBriderixSampleSettingAsObject(appName, "IgnoreCA", false));
            this.chkIgnoreName.Checked = Convert.ToBoolean(GetBriderixSampleSettingAsObject(appName, "IgnoreName", false));
            this.chkIgnoreDate.Checked = Convert.ToBoolean(GetBriderixSampleSettingAsObject(appName, "IgnoreDate", false));

        }

        private static byte[] ProtectPassword(string password)
        {
            // The password can be decrypted only by the same Windows user, since the scope is
            // CurrentUser and no entropy is added.
            return ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
        }

        private static string UnprotectPassword(object stored)
        {
            byte[] data = stored as byte[];
            if (data == null)
            {
                // A value that is not a byte array, such as the "" default or a plain string, is
                // returned as text without decryption.
                return stored == null ? "" : stored.ToString();
            }
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser));
            }
            catch (CryptographicException)
            {
                // Data that fails to decrypt, for example under another user, gives an empty
                // password instead of an error.
                return "";
            }
        }




		public  static void SaveBriderixSampleSettingAsObject(string APP_NAME, string Keyname, object Value)
		{
			try
			{
				// CreateSubKey opens the key, or creates it when absent.
				using (RegistryKey appKey = 
					Registry.CurrentUser.CreateSubKey("SOFTWARE\\Briderix\\Sample Applications\\" + APP_NAME))
				{
					appKey.SetValue(Keyname, Value);
				}
			}
			catch {}
		}

		public  static object GetBriderixSampleSettingAsObject(string APP_NAME, string Keyname, Object DefVal)
		{
			try
			{
                // Because CreateSubKey is used, a read also creates the key when it is missing.
                using (RegistryKey appKey =
                    Registry.CurrentUser.CreateSubKey("SOFTWARE\\Briderix\\Sample Applications\\" + APP_NAME))
                {
                    return appKey.GetValue(Keyname, DefVal);
                }
			}
			catch 
			{
				// Any registry failure falls back to the caller's default, the same as a missing
				// value.
				return DefVal;
			}
		}

	}
}
