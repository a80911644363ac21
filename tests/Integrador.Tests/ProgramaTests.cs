/*
 * Runs the program with no switch and no Sefaz fixture, then deserializes the Config.xml it wrote
 * to check the defaults. It expects TAmb.Homologação and empty results from Cripto.Decriptar for
 * the certificate password and for Validacao.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Integrador_CTe;
using PriviNo;
using Xunit;

namespace Integrador.Tests
{
    public class ProgramaTests
    {
        [Fact]
        public void PrimeiraExecucaoGravaConfigPadrao()
        {
            using (var programa = new Programa(null))
            {
                // No switch: the default Config.xml is written, then the switch list blocks in a message box.
                Assert.False(programa.Rodar(10));
                var config = (TConfig)new XmlSerializer(typeof(TConfig)).Deserialize(new XmlTextReader(Path.Combine(programa.Pasta, "Config.xml")));
                Assert.Equal(TAmb.Homologação, config.Ambiente);
                Assert.Equal("", Cripto.Decriptar(config.SenhaCertificadoDigital));
                Assert.Equal("", Cripto.Decriptar(config.Validacao));
            }
        }
    }
}
