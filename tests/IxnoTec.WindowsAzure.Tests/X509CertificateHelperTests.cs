/*
 * Tests X509CertificateHelper with a password-protected PFX loaded from the Data folder next to
 * the test binaries. It covers looking up a certificate by thumbprint in the current user's
 * personal store. It encrypts with a public-only copy and decrypts with the certificate holding
 * the private key. It also exports public and private keys as XML.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using IxnoTec.WindowsAzure.Core;
using Xunit;

namespace IxnoTec.WindowsAzure.Tests
{
    public class X509CertificateHelperTests
    {
        private static X509Certificate2 LoadPfx()
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "test.pfx");
            // Exportable lets the private key be exported, which GetPrivateKey needs to produce
            // its XML.
            return new X509Certificate2(path, "test", X509KeyStorageFlags.Exportable);
        }

        [Fact]
        public void LoadsByThumbprintFromAStore()
        {
            var certificate = LoadPfx();
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            // The copy built from RawData has no private key; the finally block removes the same
            // form, so the store is restored even if an assertion fails.
            store.Add(new X509Certificate2(certificate.RawData));
            try
            {
                var loaded = X509CertificateHelper.LoadCertificate(StoreName.My, StoreLocation.CurrentUser, certificate.Thumbprint);
                Assert.Equal(certificate.Thumbprint, loaded.Thumbprint);
                // A thumbprint matching nothing in the store returns null rather than throwing.
                Assert.Null(X509CertificateHelper.LoadCertificate(StoreName.My, StoreLocation.CurrentUser, new string('0', 40)));
            }
            finally
            {
                store.Remove(new X509Certificate2(certificate.RawData));
                store.Close();
            }
        }

        [Fact]
        public void EncryptsWithThePublicKeyAndDecryptsWithThePrivateKey()
        {
            var plain = Encoding.UTF8.GetBytes("secret");
            // RawData carries only the public certificate, so this copy can encrypt but not
            // decrypt.
            var publicOnly = new X509Certificate2(LoadPfx().RawData);

            var encrypted = X509CertificateHelper.Encrypt(plain, true, publicOnly);

            Assert.NotEqual(plain, encrypted);
            var certificate = LoadPfx();
            Assert.Equal(plain, X509CertificateHelper.Decrypt(encrypted, true, certificate));
            // A second decryption with the same certificate gives the same plaintext, so the first
            // call leaves the certificate usable.
            Assert.Equal(plain, X509CertificateHelper.Decrypt(encrypted, true, certificate));
            Assert.Throws<ArgumentNullException>(() => X509CertificateHelper.Encrypt(null, true, publicOnly));
            Assert.Throws<ArgumentNullException>(() => X509CertificateHelper.Decrypt(encrypted, true, null));
        }

        [Fact]
        public void GivesKeysAsXmlAndRefusesAMissingPrivateKey()
        {
            var certificate = LoadPfx();

            Assert.Contains("<Modulus>", X509CertificateHelper.GetPublicKey(certificate));
            // The public key XML has Modulus but not the private exponent element D, which only
            // the private key XML contains.
            Assert.DoesNotContain("<D>", X509CertificateHelper.GetPublicKey(certificate));
            Assert.Contains("<D>", X509CertificateHelper.GetPrivateKey(certificate));
            // A certificate rebuilt from RawData lacks its private key, so GetPrivateKey throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => X509CertificateHelper.GetPrivateKey(new X509Certificate2(certificate.RawData)));
        }
    }
}
