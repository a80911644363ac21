/*
 * Static helpers for a CT-e integrator. They cover a license check keyed on the CNPJ read from the
 * signing certificate, cleanup of text for XML fields, and lookups that walk dated XML folders
 * backwards from today. They also render the DACTE and CC-e through FastReport and e-mail
 * authorized, cancelled and corrected CT-e. State is shared through Program.Config and through
 * files: the searches read Program.PastaXmlRemessa, and GeraDacte writes scratch XML under the
 * startup folder before pointing the report at Dacte.xml there. The mail routines call GeraDacte
 * before attaching, so the PDF already sits beside the XML they send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using Integrador_CTe.ClassProcCte;
using Integrador_CTe.ObsaFen;
using PriviNo;
using System.Windows.Forms;
using Integrador_CTe.ClassCte;
using Integrador_CTe.ClassCteModalRodoviario;
using Integrador_CTe.ClassCteModalDutoviario;
using Integrador_CTe.ClassConsSitCTe;
using Integrador_CTe.ClassRetConsSitCTe;
using Integrador_CTe.ClassProcEventoCTe;
using Integrador_CTe.ClassEvCancCTe;
using FastReport;
using System.Security.Cryptography.X509Certificates;
using Integrador_CTe.ClassEvCCeCTe;
using FastReport.Export.Pdf;
using System.Net.Mail;
using System.Net.Security;
using System.Net;
using System.Globalization;

namespace Integrador_CTe
{
    /// <summary>
    /// Has no instance state; every member is static, so callers use it as Rotinas.Method. Any
    /// state shared between calls travels through Program.Config and through files on disk.
    /// </summary>
    class Rotinas
    {
        /// <summary>
        /// Six-digit version code. It is sent, prefixed to the certificate's subject text, in the
        /// license request. The version-mismatch message splits it 2/1/3 for display: the current
        /// value gives 16, 1 and 106, shown as 16.1.106.
        /// </summary>
        public const string VERSAOINTEGRADOR = "161106";
        public static string BuscaCNPJ(X509Certificate2 Certificado)
        {
            string s = "";

            // Checks every extension; if more than one carried the SAN OID, the digits of each
            // would be appended to the same result string.
            for (int i = 0; i <= Certificado.Extensions.Count - 1; i++)
            {
                if (Certificado.Extensions[i].Oid.Value == "2.5.29.17")
                {
                    // The raw bytes read the same on every system: the OID 2.16.76.1.3.3 (06 05 60 4C 01 03 03),
                    // then the OCTET STRING (04 0E) with the 14 ASCII digits of the CNPJ.
                    string texto = BitConverter.ToString(Certificado.Extensions[i].RawData);
                    // BitConverter.ToString writes each byte as two hex digits joined by hyphens,
                    // three characters per byte. Cutting at the OID marker discards the name
                    // entries that precede it. If the marker is missing, IndexOf gives -1 and
                    // Substring throws ArgumentOutOfRangeException.
                    texto = texto.Substring(texto.IndexOf("06-05-60-4C-01-03-03"));
                    // Skips the six characters "04-0E-" to land on the first content byte, then
                    // keeps 41 characters: 14 bytes times three characters, minus the hyphen that
                    // would follow the last byte.
                    texto = texto.Substring(texto.IndexOf("04-0E") + 6, 41);
                    // Consumes one byte group per pass. ASCII digits are 0x30 to 0x39, so the
                    // second hex character of a group is the digit itself: "34-35" yields "4" and
                    // then "5". After 13 cuts of three characters, the last group is two
                    // characters long, and the else branch empties it to end the loop.
                    while (texto != "")
                    {
                        s += texto.Substring(1, 1);
                        if (texto.Length > 3)
                        {
                            texto = texto.Substring(3, texto.Length - 3);
                        }
                        else
                        {
                            texto = "";
                        }
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Decides whether this installation may run, and exits the process when it may not. The
        /// status is cached in Program.Config.Validacao as ten characters of date text followed by
        /// one digit of SituacaoCliente. While the cached status is Ativo, the remote service is
        /// asked at most once per day. A fixed list of CNPJs is treated as active without any call.
        /// </summary>
        public static void ValidarCliente(X509Certificate2 Certificado)
        {
            // Starting value, used when the cached string is too short to carry a status digit.
            SituacaoCliente Sit = SituacaoCliente.Inexistente;

            // An empty cache is replaced by a fixed eleven-character value, so the digit lookup
            // below finds a character at index 10. Its first ten characters do not match the
            // current date text, so a remote check follows.
            if (Program.Config.Validacao.Trim() == "")
            {
                Program.Config.Validacao = "1990-01-012";
            }
            // Enum.Parse accepts a numeric string, so the eleventh character is read as the member
            // with that value. A letter that is not a member name makes Parse throw.
            if (Program.Config.Validacao.Length > 9)
            {
                Sit = (SituacaoCliente)Enum.Parse(typeof(SituacaoCliente), Program.Config.Validacao.Substring(10, 1));
            }

            // Any of these fixed CNPJs sets Ativo directly: no remote call is made and the cached
            // string is left as it was. BuscaCNPJ is evaluated again for each comparison until one
            // matches or the list ends.
            if (
                BuscaCNPJ(Certificado) == "00000000000001" ||
                BuscaCNPJ(Certificado) == "00000000000002" ||
                BuscaCNPJ(Certificado) == "00000000000003" ||
                BuscaCNPJ(Certificado) == "00000000000004" || 
                BuscaCNPJ(Certificado) == "00000000000005" ||
                BuscaCNPJ(Certificado) == "00000000000006" ||          
                BuscaCNPJ(Certificado) == "00000000000007" ||
                BuscaCNPJ(Certificado) == "00000000000008" ||
                BuscaCNPJ(Certificado) == "00000000000009" ||
                BuscaCNPJ(Certificado) == "00000000000010" ||
                BuscaCNPJ(Certificado) == "00000000000011" ||
                BuscaCNPJ(Certificado) == "00000000000012" ||
                BuscaCNPJ(Certificado) == "00000000000013" ||
                BuscaCNPJ(Certificado) == "00000000000014" ||
                BuscaCNPJ(Certificado) == "00000000000015" ||
                BuscaCNPJ(Certificado) == "00000000000016" ||
                BuscaCNPJ(Certificado) == "00000000000017" ||
                BuscaCNPJ(Certificado) == "00000000000018" ||
                BuscaCNPJ(Certificado) == "00000000000019" ||
                BuscaCNPJ(Certificado) == "00000000000020" ||
                BuscaCNPJ(Certificado) == "00000000000021" ||
                BuscaCNPJ(Certificado) == "00000000000022" ||
                BuscaCNPJ(Certificado) == "00000000000023" ||
                BuscaCNPJ(Certificado) == "00000000000024" ||
                BuscaCNPJ(Certificado) == "00000000000025" ||
                BuscaCNPJ(Certificado) == "00000000000026" ||
                BuscaCNPJ(Certificado) == "00000000000027" ||
                BuscaCNPJ(Certificado) == "00000000000028" ||
                BuscaCNPJ(Certificado) == "00000000000029" ||
                BuscaCNPJ(Certificado) == "00000000000030" ||
                BuscaCNPJ(Certificado) == "00000000000031" ||
                BuscaCNPJ(Certificado) == "00000000000032" ||
                BuscaCNPJ(Certificado) == "00000000000033" ||
                BuscaCNPJ(Certificado) == "00000000000034" ||
                BuscaCNPJ(Certificado) == "00000000000035" ||
                BuscaCNPJ(Certificado) == "00000000000036" ||
                BuscaCNPJ(Certificado) == "00000000000037" ||
                BuscaCNPJ(Certificado) == "00000000000038" ||
                BuscaCNPJ(Certificado) == "00000000000039" ||
                BuscaCNPJ(Certificado) == "00000000000040" ||
                BuscaCNPJ(Certificado) == "00000000000041" ||
                BuscaCNPJ(Certificado) == "00000000000042" ||
                BuscaCNPJ(Certificado) == "00000000000043" ||
                BuscaCNPJ(Certificado) == "00000000000044" ||
                BuscaCNPJ(Certificado) == "00000000000045" ||
                BuscaCNPJ(Certificado) == "00000000000046" ||
                BuscaCNPJ(Certificado) == "00000000000047" ||
                BuscaCNPJ(Certificado) == "00000000000048" ||
                BuscaCNPJ(Certificado) == "00000000000049" ||
                BuscaCNPJ(Certificado) == "00000000000050" ||
                BuscaCNPJ(Certificado) == "00000000000051" ||
                BuscaCNPJ(Certificado) == "00000000000052" ||
                BuscaCNPJ(Certificado) == "00000000000053" ||
                BuscaCNPJ(Certificado) == "00000000000054" ||
                BuscaCNPJ(Certificado) == "00000000000055" ||
                BuscaCNPJ(Certificado) == "00000000000056" ||
                BuscaCNPJ(Certificado) == "00000000000057" ||
                BuscaCNPJ(Certificado) == "00000000000058" ||
                BuscaCNPJ(Certificado) == "00000000000059" ||
                BuscaCNPJ(Certificado) == "00000000000060" ||
                BuscaCNPJ(Certificado) == "00000000000061" ||
                BuscaCNPJ(Certificado) == "00000000000062" ||
                BuscaCNPJ(Certificado) == "00000000000063" ||
                BuscaCNPJ(Certificado) == "00000000000064" ||
                BuscaCNPJ(Certificado) == "00000000000065" ||
                BuscaCNPJ(Certificado) == "00000000000066" ||
                BuscaCNPJ(Certificado) == "00000000000067" ||
                BuscaCNPJ(Certificado) == "00000000000068" ||
                BuscaCNPJ(Certificado) == "00000000000069" ||
                BuscaCNPJ(Certificado) == "00000000000070" ||
                BuscaCNPJ(Certificado) == "00000000000071" ||
                BuscaCNPJ(Certificado) == "00000000000072" ||
                BuscaCNPJ(Certificado) == "00000000000073" ||
                BuscaCNPJ(Certificado) == "00000000000074" ||
                BuscaCNPJ(Certificado) == "00000000000075" ||
                BuscaCNPJ(Certificado) == "00000000000076" ||
                BuscaCNPJ(Certificado) == "00000000000077" ||
                BuscaCNPJ(Certificado) == "00000000000078" ||
                BuscaCNPJ(Certificado) == "00000000000079" ||
                BuscaCNPJ(Certificado) == "00000000000080" ||
                BuscaCNPJ(Certificado) == "00000000000081" ||
                BuscaCNPJ(Certificado) == "00000000000082" ||
                BuscaCNPJ(Certificado) == "00000000000083" ||
                BuscaCNPJ(Certificado) == "00000000000084" ||
                BuscaCNPJ(Certificado) == "00000000000085" ||
                BuscaCNPJ(Certificado) == "00000000000086" ||
                BuscaCNPJ(Certificado) == "00000000000087" ||
                BuscaCNPJ(Certificado) == "00000000000088" ||
                BuscaCNPJ(Certificado) == "00000000000089" ||
                BuscaCNPJ(Certificado) == "00000000000090" ||
                BuscaCNPJ(Certificado) == "00000000000091" ||
                BuscaCNPJ(Certificado) == "00000000000092" ||
                BuscaCNPJ(Certificado) == "00000000000093" ||
                BuscaCNPJ(Certificado) == "00000000000094" ||
                BuscaCNPJ(Certificado) == "00000000000095" ||
                BuscaCNPJ(Certificado) == "00000000000096" ||
                BuscaCNPJ(Certificado) == "00000000000097" ||
                BuscaCNPJ(Certificado) == "00000000000098" ||
                BuscaCNPJ(Certificado) == "00000000000099" ||
                BuscaCNPJ(Certificado) == "00000000000100" ||
                BuscaCNPJ(Certificado) == "00000000000101" ||
                BuscaCNPJ(Certificado) == "00000000000102" ||
                BuscaCNPJ(Certificado) == "00000000000103" ||
                BuscaCNPJ(Certificado) == "00000000000104" ||
                BuscaCNPJ(Certificado) == "00000000000105" ||
                BuscaCNPJ(Certificado) == "00000000000106" ||
                BuscaCNPJ(Certificado) == "00000000000107" ||
                BuscaCNPJ(Certificado) == "00000000000108" ||
                BuscaCNPJ(Certificado) == "00000000000108" ||
                BuscaCNPJ(Certificado) == "00000000000109" || 
                BuscaCNPJ(Certificado) == "00000000000110" ||
                BuscaCNPJ(Certificado) == "00000000000111" ||
                BuscaCNPJ(Certificado) == "00000000000112" ||
                BuscaCNPJ(Certificado) == "00000000000113" ||
                BuscaCNPJ(Certificado) == "00000000000114" ||
                BuscaCNPJ(Certificado) == "00000000000115" ||
                BuscaCNPJ(Certificado) == "00000000000116" ||
                BuscaCNPJ(Certificado) == "00000000000117" ||
                BuscaCNPJ(Certificado) == "00000000000118" ||
                BuscaCNPJ(Certificado) == "00000000000119" ||
                BuscaCNPJ(Certificado) == "00000000000120" ||
                BuscaCNPJ(Certificado) == "00000000000121" ||
                BuscaCNPJ(Certificado) == "00000000000122" ||
                BuscaCNPJ(Certificado) == "00000000000123" ||
                BuscaCNPJ(Certificado) == "00000000000124" ||
                BuscaCNPJ(Certificado) == "00000000000125" ||
                BuscaCNPJ(Certificado) == "00000000000126" ||
                BuscaCNPJ(Certificado) == "00000000000127" ||
                BuscaCNPJ(Certificado) == "00000000000128" ||
                BuscaCNPJ(Certificado) == "00000000000129" ||
                BuscaCNPJ(Certificado) == "00000000000130" ||
                BuscaCNPJ(Certificado) == "00000000000131" ||
                BuscaCNPJ(Certificado) == "00000000000132" ||
                BuscaCNPJ(Certificado) == "00000000000133" ||
                BuscaCNPJ(Certificado) == "00000000000134" ||
                BuscaCNPJ(Certificado) == "00000000000135" ||
                BuscaCNPJ(Certificado) == "00000000000136" ||
                BuscaCNPJ(Certificado) == "00000000000137" ||
                BuscaCNPJ(Certificado) == "00000000000138" ||
                BuscaCNPJ(Certificado) == "00000000000139" ||
                BuscaCNPJ(Certificado) == "00000000000140" ||
                BuscaCNPJ(Certificado) == "00000000000141" ||
                BuscaCNPJ(Certificado) == "00000000000142" ||
                BuscaCNPJ(Certificado) == "00000000000143" ||
                BuscaCNPJ(Certificado) == "00000000000144" ||
                BuscaCNPJ(Certificado) == "00000000000145" ||
                BuscaCNPJ(Certificado) == "00000000000146" ||
                BuscaCNPJ(Certificado) == "00000000000147" ||
                BuscaCNPJ(Certificado) == "00000000000148" ||
                BuscaCNPJ(Certificado) == "00000000000149" ||
                BuscaCNPJ(Certificado) == "00000000000150" )
            {
                Sit = SituacaoCliente.Ativo;
            }
            else
            {
                // Goes to the service when the cached status is not Ativo, or when the first ten
                // characters of the cache differ from the first ten of DateTime.Now.ToString().
                // Both sides use the current culture's format, so a change of regional settings
                // also forces a new check.
                if (Sit != SituacaoCliente.Ativo || Program.Config.Validacao.Substring(0, 10) != DateTime.Now.ToString().Substring(0, 10))
                {
                    // Three endpoints are tried in turn. Only IOException moves on to the next
                    // one; any other exception from the call leaves this method.
                    TAutenticador neotiws = new TAutenticador("http://www.fornecedor.example/auth/autenticador.asmx");
                    try
                    {
                        // Every argument passes through Cripto.Encriptar. The fourth is the
                        // version code, a hyphen, and 45 characters of the subject starting three
                        // past "CN", which skips the "CN=" prefix. Substring throws if fewer than
                        // 45 characters follow.
                        Sit = neotiws.ValidaCTe(Cripto.Encriptar("<USUARIO>"),
                                                Cripto.Encriptar("<SENHA>"),
                                                Cripto.Encriptar(BuscaCNPJ(Certificado)),
                                                Cripto.Encriptar(VERSAOINTEGRADOR + "-" + Certificado.Subject.Substring(Certificado.Subject.IndexOf("CN") + 3, 45)));
                    }
                    catch (IOException ex1)
                    {
                        TAutenticador neotiws2 = new TAutenticador("http://www2.fornecedor.example/auth/autenticador.asmx");
                        try
                        {
                            Sit = neotiws2.ValidaCTe(Cripto.Encriptar("<USUARIO>"),
                                                     Cripto.Encriptar("<SENHA>"),
                                                     Cripto.Encriptar(BuscaCNPJ(Certificado)),
                                                     Cripto.Encriptar(VERSAOINTEGRADOR + "-" + Certificado.Subject.Substring(Certificado.Subject.IndexOf("CN") + 3, 45)));
                        }
                        catch (IOException ex2)
                        {
                            TAutenticador neotiws3 = new TAutenticador("http://www3.fornecedor.example/auth/autenticador.asmx");
                            try
                            {
                                Sit = neotiws3.ValidaCTe(Cripto.Encriptar("<USUARIO>"),
                                                         Cripto.Encriptar("<SENHA>"),
                                                         Cripto.Encriptar(BuscaCNPJ(Certificado)),
                                                         Cripto.Encriptar(VERSAOINTEGRADOR + "-" + Certificado.Subject.Substring(Certificado.Subject.IndexOf("CN") + 3, 45)));
                            }
                            catch (IOException ex3)
                            {
                                // The three connection errors are shown together in one message
                                // before the application is asked to close.
                                MessageBox.Show("Erro de conexão - \r\n\r\n" + ex1.Message + "\r\n" + ex2.Message + "\r\n" + ex3.Message, "Falha na validação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                System.Windows.Forms.Application.Exit();
                            }
                        }
                    }
                    // Caches the date text plus the integer value of the status. For example,
                    // status value 1 appended to the ten date characters gives an eleven-character
                    // string whose index 10 is "1". GeraXML persists the configuration, so a later
                    // start on the same day can skip the remote call.
                    Program.Config.Validacao = DateTime.Now.ToString().Substring(0, 10) + (int)Sit;
                    Program.Config.GeraXML();
                }
            }

            // Production use is blocked for an unknown CNPJ and for an inactive one, and
            // Environment.Exit ends the process at once with code -1. In the homologation
            // environment both statuses fall through, and the method returns normally.
            if (Sit == SituacaoCliente.Inexistente && Program.Config.Ambiente == TAmb.Produção)
            {
                MessageBox.Show("Esta é uma versão de Avaliação.\r\n" +
                                "Só é permitido o uso do ambiente de homologação.\r\n" +
                                "Execute a opção INTEGRADOR /CONFIG e altere o ambiente\r\n" +
                                "para \"2 - Homologação\" e repita a operação.", "Versão de Avaliação",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                System.Environment.Exit(-1);
            }
            else
            {
                if (Sit == SituacaoCliente.Inativo && Program.Config.Ambiente == TAmb.Produção)
                {
                    MessageBox.Show("Este CNPJ não está habilitado a utilizar o integrador.\r\n" +
                                    "Entre em contato com a Fornecedor Exemplo para mais informações.", "CNPJ Não Habilitado",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    System.Environment.Exit(-1);
                    if (Sit == SituacaoCliente.VersaoInvalida)
                    {
                        MessageBox.Show("Este CNPJ não está habilitado a usar esta versão do Integrador. (" +
                                         VERSAOINTEGRADOR.Substring(0, 2) + "." + VERSAOINTEGRADOR.Substring(2, 1) + "." + VERSAOINTEGRADOR.Substring(3) + ")" +
                                         "\r\n\r\nA licença contratada para este CNPJ não possui contrato de manutenção e\r\nnão permite a atualização do Integrador para esta versão. Reinstale a\r\nversão contratada, ou entre em contato com a Fornecedor Exemplo, pelo e-mail\r\nsuporte@fornecedor.example ou pelo fone (00) 0000-0000, para \r\ninformações sobre a atualização para a versão mais recente.",
                                        "Versão Inválida", MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                        System.Environment.Exit(-1);
                    }
                    if (Sit == SituacaoCliente.SenhaInvalida)
                    {
                        MessageBox.Show("Erro #1008 na conexão com o webservice.\r\n" +
                                        "Entre em contato com a Fornecedor Exemplo e informe esta mensagem de erro."
                                       , "Erro na Conexão",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (Sit != SituacaoCliente.Ativo && Program.Config.Ambiente == TAmb.Produção)
                    {
                        MessageBox.Show("Erro desconhecido na validação.\r\n" +
                                        "Entre em contato com a Fornecedor Exemplo e informe esta mensagem de erro."
                                       , "Erro na Validação",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        System.Environment.Exit(-1);
                    }

                }
            }
        }

        /// <summary>
        /// Returns the text an enum value is written as in XML: the Name of its XmlEnumAttribute
        /// when the member has one, otherwise the member name. It needs a single defined member. A
        /// combination of flags or an undefined value finds no field, and field.IsDefined then
        /// throws NullReferenceException.
        /// </summary>
        public static string GetXmlEnumAttribute(Enum e)
        {

            Type type = e.GetType();
            // Enum members are public static fields of their type, so the member name from
            // ToString("G") finds the field that carries the attribute.
            System.Reflection.FieldInfo field = type.GetField(e.ToString("G"));

            if (!field.IsDefined(typeof(System.Xml.Serialization.XmlEnumAttribute), false))
                return e.ToString("G");

            object[] attributes = field.GetCustomAttributes(typeof(System.Xml.Serialization.XmlEnumAttribute), false);
            System.Xml.Serialization.XmlEnumAttribute xret = (System.Xml.Serialization.XmlEnumAttribute)attributes[0];

            return xret.Name;
        }

        /// <summary>
        /// Maps values that carry nothing to null: empty, a single space, "0", and zero with two
        /// decimals using either separator. Anything else comes back unchanged, so "0.000", "00" or
        /// two spaces are kept as they are.
        /// </summary>
        public static string VerificaNulo(string Valor)
        {
            if (Valor == "" || Valor == " " || Valor == "0" || Valor == "0,00" || Valor == "0.00")
            {
                return null;
            }
            else
            {
                return Valor;
            }
        }

        /// <summary>
        /// Trims the text, replaces accented Latin letters with their base letter, turns a set of
        /// symbols into spaces and copies every other character. For example, "Ação &amp; Teste"
        /// becomes "Acao   Teste": the ampersand becomes a space between the two existing ones. A
        /// null argument throws at Trim.
        /// </summary>
        public static string VerificaCaracteres(string Texto)
        {
            Texto = Texto.Trim();
            string retexto = "";
            string caractere = "";
            // The text is rebuilt one character at a time. A letter written as a base letter plus
            // a combining accent is two characters, so it passes through the default branch
            // unchanged.
            for (int x = 0; x < Texto.Length; x++)
            {
                caractere = Texto[x].ToString();
                switch (caractere)
                {
                    case "Á":
                    case "Â":
                    case "Ã":
                    case "À":                                    
                    case "Ä":
                    case "Å": retexto += "A";
                        break;
                    case "á":
                    case "â":
                    case "ã":
                    case "à":
                    case "ä":
                    case "å": retexto += "a";
                        break;
                    case "é":
                    case "ê":
                    case "è":
                    case "ë": retexto += "e";
                        break;
                    case "É":
                    case "Ê":
                    case "È":
                    case "Ë": retexto += "E";
                        break;
                    case "í":
                    case "î":
                    case "ì":
                    case "ï": retexto += "i";
                        break;
                    case "Í":
                    case "Î":
                    case "Ì":
                    case "Ï": retexto += "I";
                        break;
                    case "ó":
                    case "ô":
                    case "õ":
                    case "ò":                                    
                    case "ö": retexto += "o";
                        break;
                    case "Ó":
                    case "Ô":
                    case "Õ":
                    case "Ò":                                    
                    case "Ö": retexto += "O";
                        break;
                    case "ú":
                    case "û":
                    case "ù":
                    case "ü": retexto += "u";
                        break;
                    case "Ú":
                    case "Û":
                    case "Ù":
                    case "Ü": retexto += "U";
                        break;
                    case "ç": retexto += "c";
                        break;
                    case "Ç":                                    
                    // The euro sign shares the uppercase C result with the capital cedilla.
                    case "€": retexto += "C";
                        break;
                    case "ñ": retexto += "n";
                        break;
                    case "Ñ": retexto += "N";
                        break;
                    case "ý":
                    case "ÿ": retexto += "y";
                        break;
                    case "Ý":
                    case "Ÿ": retexto += "Y";
                        break;
                    // These symbols are replaced with a space rather than removed, so the text
                    // keeps its length: "A&B" becomes "A B".
                    case "@":
                    case "#":
                    case "$":
                    case "%":
                    case "&":
                    case "*":
                    case "|":
                    case @"\": retexto += " ";
                        break;
                    // Digits, unaccented letters and all punctuation not listed above are copied
                    // as they are.
                    default: retexto += caractere;
                        break;
                }
            }
            return retexto;
        }

        /// <summary>
        /// Loads the CT-e XML named {key}-cte.xml from the dated folder under
        /// Program.PastaXmlRemessa. It starts with today's folder and goes back one day after each
        /// failure; any exception, whether a missing file or an unreadable document, counts as not
        /// found for that day. When the window runs out, it shows a message and returns the TCTe
        /// created at the start, which the mail routines detect through infCte == null.
        /// </summary>
        public static TCTe BuscaCTe(string chCTe)
        {
            DateTime datanota;
            datanota = DateTime.Now;
            DateTime maxtempo;
            // The window is 1825 days. The date is decremented in whole days from the current
            // time, so the check below first fails after 1826 decrements: today and the 1825 days
            // before it are all tried.
            maxtempo = datanota.AddDays(-1825);
            XmlDocument xdoc = new XmlDocument();
            ClassCte.TCTe cte = new ClassCte.TCTe();
            bool achou = false;
            string strnota = "";

            while (!achou)
            {
                try
                {
                    // The folder path is year, month and day with zero padding, so a single-digit
                    // month or day gets a leading zero.
                    strnota = Program.PastaXmlRemessa + @"\" +
                    string.Format("{0:0000}", datanota.Year) + @"\" + string.Format("{0:00}", datanota.Month) + @"\" + string.Format("{0:00}", datanota.Day) + @"\" +
                    chCTe + "-cte.xml";
                    xdoc.Load(strnota);
                    // GerarObjeto maps the loaded document into a TCTe. If it returns another
                    // type, the as-cast gives null, and that null becomes the result.
                    cte = cte.GerarObjeto(xdoc) as ClassCte.TCTe;
                    achou = true;
                }
                catch
                {
                    datanota = datanota.AddDays(-1);
                    if (datanota < maxtempo)
                    {
                        MessageBox.Show("A CT-e referente a chave " + chCTe + " não foi encontrada. \r\nA pesquisa foi feita nos arquivos dos dias anteriores até o limite de 5 anos a partir de hoje."
                            , "CT-e não encontrada", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Setting the flag ends the loop after the message; the returned object is
                        // still the empty one.
                        achou = true;
                    }
                }
            }
            return cte;
        }

        /// <summary>
        /// Returns the path of the first *-procCTe.xml file whose embedded CT-e has the requested
        /// key, or null when none matches. It searches today's folder and then each earlier day,
        /// over 1826 days. Unlike BuscaCTe it does not rely on the file name, so it finds processed
        /// files whatever they are called, at the cost of parsing every candidate.
        /// </summary>
        public static string BuscaProcCTe(string chCTe)
        {
            DateTime datanota;
            datanota = DateTime.Now;
            DateTime maxtempo;
            maxtempo = datanota.AddDays(-1825); //máximo 5 anos=1825 dias
            XmlDocument xdoc = new XmlDocument();
            cteProc cteproc = new cteProc();
            // Missing day folders are skipped without an exception. The loop runs over today plus
            // 1825 earlier days, the same window as BuscaCTe.
            while (datanota >= maxtempo)
            {
                string strdir = Program.PastaXmlRemessa + @"\" + string.Format("{0:0000}", datanota.Year) + @"\" + string.Format("{0:00}", datanota.Month) + @"\" + string.Format("{0:00}", datanota.Day);
                string strarquivo = @"*-procCTe.xml";
                if (Directory.Exists(strdir))
                {
                    // Directory.GetFiles does not guarantee any order, so when two files in one
                    // day carry the same key, either may be returned.
                    string[] arq = Directory.GetFiles(strdir, strarquivo);
                    foreach (string st in arq)
                    {
                        // Files that fail to load or map are passed over silently, and the search
                        // goes on with the next file.
                        try
                        {
                            xdoc.Load(st);
                            cteproc = cteproc.GerarObjeto(xdoc) as cteProc;

                            // infCte.Id carries a three-character prefix before the 44-character
                            // key, so the characters from index 3 on are compared with chCTe.
                            if (cteproc.CTe.infCte.Id.Substring(3, 44) == chCTe)
                            {
                                return st;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                datanota = datanota.AddDays(-1);
            }
            return null;
        }

        /// <summary>
        /// Returns the path of a *-procEvento.xml file whose event type and CT-e key both match, or
        /// null. Days are searched from today backwards over 1826 days. Within a day, file names
        /// are tried in descending sort order, so the first match comes from the most recent day
        /// and, on that day, from the greatest file name.
        /// </summary>
        public static string BuscaProcEvento(string chCTe, TTipoEvento tpEvento)
        {
            DateTime datanota;
            datanota = DateTime.Now;
            DateTime maxtempo;
            maxtempo = datanota.AddDays(-1825); //máximo 5 anos=1825 dias
            XmlDocument xdoc = new XmlDocument();
            ClassProcEventoCTe.TProcEvento teventocte = new ClassProcEventoCTe.TProcEvento();
            while (datanota >= maxtempo)
            {
                string strdir = Program.PastaXmlRemessa + @"\" + string.Format("{0:0000}", datanota.Year) + @"\" + string.Format("{0:00}", datanota.Month) + @"\" + string.Format("{0:00}", datanota.Day);
                string strarquivo = @"*-procEvento.xml";
                if (Directory.Exists(strdir))
                {
                    string[] arq = Directory.GetFiles(strdir, strarquivo);
                    Array.Sort(arq);
                    Array.Reverse(arq);
                    foreach (string st in arq)
                    {
                        try
                        {
                            xdoc.Load(st);
                            teventocte = teventocte.GerarObjeto(xdoc) as ClassProcEventoCTe.TProcEvento;
                            // tpEvento in the XML holds the event code text, so the enum argument
                            // is converted with GetXmlEnumAttribute before the comparison.
                            if (teventocte.eventoCTe.infEvento.tpEvento == GetXmlEnumAttribute(tpEvento) &&
                                teventocte.eventoCTe.infEvento.chCTe == chCTe)
                            {
                                return st;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                datanota = datanota.AddDays(-1);
            }
            return null;
        }

        /// <summary>
        /// Builds one TDacte entry per input string and renders the batch with FastReport, either
        /// to a PDF beside the source XML or to a printer or preview. Each input is "key|procCTe
        /// path|cancellation event path|CC-e event path". An empty path field triggers a search by
        /// key, and a cancellation field of "N" skips the cancellation mark. The fourth field is
        /// read only for CCe prints, while the third is read for every entry whose CT-e file is
        /// found.
        /// </summary>
        public static void GeraDacte(List<string> ctes, bool ImprimirEmPDF, TTipoDacte TipoDacte, string copias, bool Visualizar)
        {
            string[] linha;
            string pdfnfe = "";
            string pdfevento = "";
            XmlDocument xmlDoc = new XmlDocument();
            XmlDocument xmlDoc2 = new XmlDocument();
            TLoteDacte lotedacte = new TLoteDacte();
            // The array has one slot per input; a slot whose CT-e file is not found stays null in
            // the batch.
            lotedacte.dacte = new TDacte[ctes.Count];
            for (int i = 0; i < ctes.Count; i++)
            {
                linha = ctes[i].Split(new char[] { '|' });

                // An empty second field makes BuscaProcCTe search the dated folders. A given path
                // is used without checking that its key matches the first field.
                if (linha[1] == null || linha[1] == "")
                {
                    pdfnfe = BuscaProcCTe(linha[0]);
                }
                else
                {
                    pdfnfe = linha[1];
                }
                if (pdfnfe != null)
                {
                    // xmlDoc is reused across entries; Load replaces its previous content.
                    xmlDoc.Load(pdfnfe);
                    ClassProcCte.cteProc cteproc = new ClassProcCte.cteProc();
                    cteproc = cteproc.GerarObjeto(xmlDoc) as ClassProcCte.cteProc;
                    lotedacte.dacte[i] = new TDacte();
                    // The logo, and the choice between trade name and legal name, come from the
                    // configuration rather than from the XML.
                    lotedacte.dacte[i].logoMarca = Program.Config.Logomarca;
                    if (Program.Config.ImprimirNomeFantasia)
                    {
                        lotedacte.dacte[i].emitNome = cteproc.CTe.infCte.emit.xFant;
                    }
                    else
                    {
                        lotedacte.dacte[i].emitNome = cteproc.CTe.infCte.emit.xNome;
                    }
                    // emit.Item is the schema's choice element for the emitter's document number,
                    // copied as written in the XML.
                    lotedacte.dacte[i].emitCNPJ = cteproc.CTe.infCte.emit.Item;
                    lotedacte.dacte[i].emitIE = cteproc.CTe.infCte.emit.IE;
                    lotedacte.dacte[i].emitLogradouro = cteproc.CTe.infCte.emit.enderEmit.xLgr;
                    lotedacte.dacte[i].emitNumero = cteproc.CTe.infCte.emit.enderEmit.nro;
                    lotedacte.dacte[i].emitComplemento = cteproc.CTe.infCte.emit.enderEmit.xCpl;
                    lotedacte.dacte[i].emitBairro = cteproc.CTe.infCte.emit.enderEmit.xBairro;
                    lotedacte.dacte[i].emitMunicipio = cteproc.CTe.infCte.emit.enderEmit.xMun;
                    lotedacte.dacte[i].emitUF = GetXmlEnumAttribute(cteproc.CTe.infCte.emit.enderEmit.UF);
                    lotedacte.dacte[i].emitFone = cteproc.CTe.infCte.emit.enderEmit.fone;
                    lotedacte.dacte[i].emitCEP = cteproc.CTe.infCte.emit.enderEmit.CEP;
                    // The modal code from the XML picks the printed label; a code outside 01 to 06
                    // leaves modal unset.
                    switch (GetXmlEnumAttribute(cteproc.CTe.infCte.ide.modal))
                    {
                        case "01":
                            lotedacte.dacte[i].modal = "RODOVIÁRIO";
                            break;
                        case "02":
                            lotedacte.dacte[i].modal = "AÉREO";
                            break;
                        case "03":
                            lotedacte.dacte[i].modal = "AQUAVIÁRIO";
                            break;
                        case "04":
                            lotedacte.dacte[i].modal = "FERROVIÁRIO";
                            break;
                        case "05":
                            lotedacte.dacte[i].modal = "DUTOVIÁRIO";
                            break;
                        case "06":
                            lotedacte.dacte[i].modal = "MULTIMODAL";
                            break;
                    }
                    lotedacte.dacte[i].modelo = GetXmlEnumAttribute(cteproc.CTe.infCte.ide.mod);
                    lotedacte.dacte[i].serie = cteproc.CTe.infCte.ide.serie;
                    lotedacte.dacte[i].numero = cteproc.CTe.infCte.ide.nCT;
                    lotedacte.dacte[i].dhEmissao = cteproc.CTe.infCte.ide.dhEmi;
                    // The QR code text is copied only when the supplementary group exists;
                    // otherwise the field keeps its default.
                    if (cteproc.CTe.infCTeSupl != null)
                    {
                        lotedacte.dacte[i].qrCodCTe = cteproc.CTe.infCTeSupl.qrCodCTe;
                    }
                    // A CT-e without dest gets an empty SUFRAMA field instead of its default.
                    if (cteproc.CTe.infCte.dest != null)
                    {
                        lotedacte.dacte[i].sUFRAMA = cteproc.CTe.infCte.dest.ISUF;
                    }
                    else
                    {
                        lotedacte.dacte[i].sUFRAMA = "";
                    }
                    // Id is a three-character prefix followed by the 44-character access key;
                    // BuscaProcCTe uses the same Substring(3, 44).
                    lotedacte.dacte[i].chaveAcesso = cteproc.CTe.infCte.Id.Substring(3, 44);
                    // Protocol number and reception time are joined with one space into a single
                    // printed field.
                    lotedacte.dacte[i].protocoloAutorizacao = cteproc.protCTe.infProt.nProt + " " + cteproc.protCTe.infProt.dhRecbto;
                    // The tpCTe and tpServ codes become "code-description" labels; codes other
                    // than those listed leave the field unset.
                    switch (GetXmlEnumAttribute(cteproc.CTe.infCte.ide.tpCTe))
                    {
                        case "0":
                            lotedacte.dacte[i].tipoCte = "0-Normal";
                            break;
                        case "1":
                            lotedacte.dacte[i].tipoCte = "1-Complemento de Valores";
                            break;
                        case "2":
                            lotedacte.dacte[i].tipoCte = "2-Anulação de Valores";
                            break;
                        case "3":
                            lotedacte.dacte[i].tipoCte = "3-Substituto";
                            break;
                    }
                    switch (GetXmlEnumAttribute(cteproc.CTe.infCte.ide.tpServ))
                    {
                        case "0":
                            lotedacte.dacte[i].tipoServico = "0-Normal";
                            break;
                        case "1":
                            lotedacte.dacte[i].tipoServico = "1-Subcontratação";
                            break;
                        case "2":
                            lotedacte.dacte[i].tipoServico = "2-Redespacho";
                            break;
                        case "3":
                            lotedacte.dacte[i].tipoServico = "3-Redespacho Intermediário";
                            break;

                    }
                    // ide.Item is a choice between two payer groups. With toma3, the payer is one
                    // of the parties already in the document, picked by its code: 0 copies rem, 1
                    // exped, 2 receb and 3 dest. With toma4, the payer carries its own name,
                    // address and e-mail.
                    if (cteproc.CTe.infCte.ide.Item is TCTeInfCteIdeToma3)
                    {
                        // int.Parse on the XML code means a non-numeric code throws, and a number
                        // outside 0 to 3 leaves every payer field unset. The chosen party must be
                        // present, since its fields are read without a null check.
                        switch (int.Parse(GetXmlEnumAttribute((cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma3).toma)))
                        {
                            case 0:
                                lotedacte.dacte[i].tomador = cteproc.CTe.infCte.rem.Item;
                                lotedacte.dacte[i].tomaTomadorServico = cteproc.CTe.infCte.rem.xNome;
                                // Address pieces are joined as "street,
                                // number-complement-district". Concatenation turns a null piece
                                // into an empty one, so a missing complement gives "X, 10--Y".
                                lotedacte.dacte[i].tomaEndereco = cteproc.CTe.infCte.rem.enderReme.xLgr + ", " + cteproc.CTe.infCte.rem.enderReme.nro + "-" + cteproc.CTe.infCte.rem.enderReme.xCpl + "-" + cteproc.CTe.infCte.rem.enderReme.xBairro;
                                lotedacte.dacte[i].tomaMunicipio = cteproc.CTe.infCte.rem.enderReme.xMun;
                                lotedacte.dacte[i].tomaCEP = cteproc.CTe.infCte.rem.enderReme.CEP;
                                lotedacte.dacte[i].tomaCNPJCPF = cteproc.CTe.infCte.rem.Item;
                                lotedacte.dacte[i].tomaIE = cteproc.CTe.infCte.rem.IE;
                                lotedacte.dacte[i].tomaUF = GetXmlEnumAttribute(cteproc.CTe.infCte.rem.enderReme.UF);
                                lotedacte.dacte[i].tomaPais = cteproc.CTe.infCte.rem.enderReme.xPais;
                                lotedacte.dacte[i].tomaFone = cteproc.CTe.infCte.rem.fone;
                                break;
                            case 1:
                                lotedacte.dacte[i].tomador = cteproc.CTe.infCte.exped.Item;
                                lotedacte.dacte[i].tomaTomadorServico = cteproc.CTe.infCte.exped.xNome;
                                lotedacte.dacte[i].tomaEndereco = cteproc.CTe.infCte.exped.enderExped.xLgr + ", " + cteproc.CTe.infCte.exped.enderExped.nro + "-" + cteproc.CTe.infCte.exped.enderExped.xCpl + "-" + cteproc.CTe.infCte.exped.enderExped.xBairro;
                                lotedacte.dacte[i].tomaMunicipio = cteproc.CTe.infCte.exped.enderExped.xMun;
                                lotedacte.dacte[i].tomaCEP = cteproc.CTe.infCte.exped.enderExped.CEP;
                                lotedacte.dacte[i].tomaCNPJCPF = cteproc.CTe.infCte.exped.Item;
                                lotedacte.dacte[i].tomaIE = cteproc.CTe.infCte.exped.IE;
                                lotedacte.dacte[i].tomaUF = GetXmlEnumAttribute(cteproc.CTe.infCte.exped.enderExped.UF);
                                lotedacte.dacte[i].tomaPais = cteproc.CTe.infCte.exped.enderExped.xPais;
                                lotedacte.dacte[i].tomaFone = cteproc.CTe.infCte.exped.fone;
                                break;
                            case 2:
                                lotedacte.dacte[i].tomador = cteproc.CTe.infCte.receb.Item;
                                lotedacte.dacte[i].tomaTomadorServico = cteproc.CTe.infCte.receb.xNome;
                                lotedacte.dacte[i].tomaEndereco = cteproc.CTe.infCte.receb.enderReceb.xLgr + ", " + cteproc.CTe.infCte.receb.enderReceb.nro + "-" + cteproc.CTe.infCte.receb.enderReceb.xCpl + "-" + cteproc.CTe.infCte.receb.enderReceb.xBairro;
                                lotedacte.dacte[i].tomaMunicipio = cteproc.CTe.infCte.receb.enderReceb.xMun;
                                lotedacte.dacte[i].tomaCEP = cteproc.CTe.infCte.receb.enderReceb.CEP;
                                lotedacte.dacte[i].tomaCNPJCPF = cteproc.CTe.infCte.receb.Item;
                                lotedacte.dacte[i].tomaIE = cteproc.CTe.infCte.receb.IE;
                                lotedacte.dacte[i].tomaUF = GetXmlEnumAttribute(cteproc.CTe.infCte.receb.enderReceb.UF);
                                lotedacte.dacte[i].tomaPais = cteproc.CTe.infCte.receb.enderReceb.xPais;
                                lotedacte.dacte[i].tomaFone = cteproc.CTe.infCte.receb.fone;
                                break;
                            case 3:
                                lotedacte.dacte[i].tomador = cteproc.CTe.infCte.dest.Item;
                                lotedacte.dacte[i].tomaTomadorServico = cteproc.CTe.infCte.dest.xNome;
                                lotedacte.dacte[i].tomaEndereco = cteproc.CTe.infCte.dest.enderDest.xLgr + ", " + cteproc.CTe.infCte.dest.enderDest.nro + "-" + cteproc.CTe.infCte.dest.enderDest.xCpl + "-" + cteproc.CTe.infCte.dest.enderDest.xBairro;
                                lotedacte.dacte[i].tomaMunicipio = cteproc.CTe.infCte.dest.enderDest.xMun;
                                lotedacte.dacte[i].tomaCEP = cteproc.CTe.infCte.dest.enderDest.CEP;
                                lotedacte.dacte[i].tomaCNPJCPF = cteproc.CTe.infCte.dest.Item;
                                lotedacte.dacte[i].tomaIE = cteproc.CTe.infCte.dest.IE;
                                lotedacte.dacte[i].tomaUF = GetXmlEnumAttribute(cteproc.CTe.infCte.dest.enderDest.UF);
                                lotedacte.dacte[i].tomaPais = cteproc.CTe.infCte.dest.enderDest.xPais;
                                lotedacte.dacte[i].tomaFone = cteproc.CTe.infCte.dest.fone;
                                break;
                        }
                    }
                    else if (cteproc.CTe.infCte.ide.Item is TCTeInfCteIdeToma4)
                    {
                        // The toma4 group is cast again for every field, and the address comes
                        // from its own enderToma group.
                        lotedacte.dacte[i].tomador = (cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).Item;
                        lotedacte.dacte[i].tomaTomadorServico = (cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).xNome;
                        lotedacte.dacte[i].tomaEndereco = (cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.xLgr + ", " + (cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.nro + "-" + (cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.xCpl + "-" + (cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.xBairro;
                        lotedacte.dacte[i].tomaMunicipio = (cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.xMun;
                        lotedacte.dacte[i].tomaCEP = (cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.CEP;
                        lotedacte.dacte[i].tomaCNPJCPF = (cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).Item;
                        lotedacte.dacte[i].tomaIE = (cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).IE;
                        lotedacte.dacte[i].tomaUF = GetXmlEnumAttribute((cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.UF);
                        lotedacte.dacte[i].tomaPais = (cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.xPais;
                        lotedacte.dacte[i].tomaFone = (cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).fone;
                    }
                    // The payment form is printed blank.
                    lotedacte.dacte[i].formaPagamento = "";
                    lotedacte.dacte[i].cFOP = cteproc.CTe.infCte.ide.CFOP;
                    lotedacte.dacte[i].naturezaOperacao = cteproc.CTe.infCte.ide.natOp;
                    // The start and end of the service are printed as state code text,
                    // municipality code and municipality name, joined by hyphens.
                    lotedacte.dacte[i].origemPrestacao = GetXmlEnumAttribute(cteproc.CTe.infCte.ide.UFIni) + "-" + cteproc.CTe.infCte.ide.cMunIni + "-" + cteproc.CTe.infCte.ide.xMunIni;
                    lotedacte.dacte[i].destinoPrestacao = GetXmlEnumAttribute(cteproc.CTe.infCte.ide.UFFim) + "-" + cteproc.CTe.infCte.ide.cMunFim + "-" + cteproc.CTe.infCte.ide.xMunFim;

                    // Each party block is copied only when that party exists in the XML, so absent
                    // parties leave their DACTE fields at their defaults.
                    if (cteproc.CTe.infCte.rem != null)
                    {
                        lotedacte.dacte[i].remNome = cteproc.CTe.infCte.rem.xNome;
                        lotedacte.dacte[i].remLogradouro = cteproc.CTe.infCte.rem.enderReme.xLgr;
                        lotedacte.dacte[i].remNumero = cteproc.CTe.infCte.rem.enderReme.nro;
                        lotedacte.dacte[i].remComplemento = cteproc.CTe.infCte.rem.enderReme.xCpl;
                        lotedacte.dacte[i].remBairro = cteproc.CTe.infCte.rem.enderReme.xBairro;
                        lotedacte.dacte[i].remMunicipio = cteproc.CTe.infCte.rem.enderReme.xMun;
                        lotedacte.dacte[i].remCEP = cteproc.CTe.infCte.rem.enderReme.CEP;
                        lotedacte.dacte[i].remCNPJCPF = cteproc.CTe.infCte.rem.Item;
                        lotedacte.dacte[i].remIE = cteproc.CTe.infCte.rem.IE;
                        lotedacte.dacte[i].remUF = GetXmlEnumAttribute(cteproc.CTe.infCte.rem.enderReme.UF);
                        lotedacte.dacte[i].remPais = cteproc.CTe.infCte.rem.enderReme.xPais;
                        lotedacte.dacte[i].remFone = cteproc.CTe.infCte.rem.fone;
                    }
                    if (cteproc.CTe.infCte.dest != null)
                    {
                        lotedacte.dacte[i].destNome = cteproc.CTe.infCte.dest.xNome;
                        lotedacte.dacte[i].destLogradouro = cteproc.CTe.infCte.dest.enderDest.xLgr;
                        lotedacte.dacte[i].destNumero = cteproc.CTe.infCte.dest.enderDest.nro;
                        lotedacte.dacte[i].destComplemento = cteproc.CTe.infCte.dest.enderDest.xCpl;
                        lotedacte.dacte[i].destBairro = cteproc.CTe.infCte.dest.enderDest.xBairro;
                        lotedacte.dacte[i].destMunicipio = cteproc.CTe.infCte.dest.enderDest.xMun;
                        lotedacte.dacte[i].destCEP = cteproc.CTe.infCte.dest.enderDest.CEP;
                        lotedacte.dacte[i].destCNPJCPF = cteproc.CTe.infCte.dest.Item;
                        lotedacte.dacte[i].destIE = cteproc.CTe.infCte.dest.IE;
                        lotedacte.dacte[i].destUF = GetXmlEnumAttribute(cteproc.CTe.infCte.dest.enderDest.UF);
                        lotedacte.dacte[i].destPais = cteproc.CTe.infCte.dest.enderDest.xPais;
                        lotedacte.dacte[i].destFone = cteproc.CTe.infCte.dest.fone;
                    }
                    if (cteproc.CTe.infCte.exped != null)
                    {
                        lotedacte.dacte[i].expNome = cteproc.CTe.infCte.exped.xNome;
                        lotedacte.dacte[i].expLogradouro = cteproc.CTe.infCte.exped.enderExped.xLgr;
                        lotedacte.dacte[i].expNumero = cteproc.CTe.infCte.exped.enderExped.nro;
                        lotedacte.dacte[i].expComplemento = cteproc.CTe.infCte.exped.enderExped.xCpl;
                        lotedacte.dacte[i].expBairro = cteproc.CTe.infCte.exped.enderExped.xBairro;
                        lotedacte.dacte[i].expMunicipio = cteproc.CTe.infCte.exped.enderExped.xMun;
                        lotedacte.dacte[i].expCEP = cteproc.CTe.infCte.exped.enderExped.CEP;
                        lotedacte.dacte[i].expCNPJCPF = cteproc.CTe.infCte.exped.Item;
                        lotedacte.dacte[i].expIE = cteproc.CTe.infCte.exped.IE;
                        lotedacte.dacte[i].expUF = GetXmlEnumAttribute(cteproc.CTe.infCte.exped.enderExped.UF);
                        lotedacte.dacte[i].expPais = cteproc.CTe.infCte.exped.enderExped.xPais;
                        lotedacte.dacte[i].expFone = cteproc.CTe.infCte.exped.fone;
                    }
                    if (cteproc.CTe.infCte.receb != null)
                    {
                        lotedacte.dacte[i].recebNome = cteproc.CTe.infCte.receb.xNome;
                        lotedacte.dacte[i].recebLogradouro = cteproc.CTe.infCte.receb.enderReceb.xLgr;
                        lotedacte.dacte[i].recebNumero = cteproc.CTe.infCte.receb.enderReceb.nro;
                        lotedacte.dacte[i].recebComplemento = cteproc.CTe.infCte.receb.enderReceb.xCpl;
                        lotedacte.dacte[i].recebBairro = cteproc.CTe.infCte.receb.enderReceb.xBairro;
                        lotedacte.dacte[i].recebMunicipio = cteproc.CTe.infCte.receb.enderReceb.xMun;
                        lotedacte.dacte[i].recebCEP = cteproc.CTe.infCte.receb.enderReceb.CEP;
                        lotedacte.dacte[i].recebCNPJCPF = cteproc.CTe.infCte.receb.Item;
                        lotedacte.dacte[i].recebIE = cteproc.CTe.infCte.receb.IE;
                        lotedacte.dacte[i].recebUF = GetXmlEnumAttribute(cteproc.CTe.infCte.receb.enderReceb.UF);
                        lotedacte.dacte[i].recebPais = cteproc.CTe.infCte.receb.enderReceb.xPais;
                        lotedacte.dacte[i].recebFone = cteproc.CTe.infCte.receb.fone;
                    }
                    // Walks every item of infCte. Only the TCTeInfCteInfCTeNorm item supplies
                    // cargo data, and the modal block is read from that same item.
                    for (int j = 0; j < cteproc.CTe.infCte.Items.Length; j++)
                    {
                        if (cteproc.CTe.infCte.Items[j] is TCTeInfCteInfCTeNorm)
                        {
                            lotedacte.dacte[i].valorTotalMercadoria = (cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infCarga.vCarga;
                            lotedacte.dacte[i].produtoPredominante = (cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infCarga.proPred;
                            lotedacte.dacte[i].outrasCaracteristicas = (cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infCarga.xOutCat;
                            // The five totals start at zero for each such item. Quantities in the
                            // XML use a dot as the decimal separator, so they are parsed with
                            // en-US rules: "12.5" reads as 12.5 whatever the machine's regional
                            // settings.
                            float cubagem = 0, pesobruto = 0, pesobase = 0, pesoaferido = 0, qtdvol = 0;
                            System.Globalization.CultureInfo culture = new CultureInfo("en-US");
                            for (int x = 0; x < (cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infCarga.infQ.Length; x++)
                            {
                                // cUnid selects the measure: 00 adds to cubic metres, 01 and 02
                                // add to one of three weights chosen by tpMed, and 03 adds to the
                                // volume count. Any other unit adds to no total.
                                switch (GetXmlEnumAttribute((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infCarga.infQ[x].cUnid))
                                {
                                    case "00": //m3
                                        cubagem += float.Parse((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infCarga.infQ[x].qCarga, culture);
                                        break;
                                    case "01": //KG
                                        // tpMed is compared upper-cased but otherwise exactly.
                                        // "Peso Bruto" matches, while text with extra spaces or
                                        // other wording adds to no total.
                                        switch ((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infCarga.infQ[x].tpMed.ToUpper())
                                        {
                                            case "PESO BRUTO":
                                                pesobruto += float.Parse((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infCarga.infQ[x].qCarga, culture);
                                                break;
                                            case "PESO BASE CALCULO":
                                                pesobase += float.Parse((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infCarga.infQ[x].qCarga, culture);
                                                break;
                                            case "PESO AFERIDO":
                                                pesoaferido += float.Parse((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infCarga.infQ[x].qCarga, culture);
                                                break;
                                        }
                                        break;
                                    case "02": //Ton
                                        switch ((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infCarga.infQ[x].tpMed.ToUpper())
                                        {
                                            case "PESO BRUTO":
                                                // Tonnes are converted to kilograms before adding,
                                                // so "1.5" in unit 02 adds 1500 to the gross weight.
                                                // This lets kilograms and tonnes be mixed in one
                                                // CT-e.
                                                pesobruto += float.Parse((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infCarga.infQ[x].qCarga, culture)*1000;
                                                break;
                                            case "PESO BASE CALCULO":
                                                pesobase += float.Parse((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infCarga.infQ[x].qCarga, culture) * 1000;
                                                break;
                                            case "PESO AFERIDO":
                                                pesoaferido += float.Parse((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infCarga.infQ[x].qCarga, culture) * 1000;
                                                break;
                                        }
                                        break;
                                    case "03": //UNIDADE
                                        qtdvol += float.Parse((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infCarga.infQ[x].qCarga, culture);
                                        break;
                                }
                                // The totals are rewritten after each quantity, so the last write
                                // holds the full sums. float.ToString uses the current culture, so
                                // under a comma-decimal culture 1500.5 is printed as "1500,5".
                                lotedacte.dacte[i].cubagem = cubagem.ToString();
                                lotedacte.dacte[i].pesoBruto = pesobruto.ToString();
                                lotedacte.dacte[i].pesoBaseCalculo = pesobase.ToString();
                                lotedacte.dacte[i].pesoAferido = pesoaferido.ToString();
                                lotedacte.dacte[i].qtdVolumes = qtdvol.ToString();
                            }
                            // The road modal block is raw XML in infModal.Any. It is written to
                            // dacterodo.xml in the startup folder and loaded back so GerarObjeto
                            // can map it, and each CT-e overwrites that file. Only RNTRC is taken
                            // from it: infrodolotVeiculo and infdutoNotaFiscal get one blank entry
                            // each, and the seal text is blank.
                            if (cteproc.CTe.infCte.ide.modal == ClassCte.TModTransp.Item01)
                            {
                                ClassCteModalRodoviario.rodo rod = new ClassCteModalRodoviario.rodo();
                                XmlWriter oWriterrodo = XmlWriter.Create(System.Windows.Forms.Application.StartupPath + @"\dacterodo.xml");
                                (cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infModal.Any.WriteTo(oWriterrodo);
                                oWriterrodo.Close();
                                XmlDocument xmlDocrodo = new XmlDocument();
                                xmlDocrodo.Load(System.Windows.Forms.Application.StartupPath + @"\dacterodo.xml");
                                rod = rod.GerarObjeto(xmlDocrodo) as ClassCteModalRodoviario.rodo;
                                lotedacte.dacte[i].infrodoRNTRC = rod.RNTRC;
                                lotedacte.dacte[i].infrodolotVeiculo = new TinfrodoLotVeiculo[1];
                                lotedacte.dacte[i].infrodolotVeiculo[0] = new TinfrodoLotVeiculo();
                                lotedacte.dacte[i].infrodolotIdLacresRodo = "";
                                lotedacte.dacte[i].infdutoNotaFiscal = new TInfDutoNotaFiscal[1];
                                lotedacte.dacte[i].infdutoNotaFiscal[0] = new TInfDutoNotaFiscal();
                            }
                            else if (cteproc.CTe.infCte.ide.modal == ClassCte.TModTransp.Item05)
                            {
                                ClassCteModalDutoviario.duto dut = new ClassCteModalDutoviario.duto();
                                XmlWriter oWriterduto = XmlWriter.Create(System.Windows.Forms.Application.StartupPath + @"\dacteduto.xml");
                                (cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infModal.Any.WriteTo(oWriterduto);
                                oWriterduto.Close();
                                XmlDocument xmlDocduto = new XmlDocument();
                                xmlDocduto.Load(System.Windows.Forms.Application.StartupPath + @"\dacteduto.xml");
                                dut = dut.GerarObjeto(xmlDocduto) as ClassCteModalDutoviario.duto;
                                lotedacte.dacte[i].infrodolotVeiculo = new TinfrodoLotVeiculo[1];
                                lotedacte.dacte[i].infrodolotVeiculo[0] = new TinfrodoLotVeiculo();
                            }
                        }
                    }
                    // Value components are copied one to one when the XML has any; without them,
                    // the list stays at its default.
                    if (cteproc.CTe.infCte.vPrest.Comp != null)
                    {
                        lotedacte.dacte[i].compvprestComponentesValor = new TCompVPrest[cteproc.CTe.infCte.vPrest.Comp.Length];
                        for (int j = 0; j < cteproc.CTe.infCte.vPrest.Comp.Length; j++)
                        {
                            lotedacte.dacte[i].compvprestComponentesValor[j] = new TCompVPrest();
                            lotedacte.dacte[i].compvprestComponentesValor[j].nome = cteproc.CTe.infCte.vPrest.Comp[j].xNome;
                            lotedacte.dacte[i].compvprestComponentesValor[j].valor = cteproc.CTe.infCte.vPrest.Comp[j].vComp;
                        }
                    }
                    // The total service value and the amount to receive are copied as the XML
                    // strings, without parsing.
                    lotedacte.dacte[i].compvprestValorTotalServico = cteproc.CTe.infCte.vPrest.vTPrest;
                    lotedacte.dacte[i].compvprestValorReceber = cteproc.CTe.infCte.vPrest.vRec;
                    // The runtime type of the ICMS group picks the branch. Each branch fills the
                    // six tax fields, writing "0.00" for values that group does not carry. A group
                    // type not listed here leaves all tax fields unset.
                    if (cteproc.CTe.infCte.imp.ICMS.Item is TImpICMS00)
                    {
                        lotedacte.dacte[i].impSituacaoTributaria = "00 - tributação normal ICMS";
                        lotedacte.dacte[i].impSubstituicaoTributaria = "0.00";
                        lotedacte.dacte[i].impBaseCalculo = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS00).vBC;
                        lotedacte.dacte[i].impAliquotaICMS = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS00).pICMS;
                        lotedacte.dacte[i].impValorICMS = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS00).vICMS;
                        lotedacte.dacte[i].impPercRedBaseCalculo = "0.00";
                        lotedacte.dacte[i].impICMSST = "0.00";
                    }
                    else if (cteproc.CTe.infCte.imp.ICMS.Item is TImpICMS20)
                    {
                        lotedacte.dacte[i].impSituacaoTributaria = "20 - tributação com BC reduzida do ICMS";
                        lotedacte.dacte[i].impSubstituicaoTributaria = "0.00";
                        lotedacte.dacte[i].impBaseCalculo = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS20).vBC;
                        lotedacte.dacte[i].impAliquotaICMS = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS20).pICMS;
                        lotedacte.dacte[i].impValorICMS = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS20).vICMS;
                        lotedacte.dacte[i].impPercRedBaseCalculo = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS20).pRedBC;
                        lotedacte.dacte[i].impICMSST = "0.00";
                    }
                    else if (cteproc.CTe.infCte.imp.ICMS.Item is TImpICMS45)
                    {
                        // Groups 40, 41 and 51 share one type and differ only by CST, and all
                        // amounts are printed as zero. A CST outside those three leaves the
                        // situation text unset.
                        switch ((cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS45).CST)
                        {
                            case ClassCte.TImpICMS45CST.Item40: lotedacte.dacte[i].impSituacaoTributaria = "40 - ICMS isenção";
                                break;
                            case ClassCte.TImpICMS45CST.Item41: lotedacte.dacte[i].impSituacaoTributaria = "41 - ICMS não tributada";
                                break;
                            case ClassCte.TImpICMS45CST.Item51: lotedacte.dacte[i].impSituacaoTributaria = "51 - ICMS diferido";
                                break;
                        }
                        lotedacte.dacte[i].impSubstituicaoTributaria = "0.00";
                        lotedacte.dacte[i].impBaseCalculo = "0.00";
                        lotedacte.dacte[i].impAliquotaICMS = "0.00";
                        lotedacte.dacte[i].impValorICMS = "0.00";
                        lotedacte.dacte[i].impPercRedBaseCalculo = "0.00";
                        lotedacte.dacte[i].impICMSST = "0.00";
                    }
                    else if (cteproc.CTe.infCte.imp.ICMS.Item is TImpICMS60)
                    {
                        // For group 60, the retained substitution values fill the base, the rate
                        // and the ST amount, and the ICMS amount is printed as zero.
                        lotedacte.dacte[i].impSituacaoTributaria = "60 - ICMS cobrado anteriormente por substituição tributária";
                        lotedacte.dacte[i].impSubstituicaoTributaria = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS60).vICMSSTRet;
                        lotedacte.dacte[i].impBaseCalculo = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS60).vBCSTRet;
                        lotedacte.dacte[i].impAliquotaICMS = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS60).pICMSSTRet;
                        lotedacte.dacte[i].impValorICMS = "0.00";
                        lotedacte.dacte[i].impPercRedBaseCalculo = "0.00";
                        lotedacte.dacte[i].impICMSST = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS60).vICMSSTRet;
                    }
                    else if (cteproc.CTe.infCte.imp.ICMS.Item is TImpICMS90)
                    {
                        lotedacte.dacte[i].impSituacaoTributaria = "90 - ICMS outrosS";
                        lotedacte.dacte[i].impSubstituicaoTributaria = "0.00";
                        lotedacte.dacte[i].impBaseCalculo = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS90).vBC;
                        lotedacte.dacte[i].impAliquotaICMS = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS90).pICMS;
                        lotedacte.dacte[i].impValorICMS = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS90).vICMS;
                        lotedacte.dacte[i].impPercRedBaseCalculo = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMS90).pRedBC;
                        lotedacte.dacte[i].impICMSST = "0.00";
                    }
                    else if (cteproc.CTe.infCte.imp.ICMS.Item is TImpICMSOutraUF)
                    {
                        // The OutraUF group has its own field names with that suffix, and it is
                        // printed under code 90.
                        lotedacte.dacte[i].impSituacaoTributaria = "90 - ICMS outros";
                        lotedacte.dacte[i].impSubstituicaoTributaria = "0.00";
                        lotedacte.dacte[i].impBaseCalculo = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMSOutraUF).vBCOutraUF;
                        lotedacte.dacte[i].impAliquotaICMS = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMSOutraUF).pICMSOutraUF;
                        lotedacte.dacte[i].impValorICMS = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMSOutraUF).vICMSOutraUF;
                        lotedacte.dacte[i].impPercRedBaseCalculo = (cteproc.CTe.infCte.imp.ICMS.Item as ClassCte.TImpICMSOutraUF).pRedBCOutraUF;
                        lotedacte.dacte[i].impICMSST = "0.00";
                    }
                    // A second pass over the items collects the source documents. The array is
                    // sized to infDoc.Items, and an entry of a type not handled below stays null.
                    // An item of another type replaces the list with one blank entry, so with
                    // several items a later one can overwrite the list built from an earlier one.
                    for (int j = 0; j < cteproc.CTe.infCte.Items.Length; j++)
                    {
                        if (cteproc.CTe.infCte.Items[j] is TCTeInfCteInfCTeNorm)
                        {
                            if ((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infDoc != null)
                            {
                                lotedacte.dacte[i].docorigDocumentoOriginario = new TDocOrig[(cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infDoc.Items.Length];
                                for (int x = 0; x < (cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infDoc.Items.Length; x++)
                                {
                                    if ((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infDoc.Items[x] is TCTeInfCteInfCTeNormInfDocInfNF)
                                    {
                                        lotedacte.dacte[i].docorigDocumentoOriginario[x] = new TDocOrig();
                                        lotedacte.dacte[i].docorigDocumentoOriginario[x].mod = GetXmlEnumAttribute(((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infDoc.Items[x] as ClassCte.TCTeInfCteInfCTeNormInfDocInfNF).mod);
                                        lotedacte.dacte[i].docorigDocumentoOriginario[x].CNPJCPF = "";
                                        // Paper notes print as "series/number": series 1 and
                                        // number 345 give "1/345".
                                        lotedacte.dacte[i].docorigDocumentoOriginario[x].serie = ((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infDoc.Items[x] as ClassCte.TCTeInfCteInfCTeNormInfDocInfNF).serie + "/" + ((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infDoc.Items[x] as ClassCte.TCTeInfCteInfCTeNormInfDocInfNF).nDoc;
                                    }
                                    else if ((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infDoc.Items[x] is TCTeInfCteInfCTeNormInfDocInfNFe)
                                    {
                                        lotedacte.dacte[i].docorigDocumentoOriginario[x] = new TDocOrig();
                                        // Electronic notes are identified by their access key in
                                        // the model field, with the series left blank.
                                        lotedacte.dacte[i].docorigDocumentoOriginario[x].mod = "NFe Chave: " + ((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infDoc.Items[x] as ClassCte.TCTeInfCteInfCTeNormInfDocInfNFe).chave;
                                        lotedacte.dacte[i].docorigDocumentoOriginario[x].CNPJCPF = "";
                                        lotedacte.dacte[i].docorigDocumentoOriginario[x].serie = "";
                                    }
                                    else if ((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infDoc.Items[x] is TCTeInfCteInfCTeNormInfDocInfOutros)
                                    {
                                        lotedacte.dacte[i].docorigDocumentoOriginario[x] = new TDocOrig();
                                        lotedacte.dacte[i].docorigDocumentoOriginario[x].mod = (((cteproc.CTe.infCte.Items[j] as ClassCte.TCTeInfCteInfCTeNorm).infDoc.Items[x] as ClassCte.TCTeInfCteInfCTeNormInfDocInfOutros).descOutros);
                                        lotedacte.dacte[i].docorigDocumentoOriginario[x].CNPJCPF = "";
                                        lotedacte.dacte[i].docorigDocumentoOriginario[x].serie = "";
                                    }
                                }
                            }
                        }
                        else
                        {
                            lotedacte.dacte[i].docorigDocumentoOriginario = new TDocOrig[1];
                            lotedacte.dacte[i].docorigDocumentoOriginario[0] = new TDocOrig();
                        }
                    }
                    if (cteproc.CTe.infCte.compl != null)
                    {
                        if (cteproc.CTe.infCte.compl.xObs != null)
                        {
                            // A semicolon in the observations starts a new printed line, so "A;B"
                            // prints as A and B on two lines.
                            lotedacte.dacte[i].docorigObservacoes = cteproc.CTe.infCte.compl.xObs.Replace(";", "\n");
                        }
                        if (cteproc.CTe.infCte.compl.ObsCont != null)
                        {
                            // Each ObsCont entry becomes a "field - text" line, with newlines
                            // between entries. Text is added with +=, which treats a null starting
                            // value as empty.
                            for (int x = 0; x < cteproc.CTe.infCte.compl.ObsCont.Length; x++)
                            {
                                if (x > 0)
                                {
                                    lotedacte.dacte[i].usoExclusivoEmissorCTe += "\n";
                                }
                                lotedacte.dacte[i].usoExclusivoEmissorCTe += cteproc.CTe.infCte.compl.ObsCont[x].xCampo + " - " + cteproc.CTe.infCte.compl.ObsCont[x].xTexto.Replace(";", "\n");
                            }
                        }
                        if (cteproc.CTe.infCte.compl.ObsFisco != null)
                        {
                            // ObsFisco entries use the same "field - text" format in their own
                            // field.
                            for (int x = 0; x < cteproc.CTe.infCte.compl.ObsFisco.Length; x++)
                            {
                                if (x > 0)
                                {
                                    lotedacte.dacte[i].reservadoFisco += "\n";
                                }
                                lotedacte.dacte[i].reservadoFisco += cteproc.CTe.infCte.compl.ObsFisco[x].xCampo + " - " + cteproc.CTe.infCte.compl.ObsFisco[x].xTexto.Replace(";", "\n");
                            }
                        }
                    }
                    if (TipoDacte == TTipoDacte.CCe)
                    {
                        // For a CC-e print, the fourth field gives the event file; when it is
                        // empty, the latest CC-e event for the key is searched. pdfevento keeps
                        // its value after the loop and names the exported PDF.
                        if (linha[3] == null || linha[3] == "")
                        {
                            pdfevento = BuscaProcEvento(linha[0], TTipoEvento.CCe);
                        }
                        else
                        {
                            pdfevento = linha[3];
                        }
                        if (pdfevento != null)
                        {
                            xmlDoc2.Load(pdfevento);
                            ClassProcEventoCTe.TProcEvento pceventocte = new ClassProcEventoCTe.TProcEvento();
                            pceventocte = pceventocte.GerarObjeto(xmlDoc2) as ClassProcEventoCTe.TProcEvento;
                            ClassEvCCeCTe.evCCeCTe ccectr = new ClassEvCCeCTe.evCCeCTe();
                            // detEvento.Any is raw XML. It is written to dactecce.xml in the
                            // startup folder and reloaded to be mapped into the correction class,
                            // and each entry overwrites that file.
                            XmlWriter oWriter = XmlWriter.Create(System.Windows.Forms.Application.StartupPath + @"\dactecce.xml");
                            pceventocte.eventoCTe.infEvento.detEvento.Any.WriteTo(oWriter);
                            oWriter.Close();
                            XmlDocument xmlDoccce = new XmlDocument();
                            xmlDoccce.Load(System.Windows.Forms.Application.StartupPath + @"\dactecce.xml");
                            ccectr = ccectr.GerarObjeto(xmlDoccce) as ClassEvCCeCTe.evCCeCTe;
                            // Registration time, protocol and sequence come from the authority's
                            // reply inside the processed event, not from the request part.
                            lotedacte.dacte[i].cceDHRegEvento = pceventocte.retEventoCTe.infEvento.dhRegEvento;
                            lotedacte.dacte[i].cceNProt = pceventocte.retEventoCTe.infEvento.nProt;
                            lotedacte.dacte[i].cceNSeqEvento = pceventocte.retEventoCTe.infEvento.nSeqEvento;
                            lotedacte.dacte[i].cceXCondUso = GetXmlEnumAttribute(ccectr.xCondUso);
                            // Each correction item is copied with its group, field, new value and
                            // item number; without items, the list stays at its default.
                            if (ccectr.infCorrecao != null)
                            {
                                lotedacte.dacte[i].cceInfCorrecao = new TCCeInfCorrecao[ccectr.infCorrecao.Length];
                                for (int j = 0; j < ccectr.infCorrecao.Length; j++)
                                {
                                    lotedacte.dacte[i].cceInfCorrecao[j] = new TCCeInfCorrecao();
                                    lotedacte.dacte[i].cceInfCorrecao[j].cceGrupoAlterado = ccectr.infCorrecao[j].grupoAlterado;
                                    lotedacte.dacte[i].cceInfCorrecao[j].cceCampoAlterado = ccectr.infCorrecao[j].campoAlterado;
                                    lotedacte.dacte[i].cceInfCorrecao[j].cceValorAlterado = ccectr.infCorrecao[j].valorAlterado;
                                    lotedacte.dacte[i].cceInfCorrecao[j].cceNroItemAlterado = ccectr.infCorrecao[j].nroItemAlterado;
                                }
                            }
                        }
                    }
                    XmlDocument xmlDoc3 = new XmlDocument();
                    ClassProcEventoCTe.TProcEvento pceventocte2 = new ClassProcEventoCTe.TProcEvento();
                    // The cancellation mark starts as "N" for every entry and becomes "S" only
                    // through one of the checks below.
                    lotedacte.dacte[i].mensagemCancelado = "N";
                    // Documents issued in homologation get a flag the report can use to mark them.
                    if (cteproc.CTe.infCte.ide.tpAmb == TAmb.Homologação)
                    {
                        lotedacte.dacte[i].mensagemHomologacao = "S";
                    }
                    else
                    {
                        lotedacte.dacte[i].mensagemHomologacao = "N";
                    }
                    // With no cancellation file given, cancellation is checked online only when
                    // ConsultaImpressao is on; otherwise the mark stays "N".
                    if (linha[2] == null || linha[2] == "")
                    {
                        if (Program.Config.ConsultaImpressao)
                        {
                            ClassConsSitCTe.TConsSitCTe pedestr = new ClassConsSitCTe.TConsSitCTe();
                            XmlDocument xmlpedstr = new XmlDocument();
                            ClassRetConsSitCTe.TRetConsSitCTe retconssitcte = new ClassRetConsSitCTe.TRetConsSitCTe();
                            XmlDocument xretstr = new XmlDocument();
                            pedestr.tpAmb = Program.Config.Ambiente;
                            // The version is cut from the schema name: four characters starting
                            // eight from the end. A name ending "vX.YZ.xsd" gives "X.YZ".
                            pedestr.versao = pedestr.XMLSchema.Substring(pedestr.XMLSchema.Length - 8, 4);
                            pedestr.chCTe = linha[0];
                            // Both folder helpers run before their paths are used. The request is
                            // written as {key}-ped-sit.xml, and the reply is saved as
                            // {key}-sit.xml.
                            Program.Config.GeraPastaXmlRemessa(null);
                            xmlpedstr = pedestr.GeraXML(Program.Config.PastaXMLRemessa + @"\" + linha[0] + "-ped-sit.xml");
                            xretstr = pedestr.Conectar(xmlpedstr);
                            // A null reply from Conectar leaves the mark at "N"; cStat 101 in the
                            // reply marks the CT-e as cancelled.
                            if (xretstr != null)
                            {
                                Program.Config.GeraPastaXmlRetorno(null);
                                xretstr.Save(Program.Config.PastaXMLRetorno + @"\" + linha[0] + @"-sit.xml");
                                retconssitcte = retconssitcte.GerarObjeto(xretstr) as ClassRetConsSitCTe.TRetConsSitCTe;
                                if (retconssitcte.cStat == "101") //CTE CANCELADA
                                {
                                    lotedacte.dacte[i].mensagemCancelado = "S";
                                }
                                else
                                {
                                    lotedacte.dacte[i].mensagemCancelado = "N";
                                }
                            }
                        }
                    }
                    else
                    {
                        // A cancellation field of "N", in any case and with spaces trimmed, skips
                        // the check. Any other value is loaded as an event file, and cStat 101 or
                        // 135 in its reply marks the CT-e as cancelled.
                        if (linha[2].Trim().ToUpper() != "N")
                        {

                            if (linha[2] != null)
                            {
                                xmlDoc3.Load(linha[2]);
                                pceventocte2 = pceventocte2.GerarObjeto(xmlDoc3) as ClassProcEventoCTe.TProcEvento;
                                if (pceventocte2.retEventoCTe.infEvento.cStat == "101" || pceventocte2.retEventoCTe.infEvento.cStat == "135")
                                {
                                    lotedacte.dacte[i].mensagemCancelado = "S";
                                }
                                else
                                {
                                    lotedacte.dacte[i].mensagemCancelado = "N";
                                }
                            }
                        }
                    }

                }
            }

            // Once all entries are built, the batch is written out and the template is chosen by
            // TipoDacte. The template's first data connection is then pointed at Dacte.xml in the
            // startup folder.
            lotedacte.GeraXML();
            Report relat = new Report();
            if (TipoDacte == TTipoDacte.CCe)
            {
                relat.Load(System.Windows.Forms.Application.StartupPath + @"\Report\CCe.frx");
            }
            else
            {
                relat.Load(System.Windows.Forms.Application.StartupPath + @"\Report\Dacte.frx");
            }
            relat.Dictionary.Connections[0].ConnectionString = "XsdFile=;XmlFile=\"" + System.Windows.Forms.Application.StartupPath + @"\Dacte.xml" + "\"";
            if (ImprimirEmPDF)
            {
                // Prepare renders the pages before export. The PDF takes the name of the source
                // XML with the extension changed, so {key}-procCTe.xml gives {key}-procCTe.pdf in
                // the same folder, which is the file the mail routine attaches. With several
                // entries, the name follows the last path resolved in the loop.
                relat.Prepare();
                PDFExport Pdf = new PDFExport();
                Pdf.Compressed = true;
                Pdf.Creator = "Integrador CTe - www.fornecedor.example";
                Pdf.Author = "Fornecedor Exemplo Ltda.";
                Pdf.Producer = "Fornecedor Exemplo Ltda.";
                Pdf.CenterWindow = false;
                Pdf.ShowProgress = false;
                Pdf.Background = false;
                if (TipoDacte == TTipoDacte.CCe)
                {
                    Pdf.Title = "CCE";
                    //Sem o arquivo do evento não há CC-e a exportar
                    if (pdfevento != null)
                    {
                        relat.Export(Pdf, Path.ChangeExtension(pdfevento, "pdf"));
                    }
                }
                else
                {
                    Pdf.Title = "DACTE";
                    relat.Export(Pdf, Path.ChangeExtension(pdfnfe, "pdf"));
                }
            }
            else
            {
                // For printing, "Impressora Padrão" uses the default printer without a dialog, and
                // "Selecionar Impressora" keeps the report's dialog. Any other text is taken as a
                // printer name and used without a dialog.
                if (Program.Config.Impressora == "Impressora Padrão")
                {
                    relat.PrintSettings.ShowDialog = false;
                }
                else
                {
                    if (Program.Config.Impressora != "Selecionar Impressora")
                    {
                        relat.PrintSettings.ShowDialog = false;
                        relat.PrintSettings.Printer = Program.Config.Impressora;
                    }
                }
                // Copies come from the argument, falling back to the configured number when blank.
                // Text that int.Parse rejects, such as "dois", results in one copy.
                if (copias.Trim() == "")
                {
                    copias = Program.Config.NumeroCopias;
                }
                try
                {
                    relat.PrintSettings.Copies = int.Parse(copias);
                }
                catch
                {
                    relat.PrintSettings.Copies = 1;
                }
                // Direct printing needs both the configuration flag and Visualizar false;
                // otherwise the preview window opens.
                if (Program.Config.ImprimirDireto == true && Visualizar == false)
                {
                    relat.Print();
                }
                else
                {
                    relat.Show();
                }
            }


        }

        /// <summary>
        /// Returns the certificate used for signing and as the SMTP client certificate. With
        /// UsarPFX, the argument is a .pfx file path opened with the password. Otherwise it is
        /// matched against the distinguished names in the current user's personal store, or, when
        /// blank, chosen by the user in a dialog.
        /// </summary>
        public static X509Certificate2 ObterCertificadoRepositorio(string Certificado, string Senha)
        {
            // If no store certificate matches, this empty instance is what the caller receives.
            X509Certificate2 certificadoRepositorio = new X509Certificate2();

            if (Program.Config.UsarPFX == true)
            {
                certificadoRepositorio = new X509Certificate2(Certificado, Senha);
            }
            else
            {
                X509Store store = new X509Store("My", StoreLocation.CurrentUser);
                X509Certificate2Collection colecao = new X509Certificate2Collection();
                try
                {
                    store.Open(OpenFlags.ReadOnly);
                    colecao = store.Certificates;
                    // Only certificates whose key usage includes digital signature are kept.
                    // validOnly false means expired or untrusted ones are listed as well.
                    colecao = colecao.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, false);
                    //Sem certificado configurado, o usuário escolhe um do repositório
                    if (Certificado == null || Certificado.Trim() == "")
                    {
                        certificadoRepositorio = SelecionarCertificado();
                    }
                    else
                    {
                        // SubjectName.Name is compared exactly, and the loop does not stop at a
                        // match, so if several certificates share the name, the last one wins.
                        for (int i = 0; i < colecao.Count; i++)
                        {
                            if (colecao[i].SubjectName.Name == Certificado)
                            {
                                certificadoRepositorio = colecao[i];
                            }
                        }
                    }
                }
                finally
                {
                    // The store is closed even when Find or the selection dialog throws.
                    store.Close();
                }
            }
            return certificadoRepositorio;
        }

        /// <summary>
        /// Shows the Windows certificate picker over the personal store, filtered to signing
        /// certificates. Cancelling shows a message and returns null, which passes through
        /// ObterCertificadoRepositorio to its caller.
        /// </summary>
        private static X509Certificate2 SelecionarCertificado()
        {
            X509Store store = new X509Store("My", StoreLocation.CurrentUser);
            X509Certificate2Collection certificadoColecao = new X509Certificate2Collection();
            X509Certificate2Collection certificadoSelecionado = new X509Certificate2Collection();

            try
            {
                store.Open(OpenFlags.ReadOnly);
                certificadoColecao = store.Certificates;
                certificadoColecao = certificadoColecao.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, false);

                certificadoSelecionado = X509Certificate2UI.SelectFromCollection(certificadoColecao, "Certificado(s) Digital(is) disponível(is)", "Selecione o Certificado Digital para uso no aplicativo", X509SelectionFlag.SingleSelection);
                if (certificadoSelecionado.Count == 0)
                {
                    MessageBox.Show("Nenhum certificado escolhido", "Erro ao escolher certificado");
                    return null;
                }

                return certificadoSelecionado[0];
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// Sends one authorization e-mail per input, each in the form "key|e-mail|procCTe
        /// path|cancellation event path|CC-e event path"; the last two fields are read when PDFs or
        /// events are included. A non-blank e-mail field is the sole recipient; when it is blank,
        /// the addresses of the CT-e parties are collected. With EnviarDactePDF on, GeraDacte runs
        /// first, so the PDF exists next to the XML before it is attached.
        /// </summary>
        public static void EnviaEmailAutorizacao(List<string> ListaEmail, Boolean EnviarCCeCanc)
        {
            string[] linha;
            string pdfdata, pdfcclCanc = null, pdfccl = null;
            for (int i = 0; i < ListaEmail.Count; i++)
            {
                linha = ListaEmail[i].Split(new char[] { '|' });
                // An empty path field triggers the same folder search GeraDacte would run, so both
                // end up with the same procCTe file.
                if (linha[2] == null || linha[2] == "")
                {
                    pdfdata = BuscaProcCTe(linha[0]);
                }
                else
                {
                    pdfdata = linha[2];
                }
                var emaildest = linha[1];
                if (pdfdata != null)
                {
                    if (Program.Config.EnviarDactePDF == true)
                    {
                        List<string> cte = new List<string>();
                        // GeraDacte expects "key|procCTe|cancellation|CC-e", so the fields are
                        // reordered without the e-mail.
                        cte.Add(linha[0] + "|" + linha[2] + "|" + linha[3] + "|" + linha[4]);
                        GeraDacte(cte, true, TTipoDacte.Normal, "", false);
                    }
                    // The processed XML is loaded again here to read the parties, the number and
                    // the protocol for the message.
                    XmlDocument cteDocument = new XmlDocument();
                    cteDocument.Load(pdfdata);
                    ClassProcCte.cteProc cteproc = new ClassProcCte.cteProc();
                    cteproc = cteproc.GerarObjeto(cteDocument) as ClassProcCte.cteProc;

                    XmlDocument eventoCanc = new XmlDocument();
                    ClassProcEventoCTe.TProcEvento cancproc = new ClassProcEventoCTe.TProcEvento();

                    XmlDocument eventoCCe = new XmlDocument();
                    ClassProcEventoCTe.TProcEvento cceproc = new ClassProcEventoCTe.TProcEvento();
                    // For each event type, an empty field searches for the latest event of that
                    // type, "N" means none, and any other value is a file path.
                    if (EnviarCCeCanc)
                    {
                        if (linha[3] == null || linha[3] == "")
                        {
                            pdfcclCanc = BuscaProcEvento(linha[0], TTipoEvento.Cancelamento);
                        }
                        else
                        {
                            if (linha[3].Trim().ToUpper() == "N")
                            {
                                pdfcclCanc = null;
                            }
                            else
                            {
                                pdfcclCanc = linha[3];
                            }
                        }
                        if (pdfcclCanc != null)
                        {
                            eventoCanc.Load(pdfcclCanc);
                            cancproc = cancproc.GerarObjeto(eventoCanc) as ClassProcEventoCTe.TProcEvento;
                        }
                        if (linha[4] == null || linha[4] == "")
                        {
                            pdfccl = BuscaProcEvento(linha[0], TTipoEvento.CCe);
                        }
                        else
                        {
                            if (linha[4].Trim().ToUpper() == "N")
                            {
                                pdfccl = null;
                            }
                            else
                            {
                                pdfccl = linha[4];
                            }
                        }
                        if (pdfccl != null)
                        {
                            eventoCCe.Load(pdfccl);
                            cceproc = cceproc.GerarObjeto(eventoCCe) as ClassProcEventoCTe.TProcEvento;
                            // The CC-e PDF is named after the event XML, which is the name
                            // attached further down.
                            if (Program.Config.EnviarDactePDF == true)
                            {
                                List<string> cte = new List<string>();
                                cte.Add(linha[0] + "|" + linha[2] + "|" + linha[3] + "|" + linha[4]);
                                GeraDacte(cte, true, TTipoDacte.CCe, "", false);
                            }

                        }
                    }

                    MailMessage email = new MailMessage();
                    //Destinatário
                    if (emaildest.Trim() != "")
                    {
                        // MailAddressCollection.Add accepts a comma-separated list, so one field
                        // can hold several addresses. An invalid address throws FormatException;
                        // the error is shown and processing continues, possibly with To still
                        // empty.
                        try
                        {
                            email.To.Add(emaildest.ToLower());
                        }
                        catch (Exception erro)
                        {
                            MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + emaildest.ToLower() + "\n\nconstantes da nota Nº " +
                                    cteproc.CTe.infCte.ide.nCT + "com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                        }

                    }
                    //demais destinatários
                    else
                    {
                        // Without an explicit address, every party present with an e-mail adds to
                        // To; a party whose address fails is reported and skipped.
                        if (cteproc.CTe.infCte.receb != null)
                        {
                            if (cteproc.CTe.infCte.receb.email != null)
                            {
                                try
                                {
                                    email.To.Add(cteproc.CTe.infCte.receb.email.ToLower());
                                }
                                catch (Exception erro)
                                {
                                    MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + cteproc.CTe.infCte.receb.email.ToLower() + "\n\nconstantes da CTe Nº " +
                                            cteproc.CTe.infCte.ide.nCT + " com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                                }
                            }
                        }
                        if (cteproc.CTe.infCte.exped != null)
                        {
                            if (cteproc.CTe.infCte.exped.email != null)
                            {
                                try
                                {
                                    email.To.Add(cteproc.CTe.infCte.exped.email.ToLower());
                                }
                                catch (Exception erro)
                                {
                                    MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + cteproc.CTe.infCte.exped.email.ToLower() + "\n\nconstantes da CTe Nº " +
                                            cteproc.CTe.infCte.ide.nCT + " com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                                }
                            }
                        }
                        if (cteproc.CTe.infCte.rem != null)
                        {
                            if (cteproc.CTe.infCte.rem.email != null)
                            {
                                try
                                {
                                    email.To.Add(cteproc.CTe.infCte.rem.email.ToLower());
                                }
                                catch (Exception erro)
                                {
                                    MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + cteproc.CTe.infCte.rem.email.ToLower() + "\n\nconstantes da CTe Nº " +
                                            cteproc.CTe.infCte.ide.nCT + " com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                                }
                            }
                        }
                        if (cteproc.CTe.infCte.dest != null)
                        {
                            if (cteproc.CTe.infCte.dest.email != null)
                            {
                                try
                                {
                                    email.To.Add(cteproc.CTe.infCte.dest.email.ToLower());
                                }
                                catch (Exception erro)
                                {
                                    MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + cteproc.CTe.infCte.dest.email.ToLower() + "\n\nconstantes da CTe Nº " +
                                            cteproc.CTe.infCte.ide.nCT + " com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                                }
                            }
                        }

                        // Only the toma4 payer group has its own e-mail; a toma3 payer is one of
                        // the parties already handled above.
                        if (cteproc.CTe.infCte.ide.Item != null && cteproc.CTe.infCte.ide.Item is TCTeInfCteIdeToma4)
                        {
                            if ((cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).email != null)
                            {
                                try
                                {
                                    email.To.Add((cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).email.ToLower());
                                }
                                catch (Exception erro)
                                {
                                    MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + (cteproc.CTe.infCte.ide.Item as TCTeInfCteIdeToma4).email.ToLower() + "\n\nconstantes da CTe Nº " +
                                            cteproc.CTe.infCte.ide.nCT + " com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                                }
                            }
                        }
                    }
                    //Emitente
                    if (email.To.Count > 0)
                    {

                        MailAddress De = new MailAddress(Program.Config.EmailRemetente);
                        email.From = De;
                        // The subject appends the CT-e number and the first word of the emitter,
                        // rem and dest names; a missing rem or dest contributes an empty word. An
                        // emitter name of two words contributes only its first.
                        email.Subject = Program.Config.AssuntoAutorizacao + " CTE No. " + cteproc.CTe.infCte.ide.nCT + " " +
                        cteproc.CTe.infCte.emit.xNome.Split(' ')[0] + " " +
                        (cteproc.CTe.infCte.rem?.xNome ?? "").Split(' ')[0] + " " +
                        (cteproc.CTe.infCte.dest?.xNome ?? "").Split(' ')[0];
                        // Values from the XML are HTML-encoded before going into the body. The
                        // configured TextoAutorizacao is appended as it is, so it may contain
                        // markup.
                        email.Body = "<table width=\"100%\" border=\"1\"><tr><td align=\"center\">";
                        email.Body += "<i>ID da CTe:</i><b> " + WebUtility.HtmlEncode(cteproc.protCTe.infProt.chCTe) + "</b>" +
                                     "<br><i>Protocolo de Autoriza&ccedil;&atilde;o:</i><b> " + WebUtility.HtmlEncode(cteproc.protCTe.infProt.nProt) + "</b>" +
                                     "<br><i>Emitente:</i><b> " + WebUtility.HtmlEncode(cteproc.CTe.infCte.emit.xNome) + "</b>" +
                                     "<br><i>Remetente:</i><b> " + WebUtility.HtmlEncode(cteproc.CTe.infCte.rem?.xNome) + "</b>" +
                                     "<br><i>Destinat&aacute;rio:</i><b> " + WebUtility.HtmlEncode(cteproc.CTe.infCte.dest?.xNome) + "</b>";
                        // The extra sections appear only when a CC-e or a cancellation event file
                        // was resolved for this item.
                        if (pdfccl != null)
                        {
                            email.Body += "<br><br><b>*** NFe CORRIGIDA POR CCe ***</b>" +
                                     "<br><i>ID CCe:</i><b> " + WebUtility.HtmlEncode(cceproc.eventoCTe.infEvento.Id) + "</b>" +
                                     "<br><i>Protocolo da Corre&ccedil;&atilde;o:</i><b> " + WebUtility.HtmlEncode(cceproc.retEventoCTe.infEvento.nProt) + "</b>";
                        }
                        if (pdfcclCanc != null)
                        {
                            email.Body += "<br><br><b>*** NFe CANCELADA ***</b>" +
                                     "<br><i>Protocolo de Cancelamento:</i><b> " + WebUtility.HtmlEncode(cancproc.retEventoCTe.infEvento.nProt) + "</b>";
                        }
                        email.Body += "</td></tr></table>" +
                                     "<br><br>" + Program.Config.TextoAutorizacao;
                        // Attachments keep their files open until email.Dispose further down.
                        Attachment anexo = new Attachment(pdfdata);
                        email.Attachments.Add(anexo);
                        if (pdfccl != null)
                        {
                            Attachment anexo2 = new Attachment(pdfccl);
                            email.Attachments.Add(anexo2);
                            if (Program.Config.EnviarDactePDF == true)
                            {
                                // The CC-e PDF is expected under the name GeraDacte gave it; the
                                // Attachment constructor throws if that file does not exist.
                                Attachment anexo3 = new Attachment(Path.ChangeExtension(pdfccl, "pdf"));
                                email.Attachments.Add(anexo3);
                            }
                        }
                        if (pdfcclCanc != null)
                        {
                            Attachment anexo2 = new Attachment(pdfcclCanc);
                            email.Attachments.Add(anexo2);
                        }
                        if (Program.Config.EnviarDactePDF == true)
                        {
                            // The DACTE PDF produced at the start of this item is attached last.
                            Attachment anexo3 = new Attachment(Path.ChangeExtension(pdfdata, "pdf"));
                            email.Attachments.Add(anexo3);
                        }

                        email.IsBodyHtml = true;
                        email.Priority = MailPriority.Normal;

                        // SMTP host, port, credentials and SSL all come from the configuration,
                        // and the signing certificate is offered as a client certificate.
                        SmtpClient smtp = new SmtpClient();
                        smtp.Host = Program.Config.ServidorSMTP;
                        smtp.Port = Program.Config.PortaSMTP;

                        NetworkCredential cred = new NetworkCredential();
                        cred.UserName = Program.Config.UsuarioSMTP;
                        cred.Password = Program.Config.SenhaSMTP;

                        smtp.Credentials = cred;

                        if (Program.Config.UsarSSL == true)
                        {
                            smtp.EnableSsl = true;
                        }
                        else
                        {
                            smtp.EnableSsl = false;
                        }

                        // ObterCertificadoRepositorio runs once per e-mail, so without a
                        // configured certificate name the selection dialog opens for every
                        // message.
                        smtp.ClientCertificates.Add(ObterCertificadoRepositorio(Program.Config.ArqCertificadoDigital, Program.Config.SenhaCertificadoDigital));

                        try
                        {
                            // A send failure is shown together with the recipient list, and the
                            // loop moves on to the next CT-e.
                            smtp.Send(email);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + email.To.ToString() + "\n\ncom a seguinte mensagem: \n\n" + ex.Message);
                        }
                        //Libera os arquivos anexados
                        email.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Sends cancellation notices. For each bare key in the list, it finds the latest
        /// cancellation event, reads the recipients from the CT-e file found by BuscaCTe and
        /// attaches the event XML. Items without an event, or whose CT-e is not found, are skipped.
        /// </summary>
        public static void EnviaEmailCancelamento(List<string> ListaEmail)
        {
            string pdfevento;
            for (int i = 0; i < ListaEmail.Count; i++)
            {
                // The whole item is used as the key; unlike EnviaEmailCCe, it is not split on '|'.
                pdfevento = BuscaProcEvento(ListaEmail[i], TTipoEvento.Cancelamento);
                if (pdfevento != null)
                {
                    XmlDocument eventoCanc = new XmlDocument();
                    eventoCanc.Load(pdfevento);
                    ClassProcEventoCTe.TProcEvento cancproc = new ClassProcEventoCTe.TProcEvento();
                    cancproc = cancproc.GerarObjeto(eventoCanc) as ClassProcEventoCTe.TProcEvento;

                    ClassCte.TCTe cancctr = new ClassCte.TCTe();
                    // BuscaCTe reads {key}-cte.xml rather than the processed file, and may show
                    // its own not-found message.
                    cancctr = BuscaCTe(ListaEmail[i]);
                    //CT-e não encontrada (BuscaCTe já avisou): não há a quem enviar
                    if (cancctr.infCte == null) continue;

                    MailMessage email = new MailMessage();

                    // The recipients are every party with an e-mail plus the toma4 payer; there is
                    // no explicit-address option here.
                    if (cancctr.infCte.receb != null)
                    {
                        if (cancctr.infCte.receb.email != null)
                        {
                            try
                            {
                                email.To.Add(cancctr.infCte.receb.email.ToLower());
                            }
                            catch (Exception erro)
                            {
                                MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + cancctr.infCte.receb.email.ToLower() + "\n\nconstantes da CTe Nº " +
                                        cancctr.infCte.ide.nCT + " com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                            }
                        }
                    }
                    if (cancctr.infCte.exped != null)
                    {
                        if (cancctr.infCte.exped.email != null)
                        {
                            try
                            {
                                email.To.Add(cancctr.infCte.exped.email.ToLower());
                            }
                            catch (Exception erro)
                            {
                                MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + cancctr.infCte.exped.email.ToLower() + "\n\nconstantes da CTe Nº " +
                                        cancctr.infCte.ide.nCT + " com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                            }
                        }
                    }
                    if (cancctr.infCte.rem != null)
                    {
                        if (cancctr.infCte.rem.email != null)
                        {
                            try
                            {
                                email.To.Add(cancctr.infCte.rem.email.ToLower());
                            }
                            catch (Exception erro)
                            {
                                MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + cancctr.infCte.rem.email.ToLower() + "\n\nconstantes da CTe Nº " +
                                        cancctr.infCte.ide.nCT + " com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                            }
                        }
                    }
                    if (cancctr.infCte.dest != null)
                    {
                        if (cancctr.infCte.dest.email != null)
                        {
                            try
                            {
                                email.To.Add(cancctr.infCte.dest.email.ToLower());
                            }
                            catch (Exception erro)
                            {
                                MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + cancctr.infCte.dest.email.ToLower() + "\n\nconstantes da CTe Nº " +
                                        cancctr.infCte.ide.nCT + " com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                            }
                        }
                    }
                    if (cancctr.infCte.ide.Item != null && cancctr.infCte.ide.Item is TCTeInfCteIdeToma4)
                    {
                        if ((cancctr.infCte.ide.Item as TCTeInfCteIdeToma4).email != null)
                        {
                            try
                            {
                                email.To.Add((cancctr.infCte.ide.Item as TCTeInfCteIdeToma4).email.ToLower());
                            }
                            catch (Exception erro)
                            {
                                MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + (cancctr.infCte.ide.Item as TCTeInfCteIdeToma4).email.ToLower() + "\n\nconstantes da CTe Nº " +
                                        cancctr.infCte.ide.nCT + " com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                            }
                        }
                    }
                    if (email.To.Count > 0)
                    {
                        MailAddress De = new MailAddress(Program.Config.EmailRemetente);
                        email.From = De;
                        email.Subject = Program.Config.AssuntoCancelamento;
                        // The body shows the key and the protocol from the authority's reply to
                        // the cancellation event, HTML-encoded, followed by the configured text as
                        // it is.
                        email.Body = "<table width=\"100%\" border=\"1\"><tr><td align=\"center\">" +
                            "<i>ID da NFe Cancelada:</i><b> " + WebUtility.HtmlEncode(cancproc.retEventoCTe.infEvento.chCTe) + "</b>" +
                            "<br><i>Protocolo de Cancelamento:</i><b> " + WebUtility.HtmlEncode(cancproc.retEventoCTe.infEvento.nProt) + "</b>" +
                            "</td></tr></table><br><br>" + Program.Config.TextoCancelamento;
                        Attachment anexo = new Attachment(pdfevento);
                        email.Attachments.Add(anexo);

                        email.IsBodyHtml = true;
                        email.Priority = MailPriority.Normal;

                        SmtpClient smtp = new SmtpClient();
                        smtp.Host = Program.Config.ServidorSMTP;
                        smtp.Port = Program.Config.PortaSMTP;

                        NetworkCredential cred = new NetworkCredential();
                        cred.UserName = Program.Config.UsuarioSMTP;
                        cred.Password = Program.Config.SenhaSMTP;

                        smtp.Credentials = cred;

                        if (Program.Config.UsarSSL == true)
                        {
                            smtp.EnableSsl = true;
                        }
                        else
                        {
                            smtp.EnableSsl = false;
                        }

                        smtp.ClientCertificates.Add(ObterCertificadoRepositorio(Program.Config.ArqCertificadoDigital, Program.Config.SenhaCertificadoDigital));

                        try
                        {
                            smtp.Send(email);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + email.To.ToString() + "\n\ncom a seguinte mensagem: \n\n" + ex.Message);
                        }
                        //Libera os arquivos anexados
                        email.Dispose();
                    }
                }

            }
        }

        /// <summary>
        /// Sends CC-e notices in the same way as EnviaEmailCancelamento, but for the latest CC-e
        /// event. Items are split on '|' and only the first field is used, so the strings given to
        /// the other routines work here too.
        /// </summary>
        public static void EnviaEmailCCe(List<string> ListaEmail)
        {
            string pdfevento;
            for (int i = 0; i < ListaEmail.Count; i++)
            {
                string chCTe = ListaEmail[i].Split(new char[] { '|' })[0];
                pdfevento = BuscaProcEvento(chCTe, TTipoEvento.CCe);
                if (pdfevento != null)
                {
                    XmlDocument eventoCCe = new XmlDocument();
                    eventoCCe.Load(pdfevento);
                    ClassProcEventoCTe.TProcEvento cceproc = new ClassProcEventoCTe.TProcEvento();
                    cceproc = cceproc.GerarObjeto(eventoCCe) as ClassProcEventoCTe.TProcEvento;

                    ClassCte.TCTe cte = new ClassCte.TCTe();
                    // The CT-e file supplies the recipients; a CT-e not found in the 1826-day
                    // window is skipped after BuscaCTe's message.
                    cte = BuscaCTe(chCTe);
                    //CT-e não encontrada (BuscaCTe já avisou): não há a quem enviar
                    if (cte.infCte == null) continue;

                    MailMessage email = new MailMessage();

                    if (cte.infCte.receb != null)
                    {
                        if (cte.infCte.receb.email != null)
                        {
                            try
                            {
                                email.To.Add(cte.infCte.receb.email.ToLower());
                            }
                            catch (Exception erro)
                            {
                                MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + cte.infCte.receb.email.ToLower() + "\n\nconstantes da CTe Nº " +
                                        cte.infCte.ide.nCT + " com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                            }
                        }
                    }
                    if (cte.infCte.exped != null)
                    {
                        if (cte.infCte.exped.email != null)
                        {
                            try
                            {
                                email.To.Add(cte.infCte.exped.email.ToLower());
                            }
                            catch (Exception erro)
                            {
                                MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + cte.infCte.exped.email.ToLower() + "\n\nconstantes da CTe Nº " +
                                        cte.infCte.ide.nCT + " com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                            }
                        }
                    }
                    if (cte.infCte.rem != null)
                    {
                        if (cte.infCte.rem.email != null)
                        {
                            try
                            {
                                email.To.Add(cte.infCte.rem.email.ToLower());
                            }
                            catch (Exception erro)
                            {
                                MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + cte.infCte.rem.email.ToLower() + "\n\nconstantes da CTe Nº " +
                                        cte.infCte.ide.nCT + " com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                            }
                        }
                    }
                    if (cte.infCte.dest != null)
                    {
                        if (cte.infCte.dest.email != null)
                        {
                            try
                            {
                                email.To.Add(cte.infCte.dest.email.ToLower());
                            }
                            catch (Exception erro)
                            {
                                MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + cte.infCte.dest.email.ToLower() + "\n\nconstantes da CTe Nº " +
                                        cte.infCte.ide.nCT + " com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                            }
                        }
                    }
                    if (cte.infCte.ide.Item != null && cte.infCte.ide.Item is TCTeInfCteIdeToma4)
                    {
                        if ((cte.infCte.ide.Item as TCTeInfCteIdeToma4).email != null)
                        {
                            try
                            {
                                email.To.Add((cte.infCte.ide.Item as TCTeInfCteIdeToma4).email.ToLower());
                            }
                            catch (Exception erro)
                            {
                                MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + (cte.infCte.ide.Item as TCTeInfCteIdeToma4).email.ToLower() + "\n\nconstantes da CTe Nº " +
                                        cte.infCte.ide.nCT + " com a seguinte mensagem: \n\n" + erro.Message + "\n\nO processo continuará normalmente mas esta nota deve ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                            }
                        }
                    }
                    if (email.To.Count > 0)
                    {
                        MailAddress De = new MailAddress(Program.Config.EmailRemetente);
                        email.From = De;
                        email.Subject = Program.Config.AssuntoCCe;
                        // The key and protocol come from the reply part of the processed CC-e
                        // event.
                        email.Body = "<table width=\"100%\" border=\"1\"><tr><td align=\"center\">" +
                            "<i>ID da NFe Corrigida:</i><b> " + WebUtility.HtmlEncode(cceproc.retEventoCTe.infEvento.chCTe) + "</b>" +
                            "<br><i>Protocolo da Correção:</i><b> " + WebUtility.HtmlEncode(cceproc.retEventoCTe.infEvento.nProt) + "</b>" +
                            "</td></tr></table><br><br>" + Program.Config.TextoCCe;
                        Attachment anexo = new Attachment(pdfevento);
                        email.Attachments.Add(anexo);

                        email.IsBodyHtml = true;
                        email.Priority = MailPriority.Normal;

                        SmtpClient smtp = new SmtpClient();
                        smtp.Host = Program.Config.ServidorSMTP;
                        smtp.Port = Program.Config.PortaSMTP;

                        NetworkCredential cred = new NetworkCredential();
                        cred.UserName = Program.Config.UsuarioSMTP;
                        cred.Password = Program.Config.SenhaSMTP;

                        smtp.Credentials = cred;

                        if (Program.Config.UsarSSL == true)
                        {
                            smtp.EnableSsl = true;
                        }
                        else
                        {
                            smtp.EnableSsl = false;
                        }

                        smtp.ClientCertificates.Add(ObterCertificadoRepositorio(Program.Config.ArqCertificadoDigital, Program.Config.SenhaCertificadoDigital));

                        try
                        {
                            smtp.Send(email);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \n" + email.To.ToString() + "\n\ncom a seguinte mensagem: \n\n" + ex.Message);
                        }
                        //Libera os arquivos anexados
                        email.Dispose();
                    }

                }
            }
        }

        /// <summary>
        /// Returns the QR code query URL for a CT-e, chosen by the numeric state code in UF, with
        /// the key and environment appended unencoded. For code 51 and for the group 16, 26, 14 and
        /// 35, tpAmb selects the host: "1" picks production and any other value homologation. The
        /// other listed codes use one host for both, and unlisted codes fall to the default portal.
        /// </summary>
        public static string MontaQrCode(string UF, string chCTe, string tpAmb)
        {
            switch (UF)
            {
                case "31":
                    return "https://cte.fazenda.mg.gov.br/portalcte/sistema/qrcode.xhtml?chCTe=" + chCTe + "&tpAmb=" + tpAmb;
                case "50":
                    return "http://www.dfe.ms.gov.br/cte/qrcode?chCTe=" + chCTe + "&tpAmb=" + tpAmb;
                case "51":
                    if (tpAmb == "1")
                        return "https://www.sefaz.mt.gov.br/cte/qrcode?chCTe=" + chCTe + "&tpAmb=" + tpAmb;
                    else
                        return "https://homologacao.sefaz.mt.gov.br/cte/qrcode?chCTe=" + chCTe + "&tpAmb=" + tpAmb;
                case "41":
                    return "http://www.fazenda.pr.gov.br/cte/qrcode?chCTe=" + chCTe + "&tpAmb=" + tpAmb;
                // These four state codes share one portal.
                case "16":
                case "26":
                case "14":
                case "35":
                    if (tpAmb == "1")
                        return "https://nfe.fazenda.sp.gov.br/CTeConsulta/qrCode?chCTe=" + chCTe + "&tpAmb=" + tpAmb;
                    else
                        return "https://homologacao.nfe.fazenda.sp.gov.br/CTeConsulta/qrCode?chCTe=" + chCTe + "&tpAmb=" + tpAmb;
                default:
                    return "https://dfe-portal.svrs.rs.gov.br/cte/qrCode?chCTe=" + chCTe + "&tpAmb=" + tpAmb;
            }
        }

        /// <summary>
        /// Returns the UTC offset that applies on the given date in the machine's time zone, as
        /// sign, hours and minutes. The date text is parsed with the current culture. The TimeSpan
        /// text for minus three hours is "-03:00:00", which the first six characters cut to
        /// "-03:00".
        /// </summary>
        public static string FusoHorario(string Data)
        {
            System.TimeZone zone = System.TimeZone.CurrentTimeZone;
            return zone.GetUtcOffset(DateTime.Parse(Data)).ToString().Substring(0, 6);
        }

        /// <summary>
        /// Gzip-compresses the document's XML text, encoded as UTF-8, and returns the compressed
        /// bytes as Base64.
        /// </summary>
        public static string Compacta(XmlDocument CTe)
        {
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(CTe.InnerXml);
            string retorno;
            using (MemoryStream msi = new MemoryStream())
            {
                // The GZipStream must be disposed before ToArray: disposal writes the final block
                // and the gzip footer, and reading the buffer earlier would give an incomplete
                // stream. MemoryStream.ToArray still works after the wrapping stream has closed
                // it.
                using (System.IO.Compression.GZipStream gs = new System.IO.Compression.GZipStream(msi, System.IO.Compression.CompressionMode.Compress))
                {
                    gs.Write(buffer, 0, buffer.Length);
                }

                byte[] compressed = msi.ToArray();
                retorno = Convert.ToBase64String(compressed);
            }
            return retorno;
        }
    }
}
