namespace Briderix.PowerTCP.SecureMail
{
	using System.Security.Cryptography.X509Certificates;

	/// <summary>
	/// A client certificate from the user's certificate store.
	/// </summary>
	public class Certificate
	{
		private X509Certificate2 certificate;

		public Certificate(X509Certificate2 certificate)
		{
			this.certificate = certificate;
		}

		/// <summary>
		/// The subject's simple name: its common name, else its organisational unit, organisation or e-mail
		/// address, else the first part Subject lists (for an empty subject, the alternative name's e-mail).
		/// </summary>
		public string Name
		{
			get { return this.certificate.GetNameInfo(X509NameType.SimpleName, false); }
		}
	}
}
