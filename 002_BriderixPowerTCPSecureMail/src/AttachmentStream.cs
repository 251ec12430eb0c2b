namespace Briderix.PowerTCP.SecureMail
{
	using System.IO;
	using MimeKit;

	/// <summary>
	/// An attachment of a message: its file name and decoded content.
	/// </summary>
	public class AttachmentStream
	{
		private string fileName;
		private byte[] content;

		protected AttachmentStream(string fileName, byte[] content)
		{
			this.fileName = fileName == null ? "" : fileName;
			this.content = content;
		}

		/// <summary>The file name the sender gave ("" when none).</summary>
		public string FileName
		{
			get { return this.fileName; }
		}

		/// <summary>A new read-only stream over the decoded content.</summary>
		public Stream Content
		{
			get { return new MemoryStream(this.content, false); }
		}

		/// <summary>
		/// Writes the content to a file; an existing file is replaced only when overwrite is set.
		/// </summary>
		public void Save(string path, bool overwrite)
		{
			using (FileStream file = new FileStream(path, overwrite ? FileMode.Create : FileMode.CreateNew))
				file.Write(this.content, 0, this.content.Length);
		}
	}

	/// <summary>
	/// An attachment carried in its own MIME part.
	/// </summary>
	public class MimeAttachmentStream : AttachmentStream
	{
		private string type;

		internal MimeAttachmentStream(MimeEntity entity) : base(FileNameOf(entity), Decode(entity))
		{
			this.type = entity.ContentType.MimeType;
		}

		/// <summary>The media type, e.g. "text/plain".</summary>
		public string Type
		{
			get { return this.type; }
		}

		private static string FileNameOf(MimeEntity entity)
		{
			MimePart part = entity as MimePart;
			if (part != null)
				return part.FileName;
			if (entity.ContentDisposition == null)
				return null;
			return entity.ContentDisposition.FileName;
		}

		private static byte[] Decode(MimeEntity entity)
		{
			// A MIME part gives its decoded content; an attached message (message/rfc822) itself.
			MemoryStream stream = new MemoryStream();
			MimePart part = entity as MimePart;
			if (part != null)
			{
				if (part.Content != null)
					part.Content.DecodeTo(stream);
			}
			else
			{
				MessagePart attached = (MessagePart)entity;
				if (attached.Message != null)
					attached.Message.WriteTo(stream);
			}
			return stream.ToArray();
		}
	}
}
