/*
 * Drives the message explorer and the server settings forms through their UI. The explorer tests
 * parse a built multipart message into a MessageStream, walk the resulting TreeView, and compare
 * each node's label and text box. They also open and save files through the real file dialog. The
 * settings tests set fields and click OK, then read the values back through a second form that
 * loads them from the per-test registry key App, which Dispose deletes. The nested User class
 * answers each modal window from a WinForms timer, so the test thread's blocking call returns, and
 * User.Check then asserts what it answered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Briderix.PowerTCP.SecureMail;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Part 002: the message explorer and the server settings dialog, driven as their users drive them.
	/// </summary>
	public class SecureMailTests : IDisposable
	{
		/// <summary>
		/// The explorer is expected to write the decoded attachment to this path. The tests delete
		/// it first, assert that the form wrote the notes there, and assert that closing the form
		/// removes it again.
		/// </summary>
		private static readonly string Attachment = Path.Combine( Path.GetTempPath( ), "securemail-notes.txt" );

		// the text attachment, longer than the 8 KB segments the explorer reads it in
		private static readonly string Notes = string.Join( "\n", Enumerable.Range( 1, 1000 ).Select( i => "line " + i ) );

		// multipart/mixed: preamble, a text part, a nested multipart/alternative and a text attachment
		private static readonly string Eml = string.Join( "\r\n",
			"From: Ann <ann@example.org>", "To: Bob <bob@example.org>", "Subject: Quarterly figures", "MIME-Version: 1.0",
			"Content-Type: multipart/mixed; boundary=\"outer\"", "", "This is a multi-part message in MIME format.", "",
			"--outer", "Content-Type: text/plain", "", "Hello Bob", "--outer",
			"Content-Type: multipart/alternative; boundary=\"inner\"", "", "--inner",
			"Content-Type: text/plain; charset=utf-8", "Content-Transfer-Encoding: quoted-printable", "", "Caf=C3=A9 at ten?",
			"--inner", "Content-Type: text/html", "", "<p>Caf&eacute; at ten?</p>", "--inner--", "", "--outer",
			"Content-Type: text/plain", "Content-Disposition: attachment; filename=\"securemail-notes.txt\"",
			"Content-Transfer-Encoding: base64", "",
			Convert.ToBase64String( Encoding.UTF8.GetBytes( Notes ), Base64FormattingOptions.InsertLineBreaks ), "--outer--", "" );

		/// <summary>
		/// Expected Dump of the tree for Eml, with two spaces of indent per level; {0} is filled
		/// with Attachment. The preamble shows as Non-MIME Text, the first text part as a simple
		/// in-line part, and the nested multipart/alternative as a complex part holding its own two
		/// simple parts.
		/// </summary>
		private const string Tree = @"Encoded Message
Decoded MIME Message - ""Quarterly figures""
  Header
  Non-MIME Text
  Body Parts (Simple In-Line)
    Part # 1 - ""text/plain""
      Header
      Content
  Body Parts (Complex In-Line)
    Decoded MIME Part # 1 - ""inner""
      Header
      Body Parts (Simple In-Line)
        Part # 1 - ""text/plain""
          Header
          Content
        Part # 2 - ""text/html""
          Header
          Content
  Attachment - Double-Click to Open ""{0}""
";

		#region Message explorer

		/// <summary>
		/// Checks the whole tree against Tree, checks that the attachment is already on disk once
		/// the form is shown, and checks the label and text box for each selected node.
		/// </summary>
		[Fact]
		public void ExplorerShowsEveryPartAndTheTextOfTheSelectedNode( )
		{
			// Deleting first means the later ReadAllText proves this form wrote the file, not an
			// earlier run.
			File.Delete( Attachment );
			using ( var form = new MessageExplorerForm( Parse( Eml ) ) )
			{
				form.Show( );
				var tree = form.Controls.OfType<TreeView>( ).Single( );
				Assert.Equal( string.Format( Tree, Attachment ), Dump( tree.Nodes, false ) );
				Assert.Equal( Notes, File.ReadAllText( Attachment ) );

				// Nodes[0] is the raw message. The root's children follow Tree's order: 0 header,
				// 1 non-MIME text, 2 simple parts, 3 complex parts, 4 attachment.
				var root = tree.Nodes[1];
				Assert.Equal( Eml, Select( form, tree.Nodes[0], "As Sent/Received by Email Servers..." ) );
				Assert.Equal( "Hello Bob", Select( form, root, "Message Text..." ) );
				// The headers view runs up to and including the first CRLF of the blank line that
				// ends the headers, hence the index of the double CRLF plus 2.
				Assert.Equal( Eml.Substring( 0, Eml.IndexOf( "\r\n\r\n" ) + 2 ), Select( form, root.Nodes[0], "Mail Headers..." ) );
				Assert.Contains( "This is a multi-part message", Select( form, root.Nodes[1], "Non-MIME Text Appears Outside MIME Boundaries..." ) );
				// Collection nodes show an empty text box; their content is in their children,
				// such as this text/plain part's Content node at Nodes[0].Nodes[1].
				Assert.Equal( "", Select( form, root.Nodes[2], "Collection of Simple Parts..." ) );
				Assert.Equal( "Hello Bob", Select( form, root.Nodes[2].Nodes[0].Nodes[1], "Contents of the Part..." ) );
				Assert.Equal( "", Select( form, root.Nodes[3], "Collection of Complex Parts..." ) );
				var inner = root.Nodes[3].Nodes[0];
				// The message text of the nested multipart is its quoted-printable text/plain
				// alternative, decoded, not the HTML one.
				Assert.Equal( "Café at ten?", Select( form, inner, "Message Text..." ) );
				Assert.Contains( "boundary=\"inner\"", Select( form, inner.Nodes[0], "Mail Headers..." ) );
				// inner.Nodes[1].Nodes[1] is the text/html part's own node (Part # 2), which shows
				// no text of its own.
				Assert.Equal( "", Select( form, inner.Nodes[1].Nodes[1], "Individual MIME Part..." ) );
				// Notes is about 8,900 characters, more than one 8 KB segment, so this checks that
				// the shown text spans every segment.
				Assert.Equal( Notes, Select( form, root.Nodes[4], "Message Attachment \"securemail-notes.txt\"..." ) );
				form.Close( );
			}
		}

		/// <summary>
		/// Starts from a one-part message with no attachment node. It opens Eml from disk, saves it
		/// under a new name, and reopens the saved copy; the tree, tags included, must match the
		/// first opening.
		/// </summary>
		[Fact]
		public void FileOpenParsesAMessageAndSaveAsWritesOneThatOpensToTheSameTree( )
		{
			// in the temp folder itself, which the file dialog remembers as its last folder
			string opened = Path.GetTempFileName( ), saved = opened + ".eml";
			// GetTempFileName creates an empty file; writing Eml into it gives the open command a
			// real message to parse.
			File.WriteAllText( opened, Eml );
			try
			{
				using ( var form = new MessageExplorerForm( Parse( "Subject: Note\r\n\r\nJust text\r\n" ) ) )
				{
					form.Show( );
					var tree = form.Controls.OfType<TreeView>( ).Single( );
					// The first top-level menu; item 0 in it is used as the open command and item
					// 1 as the save-as command.
					var file = form.Menu.MenuItems[0];
					Assert.DoesNotContain( "Attachment", Dump( tree.Nodes, false ) );

					ChooseFile( file.MenuItems[0], opened );
					Assert.Equal( string.Format( Tree, Attachment ), Dump( tree.Nodes, false ) );
					// The dump is taken with tags, so the reopened copy is compared on each node's
					// Tag as well as its text.
					string shown = Dump( tree.Nodes, true );

					ChooseFile( file.MenuItems[1], saved );
					// Removing the attachment before reopening makes the Exists check below prove
					// that the reopen wrote it again.
					File.Delete( Attachment );
					ChooseFile( file.MenuItems[0], saved );
					Assert.Equal( shown, Dump( tree.Nodes, true ) );
					Assert.True( File.Exists( Attachment ) );

					form.Close( );
					// Closing the form removes the attachment file it wrote.
					Assert.False( File.Exists( Attachment ) );
				}
			}
			finally
			{
				File.Delete( opened );
				File.Delete( saved );
			}
		}

		/// <summary>
		/// UTF-8 bytes in a MemoryStream, so the parser reads the text as it would read a file.
		/// </summary>
		private static MessageStream Parse( string eml )
		{
			return new MessageStream( new MemoryStream( Encoding.UTF8.GetBytes( eml ) ) );
		}

		/// <summary>
		/// Renders one node per line, adding two spaces of indent per depth, in the same layout as
		/// Tree. With tags, each line also carries " = " and the node's Tag. For example, a root A
		/// with one child B gives "A\n  B\n".
		/// </summary>
		private static string Dump( TreeNodeCollection nodes, bool tags, string indent = "" )
		{
			return string.Concat( nodes.Cast<TreeNode>( ).Select( n =>
				indent + n.Text + ( tags ? " = " + n.Tag : "" ) + "\n" + Dump( n.Nodes, tags, indent + "  " ) ) );
		}

		/// <summary>Selects the node, checks the label shown for it and returns the text shown.</summary>
		private static string Select( Form form, TreeNode node, string label )
		{
			// The asserts below depend on a selection change updating the form's only Label and
			// only TextBox.
			node.TreeView.SelectedNode = node;
			Assert.Equal( label, form.Controls.OfType<Label>( ).Single( ).Text );
			return form.Controls.OfType<TextBox>( ).Single( ).Text;
		}

		/// <summary>
		/// Clicks the menu item; in the file dialog it opens, goes to the file's folder (the folder the
		/// dialog remembers may be gone), then chooses the file.
		/// </summary>
		private static void ChooseFile( MenuItem item, string path )
		{
			// The answer runs inside the dialog from User's timer. It types the folder and
			// accepts, which moves the dialog there, then types the full path and accepts, which
			// chooses the file.
			using ( var user = new User( dialog =>
			{
				// Only the exact ComboBox type with an editable drop-down is taken as the name
				// box; derived combo types and list-only ones are skipped.
				var name = dialog.Controls.OfType<ComboBox>( ).First( c => c.GetType( ) == typeof( ComboBox ) && c.DropDownStyle == ComboBoxStyle.DropDown );
				foreach ( string typed in new[] { Path.GetDirectoryName( path ), path } )
				{
					name.Text = typed;
					( (Button)dialog.AcceptButton ).PerformClick( );
				}
			} ) )
			{
				// PerformClick blocks until User's answer closes the dialog; Check(1) asserts that
				// one window was answered and that no answer threw.
				item.PerformClick( );
				user.Check( 1 );
			}
		}

		#endregion

		#region Server settings

		/// <summary>
		/// Each triple gives a protocol value, its port with implicit TLS, and its port with
		/// STARTTLS or without required SSL. Setting UseStartTls, or clearing the SSL-required box,
		/// must switch to the second port; clearing UseStartTls must restore the first.
		/// </summary>
		[Fact]
		public void PortFollowsProtocolAndSecurityBoxes( )
		{
			// For example, { 2, 465, 25 }: the form opens on 465, moves to 25 with STARTTLS,
			// returns to 465 without it, and moves to 25 once SSL is not required.
			foreach ( var ports in new[] { new[] { 0, 993, 143 }, new[] { 1, 995, 110 }, new[] { 2, 465, 25 } } )
			{
				using ( var form = new ServerLoginForm( App, (ServerLoginForm.MailProtocol)ports[0] ) )
				{
					Assert.Equal( ports[1], form.Port );
					form.UseStartTls = true;
					Assert.Equal( ports[2], form.Port );
					form.UseStartTls = false;
					Assert.Equal( ports[1], form.Port );
					form.chkSSLRequired.Checked = false;
					Assert.Equal( ports[2], form.Port );
				}
			}
		}

		/// <summary>
		/// Three bad settings are each refused with an "Invalid Setting" message box and leave
		/// DialogResult unset. Then good settings are accepted and saved under App, where a second
		/// form reads them back.
		/// </summary>
		[Fact]
		public void OkRefusesBadSettingsAndSavesGoodOnesForTheNextDialog( )
		{
			// One User answers every message box by closing it.
			using ( var user = new User( dialog => dialog.Close( ) ) )
			using ( var form = new ServerLoginForm( App, ServerLoginForm.MailProtocol.Smtp ) )
			{
				form.Show( );
				var ok = (Button)form.AcceptButton;
				// Empty server, then port 65536 (one past the largest TCP port), then timeout 0;
				// Check(3) below asserts one box per click.
				form.Server = "";
				ok.PerformClick( );
				form.Server = "smtp.example.org";
				Box( form, "txtPort" ).Text = "65536";
				ok.PerformClick( );
				// The port is set through the property so that the next click fails only on the
				// timeout.
				form.Port = 587;
				Box( form, "txtTimeout" ).Text = "0";
				ok.PerformClick( );
				user.Check( 3, "Invalid Setting" );
				Assert.NotEqual( DialogResult.OK, form.DialogResult );

				form.Timeout = 45;
				form.UseStartTls = true;
				form.Username = "ann";
				form.Password = "s3cret";
				// Username reads as empty while the auth-login box is unchecked, even right after
				// being set; checking the box exposes the stored value.
				Assert.Equal( "", form.Username );
				( (CheckBox)Box( form, "chkAuthLogin" ) ).Checked = true;
				Assert.Equal( "ann", form.Username );
				ok.PerformClick( );
				Assert.Equal( DialogResult.OK, form.DialogResult );
				form.Close( );
			}
			// The saved password is stored in the registry as a byte array, not as a string.
			Assert.IsType<byte[]>( ServerLoginForm.GetBriderixSampleSettingAsObject( App + "\\Smtp", "Password", null ) );

			using ( var form = new ServerLoginForm( App, ServerLoginForm.MailProtocol.Smtp ) )
			{
				// The reloaded form keeps the password blank in the same way until auth login is
				// checked.
				Assert.Equal( "", form.Password );
				( (CheckBox)Box( form, "chkAuthLogin" ) ).Checked = true;
				// Port reads 25, not 587: setting UseStartTls after the port moved it to 25, and
				// that value was saved.
				Assert.Equal( new object[] { "smtp.example.org", 25, 45, true, "ann", "s3cret" },
					new object[] { form.Server, form.Port, form.Timeout, form.UseStartTls, form.Username, form.Password } );
			}
		}

		/// <summary>
		/// Adds the test certificate to the current user's personal store, picks it in the
		/// selection dialog, then cancels a second selection; the finally block removes the
		/// certificate from the store.
		/// </summary>
		[Fact]
		public void SelectingAClientCertificateShowsItsNameAndCancellingShowsNone( )
		{
			var certificate = new X509Certificate2( Convert.FromBase64String( ClientCertificate ) );
			var store = new X509Store( StoreName.My, StoreLocation.CurrentUser );
			store.Open( OpenFlags.ReadWrite );
			store.Add( certificate );
			try
			{
				using ( var form = new ServerLoginForm( App, ServerLoginForm.MailProtocol.Imap ) )
				{
					form.Show( );
					var select = (Button)Box( form, "cmdSelectCert" );
					var label = form.Controls.Find( "lblClientCertName", true ).Single( );
					using ( var user = new User( dialog =>
					{
						var list = dialog.Controls.OfType<ListBox>( ).Single( );
						// The list holds Certificate items; the one whose Name matches the test
						// certificate is selected before OK is clicked.
						list.SelectedItem = list.Items.Cast<Certificate>( ).First( c => c.Name == "SecureMail Test Client" );
						( (Button)dialog.AcceptButton ).PerformClick( );
					} ) )
					{
						select.PerformClick( );
						user.Check( 1 );
					}
					Assert.Equal( "SecureMail Test Client", label.Text );
					Assert.Equal( "SecureMail Test Client", form.ClientCertificate.Name );

					// Cancelling the second selection resets the label to its no-certificate text.
					using ( var user = new User( dialog => ( (Button)dialog.CancelButton ).PerformClick( ) ) )
					{
						select.PerformClick( );
						user.Check( 1 );
					}
					Assert.Equal( "<no certificate selected>", label.Text );
					form.Close( );
				}
			}
			finally
			{
				store.Remove( certificate );
				store.Close( );
			}
		}

		// a fresh registry key for each test, deleted after it
		private readonly string App = "SecureMailTests-" + Guid.NewGuid( ).ToString( "N" );

		/// <summary>
		/// xUnit creates and disposes a new instance for each test, so each test's App key is
		/// removed. The false argument stops a missing key, left by a test that saved nothing, from
		/// throwing.
		/// </summary>
		public void Dispose( )
		{
			Registry.CurrentUser.DeleteSubKeyTree( @"SOFTWARE\Briderix\Sample Applications\" + this.App, false );
		}

		// self-signed, CN=SecureMail Test Client
		private const string ClientCertificate = "MIIBmTCCAUOgAwIBAgIUNkA+yFuAjipm/Q00xMoMtFWBmIgwDQYJKoZIhvcNAQELBQAwITEfMB0GA1UEAwwWU2VjdXJlTWFpbCBUZXN0IENsaWVudDAeFw0yNjEyMTQxMzAyNTVaFw0zNjEyMTExMzAyNTVaMCExHzAdBgNVBAMMFlNlY3VyZU1haWwgVGVzdCBDbGllbnQwXDANBgkqhkiG9w0BAQEFAANLADBIAkEA3XUeiDqD1VpBWMvBw9t/H5DQwe5wcCHJtRASoMBuZVqtN4ODg9PO5rRyfDUAv8UavB6ly93UMg1+0x6+42rMswIDAQABo1MwUTAdBgNVHQ4EFgQU5oldK3OaQ6RyBCtqfoOKtprEAc0wHwYDVR0jBBgwFoAU5oldK3OaQ6RyBCtqfoOKtprEAc0wDwYDVR0TAQH/BAUwAwEB/zANBgkqhkiG9w0BAQsFAANBAC48sKcVuGeT0FGk3APn17SjHYzNgwv2NL7QZKkdFVhs66uM4k9TXMYrURPxmtkn6FM7CO7MSQow9Gdi4U/c0mw=";

		/// <summary>
		/// Searches child controls recursively; Single fails the test if the name is missing or
		/// appears more than once.
		/// </summary>
		private static Control Box( Form form, string name )
		{
			return form.Controls.Find( name, true ).Single( );
		}

		#endregion

		/// <summary>
		/// Answers each modal window (dialog or message box) from a timer, as a user would, so that
		/// ShowDialog returns; when an answer fails, or leaves its window open for ten ticks, every
		/// modal window is closed and the failure kept.
		/// </summary>
		private sealed class User : IDisposable
		{
			/// <summary>
			/// With 200 ms ticks, a window still open ten ticks after its answer fails after about
			/// two seconds.
			/// </summary>
			private readonly Timer timer = new Timer { Interval = 200 };
			/// <summary>
			/// Windows whose answer has been queued, in order; Check compares their count and
			/// captions.
			/// </summary>
			private readonly List<Form> answered = new List<Form>( );
			/// <summary>
			/// A window gets an entry only once its answer has run, so the ten-tick count never
			/// includes time spent inside the answer.
			/// </summary>
			private readonly Dictionary<Form, int> ticksOpenAfterAnswer = new Dictionary<Form, int>( );
			/// <summary>
			/// Holds an exception thrown by an answer, or one raised for a window that stayed open.
			/// Once it is set, every modal window is closed on the next tick.
			/// </summary>
			private Exception failure;

			public User( Action<Form> answer )
			{
				this.timer.Tick += ( s, e ) =>
				{
					// ToList snapshots the open forms, since closing one inside the loop changes
					// Application.OpenForms.
					foreach ( Form dialog in Application.OpenForms.Cast<Form>( ).Where( f => f.Modal && f.Visible ).ToList( ) )
					{
						if ( this.failure != null )
							dialog.Close( );
						else if ( !this.answered.Contains( dialog ) )
						{
							// answered after the tick returns, so that a window the answer opens is answered too
							this.answered.Add( dialog );
							dialog.BeginInvoke( new Action( ( ) =>
							{
								// An exception is kept for Check rather than escaping into the
								// dialog's message loop.
								try { answer( dialog ); }
								catch ( Exception ex ) { this.failure = ex; }
								// Counting starts even when the answer threw, although the window
								// is then closed on the next tick anyway.
								this.ticksOpenAfterAnswer[dialog] = 0;
							} ) );
						}
						else if ( this.ticksOpenAfterAnswer.ContainsKey( dialog ) && ++this.ticksOpenAfterAnswer[dialog] == 10 )
							this.failure = new InvalidOperationException( "\"" + dialog.Text + "\" stayed open after its answer" );
					}
				};
				this.timer.Start( );
			}

			/// <summary>Checks that no answer failed, how many windows were answered and, when given, their caption.</summary>
			public void Check( int count, string caption = null )
			{
				// The failure is checked first, so an answer's exception is reported ahead of a
				// wrong count. With no caption given, each window is compared with its own text
				// and always passes.
				Assert.Null( this.failure );
				Assert.Equal( count, this.answered.Count );
				Assert.All( this.answered, d => Assert.Equal( caption ?? d.Text, d.Text ) );
			}

			public void Dispose( )
			{
				// Disposing the timer stops any further answers.
				this.timer.Dispose( );
			}
		}
	}
}
