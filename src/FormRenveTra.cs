using System.Security.Cryptography.X509Certificates;

namespace Integrador_CTe
{
    /// <summary>
    /// Holds the certificate that TObjetoBase loads once per process and reuses.
    /// </summary>
    public class FormRenveTra
    {
        public static X509Certificate2 CertTemp;
    }
}
