/*
 * Adds a throwaway self-signed certificate to the current user's store, checks that both lookups
 * return it, removes it, then serves it over loopback TLS and checks that the downloaded
 * certificate matches.
 */
#:package xunit.v3@4.0.3
#:project ../src/Security.csproj
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Xunit;
using static System.Diagnostics.Contracts.Wrappers.Thinktecture.IdentityModel.Utility.X509Certificates;

public class Tests
{
    [Fact]
    public void FindsAndDownloadsCertificate()
    {
        // A random subject of 32 hex digits keeps the lookup from matching any other stored
        // certificate.
        var name = Guid.NewGuid().ToString("N");
        using var cert = new CertificateRequest("CN=" + name, ECDsa.Create(), HashAlgorithmName.SHA256).CreateSelfSigned(DateTimeOffset.Now, DateTimeOffset.Now.AddDays(1));
        using var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
        store.Open(OpenFlags.ReadWrite);
        store.Add(cert);
        // The finally block removes the certificate even when an assertion fails.
        try { Assert.Equal(cert, GetCertificateFromStore("CN=" + name)); Assert.Equal(cert, GetCertificate(name)); }
        finally { store.Remove(cert); }
        using var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // This runs on another thread because accepting blocks until the client call below
        // connects.
        Task.Run(() => new SslStream(listener.AcceptTcpClient().GetStream()).AuthenticateAsServer(cert));
        Assert.Equal(cert, DownloadSslCertificate("localhost", ((IPEndPoint)listener.LocalEndpoint).Port));
    }
}
