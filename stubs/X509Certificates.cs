// Stand-in for Thinktecture.IdentityModel, which no package registry serves.
namespace Thinktecture.IdentityModel.Utility
{
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Security.Cryptography.X509Certificates;

    public static class X509Certificates
    {
        public static X509Certificate2 GetCertificateFromStore(string subjectDistinguishedName)
        {
            using var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            return store.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, subjectDistinguishedName, false)[0];
        }

        public static X509Certificate2 DownloadSslCertificate(string machineName, int port)
        {
            using var ssl = new SslStream(new TcpClient(machineName, port).GetStream(), false, (s, c, h, e) => true);
            ssl.AuthenticateAsClient(machineName);
            return new X509Certificate2(ssl.RemoteCertificate);
        }

        public static X509Certificate2 GetCertificate(string name)
        {
            return GetCertificateFromStore("CN=" + name);
        }
    }
}
