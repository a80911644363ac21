/*
 * Tests the rules every integration job relies on and the SOAP exchange behind Conectar.
 * RegrasTests checks that TURLWebServices picks endpoints by state and environment, that Cripto
 * round-trips text, and that Rotinas.BuscaCNPJ reads a certificate's CNPJ. ConectarTests uses the
 * Sefaz fixture shared by the "Sefaz" collection. Because Conectar works from the static
 * Program.Config and FormRenveTra.CertTemp, the test must set both before calling it.
 */
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Integrador_CTe;
using PriviNo;
using Xunit;

namespace Integrador.Tests
{
    /// <summary>
    /// Rules that every job rests on: the endpoint table, the settings' encryption and the
    /// certificate's CNPJ.
    /// </summary>
    public class RegrasTests
    {
        /// <summary>
        /// The state is accepted as "Name_code" or as the bare code. Cases without an endpoint
        /// expect an empty string, as Mato Grosso do Sul has for OS in homologation. Pernambuco's
        /// homologation case expects the São Paulo hosts.
        /// </summary>
        [Theory]
        [InlineData("Mato_Grosso_51", "1", "https://cte.sefaz.mt.gov.br/ctews2/services/CTeRecepcaoSincV4", "https://cte.sefaz.mt.gov.br/ctews/services/CTeRecepcaoOSV4")]
        [InlineData("51", "2", "https://homologacao.sefaz.mt.gov.br/ctews2/services/CTeRecepcaoSincV4", "https://homologacao.sefaz.mt.gov.br/ctews/services/CTeRecepcaoOSV4")]
        [InlineData("Mato_Grosso_do_Sul_50", "1", "https://producao.cte.ms.gov.br/ws/CTeRecepcaoSincV4", "https://producao.cte.ms.gov.br/ws/CTeRecepcaoOSV4")]
        [InlineData("Mato_Grosso_do_Sul_50", "2", "https://homologacao.cte.ms.gov.br/ws/CTeRecepcaoSincV4", "")]
        [InlineData("Minas_Gerais_31", "2", "https://hcte.fazenda.mg.gov.br/cte/services/CTeRecepcaoSincV4", "https://hcte.fazenda.mg.gov.br/cte/services/CTeRecepcaoOSV4")]
        [InlineData("Paraná_41", "1", "https://cte.fazenda.pr.gov.br/cte4/CTeRecepcaoSincV4", "https://cte.fazenda.pr.gov.br/cte4/CTeRecepcaoOSV4")]
        [InlineData("São_Paulo_35", "1", "https://nfe.fazenda.sp.gov.br/CTeWS/WS/CTeRecepcaoSincV4.asmx", "https://nfe.fazenda.sp.gov.br/CTeWS/WS/CTeRecepcaoOSV4.asmx")]
        [InlineData("Pernambuco_26", "2", "https://homologacao.nfe.fazenda.sp.gov.br/CTeWS/WS/CTeRecepcaoSincV4.asmx", "https://homologacao.nfe.fazenda.sp.gov.br/CTeWS/WS/CTeRecepcaoOSV4.asmx")]
        [InlineData("Bahia_29", "1", "https://cte.svrs.rs.gov.br/ws/CTeRecepcaoSincV4/CTeRecepcaoSincV4.asmx", "https://cte.svrs.rs.gov.br/ws/CTeRecepcaoOSV4/CTeRecepcaoOSV4.asmx")]
        [InlineData("99", "2", "https://cte-homologacao.svrs.rs.gov.br/ws/CTeRecepcaoSincV4/CTeRecepcaoSincV4.asmx", "https://cte-homologacao.svrs.rs.gov.br/ws/CTeRecepcaoOSV4/CTeRecepcaoOSV4.asmx")]
        public void EnderecosPorUfEAmbiente(string uf, string ambiente, string recepcao, string recepcaoOS)
        {
            // Ambiente "1" is production and "2" is homologation, as the expected hosts show.
            var urls = new TURLWebServices(uf, ambiente, "Normal");
            Assert.Equal(recepcao, urls.CTeRecepcaoSinc);
            Assert.Equal(recepcaoOS, urls.CTeRecepcaoOS);
            // Event and consultation addresses are the reception address with one segment swapped,
            // so .../CTeRecepcaoSincV4 becomes .../CTeRecepcaoEventoV4 and .../CTeConsultaV4.
            Assert.Equal(recepcao.Replace("RecepcaoSinc", "RecepcaoEvento"), urls.CTeRecepcaoEvento);
            Assert.Equal(recepcao.Replace("RecepcaoSinc", "Consulta"), urls.CTeConsultaProtocolo);
        }

        [Fact]
        public void CriptoDevolveOTextoCifrado()
        {
            // The empty string and accented text must also survive the round trip.
            foreach (string texto in new[] { "", "1234", "2026-12-130", "senha com acentuação" })
            {
                string cifrado = Cripto.Encriptar(texto);
                Assert.Equal(texto, Cripto.Decriptar(cifrado));
            }
            // Confirms the stored value is not the plain text.
            Assert.NotEqual("1234", Cripto.Encriptar("1234"));
        }

        [Fact]
        public void BuscaCNPJLeOCnpjDoCertificado()
        {
            // Both test certificates sit under Ambiente.Dados and share the password "1234".
            var comCnpj = new X509Certificate2(Path.Combine(Ambiente.Dados, "certificado.pfx"), "1234");
            Assert.Equal(Ambiente.CNPJ, Rotinas.BuscaCNPJ(comCnpj));
            var semCnpj = new X509Certificate2(Path.Combine(Ambiente.Dados, "sem-cnpj.pfx"), "1234");
            // A certificate without a CNPJ yields an empty string, not null.
            Assert.Equal("", Rotinas.BuscaCNPJ(semCnpj));
        }
    }
}

namespace Integrador.Tests
{
    /// <summary>The SOAP exchange every job's Conectar goes through.</summary>
    [Collection("Sefaz")]
    public class ConectarTests
    {
        readonly Sefaz sefaz;
        /// <summary>
        /// xUnit injects the collection's Sefaz fixture into each test instance.
        /// </summary>
        public ConectarTests(Sefaz sefaz) { this.sefaz = sefaz; }

        [Fact]
        public void ConsultaDevolveORetornoOuNuloSemServidor()
        {
            // Programa is disposed when the block ends.
            using (var programa = new Programa(sefaz))
            {
                Program.Config = programa.Config;
                FormRenveTra.CertTemp = new X509Certificate2(Path.Combine(Ambiente.Dados, "certificado.pfx"), "1234");
                var consulta = new Integrador_CTe.ClassConsSitCTe.TConsSitCTe();
                consulta.tpAmb = TAmb.Homologação;
                consulta.versao = "4.00";
                string chave = "3526121122233300018157001000000099100000000";
                // The 43-digit key gets one check digit appended, making the 44-digit access key.
                consulta.chCTe = chave + RecepcaoTests.DigitoModulo11(chave);
                var texto = new StringWriter();
                // The request reaches Conectar as an XmlDocument built from the serialized object.
                new System.Xml.Serialization.XmlSerializer(consulta.GetType()).Serialize(texto, consulta);
                var pedido = new System.Xml.XmlDocument();
                pedido.LoadXml(texto.ToString());

                var retorno = consulta.Conectar(pedido);
                Assert.Equal("retConsSitCTe", retorno.DocumentElement.LocalName);
                // The fixture replies with status 217.
                Assert.Equal("217", retorno.GetElementsByTagName("cStat")[0].InnerText);

                // Pointing the consultation address at a free local port leaves nothing to answer,
                // and Conectar returns null instead of throwing.
                Program.Config.URLCTeConsulta = "http://127.0.0.1:" + Ambiente.PortaLivre() + "/CTeConsultaV4";
                Assert.Null(consulta.Conectar(pedido));
            }
        }
    }
}
