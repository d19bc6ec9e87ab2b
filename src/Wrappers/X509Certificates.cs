/*
 * Exposes three certificate helpers from the Thinktecture IdentityModel utility class, stating
 * Code Contracts preconditions on each argument and then forwarding the call unchanged and
 * returning the library's certificate.
 */
namespace System.Diagnostics.Contracts.Wrappers.Thinktecture.IdentityModel.Utility
{
    using global::System.Diagnostics.Contracts;
    using global::System.Security.Cryptography.X509Certificates;

    #pragma warning disable 1591

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage(@"StyleCop.CSharp.OrderingRules", @"SA1204:StaticElementsMustAppearBeforeInstanceElements", Justification = @"Auto generated code")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage(@"StyleCop.CSharp.ReadabilityRules", @"SA1121:UseBuiltInTypeAlias", Justification = @"Auto generated code")]
    public static class X509Certificates
    {
        /// <summary>
        /// The contract requires a non-empty distinguished name before the store lookup is
        /// forwarded.
        /// </summary>
        internal static X509Certificate2 GetCertificateFromStore(string subjectDistinguishedName)
        {
            Contract.Requires(!string.IsNullOrEmpty(subjectDistinguishedName));
            return global::Thinktecture.IdentityModel.Utility.X509Certificates.GetCertificateFromStore(subjectDistinguishedName);
        }

        internal static X509Certificate2 DownloadSslCertificate(string machineName, int port)
        {
            Contract.Requires(!string.IsNullOrEmpty(machineName));
            // Only zero is excluded here, so a negative port still reaches the library call.
            Contract.Requires(port != 0);
            return global::Thinktecture.IdentityModel.Utility.X509Certificates.DownloadSslCertificate(machineName, port);
        }

        /// <summary>
        /// Same pattern as the store lookup: a non-empty name is required, and the result comes
        /// back as the library returns it.
        /// </summary>
        internal static X509Certificate2 GetCertificate(string name)
        {
            Contract.Requires(!string.IsNullOrEmpty(name));
            return global::Thinktecture.IdentityModel.Utility.X509Certificates.GetCertificate(name);
        }
    }
}
