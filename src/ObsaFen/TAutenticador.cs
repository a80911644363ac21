// Client of the vendor's licence web service (SOAP 1.1), called by Rotinas.ValidarCliente.
namespace Integrador_CTe.ObsaFen
{
    using System;
    using System.IO;
    using System.Net;
    using System.Security;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// The reply is matched by member name, not number. Enum.IsDefined with a string compares names
    /// case-sensitively, so only exact text such as "Ativo" is accepted, and renaming a member
    /// changes what the service must send.
    /// </summary>
    public enum SituacaoCliente
    {
        Inexistente = 0,
        Ativo = 1,
        Inativo = 2,
        VersaoInvalida = 3,
        SenhaInvalida = 4,
    }

    public class TAutenticador
    {
        private const string Ns = "http://tempuri.org/";

        private string urlField;

        public TAutenticador(string url)
        {
            this.urlField = url;
        }

        // Posts one ValidaCTe request to the address and returns the situation the answer names.
        // Any failure to get a readable answer reaches the caller as an IOException.
        public SituacaoCliente ValidaCTe(string usuario, string senha, string cnpj, string versao)
        {
            // SecurityElement.Escape turns <, >, &, quotes and apostrophes into entities, so the
            // four values go in as element text without altering the envelope's structure.
            string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
                "<soap:Body><ValidaCTe xmlns=\"" + Ns + "\">" +
                "<usuario>" + SecurityElement.Escape(usuario) + "</usuario>" +
                "<senha>" + SecurityElement.Escape(senha) + "</senha>" +
                "<cnpj>" + SecurityElement.Escape(cnpj) + "</cnpj>" +
                "<versao>" + SecurityElement.Escape(versao) + "</versao>" +
                "</ValidaCTe></soap:Body></soap:Envelope>";
            byte[] dados = Encoding.UTF8.GetBytes(envelope);
            try
            {
                HttpWebRequest requisicao = (HttpWebRequest)WebRequest.Create(this.urlField);
                requisicao.Method = "POST";
                requisicao.ContentType = "text/xml; charset=utf-8";
                requisicao.Headers.Add("SOAPAction", "\"" + Ns + "ValidaCTe\"");
                requisicao.ContentLength = dados.Length;
                requisicao.KeepAlive = false;
                // With keep-alive and the 100-continue handshake off, the body goes out at once on
                // a connection of its own. The 30000 ms timeout (30 seconds) bounds both getting
                // the request stream and getting the response.
                requisicao.ServicePoint.Expect100Continue = false;
                requisicao.Timeout = 30000;
                using (Stream saida = requisicao.GetRequestStream())
                {
                    saida.Write(dados, 0, dados.Length);
                }
                XmlDocument resposta = new XmlDocument();
                using (WebResponse retorno = requisicao.GetResponse())
                using (Stream entrada = retorno.GetResponseStream())
                {
                    resposta.Load(entrada);
                }
                // The element is found by name and namespace anywhere in the reply. If it is
                // missing, the empty string fails the IsDefined check below and becomes an
                // IOException naming the address.
                XmlNodeList resultado = resposta.GetElementsByTagName("ValidaCTeResult", Ns);
                string situacao = resultado.Count > 0 ? resultado[0].InnerText.Trim() : "";
                if (!Enum.IsDefined(typeof(SituacaoCliente), situacao))
                {
                    throw new IOException("Resposta inválida do serviço de validação " + this.urlField + ": \"" + situacao + "\"");
                }
                return (SituacaoCliente)Enum.Parse(typeof(SituacaoCliente), situacao);
            }
            catch (WebException ex)
            {
                // GetResponse also raises WebException for HTTP error statuses and timeouts. The
                // IOException thrown above is not caught here and passes through unchanged.
                throw new IOException(ex.Message, ex);
            }
            catch (XmlException ex)
            {
                throw new IOException(ex.Message, ex);
            }
        }
    }
}
