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
            var urls = new TURLWebServices(uf, ambiente, "Normal");
            Assert.Equal(recepcao, urls.CTeRecepcaoSinc);
            Assert.Equal(recepcaoOS, urls.CTeRecepcaoOS);
            Assert.Equal(recepcao.Replace("RecepcaoSinc", "RecepcaoEvento"), urls.CTeRecepcaoEvento);
            Assert.Equal(recepcao.Replace("RecepcaoSinc", "Consulta"), urls.CTeConsultaProtocolo);
        }

        [Fact]
        public void CriptoDevolveOTextoCifrado()
        {
            foreach (string texto in new[] { "", "1234", "2026-12-130", "senha com acentuação" })
            {
                string cifrado = Cripto.Encriptar(texto);
                Assert.Equal(texto, Cripto.Decriptar(cifrado));
            }
            Assert.NotEqual("1234", Cripto.Encriptar("1234"));
        }

        [Fact]
        public void BuscaCNPJLeOCnpjDoCertificado()
        {
            var comCnpj = new X509Certificate2(Path.Combine(Ambiente.Dados, "certificado.pfx"), "1234");
            Assert.Equal(Ambiente.CNPJ, Rotinas.BuscaCNPJ(comCnpj));
            var semCnpj = new X509Certificate2(Path.Combine(Ambiente.Dados, "sem-cnpj.pfx"), "1234");
            Assert.Equal("", Rotinas.BuscaCNPJ(semCnpj));
        }
    }
}
