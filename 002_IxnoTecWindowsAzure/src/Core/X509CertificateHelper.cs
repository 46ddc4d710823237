/*
 * Loads a certificate from a Windows store by thumbprint and uses its RSA keys. Encrypt imports
 * the public key exported as XML, Decrypt uses the certificate's private key, and either key can
 * be exported as XML.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace IxnoTec.WindowsAzure.Core
{
	public static class X509CertificateHelper
	{
		public static X509Certificate2 LoadCertificate(StoreName storeName, StoreLocation storeLocation, string thumbprint)
		{
			var store = new X509Store(storeName, storeLocation);
			store.Open(OpenFlags.ReadOnly);

			// Passing false for validOnly means expired or untrusted certificates also match.
			var certs = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);

			var certEnumerator = certs.GetEnumerator();
			X509Certificate2 cert = null;
			// The loop walks the whole collection and keeps the last match; if nothing matches,
			// cert stays null and null is returned.
			while (certEnumerator.MoveNext())
			{
				cert = certEnumerator.Current;
			}
			return cert;
		}

		public static byte[] Encrypt(byte[] plainData, bool optimalAsymmetricEncryptionPadding, X509Certificate2 certificate)
		{
			if (plainData == null)
			{
				throw new ArgumentNullException("plainData");
			}
			if (certificate == null)
			{
				throw new ArgumentNullException("certificate");
			}

			using (var rsaCryptoService = new RSACryptoServiceProvider())
			{
				// Import the public key from the certificate.
				rsaCryptoService.FromXmlString(GetPublicKey(certificate));
				// True selects OAEP padding and false selects PKCS#1 v1.5; Decrypt must be called
				// with the same flag.
				return rsaCryptoService.Encrypt(plainData, optimalAsymmetricEncryptionPadding);
			}
		}

		public static byte[] Decrypt(byte[] encryptedData, bool optimalAsymmetricEncryptionPadding, X509Certificate2 certificate)
		{
			if (encryptedData == null)
			{
				throw new ArgumentNullException("encryptedData");
			}
			if (certificate == null)
			{
				throw new ArgumentNullException("certificate");
			}
			// Decryption only succeeds with the private key that pairs with the public key Encrypt
			// used.
			var rsaCryptoService = (RSACryptoServiceProvider)certificate.PrivateKey;
			return rsaCryptoService.Decrypt(encryptedData, optimalAsymmetricEncryptionPadding);
		}

		public static string GetPublicKey(X509Certificate2 certificate)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException("certificate");
			}
			return certificate.PublicKey.Key.ToXmlString(false);
		}


		public static string GetPrivateKey(X509Certificate2 certificate)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException("certificate");
			}

			if (!certificate.HasPrivateKey) 
			{
				throw new ArgumentException("certificate does not have a PK");
			}

			// Passing true includes the private parameters in the XML, while GetPublicKey passes
			// false.
			return certificate.PrivateKey.ToXmlString(true);  
		}
	}
}
