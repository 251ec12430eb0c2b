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

		/// <summary>The subject's simple name (its common name, else its e-mail or DNS name).</summary>
		public string Name
		{
			get { return this.certificate.GetNameInfo(X509NameType.SimpleName, false); }
		}
	}
}
