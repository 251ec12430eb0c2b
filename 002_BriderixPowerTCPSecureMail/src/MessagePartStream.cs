namespace Briderix.PowerTCP.SecureMail
{
	using System.IO;
	using MimeKit;

	/// <summary>
	/// A single in-line MIME part.
	/// </summary>
	public class MessagePartStream
	{
		private MimePart part;

		internal MessagePartStream(MimePart part)
		{
			this.part = part;
		}

		/// <summary>The media type, e.g. "text/plain".</summary>
		public string ContentType
		{
			get { return this.part.ContentType.MimeType; }
		}

		/// <summary>The header of the part.</summary>
		public string Header
		{
			get
			{
				MemoryStream stream = new MemoryStream();
				this.part.WriteTo(MessageStream.Format, stream);
				return MessageStream.HeaderOf(MessageStream.TextOf(stream));
			}
		}

		/// <summary>
		/// The content: decoded text for a text part, else the content as encoded in the message.
		/// </summary>
		public override string ToString()
		{
			TextPart text = this.part as TextPart;
			if (text != null)
				return text.Text;
			MemoryStream stream = new MemoryStream();
			this.part.Content.WriteTo(stream);
			return MessageStream.TextOf(stream);
		}
	}
}
