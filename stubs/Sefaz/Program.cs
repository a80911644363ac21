// Stand-in for the SEFAZ CT-e 4.00 web services (CTeRecepcaoSincV4, CTeRecepcaoEventoV4 and
// CTeConsultaV4, homologation environment) and for the vendor licence web service, written for this
// project (Integrador CT-e) so that it can run and be tested without those servers.
// A small HTTP/1.1 server (plain HTTP, Content-Length or chunked bodies, Connection: close) on
// 0.0.0.0:<port>. A SOAP 1.2 request is routed by the namespace of its cteDadosMsg; every answer is
// computed from what was received and what was kept (XML signature, access key, tpAmb, duplicates,
// events, queries). Any other request, including one sent through it as an HTTP proxy to the
// licence address, gets the licence refusal (ValidaCTeResult "Inexistente").
// Usage: mono Sefaz.exe <port> [datadir]  (datadir keeps the authorized CT-e and the events as
// <key>-procCTe.xml and <key>-<tpEvento>-<nSeqEvento>-procEventoCTe.xml across restarts).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace Sefaz
{
    class Record
    {
        public string Key, CTe, Prot, NProt, DhRecbto;
        public bool Cancelled;
        public List<Event> Events = new List<Event>();
    }

    class Event
    {
        public string Type, Seq, NProt, DhReg, Xml;
    }

    static class Program
    {
        const string CTE = "http://www.portalfiscal.inf.br/cte", WSDL = CTE + "/wsdl/", DS = "http://www.w3.org/2000/09/xmldsig#";
        const string VERAPLIC = "StandIn_CTe_4.00", DEFAULTUF = "35", KEY = "^[0-9]{6}[A-Z0-9]{12}[0-9]{26}$";
        static readonly XNamespace N = CTE;
        static readonly string[] UFs = "11 12 13 14 15 16 17 21 22 23 24 25 26 27 28 29 31 32 33 35 41 42 43 50 51 52 53".Split(' ');
        static readonly string[] Orgaos = UFs.Concat("90 91 93 94 95 96".Split(' ')).ToArray();
        static readonly Dictionary<string, Record> Base = new Dictionary<string, Record>();
        static readonly object Lock = new object();
        static XmlNamespaceManager NS;
        static string Folder;
        static long Sequence;

        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono Sefaz.exe <port> [datadir]");
                Environment.Exit(2);
            }
            NS = new XmlNamespaceManager(new NameTable());
            NS.AddNamespace("c", CTE);
            Sequence = (long)(DateTime.UtcNow - new DateTime(DateTime.UtcNow.Year, 1, 1)).TotalSeconds * 100;
            if (args.Length > 1)
            {
                Folder = args[1];
                Directory.CreateDirectory(Folder);
                LoadKept();
            }
            // The real SEFAZ services answer only over TLS and require the sender's client
            // certificate. This listener accepts plain TCP from any address and asks for no
            // certificate.
            TcpListener listener = new TcpListener(IPAddress.Any, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("SEFAZ CT-e stand-in listening on 0.0.0.0:" + args[0] + (Folder == null ? "" : ", data in " + Folder));
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        // ---- HTTP ----

        static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (NetworkStream net = client.GetStream())
                {
                    net.ReadTimeout = 30000;
                    string head = ReadLine(net), line;
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    while ((line = ReadLine(net)).Length > 0)
                    {
                        int p = line.IndexOf(':');
                        if (p > 0) headers[line.Substring(0, p).Trim()] = line.Substring(p + 1).Trim();
                    }
                    if (head.Length == 0) return;
                    if (Header(headers, "Expect").ToLowerInvariant().Contains("100-continue")) Write(net, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                    MemoryStream body = new MemoryStream();
                    if (Header(headers, "Transfer-Encoding").ToLowerInvariant().Contains("chunked"))
                    {
                        int size;
                        while ((size = Convert.ToInt32(ReadLine(net).Split(';')[0].Trim(), 16)) > 0)
                        {
                            Copy(net, body, size);
                            ReadLine(net);
                        }
                        while (ReadLine(net).Length > 0) { }
                    }
                    else if (int.TryParse(Header(headers, "Content-Length"), out int length))
                    {
                        Copy(net, body, length);
                    }
                    string answer = Answer(head, body.ToArray(), out string type);
                    byte[] data = Encoding.UTF8.GetBytes(answer);
                    Write(net, Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: " + type + "\r\nContent-Length: " + data.Length + "\r\nConnection: close\r\n\r\n"));
                    Write(net, data);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("connection error: " + e.Message);
            }
        }

        static string Header(Dictionary<string, string> headers, string name) => headers.TryGetValue(name, out string value) ? value : "";

        static string ReadLine(Stream s)
        {
            var bytes = new List<byte>();
            int b;
            while ((b = s.ReadByte()) >= 0 && b != '\n')
            {
                if (bytes.Count > 65536) throw new IOException("line too long");
                bytes.Add((byte)b);
            }
            return Encoding.ASCII.GetString(bytes.ToArray()).TrimEnd('\r');
        }

        static void Copy(Stream s, Stream to, int count)
        {
            byte[] buffer = new byte[8192];
            while (count > 0)
            {
                int n = s.Read(buffer, 0, Math.Min(count, buffer.Length));
                if (n <= 0) throw new IOException("body cut short");
                to.Write(buffer, 0, n);
                count -= n;
            }
        }

        static void Write(Stream s, byte[] data) => s.Write(data, 0, data.Length);

        // ---- SOAP routing ----

        static string Answer(string requestLine, byte[] body, out string type)
        {
            XmlElement msg = null;
            try
            {
                XmlDocument envelope = new XmlDocument { PreserveWhitespace = true };
                envelope.Load(new MemoryStream(body));
                msg = envelope.SelectSingleNode("//*[local-name()='cteDadosMsg']") as XmlElement;
            }
            catch (Exception) { }
            string operation = msg != null && msg.NamespaceURI.StartsWith(WSDL) ? msg.NamespaceURI.Substring(WSDL.Length) : "";
            string result, ret;
            lock (Lock)
            {
                switch (operation)
                {
                    case "CTeRecepcaoSincV4": result = "cteRecepcaoResult"; ret = ReceiveCTe(msg.InnerText.Trim()); break;
                    case "CTeRecepcaoEventoV4": result = "cteRecepcaoEventoResult"; ret = ReceiveEvent(Reload(msg)); break;
                    case "CTeConsultaV4": result = "cteConsultaCTResult"; ret = Query(Reload(msg)); break;
                    default:
                        Console.WriteLine("licence refusal: " + requestLine);
                        type = "text/xml; charset=utf-8";
                        return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><ValidaCTeResponse xmlns=\"http://tempuri.org/\"><ValidaCTeResult>Inexistente</ValidaCTeResult></ValidaCTeResponse></soap:Body></soap:Envelope>";
                }
            }
            Match status = Regex.Match(ret, "<cStat>([0-9]+)</cStat><xMotivo>([^<]*)");
            Console.WriteLine(operation + ": " + status.Groups[1].Value + " " + status.Groups[2].Value);
            type = "application/soap+xml; charset=utf-8";
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\"><soap:Body><" + result +
                   " xmlns=\"" + WSDL + operation + "\">" + ret + "</" + result + "></soap:Body></soap:Envelope>";
        }

        // The first element inside cteDadosMsg, alone in a document of its own (as it was signed).
        static XmlDocument Reload(XmlElement msg)
        {
            XmlElement data = msg.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (data == null) return null;
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(data.OuterXml);
            return doc;
        }

        // ---- CTeRecepcaoSincV4 ----

        static string ReceiveCTe(string data)
        {
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            string xml;
            try
            {
                using (GZipStream gz = new GZipStream(new MemoryStream(Convert.FromBase64String(data)), CompressionMode.Decompress))
                using (StreamReader reader = new StreamReader(gz, Encoding.UTF8))
                    xml = reader.ReadToEnd();
            }
            catch (Exception)
            {
                return RetCTe(DEFAULTUF, "244", "Rejeição: Falha na descompactação da área de dados", null);
            }
            XmlElement inf = null;
            try
            {
                doc.LoadXml(xml);
                inf = doc.SelectSingleNode("/c:CTe/c:infCte", NS) as XmlElement;
            }
            catch (Exception) { }
            string uf = Text(inf, "c:ide/c:cUF");
            uf = UFs.Contains(uf) ? uf : DEFAULTUF;
            if (inf == null || !Regex.IsMatch(inf.GetAttribute("Id"), "^CTe" + KEY.Substring(1)))
                return RetCTe(uf, "225", "Rejeição: Falha no Schema XML do CT-e", null);
            string key = inf.GetAttribute("Id").Substring(3);
            // Once the CT-e is identified, its rejection comes in protCTe, without nProt.
            Func<string, string, string> reject = (cStat, xMotivo) => RetCTe(uf, cStat, xMotivo, new XElement(N + "protCTe", new XAttribute("versao", "4.00"),
                new XElement(N + "infProt", E("tpAmb", "2"), E("verAplic", VERAPLIC), E("chCTe", key), E("dhRecbto", Now()), E("cStat", cStat), E("xMotivo", xMotivo))).ToString(SaveOptions.DisableFormatting));

            string error = CheckSignature(doc, inf, out string digest);
            if (error != null) return reject(error.Substring(0, 3), error.Substring(4));
            if (Text(inf, "c:ide/c:tpAmb") != "2") return reject("252", "Rejeição: Ambiente informado diverge do Ambiente de recebimento");
            if (CheckDigit(key.Substring(0, 43)) != key.Substring(43)) return reject("253", "Rejeição: Digito Verificador da chave de acesso composta inválida");
            string expected = "";
            try
            {
                string dhEmi = Text(inf, "c:ide/c:dhEmi");
                expected = Text(inf, "c:ide/c:cUF") + dhEmi.Substring(2, 2) + dhEmi.Substring(5, 2) + (Text(inf, "c:emit/c:CNPJ") ?? Text(inf, "c:emit/c:CPF")).PadLeft(14, '0') +
                           Text(inf, "c:ide/c:mod") + Text(inf, "c:ide/c:serie").PadLeft(3, '0') + Text(inf, "c:ide/c:nCT").PadLeft(9, '0') +
                           Text(inf, "c:ide/c:tpEmis") + Text(inf, "c:ide/c:cCT").PadLeft(8, '0') + Text(inf, "c:ide/c:cDV");
            }
            catch (Exception) { }
            if (expected != key) return reject("502", "Rejeição: Erro na Chave de Acesso - Campo Id não corresponde à concatenação dos campos correspondentes");
            if (Base.TryGetValue(key, out Record kept))
                return reject("204", "Rejeição: Duplicidade de CT-e [nProt:" + kept.NProt + "][dhAut: " + kept.DhRecbto + "]");

            string nProt = NewProt(key), dh = Now();
            XElement prot = new XElement(N + "protCTe", new XAttribute("versao", "4.00"),
                new XElement(N + "infProt", new XAttribute("Id", "CTe" + nProt), E("tpAmb", "2"), E("verAplic", VERAPLIC), E("chCTe", key), E("dhRecbto", dh),
                    E("nProt", nProt), E("digVal", digest), E("cStat", "100"), E("xMotivo", "Autorizado o uso do CT-e")));
            kept = new Record { Key = key, CTe = doc.DocumentElement.OuterXml, Prot = prot.ToString(SaveOptions.DisableFormatting), NProt = nProt, DhRecbto = dh };
            Base[key] = kept;
            Keep(key + "-procCTe.xml", "<cteProc versao=\"4.00\" xmlns=\"" + CTE + "\">" + kept.CTe + kept.Prot + "</cteProc>");
            return RetCTe(uf, "100", "Autorizado o uso do CT-e", kept.Prot);
        }

        static string RetCTe(string uf, string cStat, string xMotivo, string prot) =>
            new XElement(N + "retCTe", new XAttribute("versao", "4.00"), E("tpAmb", "2"), E("cUF", uf), E("verAplic", VERAPLIC), E("cStat", cStat), E("xMotivo", xMotivo),
                prot == null ? null : Parse(prot)).ToString(SaveOptions.DisableFormatting);

        // ---- CTeRecepcaoEventoV4 ----

        static string ReceiveEvent(XmlDocument doc)
        {
            XmlElement inf = doc?.SelectSingleNode("/c:eventoCTe/c:infEvento", NS) as XmlElement;
            string cOrgao = Text(inf, "c:cOrgao"), key = Text(inf, "c:chCTe"), type = Text(inf, "c:tpEvento"), seq = Text(inf, "c:nSeqEvento");
            cOrgao = Orgaos.Contains(cOrgao) ? cOrgao : "91";
            if (inf == null || key == null || !Regex.IsMatch(key, KEY) || type == null || !Regex.IsMatch(type, "^[0-9]{6}$") || seq == null || !Regex.IsMatch(seq, "^[0-9]{1,3}$"))
                return RetEvento(cOrgao, "215", "Rejeição: Falha no schema XML", null, null, null, null, null, null);
            string xEvento = (Text(inf, "c:detEvento/*/*[local-name()='descEvento']") ?? "").Trim();
            xEvento = xEvento.Length >= 4 && xEvento.Length <= 60 ? xEvento : "Evento " + type;
            Func<string, string, string> reject = (cStat, xMotivo) => RetEvento(cOrgao, cStat, xMotivo, key, type, xEvento, seq, null, null);

            string error = CheckSignature(doc, inf, out string digest);
            if (error != null) return reject(error.Substring(0, 3), error.Substring(4));
            if (Text(inf, "c:tpAmb") != "2") return reject("252", "Rejeição: Ambiente informado diverge do Ambiente de recebimento");
            if (CheckDigit(key.Substring(0, 43)) != key.Substring(43)) return reject("236", "Rejeição: Chave de Acesso com dígito verificador inválido");
            if (!Base.TryGetValue(key, out Record kept)) return reject("217", "Rejeição: CT-e não consta na base de dados da SEFAZ");
            if (kept.Cancelled) return reject("218", "Rejeição: CT-e já está cancelado na base de dados da SEFAZ");
            Event same = kept.Events.FirstOrDefault(e => e.Type == type && int.Parse(e.Seq) == int.Parse(seq));
            if (same != null) return reject("631", "Rejeição: Duplicidade de evento [nProt:" + same.NProt + "][dhRegEvento: " + same.DhReg + "]");
            // Of the event rules, only the cancellation's nProt is checked here. The real service
            // also checks each event's own fields and limits, such as the deadline for cancelling
            // and the content of a correction letter.
            if (type == "110111" && Text(inf, "c:detEvento/*[local-name()='evCancCTe']/*[local-name()='nProt']") != kept.NProt)
                return reject("222", "Rejeição: Protocolo de Autorização de Uso difere do cadastrado");

            string nProt = NewProt(key), dh = Now();
            string ret = RetEvento(cOrgao, "135", "Evento registrado e vinculado a CT-e", key, type, xEvento, seq, dh, nProt);
            Event registered = new Event { Type = type, Seq = seq, NProt = nProt, DhReg = dh, Xml = "<procEventoCTe versao=\"4.00\" xmlns=\"" + CTE + "\">" + doc.DocumentElement.OuterXml + ret + "</procEventoCTe>" };
            kept.Events.Add(registered);
            kept.Cancelled |= type == "110111";
            Keep(key + "-" + type + "-" + seq + "-procEventoCTe.xml", registered.Xml);
            return ret;
        }

        static string RetEvento(string cOrgao, string cStat, string xMotivo, string key, string type, string xEvento, string seq, string dh, string nProt) =>
            new XElement(N + "retEventoCTe", new XAttribute("versao", "4.00"),
                new XElement(N + "infEvento", nProt == null ? null : new XAttribute("Id", "ID" + nProt), E("tpAmb", "2"), E("verAplic", VERAPLIC), E("cOrgao", cOrgao),
                    E("cStat", cStat), E("xMotivo", xMotivo), E("chCTe", key), E("tpEvento", type), E("xEvento", xEvento), E("nSeqEvento", seq),
                    E("dhRegEvento", dh), E("nProt", nProt))).ToString(SaveOptions.DisableFormatting);

        // ---- CTeConsultaV4 ----

        static string Query(XmlDocument doc)
        {
            XmlElement cons = doc?.SelectSingleNode("/c:consSitCTe", NS) as XmlElement;
            string key = Text(cons, "c:chCTe");
            if (key == null || !Regex.IsMatch(key, KEY)) return RetConsSit(DEFAULTUF, "215", "Rejeição: Falha no schema XML", null);
            string uf = UFs.Contains(key.Substring(0, 2)) ? key.Substring(0, 2) : DEFAULTUF;
            if (Text(cons, "c:tpAmb") != "2") return RetConsSit(uf, "252", "Rejeição: Ambiente informado diverge do Ambiente de recebimento", null);
            if (CheckDigit(key.Substring(0, 43)) != key.Substring(43)) return RetConsSit(uf, "236", "Rejeição: Chave de Acesso com dígito verificador inválido", null);
            if (!Base.TryGetValue(key, out Record kept)) return RetConsSit(uf, "217", "Rejeição: CT-e não consta na base de dados da SEFAZ", null);
            return kept.Cancelled ? RetConsSit(uf, "101", "Cancelamento de CT-e homologado", kept) : RetConsSit(uf, "100", "Autorizado o uso do CT-e", kept);
        }

        static string RetConsSit(string uf, string cStat, string xMotivo, Record kept) =>
            new XElement(N + "retConsSitCTe", new XAttribute("versao", "4.00"), E("tpAmb", "2"), E("verAplic", VERAPLIC), E("cStat", cStat), E("xMotivo", xMotivo), E("cUF", uf),
                kept == null ? null : Parse(kept.Prot), kept?.Events.Select(e => Parse(e.Xml))).ToString(SaveOptions.DisableFormatting);

        // ---- checks and helpers ----

        // null when the document's signature follows the standard (one reference to "#"+Id of the signed
        // element, enveloped + C14N transforms, C14N, RSA-SHA1, SHA-1, the certificate in KeyInfo:
        // what xmldsig-core-schema_v1.01.xsd fixes) and verifies; otherwise "298 ..." or "297 ...".
        static string CheckSignature(XmlDocument doc, XmlElement signed, out string digest)
        {
            digest = null;
            const string notStandard = "298 Rejeição: Assinatura difere do padrão do Projeto";
            XmlElement signature = doc.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "Signature" && e.NamespaceURI == DS);
            if (signature == null) return notStandard;
            try
            {
                SignedXml signedXml = new SignedXml(doc);
                signedXml.LoadXml(signature);
                if (signedXml.SignedInfo.References.Count != 1) return notStandard;
                Reference reference = (Reference)signedXml.SignedInfo.References[0];
                string[] transforms = Enumerable.Range(0, reference.TransformChain.Count).Select(i => reference.TransformChain[i].Algorithm).OrderBy(a => a).ToArray();
                if (reference.Uri != "#" + signed.GetAttribute("Id") || reference.DigestMethod != SignedXml.XmlDsigSHA1Url ||
                    signedXml.SignedInfo.SignatureMethod != SignedXml.XmlDsigRSASHA1Url || signedXml.SignedInfo.CanonicalizationMethod != SignedXml.XmlDsigC14NTransformUrl ||
                    !transforms.SequenceEqual(new[] { SignedXml.XmlDsigEnvelopedSignatureTransformUrl, SignedXml.XmlDsigC14NTransformUrl }.OrderBy(a => a))) return notStandard;
                X509Certificate certificate = signedXml.KeyInfo.OfType<KeyInfoX509Data>().SelectMany(d => d.Certificates.Cast<X509Certificate>()).FirstOrDefault();
                if (certificate == null) return notStandard;
                // With verifySignatureOnly set to true, only the signature itself is verified. The
                // real service also rejects certificates that are expired, revoked, outside an
                // accepted chain or not issued to the emitter's CNPJ, and all of these pass here.
                if (!signedXml.CheckSignature(new X509Certificate2(certificate), true)) return "297 Rejeição: Assinatura difere do calculado";
                digest = Convert.ToBase64String(reference.DigestValue);
                return null;
            }
            catch (Exception)
            {
                return notStandard;
            }
        }

        // Modulo 11 over the first 43 characters of the key (value = character - '0', weights 2..9 from the right).
        static string CheckDigit(string digits)
        {
            int sum = 0, weight = 2;
            for (int i = digits.Length - 1; i >= 0; i--)
            {
                sum += (digits[i] - '0') * weight;
                weight = weight == 9 ? 2 : weight + 1;
            }
            int dv = 11 - sum % 11;
            return (dv >= 10 ? 0 : dv).ToString();
        }

        // 15 digits: 1 (state tax office), cUF, year, then a sequence shared by CT-e and events.
        static string NewProt(string key) => "1" + key.Substring(0, 2) + DateTime.UtcNow.ToString("yy") + (++Sequence % 10000000000L).ToString("D10");

        static string Now() => DateTime.UtcNow.AddHours(-3).ToString("yyyy-MM-dd'T'HH:mm:ss") + "-03:00";

        static string Text(XmlNode node, string path) => node?.SelectSingleNode(path, NS)?.InnerText;

        static XElement E(string name, string value) => value == null ? null : new XElement(N + name, value);

        static XElement Parse(string xml) => XElement.Parse(xml, LoadOptions.PreserveWhitespace);

        static void Keep(string file, string xml)
        {
            if (Folder != null) File.WriteAllText(Path.Combine(Folder, file), xml, new UTF8Encoding(false));
        }

        static XmlDocument LoadFile(string file)
        {
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            doc.Load(file);
            return doc;
        }

        static void LoadKept()
        {
            foreach (string file in Directory.GetFiles(Folder, "*-procCTe.xml"))
            {
                XmlDocument doc = LoadFile(file);
                XmlNode prot = doc.SelectSingleNode("/c:cteProc/c:protCTe", NS);
                Record kept = new Record { Key = Text(prot, "c:infProt/c:chCTe"), CTe = doc.SelectSingleNode("/c:cteProc/c:CTe", NS).OuterXml, Prot = prot.OuterXml,
                                           NProt = Text(prot, "c:infProt/c:nProt"), DhRecbto = Text(prot, "c:infProt/c:dhRecbto") };
                Base[kept.Key] = kept;
                Sequence = Math.Max(Sequence, long.Parse(kept.NProt.Substring(5)));
            }
            foreach (string file in Directory.GetFiles(Folder, "*-procEventoCTe.xml"))
            {
                XmlDocument doc = LoadFile(file);
                XmlNode ret = doc.SelectSingleNode("/c:procEventoCTe/c:retEventoCTe/c:infEvento", NS);
                Event registered = new Event { Type = Text(ret, "c:tpEvento"), Seq = Text(ret, "c:nSeqEvento"), NProt = Text(ret, "c:nProt"), DhReg = Text(ret, "c:dhRegEvento"), Xml = doc.DocumentElement.OuterXml };
                if (!Base.TryGetValue(Text(ret, "c:chCTe"), out Record kept)) continue;
                kept.Events.Add(registered);
                kept.Cancelled |= registered.Type == "110111";
                Sequence = Math.Max(Sequence, long.Parse(registered.NProt.Substring(5)));
            }
            foreach (Record kept in Base.Values) kept.Events.Sort((a, b) => string.CompareOrdinal(a.NProt.Substring(5), b.NProt.Substring(5)));
            Console.WriteLine("kept: " + Base.Count + " CT-e, " + Base.Values.Sum(r => r.Events.Count) + " events");
        }
    }
}
