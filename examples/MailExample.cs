/*
 * Reads the arguments, shows the server settings dialog for the chosen protocol and prints the
 * values it holds, then loads a message from a file, prints its parts and shows it in the message
 * explorer. CloseSoon makes each dialog close four seconds after it appears, so the run needs no
 * user.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Briderix.PowerTCP.SecureMail;

namespace Examples
{
	/// <summary>
	/// Part 002: <c>Examples.exe mail [Imap|Pop|Smtp] [message.eml]</c> shows the server settings dialog
	/// for the protocol, then the message explorer on the message (MailExample.eml when none is given).
	/// Each window closes by itself after a few seconds.
	/// </summary>
	internal static class MailExample
	{
		public const string Part = "mail";

		public static int Run( string[] args )
		{
			var protocol = ServerLoginForm.MailProtocol.Imap;
			// The default message sits one folder above the program's base directory.
			string file = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "..", "MailExample.eml" );
			foreach ( string arg in args )
			{
				// An argument that parses as a protocol name, in any case, picks the protocol;
				// every other argument is taken as the file, and a later argument of either kind
				// replaces an earlier one. Enum.TryParse also accepts numbers, so "2" picks a
				// protocol and is never read as a file name.
				if ( Enum.TryParse( arg, true, out ServerLoginForm.MailProtocol named ) )
					protocol = named;
				else
					file = arg;
			}

			using ( var settings = new ServerLoginForm( "Examples", protocol ) )
			{
				CloseSoon( settings );
				Console.WriteLine( "{0}: {1}", settings.Text, settings.ShowDialog( ) );
				Console.WriteLine( "  server {0}:{1}, SSL {2}, STARTTLS {3}, timeout {4}s, user \"{5}\"",
					settings.Server, settings.Port, settings.UseSSL, settings.UseStartTls, settings.Timeout, settings.Username );
			}

			MessageStream message;
			using ( var stream = File.OpenRead( file ) )
				message = new MessageStream( stream );
			Console.WriteLine( "Message \"{0}\" from {1}", message.Subject, file );
			Print( message, "  " );

			using ( var explorer = new MessageExplorerForm( message ) )
			{
				CloseSoon( explorer );
				explorer.ShowDialog( );
			}
			return 0;
		}

		/// <summary>
		/// Prints a message as a tree: its simple parts one line each, then each multipart child
		/// with its boundary, recursing two spaces deeper, then its attachments with their byte
		/// counts.
		/// </summary>
		private static void Print( MessageStream message, string indent )
		{
			foreach ( MessagePartStream part in message.Parts.Simple )
				Console.WriteLine( "{0}part {1}: {2}", indent, part.ContentType, part.ToString( ).Trim( ) );
			foreach ( MessageStream child in message.Parts.Complex )
			{
				Console.WriteLine( "{0}multipart, boundary \"{1}\"", indent, child.MimeBoundary );
				Print( child, indent + "  " );
			}
			foreach ( AttachmentStream attachment in message.Attachments )
				Console.WriteLine( "{0}attachment {1} ({2} bytes)", indent, attachment.FileName, attachment.Content.Length );
		}

		/// <summary>
		/// The timer starts on Shown, so the four seconds count from when the form appears; Tick
		/// disposes the timer before closing, so it fires once and ShowDialog returns.
		/// </summary>
		private static void CloseSoon( Form form )
		{
			var timer = new Timer { Interval = 4000 };
			timer.Tick += ( s, e ) => { timer.Dispose( ); form.Close( ); };
			form.Shown += ( s, e ) => timer.Start( );
		}
	}
}
