namespace Briderix.PowerTCP.SecureMail
{
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	using MimeKit;

	/// <summary>
	/// A MIME message, or a multipart nested in one, parsed by MimeKit: its header, the text
	/// outside its boundaries, its in-line parts and its attachments.
	/// </summary>
	public class MessageStream
	{
		#region Member Variables
		// Messages are written as mail servers send them, with CRLF line ends.
		internal static readonly FormatOptions Format = FormatOptions.Default.Clone();
		private MimeMessage message;
		private MimeEntity entity;
		private MessageParts parts = new MessageParts();
		private List<AttachmentStream> attachments = new List<AttachmentStream>();
		#endregion

		/// <summary>
		/// Reads a whole message from the stream.
		/// </summary>
		public MessageStream(Stream stream) : this(MimeMessage.Load(stream), null)
		{
		}

		static MessageStream()
		{
			Format.NewLineFormat = NewLineFormat.Dos;
		}

		private MessageStream(MimeMessage message, MimeEntity entity)
		{
			this.message = message;
			this.entity = entity == null ? message.Body : entity;

			// A multipart hands on its children; any other body is the message's only part.
			IEnumerable<MimeEntity> children = this.entity as Multipart;
			if (children == null)
				children = new MimeEntity[] { this.entity };
			foreach (MimeEntity child in children)
			{
				MimePart part = child as MimePart;
				if (child is Multipart)
					this.parts.Complex.Add(new MessageStream(null, child));
				else if (part != null && !part.IsAttachment)
					this.parts.Simple.Add(new MessagePartStream(part));
				else if (child != null)
					this.attachments.Add(new MimeAttachmentStream(child));
			}
		}

		#region Properties
		/// <summary>The Subject of the message ("" for a nested part).</summary>
		public string Subject
		{
			get
			{
				if (this.message == null || this.message.Subject == null)
					return "";
				return this.message.Subject;
			}
		}

		/// <summary>The decoded text: the first plain text part, else the first text part.</summary>
		public string Text
		{
			get
			{
				TextPart text = FirstText(this.entity, true);
				if (text == null)
					text = FirstText(this.entity, false);
				return text == null ? "" : text.Text;
			}
		}

		/// <summary>The header of the message (its body's Content-* fields included) or of the nested part.</summary>
		public string Header
		{
			get { return HeaderOf(ToString()); }
		}

		/// <summary>The text outside the MIME boundaries (preamble and epilogue).</summary>
		public NonMimePart NonMime
		{
			get
			{
				Multipart multipart = this.entity as Multipart;
				return new NonMimePart(multipart == null ? "" : multipart.Preamble + multipart.Epilogue);
			}
		}

		/// <summary>The MIME boundary of a multipart ("" for a single part).</summary>
		public string MimeBoundary
		{
			get
			{
				Multipart multipart = this.entity as Multipart;
				return multipart == null ? "" : multipart.Boundary;
			}
		}

		/// <summary>The in-line parts, simple and complex.</summary>
		public MessageParts Parts
		{
			get { return this.parts; }
		}

		/// <summary>The parts sent as attachments.</summary>
		public List<AttachmentStream> Attachments
		{
			get { return this.attachments; }
		}
		#endregion

		/// <summary>
		/// Writes the encoded message (or nested part) to the stream.
		/// </summary>
		public void Store(Stream stream)
		{
			if (this.message != null)
				this.message.WriteTo(Format, stream);
			else
				this.entity.WriteTo(Format, stream);
		}

		/// <summary>
		/// The encoded message, as sent or received.
		/// </summary>
		public override string ToString()
		{
			MemoryStream stream = new MemoryStream();
			Store(stream);
			return TextOf(stream);
		}

		/// <summary>The text written to the stream.</summary>
		internal static string TextOf(MemoryStream stream)
		{
			return Encoding.UTF8.GetString(stream.ToArray());
		}

		/// <summary>The header of an encoded entity: the lines before the first empty one.</summary>
		internal static string HeaderOf(string encoded)
		{
			int end = encoded.IndexOf("\r\n\r\n");
			return end < 0 ? encoded : encoded.Substring(0, end + 2);
		}

		/// <summary>The first in-line text part in the entity's tree (the first plain one when plain is set).</summary>
		private static TextPart FirstText(MimeEntity entity, bool plain)
		{
			Multipart multipart = entity as Multipart;
			if (multipart != null)
			{
				foreach (MimeEntity child in multipart)
				{
					TextPart found = FirstText(child, plain);
					if (found != null)
						return found;
				}
				return null;
			}
			TextPart text = entity as TextPart;
			if (text != null && !text.IsAttachment && (text.IsPlain || !plain))
				return text;
			return null;
		}
	}

	/// <summary>
	/// The in-line parts of a message: single parts and nested multiparts.
	/// </summary>
	public class MessageParts
	{
		/// <summary>Single (leaf) parts.</summary>
		public readonly List<MessagePartStream> Simple = new List<MessagePartStream>();

		/// <summary>Nested multiparts.</summary>
		public readonly List<MessageStream> Complex = new List<MessageStream>();
	}

	/// <summary>
	/// Text that stands outside any MIME boundary.
	/// </summary>
	public class NonMimePart
	{
		/// <summary>The text itself.</summary>
		public readonly string Text;

		internal NonMimePart(string text)
		{
			this.Text = text;
		}
	}
}
