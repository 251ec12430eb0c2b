namespace Briderix.PowerTCP.SecureMail
{
	using System.IO;
	using System.Text;

	/// <summary>
	/// Reads a stream as text, one segment at a time.
	/// </summary>
	public class SegmentedStream
	{
		private Stream stream;
		private Decoder decoder = Encoding.UTF8.GetDecoder();

		public SegmentedStream(Stream stream)
		{
			this.stream = stream;
		}

		public long Position
		{
			get { return this.stream.Position; }
		}

		public long Length
		{
			get { return this.stream.Length; }
		}

		/// <summary>
		/// Reads up to count bytes and returns them as text.
		/// </summary>
		public string Read(int count)
		{
			byte[] buffer = new byte[count];
			int read = this.stream.Read(buffer, 0, count);
			// The decoder keeps a character split between two segments for the next one.
			char[] chars = new char[read + 1];
			return new string(chars, 0, this.decoder.GetChars(buffer, 0, read, chars, 0));
		}
	}
}
