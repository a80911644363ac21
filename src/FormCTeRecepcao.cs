/*
 * Turns a pipe-delimited text batch, named on the command line, into one CT-e document, sends it
 * to the SEFAZ webservice set in Program.Config, and writes the outcome back as text and XML, all
 * from the form's Shown handler. The constructor only captures arguments. The handler then hands
 * the certificate to ValidarCliente, reads the batch line by line, dispatches on each line's first
 * field to fill a TCTe object, serialises it, sends it through Conectar and saves the response.
 * For an authorised result (cStat 100) it also builds the processed -procCTe.xml, prints the DACTE
 * and sends e-mails as configured, then ends the process. MontaID and CalculaDV build the access
 * key with its modulus-11 check digit, TestaNulo turns blank fields into null, and line order in
 * the batch matters throughout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using Integrador_CTe.ClassCte;
using Integrador_CTe.ClassCteModalAereo;
using Integrador_CTe.ClassCteModalAquaviario;
using Integrador_CTe.ClassCteModalDutoviario;
using Integrador_CTe.ClassCteModalFerroviario;
using Integrador_CTe.ClassCteModalRodoviario;
using Integrador_CTe.ClassRetCTe;
using Integrador_CTe.ClassProcCte;

namespace Integrador_CTe
{
    public partial class FormCTeRecepcao : Form
    {
        /// <summary>
        /// Batch file name, taken from index 2 of the command-line arguments. The same name locates
        /// the input file in PastaTXTRemessa and the result file written to PastaTXTRetorno. It
        /// stays empty when too few arguments are given, and the existence check in the Shown
        /// handler then fails.
        /// </summary>
        private string ArquivoLote = "";
        /// <summary>
        /// DACTE copy count as text, from index 3 of the arguments. When it is empty, printing
        /// still runs and the empty string is passed on to GeraDacte. A value of zero or less skips
        /// printing. Text that is not an integer makes Int32.Parse throw at the point where
        /// printing is decided.
        /// </summary>
        private string copias = "";
        private string Bits = "";

        /// <summary>
        /// Builds the controls, then copies selected arguments into the fields. GetCommandLineArgs
        /// puts the executable path at index 0, so index 1 is the first user argument. The switch
        /// below ignores index 1, which makes the batch file the second user argument.
        /// </summary>
        public FormCTeRecepcao()
        {
            // Runs first so that the labels and picture boxes exist before the Shown handler
            // writes to them.
            InitializeComponent();

            int i = 0;
            string[] cmd = Environment.GetCommandLineArgs();

            // The loop visits every index, but the switch acts only on 2, 3 and 4. Extra arguments
            // are ignored, and missing ones leave the fields at their empty defaults, without an
            // index error.
            for (i = 0; i < cmd.Length; i++)
            {
                switch (i)
                {
                    case 2: // Nome do arquivo txt
                        ArquivoLote = cmd[2].ToString();
                        break;
                    case 3: // Cópias da impressão do DACTE
                        copias = cmd[3].ToString();
                        break;
                    case 4:
                        Bits = cmd[4].ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread once the window first appears, so the form and its labels are
        /// visible before the blocking work starts. All parsing state is local to this method: the
        /// CTe being built, one counter per repeated element, two unit flags and the modal objects.
        /// From outside it reads only Program.Config, the argument fields and Rotinas.
        /// </summary>
        private void FormCTeRecepcao_Shown(object sender, EventArgs e)
        {
            int i = 0;
            // Each pos_ counter holds the last index filled in its array and starts at -1, so the
            // first pre-increment writes slot 0. The counters are declared once for the whole
            // file. Only those nested under a document, an earlier-document issuer or an
            // earlier-document group are set back to -1 when their parent line appears; the rest
            // keep counting across every line of the file.
            int pos_ObsCont = -1;
            int pos_ObsFisco = -1;
            int pos_autXML = -1;
            int pos_infCteItem = -1;
            int pos_pass = -1;
            int pos_Comp = -1;
            int pos_Q = -1;
            int pos_NF = -1;
            int pos_NFInfUnidTransp = -1;
            int pos_NFInfUnidTransplac = -1;
            int pos_NFInfUnidTranspInfUnidCarga = -1;
            int pos_NFInfUnidTranspInfUnidCargaLac = -1;
            int pos_NFInfUnidCarga = -1;
            int pos_NFInfUnidCargaLac = -1;
            int pos_NFEInfUnidTransp = -1;
            int pos_NFEInfUnidTransplac = -1;
            int pos_NFEInfUnidTranspInfUnidCarga = -1;
            int pos_NFEInfUnidTranspInfUnidCargaLac = -1;
            int pos_NFEInfUnidCarga = -1;
            int pos_NFEInfUnidCargaLac = -1;
            int pos_OutrosInfUnidTransp = -1;
            int pos_OutrosInfUnidTransplac = -1;
            int pos_OutrosInfUnidTranspInfUnidCarga = -1;
            int pos_OutrosInfUnidTranspInfUnidCargaLac = -1;
            int pos_OutrosInfUnidCarga = -1;
            int pos_OutrosInfUnidCargaLac = -1;
            int pos_DocAnt = -1;
            int pos_idDocAnt = -1;
            int pos_idDocAntItem = -1;
            int pos_refDFeAnt = -1;
            int pos_chDFePagAnt = -1;
            int pos_occ = -1;
            int pos_dup = -1;
            int pos_Balsa = -1;
            int pos_veicNovos = -1;
            int pos_periAereo = -1;
            int pos_CINFMANU = -1;
            int pos_infServVinc = -1;
            int pos_pgtoVinc = -1;

            // Gate flags for the seal lines of a note. UnidTransp is true only when the last
            // cargo-unit-inside-transport line carried a type, and UnidCarga the same for the last
            // standalone cargo-unit line. The matching seal lines check them before writing.
            bool UnidTransp = false;
            bool UnidCarga = false;

            // A blank Logomarca setting leaves the logo box empty. Otherwise PictureBox.Load reads
            // the image from that location synchronously, before any input is read.
            if (Program.Config.Logomarca.Trim() != "")
            {
                pbLogomarca.Load(Program.Config.Logomarca);
            }
            // The three red labels docked at the bottom show which webservice URL, state and
            // environment this run will use, all read from the shared Program.Config.
            lblWebservice.Text = Program.Config.URLCTeRecepcaoSinc;
            lblUF.Text = "UF: " + Program.Config.UF.ToString();
            lblAmbiente.Text = "Ambiente: " + Program.Config.Ambiente.ToString();

            // Repaints now. All the work below blocks the UI thread, so without this call the new
            // label texts would not appear until the handler returned.
            this.Refresh();

            // This first TCTe only supplies the certificate for the checks just below. The IDE
            // line replaces it with a fresh object for the actual document, so nothing set on this
            // one reaches the XML.
            TCTe CTe = new TCTe();
            XmlDocument xmlCTe = new XmlDocument();
            TRetCTe RetCTe = new TRetCTe();
            XmlDocument xmlRetorno = new XmlDocument();

            Rotinas.ValidarCliente(CTe.Certificado);

            // ValCert.txt is overwritten on every run with the first ten characters of the
            // certificate's expiration date string. GetExpirationDateString formats that date in
            // the current culture, so the exact text depends on the machine's date settings.
            StreamWriter ArquivoTXT_ValCert = new StreamWriter(Program.Config.PastaTXTRetorno + "\\ValCert.txt", false, Encoding.ASCII);
            ArquivoTXT_ValCert.WriteLine(CTe.Certificado.GetExpirationDateString().Substring(0, 10));
            ArquivoTXT_ValCert.Close();

            // Tratamento das tags do arquivo txt e seus relacionamentos aos atributos da classe CTe
            if (!System.IO.File.Exists(Program.Config.PastaTXTRemessa + "\\" + ArquivoLote))
            {
                // A missing batch file shows a message and ends the process with exit code -1
                // before any XML or result file is made. This includes the empty name left when
                // the argument is absent, since the path then names only the folder.
                MessageBox.Show("Arquivo não existe");
                Environment.Exit(-1);
            }

            // Uses StreamReader's default UTF-8 reading with byte-order-mark detection. Each line
            // is one record and the reader is closed once the loop ends.
            StreamReader ArquivoTXT = new StreamReader(Program.Config.PastaTXTRemessa + "\\" + ArquivoLote);
            string Linha;
            string[] campo;

            // The first line is read before the loop and each pass reads the next one at its end.
            // An empty file therefore skips the loop entirely, and the code after it then works on
            // the TCTe made at the start, which has no infCte.
            Linha = ArquivoTXT.ReadLine();

            // The modal objects are created once for the whole file rather than once per record. A
            // value set by one modal line therefore stays in place for later lines. Each modal
            // header line writes its own fields, allocates its lists, and attaches a fresh
            // infModal to the current normal-CT-e slot.
            Integrador_CTe.ClassCteModalRodoviario.rodo rodoClass = new Integrador_CTe.ClassCteModalRodoviario.rodo();
            Integrador_CTe.ClassCteModalAereo.aereo aereoClass = new Integrador_CTe.ClassCteModalAereo.aereo();
            Integrador_CTe.ClassCteModalAquaviario.aquav aquavClass = new Integrador_CTe.ClassCteModalAquaviario.aquav();
            Integrador_CTe.ClassCteModalFerroviario.ferrov ferrovClass = new Integrador_CTe.ClassCteModalFerroviario.ferrov();
            Integrador_CTe.ClassCteModalRodoviario.multimodal multimodalClass = new Integrador_CTe.ClassCteModalRodoviario.multimodal();
            Integrador_CTe.ClassCteModalDutoviario.duto dutoClass = new Integrador_CTe.ClassCteModalDutoviario.duto();

            while (Linha != null)
            {
                // Split on '|' keeps empty fields, so "X||a" gives three entries with an empty
                // middle one. A tag that reads a field index beyond the line's field count throws
                // IndexOutOfRangeException. Tags are compared upper-cased, so "ide" and "IDE"
                // match alike. The tests below are separate ifs, not else-ifs, so every line is
                // checked against every tag.
                campo = Linha.Split('|');

                // Verifica inicio do registro
                if (campo[0].ToUpper() == "REGISTROSCTE")
                {
                    try
                    {
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);
                    }
                }

                if (campo[0].ToUpper() == "CTE")
                {
                    try
                    {
                        i = i + 1;
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);
                    }
                }

                // Identificação
                if (campo[0].ToUpper() == "IDE")
                {
                    try
                    {
                        // A new TCTe here discards whatever an earlier IDE built. Only the object
                        // left after the last record is serialised and sent after the loop.
                        CTe = new TCTe();
                        CTe.infCte = new TCTeInfCte();
                        // Fixed capacities are set here: five slots for the normal or complement
                        // blocks, 20 authorised downloaders and 100 linked payments. Unused slots
                        // stay null.
                        CTe.infCte.Items = new object[5];
                        CTe.infCte.autXML = new TCTeInfCteAutXML[20];
                        CTe.infCte.pgtoVinc = new TPagamentoRTC[100];
                        // The version is the four characters that end four places before the end
                        // of XMLSchema. For a value ending in "v4.00.xsd", the last eight
                        // characters are "4.00.xsd", and the four taken are "4.00".
                        CTe.infCte.versao = (CTe.XMLSchema).Substring(CTe.XMLSchema.Length - 8, 4);
                        // Id and cDV are placeholders at this point. MontaID fills both at
                        // INFCTENORM, once the issuer and cCT are known.
                        CTe.infCte.Id = "";
                        CTe.infCte.ide = new TCTeInfCteIde();
                        // Enum.Parse accepts either a member name or a numeric string. The true
                        // argument makes name matching case-insensitive for cUF, mod, tpImp and
                        // tpEmis only; the later parses in this record are case-sensitive.
                        CTe.infCte.ide.cUF = (TCodUfIBGE)Enum.Parse(typeof(TCodUfIBGE), campo[1], true);
                        CTe.infCte.ide.cCT = TestaNulo(campo[2]);
                        CTe.infCte.ide.CFOP = TestaNulo(campo[3]);
                        CTe.infCte.ide.natOp = TestaNulo(campo[4]);
                        CTe.infCte.ide.mod = (Integrador_CTe.ClassCte.TModCT)Enum.Parse(typeof(Integrador_CTe.ClassCte.TModCT), campo[5], true);
                        CTe.infCte.ide.serie = TestaNulo(campo[6]);
                        CTe.infCte.ide.nCT = TestaNulo(campo[7]);
                        // dhEmi is the file's date-time text with the suffix FusoHorario returns
                        // for the current local time appended. Later code reads it by position:
                        // characters 0-3, 5-6 and 8-9 as year, month and day, and 2-3 as the
                        // two-digit year. The field must therefore start in year-month-day order
                        // with one-character separators.
                        CTe.infCte.ide.dhEmi = TestaNulo(campo[8]) + Rotinas.FusoHorario(DateTime.Now.ToString());
                        CTe.infCte.ide.tpImp = (Integrador_CTe.ClassCte.TCTeInfCteIdeTpImp)Enum.Parse(typeof(Integrador_CTe.ClassCte.TCTeInfCteIdeTpImp), campo[9], true);
                        CTe.infCte.ide.tpEmis = (Integrador_CTe.ClassCte.TCTeInfCteIdeTpEmis)Enum.Parse(typeof(Integrador_CTe.ClassCte.TCTeInfCteIdeTpEmis), campo[10], true);
                        CTe.infCte.ide.cDV = "";
                        // The environment comes from configuration, not from the file. The same
                        // batch line therefore produces a homologation or production document
                        // depending on Program.Config.Ambiente, and the party names below depend
                        // on it too.
                        CTe.infCte.ide.tpAmb = Program.Config.Ambiente;
                        // Fields 11 and 12 are not read. From field 13 onward, the enum fields are
                        // parsed case-sensitively.
                        CTe.infCte.ide.tpCTe = (Integrador_CTe.ClassCte.TFinCTe)Enum.Parse(typeof(Integrador_CTe.ClassCte.TFinCTe), campo[13]);
                        CTe.infCte.ide.procEmi = (Integrador_CTe.ClassCte.TProcEmi)Enum.Parse(typeof(Integrador_CTe.ClassCte.TProcEmi), campo[14]);
                        CTe.infCte.ide.verProc = TestaNulo(campo[15]);
                        // indGlobalizado is set only when field 16 is exactly "1". Any other
                        // value, including blank, leaves it at its default.
                        if (campo[16] == "1")
                        {
                            CTe.infCte.ide.indGlobalizado = (Integrador_CTe.ClassCte.TCTeInfCteIdeIndGlobalizado)Enum.Parse(typeof(Integrador_CTe.ClassCte.TCTeInfCteIdeIndGlobalizado), campo[16]);
                        }
                        CTe.infCte.ide.cMunEnv = TestaNulo(campo[17]);
                        CTe.infCte.ide.xMunEnv = TestaNulo(campo[18]);
                        CTe.infCte.ide.UFEnv = (TUf)Enum.Parse(typeof(TUf), campo[19]);
                        CTe.infCte.ide.modal = (Integrador_CTe.ClassCte.TModTransp)Enum.Parse(typeof(Integrador_CTe.ClassCte.TModTransp), campo[20]);
                        CTe.infCte.ide.tpServ = (Integrador_CTe.ClassCte.TCTeInfCteIdeTpServ)Enum.Parse(typeof(Integrador_CTe.ClassCte.TCTeInfCteIdeTpServ), campo[21]);
                        CTe.infCte.ide.cMunIni = TestaNulo(campo[22]);
                        CTe.infCte.ide.xMunIni = TestaNulo(campo[23]);
                        CTe.infCte.ide.UFIni = (TUf)Enum.Parse(typeof(TUf), campo[24]);
                        CTe.infCte.ide.cMunFim = TestaNulo(campo[25]);
                        CTe.infCte.ide.xMunFim = TestaNulo(campo[26]);
                        CTe.infCte.ide.UFFim = (TUf)Enum.Parse(typeof(TUf), campo[27]);
                        CTe.infCte.ide.retira = (Integrador_CTe.ClassCte.TCTeInfCteIdeRetira)Enum.Parse(typeof(Integrador_CTe.ClassCte.TCTeInfCteIdeRetira), campo[28]);
                        CTe.infCte.ide.xDetRetira = TestaNulo(campo[29]);
                        CTe.infCte.ide.indIEToma = (Integrador_CTe.ClassCte.TCTeInfCteIdeIndIEToma)Enum.Parse(typeof(Integrador_CTe.ClassCte.TCTeInfCteIdeIndIEToma), campo[30]);
                        // Contingency time and justification are always cleared for a record. No
                        // field of this line can set them.
                        CTe.infCte.ide.dhCont = null;
                        CTe.infCte.ide.xJust = null;
                        // tpPagAntSpecified follows the XmlSerializer convention for optional
                        // value types. When it is false, the element is left out of the XML, even
                        // though tpPagAnt still holds its default value.
                        if (campo[31].Trim() != "")
                        {
                            CTe.infCte.ide.tpPagAnt = (Integrador_CTe.ClassCte.TPagAnt)Enum.Parse(typeof(Integrador_CTe.ClassCte.TPagAnt), campo[31]);
                            CTe.infCte.ide.tpPagAntSpecified = true;
                        }
                        else
                        {
                            CTe.infCte.ide.tpPagAntSpecified = false;
                        }

                        // infCTeSupl starts empty here. INFCTENORM gives it the QR code text once
                        // the access key exists.
                        CTe.infCTeSupl = new TCTeInfCTeSupl();
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);
                        // A record that cannot be read ends the run before anything is sent.
                        Environment.Exit(-1);
                    }
                }

                // The government-purchase group must follow IDE in the same record. Its 100-slot
                // refDFeAnt array receives the DFEANT lines that come after it. A bad enum value
                // shows the message and ends the process with -1.
                if (campo[0].ToUpper() == "GCOMPRAGOV")
                {
                    try
                    {
                        CTe.infCte.ide.gCompraGov = new TCompraGovReduzido();
                        CTe.infCte.ide.gCompraGov.tpEnteGov = (TEnteGov)Enum.Parse(typeof(TEnteGov), campo[1]);
                        CTe.infCte.ide.gCompraGov.pRedutor = TestaNulo(campo[2]);
                        CTe.infCte.ide.gCompraGov.tpOperGov = (TOperCompraGov)Enum.Parse(typeof(TOperCompraGov), campo[3]);
                        CTe.infCte.ide.gCompraGov.refDFeAnt = new string[100];
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);
                        Environment.Exit(-1);
                    }
                }

                if (campo[0].ToUpper() == "DFEANT")
                {
                    // Each DFEANT line stores the next reference key in file order. The line needs
                    // a GCOMPRAGOV line earlier, because that line creates both the group and the
                    // array being written.
                    pos_refDFeAnt++;
                    CTe.infCte.ide.gCompraGov.refDFeAnt[pos_refDFeAnt] = TestaNulo(campo[1]);
                }

                if (campo[0].ToUpper() == "GPAGANTECIPADO")
                {
                    try
                    {
                        // Creates the advance-payment group with room for 100 keys. The keys are
                        // filled by the DFEPAGANT lines that follow.
                        CTe.infCte.ide.gPagAntecipado = new TCTeInfCteIdeGPagAntecipado();
                        CTe.infCte.ide.gPagAntecipado.chDFePagAnt = new string[100];
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);
                        Environment.Exit(-1);
                    }
                }

                if (campo[0].ToUpper() == "DFEPAGANT")
                {
                    // DFEPAGANT needs GPAGANTECIPADO earlier. A blank key is stored as null in its
                    // slot rather than skipped, so the counter still advances.
                    pos_chDFePagAnt++;
                    CTe.infCte.ide.gPagAntecipado.chDFePagAnt[pos_chDFePagAnt] = TestaNulo(campo[1]);
                }

                if (campo[0].ToUpper() == "TOMA3" || campo[0].ToUpper() == "TOMA03")
                {
                    try
                    {
                        // Both spellings build the same TCTeInfCteIdeToma3 choice. It replaces
                        // whatever TOMA4 or an earlier TOMA3 line put into ide.Item, so the last
                        // of these lines wins.
                        CTe.infCte.ide.Item = new TCTeInfCteIdeToma3();
                        (CTe.infCte.ide.Item as TCTeInfCteIdeToma3).toma = (TCTeInfCteIdeToma3Toma)Enum.Parse(typeof(TCTeInfCteIdeToma3Toma), campo[1]);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);
                        Environment.Exit(-1);
                    }
                }

                if (campo[0].ToUpper() == "TOMA4")
                {
                    // TOMA4 fills the same ide.Item choice as TOMA3, with full payer data. The
                    // CNPJ field wins when both are filled, and the CPF is used only when CNPJ is
                    // blank. With both blank, Item and ItemElementName keep their defaults. Unlike
                    // TOMA3, this block has no try of its own.
                    CTe.infCte.ide.Item = new TCTeInfCteIdeToma4();
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).toma = (TCTeInfCteIdeToma4Toma)Enum.Parse(typeof(TCTeInfCteIdeToma4Toma), campo[1]);
                    if (campo[2].Trim() != "")
                    {
                        (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).Item = TestaNulo(campo[2]);
                        (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).ItemElementName = ItemChoiceType.CNPJ;
                    }
                    else if (campo[3].Trim() != "")
                    {
                        (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).Item = TestaNulo(campo[3]);
                        (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).ItemElementName = ItemChoiceType.CPF;
                    }
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).IE = TestaNulo(campo[4]);
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).xNome = TestaNulo(campo[5]);
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).xFant = TestaNulo(campo[6]);
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).fone = TestaNulo(campo[7]);
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma = new TEndereco();
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.xLgr = TestaNulo(campo[8]);
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.nro = TestaNulo(campo[9]);
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.xCpl = TestaNulo(campo[10]);
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.xBairro = TestaNulo(campo[11]);
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.cMun = TestaNulo(campo[12]);
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.xMun = TestaNulo(campo[13]);
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.CEP = TestaNulo(campo[14]);
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.UF = (TUf)Enum.Parse(typeof(TUf), campo[15]);
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.cPais = TestaNulo(campo[16]);
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).enderToma.xPais = TestaNulo(campo[17]);
                    (CTe.infCte.ide.Item as TCTeInfCteIdeToma4).email = TestaNulo(campo[18]);
                }

                // Complemento
                if (campo[0].ToUpper() == "COMPL")
                {
                    // COMPL must follow IDE. It also allocates ten slots each for contributor and
                    // tax-authority observations, which OBSCONT and OBSFISCO fill in order.
                    CTe.infCte.compl = new TCTeInfCteCompl();
                    CTe.infCte.compl.xCaracAd = TestaNulo(campo[1]);
                    CTe.infCte.compl.xCaracSer = TestaNulo(campo[2]);
                    CTe.infCte.compl.xEmi = TestaNulo(campo[3]);
                    CTe.infCte.compl.origCalc = TestaNulo(campo[4]);
                    CTe.infCte.compl.destCalc = TestaNulo(campo[5]);
                    CTe.infCte.compl.xObs = TestaNulo(campo[6]);
                    CTe.infCte.compl.ObsCont = new TCTeInfCteComplObsCont[10];
                    CTe.infCte.compl.ObsFisco = new TCTeInfCteComplObsFisco[10];
                }

                // Fluxo
                if (campo[0].ToUpper() == "FLUXO")
                {
                    // FLUXO writes into compl, so COMPL must come earlier in the record. FLUXO
                    // also allocates up to 100 passage points for the PASS lines.
                    CTe.infCte.compl.fluxo = new TCTeInfCteComplFluxo();
                    CTe.infCte.compl.fluxo.xOrig = TestaNulo(campo[1]);
                    CTe.infCte.compl.fluxo.xDest = TestaNulo(campo[2]);
                    CTe.infCte.compl.fluxo.xRota = TestaNulo(campo[3]);
                    CTe.infCte.compl.fluxo.pass = new TCTeInfCteComplFluxoPass[100];
                }

                if (campo[0].ToUpper() == "PASS")
                {
                    // Each PASS line takes the next slot of the array FLUXO allocated and holds
                    // only the passage text.
                    pos_pass++;
                    CTe.infCte.compl.fluxo.pass[pos_pass] = new TCTeInfCteComplFluxoPass();
                    CTe.infCte.compl.fluxo.pass[pos_pass].xPass = TestaNulo(campo[1]);
                }

                // Entrega
                if (campo[0].ToUpper() == "ENTREGA")
                {
                    // Creates the empty delivery group. The date lines below fill its Item and the
                    // time lines fill its Item1, so all of them need ENTREGA earlier.
                    CTe.infCte.compl.Entrega = new TCTeInfCteComplEntrega();
                }

                if (campo[0].ToUpper() == "COMDATA")
                {
                    // COMDATA, NOPERIODO and SEMDATA share Item, so the last one read wins. The
                    // period type goes through int.Parse and a cast, which picks the enum by its
                    // underlying number rather than by name. A blank field becomes null, and
                    // int.Parse then throws ArgumentNullException.
                    CTe.infCte.compl.Entrega.Item = new TCTeInfCteComplEntregaComData();
                    (CTe.infCte.compl.Entrega.Item as TCTeInfCteComplEntregaComData).tpPer = (TCTeInfCteComplEntregaComDataTpPer)int.Parse(TestaNulo(campo[1]));
                    (CTe.infCte.compl.Entrega.Item as TCTeInfCteComplEntregaComData).dProg = TestaNulo(campo[2]);
                }

                if (campo[0].ToUpper() == "NOPERIODO")
                {
                    CTe.infCte.compl.Entrega.Item = new TCTeInfCteComplEntregaNoPeriodo();
                    (CTe.infCte.compl.Entrega.Item as TCTeInfCteComplEntregaNoPeriodo).tpPer = (TCTeInfCteComplEntregaNoPeriodoTpPer)int.Parse(TestaNulo(campo[1]));
                    (CTe.infCte.compl.Entrega.Item as TCTeInfCteComplEntregaNoPeriodo).dIni = TestaNulo(campo[2]);
                    (CTe.infCte.compl.Entrega.Item as TCTeInfCteComplEntregaNoPeriodo).dFim = TestaNulo(campo[3]);
                }

                if (campo[0].ToUpper() == "SEMDATA")
                {
                    CTe.infCte.compl.Entrega.Item = new TCTeInfCteComplEntregaSemData();
                    (CTe.infCte.compl.Entrega.Item as TCTeInfCteComplEntregaSemData).tpPer = (TCTeInfCteComplEntregaSemDataTpPer)int.Parse(TestaNulo(campo[1]));
                }

                if (campo[0].ToUpper() == "COMHORA")
                {
                    // COMHORA, NOINTER and SEMHORA share Item1 in the same way. The time type is
                    // read as a number and cast, so the last of these lines decides the time
                    // choice.
                    CTe.infCte.compl.Entrega.Item1 = new TCTeInfCteComplEntregaComHora();
                    (CTe.infCte.compl.Entrega.Item1 as TCTeInfCteComplEntregaComHora).tpHor = (TCTeInfCteComplEntregaComHoraTpHor)int.Parse(TestaNulo(campo[1]));
                    (CTe.infCte.compl.Entrega.Item1 as TCTeInfCteComplEntregaComHora).hProg = TestaNulo(campo[2]);
                }

                if (campo[0].ToUpper() == "NOINTER")
                {
                    CTe.infCte.compl.Entrega.Item1 = new TCTeInfCteComplEntregaNoInter();
                    (CTe.infCte.compl.Entrega.Item1 as TCTeInfCteComplEntregaNoInter).tpHor = (TCTeInfCteComplEntregaNoInterTpHor)int.Parse(TestaNulo(campo[1]));
                    (CTe.infCte.compl.Entrega.Item1 as TCTeInfCteComplEntregaNoInter).hIni = TestaNulo(campo[2]);
                    (CTe.infCte.compl.Entrega.Item1 as TCTeInfCteComplEntregaNoInter).hFim = TestaNulo(campo[3]);
                }

                if (campo[0].ToUpper() == "SEMHORA")
                {
                    CTe.infCte.compl.Entrega.Item1 = new TCTeInfCteComplEntregaSemHora();
                    (CTe.infCte.compl.Entrega.Item1 as TCTeInfCteComplEntregaSemHora).tpHor = (TCTeInfCteComplEntregaSemHoraTpHor)int.Parse(TestaNulo(campo[1]));
                }

                // Observações do Contribuinte
                if (campo[0].ToUpper() == "OBSCONT")
                {
                    // Each OBSCONT takes the next of the ten slots COMPL allocated, holding a
                    // field name and its text.
                    pos_ObsCont++;
                    CTe.infCte.compl.ObsCont[pos_ObsCont] = new TCTeInfCteComplObsCont();
                    CTe.infCte.compl.ObsCont[pos_ObsCont].xCampo = TestaNulo(campo[1]);
                    CTe.infCte.compl.ObsCont[pos_ObsCont].xTexto = TestaNulo(campo[2]);
                }

                // Observações do Fisco
                if (campo[0].ToUpper() == "OBSFISCO")
                {
                    // Same scheme as OBSCONT, with its own counter and its own ten slots.
                    pos_ObsFisco++;
                    CTe.infCte.compl.ObsFisco[pos_ObsFisco] = new TCTeInfCteComplObsFisco();
                    CTe.infCte.compl.ObsFisco[pos_ObsFisco].xCampo = TestaNulo(campo[1]);
                    CTe.infCte.compl.ObsFisco[pos_ObsFisco].xTexto = TestaNulo(campo[2]);
                }

                // Emitente
                if (campo[0].ToUpper() == "EMIT")
                {
                    // EMIT must precede INFCTENORM, because MontaID reads emit.Item as a number to
                    // fill 14 key digits. The CNPJ field is used when filled, else the CPF field.
                    // A CPF is padded there with leading zeros, so 12345678909 becomes
                    // 00012345678909.
                    CTe.infCte.emit = new TCTeInfCteEmit();
                    if (campo[1].Trim() != "")
                    {
                        CTe.infCte.emit.Item = TestaNulo(campo[1]);
                        CTe.infCte.emit.ItemElementName = Integrador_CTe.ClassCte.ItemChoiceType1.CNPJ;
                    }
                    else if (campo[2].Trim() != "")
                    {
                        CTe.infCte.emit.Item = TestaNulo(campo[2]);
                        CTe.infCte.emit.ItemElementName = Integrador_CTe.ClassCte.ItemChoiceType1.CPF;
                    }
                    CTe.infCte.emit.IE = TestaNulo(campo[3]);
                    CTe.infCte.emit.IEST = TestaNulo(campo[4]);
                    CTe.infCte.emit.xNome = TestaNulo(campo[5]);
                    CTe.infCte.emit.xFant = TestaNulo(campo[6]);
                    CTe.infCte.emit.enderEmit = new TEndeEmi();
                    CTe.infCte.emit.enderEmit.xLgr = TestaNulo(campo[7]);
                    CTe.infCte.emit.enderEmit.nro = TestaNulo(campo[8]);
                    CTe.infCte.emit.enderEmit.xCpl = TestaNulo(campo[9]);
                    CTe.infCte.emit.enderEmit.xBairro = TestaNulo(campo[10]);
                    CTe.infCte.emit.enderEmit.cMun = TestaNulo(campo[11]);
                    CTe.infCte.emit.enderEmit.xMun = TestaNulo(campo[12]);
                    CTe.infCte.emit.enderEmit.CEP = TestaNulo(campo[13]);
                    // The issuer's state is parsed into its own enum type, TUF_sem_EX, not the TUf
                    // used for the other addresses, so the accepted values can differ.
                    CTe.infCte.emit.enderEmit.UF = (Integrador_CTe.ClassCte.TUF_sem_EX)Enum.Parse(typeof(Integrador_CTe.ClassCte.TUF_sem_EX), campo[14]);
                    CTe.infCte.emit.enderEmit.fone = TestaNulo(campo[15]);
                    CTe.infCte.emit.CRT = (Integrador_CTe.ClassCte.TCRT)Enum.Parse(typeof(Integrador_CTe.ClassCte.TCRT), campo[16]);
                    CTe.infCte.emit.ISUFEmit = TestaNulo(campo[17]);
                }

                // Remetente
                if (campo[0].ToUpper() == "REM")
                {
                    // Sender block. Its IE is copied raw, so a blank field stays an empty string
                    // rather than becoming null like the TestaNulo fields.
                    CTe.infCte.rem = new TCTeInfCteRem();
                    if (campo[1].Trim() != "")
                    {
                        CTe.infCte.rem.Item = TestaNulo(campo[1]);
                        CTe.infCte.rem.ItemElementName = Integrador_CTe.ClassCte.ItemChoiceType2.CNPJ;
                    }
                    else if (campo[2].Trim() != "")
                    {
                        CTe.infCte.rem.Item = TestaNulo(campo[2]);
                        CTe.infCte.rem.ItemElementName = Integrador_CTe.ClassCte.ItemChoiceType2.CPF;
                    }
                    CTe.infCte.rem.IE = campo[3];

                    // In homologation the sender's name is replaced with the fixed notice text,
                    // whatever the file says. The shipper, receiver and recipient blocks below
                    // apply the same rule.
                    if (Program.Config.Ambiente == TAmb.Homologação)
                    {
                        CTe.infCte.rem.xNome = "CTE EMITIDO EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                    }
                    else
                    {
                        CTe.infCte.rem.xNome = TestaNulo(campo[4]);
                    }
                    CTe.infCte.rem.xFant = TestaNulo(campo[5]);
                    CTe.infCte.rem.fone = TestaNulo(campo[6]);
                    CTe.infCte.rem.enderReme = new TEndereco();
                    CTe.infCte.rem.enderReme.xLgr = TestaNulo(campo[7]);
                    CTe.infCte.rem.enderReme.nro = TestaNulo(campo[8]);
                    CTe.infCte.rem.enderReme.xCpl = TestaNulo(campo[9]);
                    CTe.infCte.rem.enderReme.xBairro = TestaNulo(campo[10]);
                    CTe.infCte.rem.enderReme.cMun = TestaNulo(campo[11]);
                    CTe.infCte.rem.enderReme.xMun = TestaNulo(campo[12]);
                    CTe.infCte.rem.enderReme.CEP = TestaNulo(campo[13]);
                    CTe.infCte.rem.enderReme.UF = (TUf)Enum.Parse(typeof(TUf), campo[14]);
                    CTe.infCte.rem.enderReme.cPais = TestaNulo(campo[15]);
                    CTe.infCte.rem.enderReme.xPais = TestaNulo(campo[16]);
                    CTe.infCte.rem.email = TestaNulo(campo[17]);
                }

                // Expedidor
                if (campo[0].ToUpper() == "EXPED")
                {
                    // Shipper block, with the same CNPJ-or-CPF choice. Here the IE does go through
                    // TestaNulo, so a blank IE becomes null.
                    CTe.infCte.exped = new TCTeInfCteExped();
                    if (campo[1].Trim() != "")
                    {
                        CTe.infCte.exped.Item = TestaNulo(campo[1]);
                        CTe.infCte.exped.ItemElementName = Integrador_CTe.ClassCte.ItemChoiceType3.CNPJ;
                    }
                    else if (campo[2].Trim() != "")
                    {
                        CTe.infCte.exped.Item = TestaNulo(campo[2]);
                        CTe.infCte.exped.ItemElementName = Integrador_CTe.ClassCte.ItemChoiceType3.CPF;
                    }

                    CTe.infCte.exped.IE = TestaNulo(campo[3]);

                    if (Program.Config.Ambiente == TAmb.Homologação)
                    {
                        CTe.infCte.exped.xNome = "CTE EMITIDO EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                    }
                    else
                    {
                        CTe.infCte.exped.xNome = TestaNulo(campo[4]);
                    }
                    CTe.infCte.exped.fone = TestaNulo(campo[5]);
                    CTe.infCte.exped.enderExped = new TEndereco();
                    CTe.infCte.exped.enderExped.xLgr = TestaNulo(campo[6]);
                    CTe.infCte.exped.enderExped.nro = TestaNulo(campo[7]);
                    CTe.infCte.exped.enderExped.xCpl = TestaNulo(campo[8]);
                    CTe.infCte.exped.enderExped.xBairro = TestaNulo(campo[9]);
                    CTe.infCte.exped.enderExped.cMun = TestaNulo(campo[10]);
                    CTe.infCte.exped.enderExped.xMun = TestaNulo(campo[11]);
                    CTe.infCte.exped.enderExped.CEP = TestaNulo(campo[12]);
                    CTe.infCte.exped.enderExped.UF = (TUf)Enum.Parse(typeof(TUf), campo[13]);
                    CTe.infCte.exped.enderExped.cPais = TestaNulo(campo[14]);
                    CTe.infCte.exped.enderExped.xPais = TestaNulo(campo[15]);
                    CTe.infCte.exped.email = TestaNulo(campo[16]);
                }

                // Recebedor
                if (campo[0].ToUpper() == "RECEB")
                {
                    // Receiver block. As in REM, its IE is stored raw. After filling the block,
                    // this branch recomputes cCT from the receiver's document.
                    CTe.infCte.receb = new TCTeInfCteReceb();
                    if (campo[1].Trim() != "")
                    {
                        CTe.infCte.receb.Item = TestaNulo(campo[1]);
                        CTe.infCte.receb.ItemElementName = Integrador_CTe.ClassCte.ItemChoiceType4.CNPJ;
                    }
                    else if (campo[2].Trim() != "")
                    {
                        CTe.infCte.receb.Item = TestaNulo(campo[2]);
                        CTe.infCte.receb.ItemElementName = Integrador_CTe.ClassCte.ItemChoiceType4.CPF;
                    }

                    CTe.infCte.receb.IE = campo[3];

                    if (Program.Config.Ambiente == TAmb.Homologação)
                    {
                        CTe.infCte.receb.xNome = "CTE EMITIDO EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                    }
                    else
                    {
                        CTe.infCte.receb.xNome = TestaNulo(campo[4]);
                    }
                    CTe.infCte.receb.fone = TestaNulo(campo[5]);
                    CTe.infCte.receb.enderReceb = new TEndereco();
                    CTe.infCte.receb.enderReceb.xLgr = TestaNulo(campo[6]);
                    CTe.infCte.receb.enderReceb.nro = TestaNulo(campo[7]);
                    CTe.infCte.receb.enderReceb.xCpl = TestaNulo(campo[8]);
                    CTe.infCte.receb.enderReceb.xBairro = TestaNulo(campo[9]);
                    CTe.infCte.receb.enderReceb.cMun = TestaNulo(campo[10]);
                    CTe.infCte.receb.enderReceb.xMun = TestaNulo(campo[11]);
                    CTe.infCte.receb.enderReceb.CEP = TestaNulo(campo[12]);
                    CTe.infCte.receb.enderReceb.UF = (TUf)Enum.Parse(typeof(TUf), campo[13]);
                    CTe.infCte.receb.enderReceb.cPais = TestaNulo(campo[14]);
                    CTe.infCte.receb.enderReceb.xPais = TestaNulo(campo[15]);
                    CTe.infCte.receb.email = TestaNulo(campo[16]);

                    // Definição do cCT - Anexo 01 da versão 2.00 do Manual de Orientação
                    string dh = CTe.infCte.receb.Item.Substring(0, 8);
                    if (dh == "")
                    {
                        dh = "00000000";
                    }
                    // The calculation reads receb.Item with Substring(0, 8). The receiver
                    // therefore needs a CNPJ or CPF of at least eight characters, and that call
                    // sits outside the try below.
                    string aleatorio = "";
                    try
                    {
                        // cCT is the sum of nCT, the first eight digits of the receiver's
                        // document, and the year, month and day parts of dhEmi, formatted to at
                        // least eight digits. Example: nCT 123, a document starting 12345678 and
                        // date parts summing to 2040 give 12347841. A non-numeric part makes
                        // Convert.ToInt64 throw, which shows the message and ends the process.
                        aleatorio = String.Format("{0:00000000}", System.Convert.ToInt64(CTe.infCte.ide.nCT) + System.Convert.ToInt64(dh) + System.Convert.ToInt64(CTe.infCte.ide.dhEmi.Substring(0, 4)) + System.Convert.ToInt64(CTe.infCte.ide.dhEmi.Substring(5, 2)) + System.Convert.ToInt64(CTe.infCte.ide.dhEmi.Substring(8, 2)));
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);
                        Environment.Exit(-1);
                    }
                    // Keeping the last eight characters trims totals above eight digits: 112347841
                    // becomes 12347841. This overwrites the cCT read from the IDE line.
                    CTe.infCte.ide.cCT = aleatorio.Substring(aleatorio.Length - 8, 8);
                }

                // Destinatário
                if (campo[0].ToUpper() == "DEST")
                {
                    // Recipient block. It repeats the cCT calculation with the recipient's
                    // document, so whichever of RECEB and DEST comes later decides cCT. Either
                    // must precede INFCTENORM to affect the key.
                    CTe.infCte.dest = new TCTeInfCteDest();
                    if (campo[1].Trim() != "")
                    {
                        CTe.infCte.dest.Item = TestaNulo(campo[1]);
                        CTe.infCte.dest.ItemElementName = Integrador_CTe.ClassCte.ItemChoiceType5.CNPJ;
                    }
                    else if (campo[2].Trim() != "")
                    {
                        CTe.infCte.dest.Item = TestaNulo(campo[2]);
                        CTe.infCte.dest.ItemElementName = Integrador_CTe.ClassCte.ItemChoiceType5.CPF;
                    }
                    CTe.infCte.dest.IE = TestaNulo(campo[3]);

                    if (Program.Config.Ambiente == TAmb.Homologação)
                    {
                        CTe.infCte.dest.xNome = "CTE EMITIDO EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                    }
                    else
                    {
                        CTe.infCte.dest.xNome = TestaNulo(campo[4]);
                    }
                    CTe.infCte.dest.fone = TestaNulo(campo[5]);
                    CTe.infCte.dest.ISUF = TestaNulo(campo[6]);
                    CTe.infCte.dest.enderDest = new TEndereco();
                    CTe.infCte.dest.enderDest.xLgr = TestaNulo(campo[7]);
                    CTe.infCte.dest.enderDest.nro = TestaNulo(campo[8]);
                    CTe.infCte.dest.enderDest.xCpl = TestaNulo(campo[9]);
                    CTe.infCte.dest.enderDest.xBairro = TestaNulo(campo[10]);
                    CTe.infCte.dest.enderDest.cMun = TestaNulo(campo[11]);
                    CTe.infCte.dest.enderDest.xMun = TestaNulo(campo[12]);
                    CTe.infCte.dest.enderDest.CEP = TestaNulo(campo[13]);
                    CTe.infCte.dest.enderDest.UF = (TUf)Enum.Parse(typeof(TUf), campo[14]);
                    CTe.infCte.dest.enderDest.cPais = TestaNulo(campo[15]);
                    CTe.infCte.dest.enderDest.xPais = TestaNulo(campo[16]);
                    CTe.infCte.dest.email = TestaNulo(campo[17]);

                    // Definição do cCT - Anexo 01 da versão 2.00 do Manual de Orientação
                    string dh = CTe.infCte.dest.Item.Substring(0, 8);
                    if (dh == "")
                    {
                        dh = "00000000";
                    }
                    string aleatorio = "";
                    try
                    {
                        // Same sum as for RECEB, with the first eight characters of dest.Item as
                        // the document part, and the same rule that the recipient must carry a
                        // CNPJ or CPF.
                        aleatorio = String.Format("{0:00000000}", System.Convert.ToInt64(CTe.infCte.ide.nCT) + System.Convert.ToInt64(dh) + System.Convert.ToInt64(CTe.infCte.ide.dhEmi.Substring(0, 4)) + System.Convert.ToInt64(CTe.infCte.ide.dhEmi.Substring(5, 2)) + System.Convert.ToInt64(CTe.infCte.ide.dhEmi.Substring(8, 2)));
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);
                        Environment.Exit(-1);
                    }
                    CTe.infCte.ide.cCT = aleatorio.Substring(aleatorio.Length - 8, 8);
                }

                // Valores da Prestação do Serviço
                if (campo[0].ToUpper() == "VPREST")
                {
                    // Service values are kept as text. Comp gets 100 slots, which the COMP lines
                    // fill, so VPREST must come before them.
                    CTe.infCte.vPrest = new TCTeInfCteVPrest();
                    CTe.infCte.vPrest.vTPrest = TestaNulo(campo[1]);
                    CTe.infCte.vPrest.vTPrestLiq = TestaNulo(campo[2]);
                    CTe.infCte.vPrest.vRec = TestaNulo(campo[3]);
                    CTe.infCte.vPrest.Comp = new TCTeInfCteVPrestComp[100];
                }

                if (campo[0].ToUpper() == "COMP")
                {
                    pos_Comp++;
                    // Each COMP line adds the next component name and value in file order.
                    CTe.infCte.vPrest.Comp[pos_Comp] = new TCTeInfCteVPrestComp();
                    CTe.infCte.vPrest.Comp[pos_Comp].xNome = TestaNulo(campo[1]);
                    CTe.infCte.vPrest.Comp[pos_Comp].vComp = TestaNulo(campo[2]);
                }

                // Impostos
                if (campo[0].ToUpper() == "IMP")
                {
                    // IMP creates the tax group and an empty ICMS holder. Each ICMS line below
                    // puts one variant into ICMS.Item, so only the last ICMS line of a record
                    // remains.
                    CTe.infCte.imp = new TCTeInfCteImp();
                    CTe.infCte.imp.infAdFisco = TestaNulo(campo[1]);
                    CTe.infCte.imp.vTotTrib = TestaNulo(campo[2]);
                    CTe.infCte.imp.vTotDFe = TestaNulo(campo[3]);
                    CTe.infCte.imp.ICMS = new TImp();
                }

                // Prestação do Serviço em Operação Normal
                if (campo[0].ToUpper() == "ICMS00")
                {
                    // Normal taxation: CST as an enum, with base, rate and amount kept as text.
                    CTe.infCte.imp.ICMS.Item = new TImpICMS00();
                    (CTe.infCte.imp.ICMS.Item as TImpICMS00).CST = (TImpICMS00CST)Enum.Parse(typeof(TImpICMS00CST), campo[1]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS00).vBC = TestaNulo(campo[2]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS00).pICMS = TestaNulo(campo[3]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS00).vICMS = TestaNulo(campo[4]);
                }

                // ICMS com redução da base de cálculo
                if (campo[0].ToUpper() == "ICMS20")
                {
                    // Reduced-base variant: the reduction percentage comes before the base, in
                    // field 2.
                    CTe.infCte.imp.ICMS.Item = new TImpICMS20();
                    (CTe.infCte.imp.ICMS.Item as TImpICMS20).CST = (TImpICMS20CST)Enum.Parse(typeof(TImpICMS20CST), campo[1]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS20).pRedBC = TestaNulo(campo[2]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS20).vBC = TestaNulo(campo[3]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS20).pICMS = TestaNulo(campo[4]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS20).vICMS = TestaNulo(campo[5]);

                }

                // ICMS isento, não tributado ou diferido
                if (campo[0].ToUpper() == "ICMS45")
                {
                    // This variant carries only the CST.
                    CTe.infCte.imp.ICMS.Item = new TImpICMS45();
                    (CTe.infCte.imp.ICMS.Item as TImpICMS45).CST = (TImpICMS45CST)Enum.Parse(typeof(TImpICMS45CST), campo[1]);
                }

                // ICMS cobrado anteriormente por ST(Retido)
                if (campo[0].ToUpper() == "ICMS60")
                {
                    // Withheld-tax variant. Field 3 holds the amount and field 4 the rate, in that
                    // order.
                    CTe.infCte.imp.ICMS.Item = new TImpICMS60();
                    (CTe.infCte.imp.ICMS.Item as TImpICMS60).CST = (TImpICMS60CST)Enum.Parse(typeof(TImpICMS60CST), campo[1]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS60).vBCSTRet = TestaNulo(campo[2]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS60).vICMSSTRet = TestaNulo(campo[3]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS60).pICMSSTRet = TestaNulo(campo[4]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS60).vCred = TestaNulo(campo[5]);
                }

                // ICMS outras
                if (campo[0].ToUpper() == "ICMS90")
                {
                    // Other-ICMS variant with six fields, the last being the credit value.
                    CTe.infCte.imp.ICMS.Item = new TImpICMS90();
                    (CTe.infCte.imp.ICMS.Item as TImpICMS90).CST = (TImpICMS90CST)Enum.Parse(typeof(TImpICMS90CST), campo[1]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS90).pRedBC = TestaNulo(campo[2]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS90).vBC = TestaNulo(campo[3]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS90).pICMS = TestaNulo(campo[4]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS90).vICMS = TestaNulo(campo[5]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMS90).vCred = TestaNulo(campo[6]);
                }

                // Tributação pelo ICMS devido à UF de origem da prestacao quando diferente da UF do emitente
                if (campo[0].ToUpper() == "ICMSOUTRAUF")
                {
                    // Variant for tax owed to another state, with its own four value fields.
                    CTe.infCte.imp.ICMS.Item = new TImpICMSOutraUF();
                    (CTe.infCte.imp.ICMS.Item as TImpICMSOutraUF).CST = (TImpICMSOutraUFCST)Enum.Parse(typeof(TImpICMSOutraUFCST), campo[1]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMSOutraUF).pRedBCOutraUF = TestaNulo(campo[2]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMSOutraUF).vBCOutraUF = TestaNulo(campo[3]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMSOutraUF).pICMSOutraUF = TestaNulo(campo[4]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMSOutraUF).vICMSOutraUF = TestaNulo(campo[5]);
                }

                // ICMS Simples Nacional
                if (campo[0].ToUpper() == "ICMSSN")
                {
                    // Simples Nacional variant: the CST and the indSN flag, both parsed as enums.
                    CTe.infCte.imp.ICMS.Item = new TImpICMSSN();
                    (CTe.infCte.imp.ICMS.Item as TImpICMSSN).CST = (TImpICMSSNCST)Enum.Parse(typeof(TImpICMSSNCST), campo[1]);
                    (CTe.infCte.imp.ICMS.Item as TImpICMSSN).indSN = (TImpICMSSNIndSN)Enum.Parse(typeof(TImpICMSSNIndSN), campo[2]);
                }

                // ICMS partilha do destinatário
                if (campo[0].ToUpper() == "ICMSUFFIM")
                {
                    // Field 5 is not read. Fields 6 to 8 hold the three amounts.
                    CTe.infCte.imp.ICMSUFFim = new TCTeInfCteImpICMSUFFim();
                    CTe.infCte.imp.ICMSUFFim.vBCUFFim = TestaNulo(campo[1]);
                    CTe.infCte.imp.ICMSUFFim.pFCPUFFim = TestaNulo(campo[2]);
                    CTe.infCte.imp.ICMSUFFim.pICMSUFFim = TestaNulo(campo[3]);
                    CTe.infCte.imp.ICMSUFFim.pICMSInter = TestaNulo(campo[4]);
                    CTe.infCte.imp.ICMSUFFim.vFCPUFFim = TestaNulo(campo[6]);
                    CTe.infCte.imp.ICMSUFFim.vICMSUFFim = TestaNulo(campo[7]);
                    CTe.infCte.imp.ICMSUFFim.vICMSUFIni = TestaNulo(campo[8]);
                }

                //tag IBSCBS
                if (campo[0].ToUpper() == "IBSCBS")
                {
                    // IBSCBS needs IMP earlier. CST and class code are kept as text. indDoacao
                    // reaches the XML only when its field is non-blank, through the Specified
                    // flag.
                    CTe.infCte.imp.IBSCBS = new TTribCTe();
                    CTe.infCte.imp.IBSCBS.CST = TestaNulo(campo[1]);
                    CTe.infCte.imp.IBSCBS.cClassTrib = TestaNulo(campo[2]);

                    if (TestaNulo(campo[3]) == null)
                    {
                        CTe.infCte.imp.IBSCBS.indDoacaoSpecified = false;
                    }
                    else
                    {
                        CTe.infCte.imp.IBSCBS.indDoacaoSpecified = true;
                        CTe.infCte.imp.IBSCBS.indDoacao = (TIndDoacao)Enum.Parse(typeof(TIndDoacao), campo[3]);
                    }
                }

                //tag gIBSCBS
                if (campo[0].ToUpper() == "GIBSCBS")
                {
                    // The IBS/CBS lines form a chain. GIBSCBS needs IBSCBS. GIBSUF, GIBSMUN and
                    // GCBS need GIBSCBS. Each gDif, gDevTrib or gRed line needs its parent group
                    // from earlier in the record. A missing parent gives a NullReferenceException.
                    CTe.infCte.imp.IBSCBS.gIBSCBS = new TCIBS();
                    CTe.infCte.imp.IBSCBS.gIBSCBS.vBC = TestaNulo(campo[1]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.vIBS = TestaNulo(campo[2]);
                }

                //tag gIBSUF
                if (campo[0].ToUpper() == "GIBSUF")
                {
                    // State share of IBS: rate and value as text. The deferral, refund and
                    // reduction lines after it attach here.
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSUF = new TCIBSGIBSUF();
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSUF.pIBSUF = TestaNulo(campo[1]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSUF.vIBSUF = TestaNulo(campo[2]);
                }

                //tag gIBSUF
                if (campo[0].ToUpper() == "GIBSUFGDIF")
                {
                    // Replaces any earlier deferral group on the state share.
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSUF.gDif = new TDif();
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSUF.gDif.pDif = TestaNulo(campo[1]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSUF.gDif.vDif = TestaNulo(campo[2]);
                }

                //tag gIBSUF
                if (campo[0].ToUpper() == "GIBSUFGDEVTRIB")
                {
                    // Refund group on the state share, with a single value.
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSUF.gDevTrib = new TDevTrib();
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSUF.gDevTrib.vDevTrib = TestaNulo(campo[1]);
                }

                //tag gIBSUF
                if (campo[0].ToUpper() == "GIBSUFGRED")
                {
                    // Reduction group on the state share: reduction rate, then effective rate.
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSUF.gRed = new TRed();
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSUF.gRed.pRedAliq = TestaNulo(campo[1]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSUF.gRed.pAliqEfet = TestaNulo(campo[2]);
                }

                //tag gIBSMun
                if (campo[0].ToUpper() == "GIBSMUN")
                {
                    // Municipal share of IBS, shaped like the state share, with its own deferral,
                    // refund and reduction lines.
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSMun = new TCIBSGIBSMun();
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSMun.pIBSMun = TestaNulo(campo[1]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSMun.vIBSMun = TestaNulo(campo[2]);
                }

                //tag gIBSMun
                if (campo[0].ToUpper() == "GIBSMUNGDIF")
                {
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSMun.gDif = new TDif();
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSMun.gDif.pDif = TestaNulo(campo[1]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSMun.gDif.vDif = TestaNulo(campo[2]);
                }

                //tag gIBSMun
                if (campo[0].ToUpper() == "GIBSMUNGDEVTRIB")
                {
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSMun.gDevTrib = new TDevTrib();
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSMun.gDevTrib.vDevTrib = TestaNulo(campo[1]);
                }

                //tag gIBSMun
                if (campo[0].ToUpper() == "GIBSMUNGRED")
                {
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSMun.gRed = new TRed();
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSMun.gRed.pRedAliq = TestaNulo(campo[1]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gIBSMun.gRed.pAliqEfet = TestaNulo(campo[2]);
                }

                //tag gCBS
                if (campo[0].ToUpper() == "GCBS")
                {
                    // CBS share, with the same rate-and-value pair and the same three optional
                    // subgroups.
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gCBS = new TCIBSGCBS();
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gCBS.pCBS = TestaNulo(campo[1]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gCBS.vCBS = TestaNulo(campo[2]);
                }

                //tag gCBS
                if (campo[0].ToUpper() == "GCBSGDIF")
                {
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gCBS.gDif = new TDif();
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gCBS.gDif.pDif = TestaNulo(campo[1]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gCBS.gDif.vDif = TestaNulo(campo[2]);
                }

                //tag gCBS
                if (campo[0].ToUpper() == "GCBSFDEVTRIB")
                {
                    // The tag is spelled GCBSFDEVTRIB. A line must carry that exact text, case
                    // aside, to reach this block.
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gCBS.gDevTrib = new TDevTrib();
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gCBS.gDevTrib.vDevTrib = TestaNulo(campo[1]);
                }

                //tag gCBS
                if (campo[0].ToUpper() == "GCBSGRED")
                {
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gCBS.gRed = new TRed();
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gCBS.gRed.pRedAliq = TestaNulo(campo[1]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gCBS.gRed.pAliqEfet = TestaNulo(campo[2]);
                }

                //tag gTribRegular
                if (campo[0].ToUpper() == "GTRIBREGULAR")
                {
                    // Regular-taxation group: eight text fields stored as given, apart from
                    // blank-to-null.
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribRegular = new TTribRegular();
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribRegular.CSTReg = TestaNulo(campo[1]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribRegular.cClassTribReg = TestaNulo(campo[2]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribRegular.pAliqEfetRegIBSUF = TestaNulo(campo[3]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribRegular.vTribRegIBSUF = TestaNulo(campo[4]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribRegular.pAliqEfetRegIBSMun = TestaNulo(campo[5]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribRegular.vTribRegIBSMun = TestaNulo(campo[6]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribRegular.pAliqEfetRegCBS = TestaNulo(campo[7]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribRegular.vTribRegCBS = TestaNulo(campo[8]);
                }

                //tag gTribCompraGov
                if (campo[0].ToUpper() == "GTRIBCOMPRAGOV")
                {
                    // Government-purchase taxation: three rate-and-value pairs, for the state
                    // share, the municipal share and CBS.
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribCompraGov = new TTribCompraGov();
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribCompraGov.pAliqIBSUF = TestaNulo(campo[1]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribCompraGov.vTribIBSUF = TestaNulo(campo[2]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribCompraGov.pAliqIBSMun = TestaNulo(campo[3]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribCompraGov.vTribIBSMun = TestaNulo(campo[4]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribCompraGov.pAliqCBS = TestaNulo(campo[5]);
                    CTe.infCte.imp.IBSCBS.gIBSCBS.gTribCompraGov.vTribCBS = TestaNulo(campo[6]);
                }

                //tag gEstornoCred
                if (campo[0].ToUpper() == "GESTORNOCRED")
                {
                    // The credit-reversal group hangs directly on IBSCBS, not on gIBSCBS, so it
                    // needs only the IBSCBS line.
                    CTe.infCte.imp.IBSCBS.gEstornoCred = new TEstornoCred();
                    CTe.infCte.imp.IBSCBS.gEstornoCred.vIBSEstCred = TestaNulo(campo[1]);
                    CTe.infCte.imp.IBSCBS.gEstornoCred.vCBSEstCred = TestaNulo(campo[2]);
                }

                // PgtoVinc
                if (campo[0].ToUpper() == "PGTOVINC")
                {
                    try
                    {
                        // Up to 100 entries fit, the size set at IDE. A failure shows a message
                        // and ends the run.
                        pos_pgtoVinc++;
                        CTe.infCte.pgtoVinc[pos_pgtoVinc] = new TPagamentoRTC();
                        CTe.infCte.pgtoVinc[pos_pgtoVinc].nPag = TestaNulo(campo[1]);
                        CTe.infCte.pgtoVinc[pos_pgtoVinc].idTransacao = TestaNulo(campo[2]);
                        CTe.infCte.pgtoVinc[pos_pgtoVinc].tpMeioPgto = TestaNulo(campo[3]);
                        CTe.infCte.pgtoVinc[pos_pgtoVinc].CNPJReceb = TestaNulo(campo[4]);
                        CTe.infCte.pgtoVinc[pos_pgtoVinc].CNPJBasePSP = TestaNulo(campo[5]);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);
                        Environment.Exit(-1);
                    }
                }

                // Informações de Remessa do Cte Normal
                if (campo[0].ToUpper() == "INFCTENORM")
                {
                    // The key is built here. IDE, EMIT and the RECEB or DEST line that sets cCT
                    // must already have been read, and later changes to those fields do not update
                    // Id. Substring(3, 44) skips the "CTe" prefix MontaID adds and passes the
                    // digits to MontaQrCode, with the state and environment codes.
                    MontaID(CTe);
                    CTe.infCTeSupl.qrCodCTe = Rotinas.MontaQrCode(Rotinas.GetXmlEnumAttribute(CTe.infCte.ide.cUF), CTe.infCte.Id.Substring(3, 44), Rotinas.GetXmlEnumAttribute(CTe.infCte.ide.tpAmb));
                    // pos_infCteItem selects the slot in the five-slot infCte.Items and is shared with
                    // INFCTECOMP. Every later block casts Items[pos_infCteItem] to
                    // TCTeInfCteInfCTeNorm, so they all expect this slot to hold a normal-CT-e
                    // entry.
                    pos_infCteItem++;
                    // veicNovos gets its 100 slots here, because the vehicle lines have no header
                    // line of their own.
                    CTe.infCte.Items[pos_infCteItem] = new TCTeInfCteInfCTeNorm();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).veicNovos = new TCTeInfCteInfCTeNormVeicNovos[100];
                }

                // The cargo value, main product, other features and insured value are kept as
                // text. infQ gets 100 slots for the INFQ lines that follow.
                if (campo[0].ToUpper() == "INFCARGA")
                {
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infCarga = new TCTeInfCteInfCTeNormInfCarga();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infCarga.vCarga = TestaNulo(campo[1]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infCarga.proPred = TestaNulo(campo[2]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infCarga.xOutCat = TestaNulo(campo[3]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infCarga.vCargaAverb = TestaNulo(campo[4]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infCarga.infQ = new TCTeInfCteInfCTeNormInfCargaInfQ[100];
                }

                // The unit code is parsed as an enum name or number. Measure type and quantity
                // stay text.
                if (campo[0].ToUpper() == "INFQ")
                {
                    pos_Q++;
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infCarga.infQ[pos_Q] = new TCTeInfCteInfCTeNormInfCargaInfQ();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infCarga.infQ[pos_Q].cUnid = (TCTeInfCteInfCTeNormInfCargaInfQCUnid)Enum.Parse(typeof(TCTeInfCteInfCTeNormInfCargaInfQCUnid), campo[1]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infCarga.infQ[pos_Q].tpMed = TestaNulo(campo[2]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infCarga.infQ[pos_Q].qCarga = TestaNulo(campo[3]);
                }

                // INFDOC allocates a single 100-slot array, shared by notes, electronic notes and
                // other documents in file order.
                if (campo[0].ToUpper() == "INFDOC")
                {
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc = new TCTeInfCteInfCTeNormInfDoc();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items = new object[100];
                }

                // Informações da nota fiscal
                if (campo[0].ToUpper() == "INFNF")
                {
                    // INFNF, INFNFE and INFOUTROS all advance pos_NF, so a mixed list fills
                    // consecutive slots: INFNFE, INFNF, INFNFE land in slots 0, 1 and 2. Field 15
                    // is not read.
                    pos_NF++;
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] = new TCTeInfCteInfCTeNormInfDocInfNF();
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).nRoma = TestaNulo(campo[1]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).nPed = TestaNulo(campo[2]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).mod = (Integrador_CTe.ClassCte.TModNF)Enum.Parse(typeof(Integrador_CTe.ClassCte.TModNF), campo[3]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).serie = TestaNulo(campo[4]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).nDoc = TestaNulo(campo[5]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).dEmi = TestaNulo(campo[6]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).vBC = TestaNulo(campo[7]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).vICMS = TestaNulo(campo[8]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).vBCST = TestaNulo(campo[9]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).vST = TestaNulo(campo[10]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).vProd = TestaNulo(campo[11]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).vNF = TestaNulo(campo[12]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).nCFOP = TestaNulo(campo[13]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).nPeso = TestaNulo(campo[14]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).dPrev = TestaNulo(campo[16]);

                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items = new object[100];
                    // The six unit counters restart with each note, so that note's units and seals
                    // count from slot 0.
                    pos_NFInfUnidTransp = -1;
                    pos_NFInfUnidTransplac = -1;
                    pos_NFInfUnidTranspInfUnidCarga = -1;
                    pos_NFInfUnidTranspInfUnidCargaLac = -1;
                    pos_NFInfUnidCarga = -1;
                    pos_NFInfUnidCargaLac = -1;
                }

                // Adds a transport unit to the current note. Its seals go to a 100-slot
                // lacUnidTransp, and the cargo units inside it go to a 100-slot infUnidCarga.
                if (campo[0].ToUpper() == "INFNFINFUNIDTRANSP")
                {
                    pos_NFInfUnidTransp++;
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidTransp] = new TUnidadeTransp();
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidTransp] as TUnidadeTransp).tpUnidTransp = (TtipoUnidTransp)Enum.Parse(typeof(TtipoUnidTransp), campo[1]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidTransp] as TUnidadeTransp).idUnidTransp = TestaNulo(campo[2]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidTransp] as TUnidadeTransp).qtdRat = TestaNulo(campo[3]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidTransp] as TUnidadeTransp).lacUnidTransp = new TUnidadeTranspLacUnidTransp[100];
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidTransp] as TUnidadeTransp).infUnidCarga = new TUnidCarga[100];
                }

                if (campo[0].ToUpper() == "INFNFINFUNIDTRANSPLAC")
                {
                    // Adds a seal to the most recent transport unit of the current note.
                    pos_NFInfUnidTransplac++;
                    ((((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidTransp] as TUnidadeTransp).lacUnidTransp[pos_NFInfUnidTransplac]) = new TUnidadeTranspLacUnidTransp();
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidTransp] as TUnidadeTransp).lacUnidTransp[pos_NFInfUnidTransplac].nLacre = TestaNulo(campo[1]);
                }

                if (campo[0].ToUpper() == "INFNFINFUNIDTRANSPINFUNIDCARGA")
                {
                    // The flag records whether this line created a cargo unit. A blank type field
                    // adds nothing and clears the flag. The seal lines after it are then skipped,
                    // instead of writing into a unit that was never made.
                    UnidTransp = false;
                    if (campo[1].Trim() != "")
                    {
                        pos_NFInfUnidTranspInfUnidCarga++;
                        (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_NFInfUnidTranspInfUnidCarga] = new TUnidCarga();
                        (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_NFInfUnidTranspInfUnidCarga].tpUnidCarga = (TtipoUnidCarga)Enum.Parse(typeof(TtipoUnidCarga), campo[1]);
                        (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_NFInfUnidTranspInfUnidCarga].idUnidCarga = TestaNulo(campo[2]);
                        (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_NFInfUnidTranspInfUnidCarga].qtdRat = TestaNulo(campo[3]);
                        (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_NFInfUnidTranspInfUnidCarga].lacUnidCarga = new TUnidCargaLacUnidCarga[100];
                        UnidTransp = true;
                    }
                }

                if (campo[0].ToUpper() == "INFNFINFUNIDTRANSPINFUNIDCARGALAC")
                {
                    // Seals are added only while the last cargo-unit line actually created a unit.
                    if (UnidTransp)
                    {
                        pos_NFInfUnidTranspInfUnidCargaLac++;
                        (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_NFInfUnidTranspInfUnidCarga].lacUnidCarga[pos_NFInfUnidTranspInfUnidCargaLac] = new TUnidCargaLacUnidCarga();
                        (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_NFInfUnidTranspInfUnidCarga].lacUnidCarga[pos_NFInfUnidTranspInfUnidCargaLac].nLacre = TestaNulo(campo[1]);
                    }
                }

                if (campo[0].ToUpper() == "INFNFINFUNIDCARGA")
                {
                    // Same gating as UnidTransp: a blank type skips the unit and its seals.
                    UnidCarga = false;
                    if (campo[1].Trim() != "")
                    {
                        // A cargo unit outside any transport unit, written into the note's own
                        // Items list at its own index.
                        pos_NFInfUnidCarga++;
                        ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidCarga] = new TUnidCarga();
                        (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidCarga] as TUnidCarga).tpUnidCarga = (TtipoUnidCarga)Enum.Parse(typeof(TtipoUnidCarga), campo[1]);
                        (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidCarga] as TUnidCarga).idUnidCarga = TestaNulo(campo[2]);
                        (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidCarga] as TUnidCarga).qtdRat = TestaNulo(campo[3]);
                        (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidCarga] as TUnidCarga).lacUnidCarga = new TUnidCargaLacUnidCarga[100];
                        UnidCarga = true;
                    }
                }

                if (campo[0].ToUpper() == "INFNFINFUNIDCARGALAC")
                {
                    if (UnidCarga)
                    {
                        // Adds a seal to the most recent standalone cargo unit, only while
                        // UnidCarga is true.
                        pos_NFInfUnidCargaLac++;
                        (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidCarga] as TUnidCarga).lacUnidCarga[pos_NFInfUnidCargaLac] = new TUnidCargaLacUnidCarga();
                        (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNF).Items[pos_NFInfUnidCarga] as TUnidCarga).lacUnidCarga[pos_NFInfUnidCargaLac].nLacre = TestaNulo(campo[1]);
                    }
                }

                // Informações da nota fiscal eletrônica
                if (campo[0].ToUpper() == "INFNFE")
                {
                    // Electronic note: key, PIN and expected date, with its own 100-slot unit list
                    // and freshly reset counters. The NFe unit and seal lines below carry no
                    // blank-type gate like the NF ones.
                    pos_NF++;
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] = new TCTeInfCteInfCTeNormInfDocInfNFe();
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).chave = TestaNulo(campo[1]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).PIN = TestaNulo(campo[2]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).dPrev = TestaNulo(campo[3]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items = new object[100];
                    pos_NFEInfUnidTransp = -1;
                    pos_NFEInfUnidTransplac = -1;
                    pos_NFEInfUnidTranspInfUnidCarga = -1;
                    pos_NFEInfUnidTranspInfUnidCargaLac = -1;
                    pos_NFEInfUnidCarga = -1;
                    pos_NFEInfUnidCargaLac = -1;
                }

                if (campo[0].ToUpper() == "INFNFEINFUNIDTRANSP")
                {
                    // Same structure as INFNFINFUNIDTRANSP, written under the current electronic
                    // note.
                    pos_NFEInfUnidTransp++;
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidTransp] = new TUnidadeTransp();
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidTransp] as TUnidadeTransp).tpUnidTransp = (TtipoUnidTransp)Enum.Parse(typeof(TtipoUnidTransp), campo[1]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidTransp] as TUnidadeTransp).idUnidTransp = TestaNulo(campo[2]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidTransp] as TUnidadeTransp).qtdRat = TestaNulo(campo[3]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidTransp] as TUnidadeTransp).lacUnidTransp = new TUnidadeTranspLacUnidTransp[100];
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidTransp] as TUnidadeTransp).infUnidCarga = new TUnidCarga[100];
                }

                if (campo[0].ToUpper() == "INFNFEINFUNIDTRANSPLAC")
                {
                    pos_NFEInfUnidTransplac++;
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidTransp] as TUnidadeTransp).lacUnidTransp[pos_NFEInfUnidTransplac] = new TUnidadeTranspLacUnidTransp();
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidTransp] as TUnidadeTransp).lacUnidTransp[pos_NFEInfUnidTransplac].nLacre = TestaNulo(campo[1]);
                }

                if (campo[0].ToUpper() == "INFNFEINFEUNIDTRANSPINFUNIDCARGA")
                {
                    // The tag is spelled INFNFEINFEUNIDTRANSPINFUNIDCARGA. Lines must use that
                    // exact text, case aside, to reach this block.
                    pos_NFEInfUnidTranspInfUnidCarga++;
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_NFEInfUnidTranspInfUnidCarga] = new TUnidCarga();
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_NFEInfUnidTranspInfUnidCarga].tpUnidCarga = (TtipoUnidCarga)Enum.Parse(typeof(TtipoUnidCarga), campo[1]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_NFEInfUnidTranspInfUnidCarga].idUnidCarga = TestaNulo(campo[2]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_NFEInfUnidTranspInfUnidCarga].qtdRat = TestaNulo(campo[3]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_NFEInfUnidTranspInfUnidCarga].lacUnidCarga = new TUnidCargaLacUnidCarga[100];
                }

                if (campo[0].ToUpper() == "INFNFEINFUNIDTRANSPINFUNIDCARGALAC")
                {
                    // Adds a seal to the most recent cargo unit inside the current transport unit
                    // of the electronic note.
                    pos_NFEInfUnidTranspInfUnidCargaLac++;
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_NFEInfUnidTranspInfUnidCarga].lacUnidCarga[pos_NFEInfUnidTranspInfUnidCargaLac] = new TUnidCargaLacUnidCarga();
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_NFEInfUnidTranspInfUnidCarga].lacUnidCarga[pos_NFEInfUnidTranspInfUnidCargaLac].nLacre = TestaNulo(campo[1]);
                }

                if (campo[0].ToUpper() == "INFNFEINFUNIDCARGA")
                {
                    // A standalone cargo unit of the electronic note, parsed the same way as for a
                    // note.
                    pos_NFEInfUnidCarga++;
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidCarga] = new TUnidCarga();
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidCarga] as TUnidCarga).tpUnidCarga = (TtipoUnidCarga)Enum.Parse(typeof(TtipoUnidCarga), campo[1]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidCarga] as TUnidCarga).idUnidCarga = TestaNulo(campo[2]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidCarga] as TUnidCarga).qtdRat = TestaNulo(campo[3]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidCarga] as TUnidCarga).lacUnidCarga = new TUnidCargaLacUnidCarga[100];
                }

                if (campo[0].ToUpper() == "INFNFEINFUNIDCARGALAC")
                {
                    pos_NFEInfUnidCargaLac++;
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidCarga] as TUnidCarga).lacUnidCarga[pos_NFEInfUnidCargaLac] = new TUnidCargaLacUnidCarga();
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfNFe).Items[pos_NFEInfUnidCarga] as TUnidCarga).lacUnidCarga[pos_NFEInfUnidCargaLac].nLacre = TestaNulo(campo[1]);
                }

                // Informações de outros documentos
                if (campo[0].ToUpper() == "INFOUTROS")
                {
                    // Other documents: the type is an enum and the rest is text. They take the
                    // next pos_NF slot and restart their own unit counters.
                    pos_NF++;
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] = new TCTeInfCteInfCTeNormInfDocInfOutros();
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).tpDoc = (TCTeInfCteInfCTeNormInfDocInfOutrosTpDoc)Enum.Parse(typeof(TCTeInfCteInfCTeNormInfDocInfOutrosTpDoc), campo[1]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).descOutros = TestaNulo(campo[2]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).nDoc = TestaNulo(campo[3]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).dEmi = TestaNulo(campo[4]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).vDocFisc = TestaNulo(campo[5]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).dPrev = TestaNulo(campo[6]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items = new object[100];
                    pos_OutrosInfUnidTransp = -1;
                    pos_OutrosInfUnidTransplac = -1;
                    pos_OutrosInfUnidTranspInfUnidCarga = -1;
                    pos_OutrosInfUnidTranspInfUnidCargaLac = -1;
                    pos_OutrosInfUnidCarga = -1;
                    pos_OutrosInfUnidCargaLac = -1;
                }
                if (campo[0].ToUpper() == "INFOUTROSINFUNIDTRANSP")
                {
                    // A transport unit under the current other document, with the same two
                    // 100-slot lists as for notes.
                    pos_OutrosInfUnidTransp++;
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidTransp] = new TUnidadeTransp();
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidTransp] as TUnidadeTransp).tpUnidTransp = (TtipoUnidTransp)Enum.Parse(typeof(TtipoUnidTransp), campo[1]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidTransp] as TUnidadeTransp).idUnidTransp = TestaNulo(campo[2]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidTransp] as TUnidadeTransp).qtdRat = TestaNulo(campo[3]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidTransp] as TUnidadeTransp).lacUnidTransp = new TUnidadeTranspLacUnidTransp[100];
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidTransp] as TUnidadeTransp).infUnidCarga = new TUnidCarga[100];
                }

                if (campo[0].ToUpper() == "INFOUTROSINFUNIDTRANSPLAC")
                {
                    pos_OutrosInfUnidTransplac++;
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidTransp] as TUnidadeTransp).lacUnidTransp[pos_OutrosInfUnidTransplac] = new TUnidadeTranspLacUnidTransp();
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidTransp] as TUnidadeTransp).lacUnidTransp[pos_OutrosInfUnidTransplac].nLacre = TestaNulo(campo[1]);
                }

                if (campo[0].ToUpper() == "INFOUTROSINFEUNIDTRANSPINFUNIDCARGA")
                {
                    // The tag is spelled INFOUTROSINFEUNIDTRANSPINFUNIDCARGA, and lines must match
                    // it, case aside.
                    pos_OutrosInfUnidTranspInfUnidCarga++;
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_OutrosInfUnidTranspInfUnidCarga] = new TUnidCarga();
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_OutrosInfUnidTranspInfUnidCarga].tpUnidCarga = (TtipoUnidCarga)Enum.Parse(typeof(TtipoUnidCarga), campo[1]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_OutrosInfUnidTranspInfUnidCarga].idUnidCarga = TestaNulo(campo[2]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_OutrosInfUnidTranspInfUnidCarga].qtdRat = TestaNulo(campo[3]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_OutrosInfUnidTranspInfUnidCarga].lacUnidCarga = new TUnidCargaLacUnidCarga[100];
                }

                if (campo[0].ToUpper() == "INFOUTROSINFUNIDTRANSPINFUNIDCARGALAC")
                {
                    pos_OutrosInfUnidTranspInfUnidCargaLac++;
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_OutrosInfUnidTranspInfUnidCarga].lacUnidCarga[pos_OutrosInfUnidTranspInfUnidCargaLac] = new TUnidCargaLacUnidCarga();
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidTransp] as TUnidadeTransp).infUnidCarga[pos_OutrosInfUnidTranspInfUnidCarga].lacUnidCarga[pos_OutrosInfUnidTranspInfUnidCargaLac].nLacre = TestaNulo(campo[1]);
                }

                if (campo[0].ToUpper() == "INFOUTROSINFUNIDCARGA")
                {
                    // A standalone cargo unit of the other document, with its own seal list.
                    pos_OutrosInfUnidCarga++;
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidCarga] = new TUnidCarga();
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidCarga] as TUnidCarga).tpUnidCarga = (TtipoUnidCarga)Enum.Parse(typeof(TtipoUnidCarga), campo[1]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidCarga] as TUnidCarga).idUnidCarga = TestaNulo(campo[2]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidCarga] as TUnidCarga).qtdRat = TestaNulo(campo[3]);
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidCarga] as TUnidCarga).lacUnidCarga = new TUnidCargaLacUnidCarga[100];
                }

                if (campo[0].ToUpper() == "INFOUTROSINFUNIDCARGALAC")
                {
                    pos_OutrosInfUnidCargaLac++;
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidCarga] as TUnidCarga).lacUnidCarga[pos_OutrosInfUnidCargaLac] = new TUnidCargaLacUnidCarga();
                    (((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infDoc.Items[pos_NF] as TCTeInfCteInfCTeNormInfDocInfOutros).Items[pos_OutrosInfUnidCarga] as TUnidCarga).lacUnidCarga[pos_OutrosInfUnidCargaLac].nLacre = TestaNulo(campo[1]);
                }

                // Documentos Anteriores
                if (campo[0].ToUpper() == "DOCANT")
                {
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt = new TCTeInfCteInfCTeNormEmiDocAnt[100];
                }

                // Empresa emitente do documento original
                if (campo[0].ToUpper() == "EMIDOCANT")
                {
                    // Each EMIDOCANT adds an issuer of earlier documents and restarts the idDocAnt
                    // count, leaving room for two idDocAnt groups. DOCANT must come first to
                    // create the 100-slot issuer list.
                    pos_DocAnt++;
                    pos_idDocAnt = -1;
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt] = new TCTeInfCteInfCTeNormEmiDocAnt();
                    // The CNPJ field wins over the CPF field. With both blank, the issuer keeps a
                    // null Item.
                    if (campo[1].Trim() != "")
                    {
                        (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].Item = TestaNulo(campo[1]);
                        (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].ItemElementName = Integrador_CTe.ClassCte.ItemChoiceType6.CNPJ;
                    }
                    else if (campo[2].Trim() != "")
                    {
                        (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].Item = TestaNulo(campo[2]);
                        (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].ItemElementName = Integrador_CTe.ClassCte.ItemChoiceType6.CPF;
                    }
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].IE = TestaNulo(campo[3]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].UF = (TUf)Enum.Parse(typeof(TUf), campo[4]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].xNome = TestaNulo(campo[5]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].idDocAnt = new TCTeInfCteInfCTeNormEmiDocAntIdDocAnt[2];
                }

                // Identificação do documento de transporte anterior
                if (campo[0].ToUpper() == "IDDOCANT")
                {
                    // Each IDDOCANT opens the next of the issuer's two groups, with 100 item
                    // slots, and restarts the item counter. The paper and electronic entries below
                    // share that numbering.
                    pos_idDocAnt++;
                    pos_idDocAntItem = -1;
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].idDocAnt[pos_idDocAnt] = new TCTeInfCteInfCTeNormEmiDocAntIdDocAnt();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].idDocAnt[pos_idDocAnt].Items = new object[100];
                }

                // Identificação do documento de transporte anterior em papel
                if (campo[0].ToUpper() == "IDDOCANTPAP")
                {
                    // Paper earlier document: the type is an enum, and series, subseries, number
                    // and date are text.
                    pos_idDocAntItem++;
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].idDocAnt[pos_idDocAnt].Items[pos_idDocAntItem] = new TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPap();
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].idDocAnt[pos_idDocAnt].Items[pos_idDocAntItem] as TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPap).tpDoc = (TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPapTpDoc)Enum.Parse(typeof(TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPapTpDoc), campo[1]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].idDocAnt[pos_idDocAnt].Items[pos_idDocAntItem] as TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPap).serie = TestaNulo(campo[2]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].idDocAnt[pos_idDocAnt].Items[pos_idDocAntItem] as TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPap).subser = TestaNulo(campo[3]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].idDocAnt[pos_idDocAnt].Items[pos_idDocAntItem] as TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPap).nDoc = TestaNulo(campo[4]);
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].idDocAnt[pos_idDocAnt].Items[pos_idDocAntItem] as TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPap).dEmi = TestaNulo(campo[5]);
                }

                // Identificação de documento de transporte anterior eletrônico
                if (campo[0].ToUpper() == "IDDOCANTELE")
                {
                    // Electronic earlier document, identified only by its CT-e key.
                    pos_idDocAntItem++;
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].idDocAnt[pos_idDocAnt].Items[pos_idDocAntItem] = new TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntEle();
                    ((CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).docAnt[pos_DocAnt].idDocAnt[pos_idDocAnt].Items[pos_idDocAntItem] as TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntEle).chCTe = TestaNulo(campo[1]);
                }

                // Modal Rodoviário
                if (campo[0].ToUpper() == "RODO")
                {
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal = new TCTeInfCteInfCTeNormInfModal();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.versaoModal = "4.00";
                    // Each modal tag attaches a new infModal with versaoModal "4.00"; every modal
                    // but AEREO also stores a snapshot of its object serialised through
                    // GeraXML("modal.xml"). occ holds 10 entries.
                    rodoClass.RNTRC = TestaNulo(campo[1]);
                    rodoClass.occ = new rodoOcc[10];
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.Any = rodoClass.GeraXML("modal.xml").DocumentElement;
                }

                // Ocorrências
                if (campo[0].ToUpper() == "RODOOCC" || campo[0].ToUpper() == "OCC")
                {
                    // OCC fills rodoClass but does not refresh infModal.Any. The snapshot is taken
                    // again at the next EMIOCC line, so an occurrence appears in the modal XML
                    // only once an EMIOCC follows it.
                    pos_occ++;
                    rodoClass.occ[pos_occ] = new rodoOcc();
                    rodoClass.occ[pos_occ].serie = TestaNulo(campo[1]);
                    rodoClass.occ[pos_occ].nOcc = TestaNulo(campo[2]);
                    rodoClass.occ[pos_occ].dEmi = TestaNulo(campo[3]);
                }

                // Emitente das Ocorrências
                if (campo[0].ToUpper() == "RODOOCCEMIOCC" || campo[0].ToUpper() == "EMIOCC")
                {
                    // Writes the issuer into the occurrence last added by OCC, then re-serialises
                    // the whole road object.
                    rodoClass.occ[pos_occ].emiOcc = new rodoOccEmiOcc();
                    rodoClass.occ[pos_occ].emiOcc.CNPJ = TestaNulo(campo[1]);
                    rodoClass.occ[pos_occ].emiOcc.cInt = TestaNulo(campo[2]);
                    rodoClass.occ[pos_occ].emiOcc.IE = TestaNulo(campo[3]);
                    rodoClass.occ[pos_occ].emiOcc.UF = (TUf)Enum.Parse(typeof(TUf), campo[4]);
                    rodoClass.occ[pos_occ].emiOcc.fone = TestaNulo(campo[5]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.Any = rodoClass.GeraXML("modal.xml").DocumentElement;
                }

                // Modal Aéreo
                if (campo[0].ToUpper() == "AEREO")
                {
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal = new TCTeInfCteInfCTeNormInfModal();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.versaoModal = "4.00";
                    aereoClass.nMinu = TestaNulo(campo[1]);
                    aereoClass.nOCA = TestaNulo(campo[2]);
                    aereoClass.dPrevAereo = TestaNulo(campo[3]);
                    aereoClass.peri = new aereoPeri[100];
                    // natCarga and tarifa are required, so no snapshot is taken here; the next
                    // CINFMANU, TARIFA or AEREOPERI line takes it.
                }

                // Natureza da Carga
                if (campo[0].ToUpper() == "AEREONATCARGA" || campo[0].ToUpper() == "NATCARGA")
                {
                    // NATCARGA stores the dimension text and room for 100 handling codes. It does
                    // not refresh infModal.Any itself.
                    aereoClass.natCarga = new aereoNatCarga();
                    aereoClass.natCarga.xDime = TestaNulo(campo[1]);
                    aereoClass.natCarga.cInfManu = new aereoNatCargaCInfManu[100];
                }

                // CInfManu
                if (campo[0].ToUpper() == "AEREONATCARGACINFMANU" || campo[0].ToUpper() == "CINFMANU")
                {
                    // Each code is parsed as an enum and the aereo object is re-serialised,
                    // replacing the previous snapshot.
                    pos_CINFMANU++;
                    aereoClass.natCarga.cInfManu[pos_CINFMANU] = (aereoNatCargaCInfManu)Enum.Parse(typeof(aereoNatCargaCInfManu), campo[1]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.Any = aereoClass.GeraXML("modal.xml").DocumentElement;
                }

                // Tarifa
                if (campo[0].ToUpper() == "AEREOTARIFA" || campo[0].ToUpper() == "TARIFA")
                {
                    // Replaces the fare and re-serialises aereo, so the snapshot now includes the
                    // fare.
                    aereoClass.tarifa = new aereoTarifa();
                    aereoClass.tarifa.CL = TestaNulo(campo[1]);
                    aereoClass.tarifa.cTar = TestaNulo(campo[2]);
                    aereoClass.tarifa.vTar = TestaNulo(campo[3]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.Any = aereoClass.GeraXML("modal.xml").DocumentElement;
                }

                // Modalidade Aéreo (Perigo)
                if (campo[0].ToUpper() == "AEREOPERI")
                {
                    // Each line refreshes infModal.Any, so it follows NATCARGA and TARIFA, as in
                    // the schema. A new AEREO line replaces the array with an empty one.
                    pos_periAereo++;
                    // nONU and the quantities stay text, while uniAP is parsed as an enum.
                    aereoClass.peri[pos_periAereo] = new aereoPeri();
                    aereoClass.peri[pos_periAereo].nONU = TestaNulo(campo[1]);
                    aereoClass.peri[pos_periAereo].qTotEmb = TestaNulo(campo[2]);
                    aereoClass.peri[pos_periAereo].infTotAP = new aereoPeriInfTotAP();
                    aereoClass.peri[pos_periAereo].infTotAP.qTotProd = TestaNulo(campo[3]);
                    aereoClass.peri[pos_periAereo].infTotAP.uniAP = (aereoPeriInfTotAPUniAP)Enum.Parse(typeof(aereoPeriInfTotAPUniAP), campo[4]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.Any = aereoClass.GeraXML("modal.xml").DocumentElement;
                }

                // Modal Aquaviário
                if (campo[0].ToUpper() == "AQUAV")
                {
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal = new TCTeInfCteInfCTeNormInfModal();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.versaoModal = "4.00";
                    // AQUAV serialises at once. The three balsa slots are filled by later BALSA
                    // lines, each of which re-serialises.
                    aquavClass.vPrest = TestaNulo(campo[1]);
                    aquavClass.vAFRMM = TestaNulo(campo[2]);
                    aquavClass.xNavio = TestaNulo(campo[3]);
                    aquavClass.nViag = TestaNulo(campo[4]);
                    aquavClass.direc = (aquavDirec)Enum.Parse(typeof(aquavDirec), campo[5]);
                    aquavClass.tpNav = (aquavTpNav)Enum.Parse(typeof(aquavTpNav), campo[6]);
                    aquavClass.irin = TestaNulo(campo[7]);
                    aquavClass.balsa = new aquavBalsa[3];
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.Any = aquavClass.GeraXML("modal.xml").DocumentElement;
                }

                // Balsa
                if (campo[0].ToUpper() == "AQUAVBALSA" || campo[0].ToUpper() == "BALSA")
                {
                    pos_Balsa++;
                    // Up to three barges fit in the array AQUAV allocated.
                    aquavClass.balsa[pos_Balsa] = new aquavBalsa();
                    aquavClass.balsa[pos_Balsa].xBalsa = TestaNulo(campo[1]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.Any = aquavClass.GeraXML("modal.xml").DocumentElement;
                }

                // Modal Ferroviário
                if (campo[0].ToUpper() == "FERROV")
                {
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal = new TCTeInfCteInfCTeNormInfModal();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.versaoModal = "4.00";
                    // One FERROV line sets the traffic type, the mutual-traffic group and the
                    // flow, then serialises. No follow-up lines feed it.
                    ferrovClass.tpTraf = (ferrovTpTraf)Enum.Parse(typeof(ferrovTpTraf), campo[1]);
                    ferrovClass.trafMut = new ferrovTrafMut();
                    ferrovClass.trafMut.respFat = (ferrovTrafMutRespFat)Enum.Parse(typeof(ferrovTrafMutRespFat), campo[2]);
                    ferrovClass.trafMut.ferrEmi = (ferrovTrafMutFerrEmi)Enum.Parse(typeof(ferrovTrafMutFerrEmi), campo[3]);
                    ferrovClass.fluxo = TestaNulo(campo[4]);
                    ferrovClass.trafMut.vFrete = TestaNulo(campo[5]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.Any = ferrovClass.GeraXML("modal.xml").DocumentElement;
                }

                // Modal Multimodal
                if (campo[0].ToUpper() == "MULTIMODAL")
                {
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal = new TCTeInfCteInfCTeNormInfModal();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.versaoModal = "4.00";
                    // COTM and negotiability are always set. The insurance group is built only
                    // when field 3 is not the empty string, compared without trimming, so a single
                    // space still builds it.
                    multimodalClass.COTM = TestaNulo(campo[1]);
                    multimodalClass.indNegociavel = (multimodalIndNegociavel)Enum.Parse(typeof(multimodalIndNegociavel), campo[2]);
                    if (campo[3] != "")
                    {
                        multimodalClass.seg = new multimodalSeg();
                        multimodalClass.seg.infSeg = new multimodalSegInfSeg();
                        multimodalClass.seg.infSeg.xSeg = TestaNulo(campo[3]);
                        multimodalClass.seg.infSeg.CNPJ = TestaNulo(campo[4]);
                        multimodalClass.seg.nApol = TestaNulo(campo[5]);
                        multimodalClass.seg.nAver = TestaNulo(campo[6]);
                    }
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.Any = multimodalClass.GeraXML("modal.xml").DocumentElement;
                }

                // Modal Duto
                if (campo[0].ToUpper() == "DUTO")
                {
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal = new TCTeInfCteInfCTeNormInfModal();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.versaoModal = "4.00";
                    dutoClass.vTar = TestaNulo(campo[1]);
                    dutoClass.dIni = TestaNulo(campo[2]);
                    dutoClass.dFim = TestaNulo(campo[3]);

                    // Optional duct fields use Specified flags. A blank field leaves the element
                    // out; otherwise the value is parsed and flagged.
                    if (TestaNulo(campo[4]) == null)
                    {
                        dutoClass.classDutoSpecified = false;
                    }
                    else
                    {
                        dutoClass.classDutoSpecified = true;
                        dutoClass.classDuto = (dutoClassDuto)Enum.Parse(typeof(dutoClassDuto), campo[4]);
                    }

                    if (TestaNulo(campo[5]) == null)
                    {
                        dutoClass.tpContratacaoSpecified = false;
                    }
                    else
                    {
                        dutoClass.tpContratacaoSpecified = true;
                        dutoClass.tpContratacao = (dutoTpContratacao)Enum.Parse(typeof(dutoTpContratacao), campo[5]);
                    }

                    dutoClass.codPontoEntrada = TestaNulo(campo[6]);
                    dutoClass.codPontoSaida = TestaNulo(campo[7]);
                    dutoClass.nContrato = TestaNulo(campo[8]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infModal.Any = dutoClass.GeraXML("modal.xml").DocumentElement;
                }

                // Veiculos Novos
                if (campo[0].ToUpper() == "VEICNOVOS")
                {
                    // Each vehicle takes the next of the slots INFCTENORM allocated, all fields as
                    // text.
                    pos_veicNovos++;
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).veicNovos[pos_veicNovos] = new TCTeInfCteInfCTeNormVeicNovos();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).veicNovos[pos_veicNovos].chassi = TestaNulo(campo[1]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).veicNovos[pos_veicNovos].cCor = TestaNulo(campo[2]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).veicNovos[pos_veicNovos].xCor = TestaNulo(campo[3]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).veicNovos[pos_veicNovos].cMod = TestaNulo(campo[4]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).veicNovos[pos_veicNovos].vUnit = TestaNulo(campo[5]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).veicNovos[pos_veicNovos].vFrete = TestaNulo(campo[6]);
                }

                // Cobrança
                if (campo[0].ToUpper() == "COBR")
                {
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).cobr = new TCTeInfCteInfCTeNormCobr();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).cobr.fat = new TCTeInfCteInfCTeNormCobrFat();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).cobr.fat.nFat = TestaNulo(campo[1]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).cobr.fat.vOrig = TestaNulo(campo[2]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).cobr.fat.vDesc = TestaNulo(campo[3]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).cobr.fat.vLiq = TestaNulo(campo[4]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).cobr.dup = new TCTeInfCteInfCTeNormCobrDup[100];
                }

                // Cobrança - Duplicatas
                if (campo[0].ToUpper() == "COBRDUP")
                {
                    // Duplicates need COBR earlier in the record, which allocates their 100 slots.
                    pos_dup++;
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).cobr.dup[pos_dup] = new TCTeInfCteInfCTeNormCobrDup();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).cobr.dup[pos_dup].nDup = TestaNulo(campo[1]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).cobr.dup[pos_dup].dVenc = TestaNulo(campo[2]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).cobr.dup[pos_dup].vDup = TestaNulo(campo[3]);
                }

                // Alteração de dados do tomador
                if (campo[0].ToUpper() == "INFCTESUB")
                {
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infCteSub = new TCTeInfCteInfCTeNormInfCteSub();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infCteSub.chCte = TestaNulo(campo[1]);
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infCteSub.indAlteraToma = (TCTeInfCteInfCTeNormInfCteSubIndAlteraToma)Enum.Parse(typeof(TCTeInfCteInfCTeNormInfCteSubIndAlteraToma), campo[2]);
                }

                // Informações Complementares do CT-e de Complemento Globalizado
                if (campo[0].ToUpper() == "INFGLOBALIZADO")
                {
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infGlobalizado = new TCTeInfCteInfCTeNormInfGlobalizado();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infGlobalizado.xObs = TestaNulo(campo[1]);
                }

                // Informações do CTe Multimodal
                if (campo[0].ToUpper() == "INFSERVVINC")
                {
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infServVinc = new TCTeInfCteInfCTeNormInfCTeMultimodal[100];
                }

                // Linked multimodal keys need INFSERVVINC earlier, which allocates their 100
                // slots.
                if (campo[0].ToUpper() == "INFCTEMULTIMODAL")
                {
                    pos_infServVinc++;
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infServVinc[pos_infServVinc] = new TCTeInfCteInfCTeNormInfCTeMultimodal();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCTeNorm).infServVinc[pos_infServVinc].chCTeMultimodal = TestaNulo(campo[1]);
                }
                
                // Informações de Remessa CTe de Complemento
                if (campo[0].ToUpper() == "INFCTECOMP")
                {
                    // A complement CT-e takes the next Items slot after any INFCTENORM and holds
                    // only the complemented key. MontaID is not called on this path, so Id is set
                    // only if an INFCTENORM line was also read.
                    pos_infCteItem++;
                    CTe.infCte.Items[pos_infCteItem] = new TCTeInfCteInfCteComp();
                    (CTe.infCte.Items[pos_infCteItem] as TCTeInfCteInfCteComp).chCTe = TestaNulo(campo[1]);
                }

                // Autoriza o Emitente a Baixar o XML
                if (campo[0].ToUpper() == "AUTXML")
                {
                    // Up to 20 authorised downloaders fit, allocated at IDE. CNPJ wins over CPF,
                    // and with both blank the entry exists with a null Item.
                    pos_autXML++;
                    CTe.infCte.autXML[pos_autXML] = new TCTeInfCteAutXML();
                    if (campo[1].Trim() != "")
                    {
                        CTe.infCte.autXML[pos_autXML].Item = TestaNulo(campo[1]);
                        CTe.infCte.autXML[pos_autXML].ItemElementName = Integrador_CTe.ClassCte.ItemChoiceType7.CNPJ;
                    }
                    else if (campo[2].Trim() != "")
                    {
                        CTe.infCte.autXML[pos_autXML].Item = TestaNulo(campo[2]);
                        CTe.infCte.autXML[pos_autXML].ItemElementName = Integrador_CTe.ClassCte.ItemChoiceType7.CPF;
                    }
                }

                // Informações do Responsável Técnico pela Emissão do CT-e
                if (campo[0].ToUpper() == "INFRESPTEC")
                {
                    // All fields except idCSRT are stored raw, so blanks become empty strings
                    // rather than null.
                    CTe.infCte.infRespTec = new TRespTec();
                    CTe.infCte.infRespTec.CNPJ = campo[1];
                    CTe.infCte.infRespTec.xContato = campo[2];
                    CTe.infCte.infRespTec.email = campo[3];
                    CTe.infCte.infRespTec.fone = campo[4];
                    CTe.infCte.infRespTec.idCSRT = TestaNulo(campo[5]);
                }

                // Reads the next line at the end of the pass. A null return ends the loop.
                Linha = ArquivoTXT.ReadLine();
            }

            ArquivoTXT.Close();

            // Linked payments are dropped as a whole when no PGTOVINC line filled slot 0, so the
            // document carries no empty payment list.
            if(CTe.infCte.pgtoVinc[0] == null)
            {
                CTe.infCte.pgtoVinc = null;
            }

            // The version is set again from XMLSchema, with the same expression as at IDE, right
            // before serialisation.
            CTe.infCte.versao = (CTe.XMLSchema).Substring(CTe.XMLSchema.Length - 8, 4);

            // Both folder helpers receive dhEmi and run before PastaXMLRemessa and PastaXMLRetorno
            // are read below.
            Program.Config.GeraPastaXmlRemessa(CTe.infCte.ide.dhEmi);
            Program.Config.GeraPastaXmlRetorno(CTe.infCte.ide.dhEmi);

            // Gera o XML e salva na pasta Config.PastaXMLRemessa
            xmlCTe = CTe.GeraXML(Program.Config.PastaXMLRemessa + "\\" + CTe.infCte.Id.Substring(3) + "-cte.xml");

            // A null document from GeraXML ends the process with -1 before anything is sent. No
            // result text file is written on this path.
            if (xmlCTe == null)
            {
                Environment.Exit(-1);
            }

            // Transmite o CTe para a SEFAZ
            xmlRetorno = CTe.Conectar(Rotinas.Compacta(xmlCTe));

            // Salva o retorno na pasta Config.PastaXMLRetorno
            if (xmlRetorno != null)
            {
                // The response is saved as <key>-ret.xml. An existing file of that name is first
                // moved to the first free numbered name: with -ret.xml and -ret1.xml present, the
                // old -ret.xml becomes -ret2.xml.
                if (System.IO.File.Exists(Program.Config.PastaXMLRetorno + "\\" + CTe.infCte.Id.Substring(3) + "-ret.xml"))
                {
                    int ret = 1;
                    while (System.IO.File.Exists(Program.Config.PastaXMLRetorno + "\\" + CTe.infCte.Id.Substring(3) + "-ret" + ret.ToString() + ".xml"))
                    {
                        ret = ret + 1;
                    }
                    System.IO.File.Move(Program.Config.PastaXMLRetorno + "\\" + CTe.infCte.Id.Substring(3) + "-ret.xml", Program.Config.PastaXMLRetorno + "\\" + CTe.infCte.Id.Substring(3) + "-ret" + ret.ToString() + ".xml");
                }

                xmlRetorno.Save(Program.Config.PastaXMLRetorno + "\\" + CTe.infCte.Id.Substring(3) + "-ret.xml");
                // The response that was just saved is turned into a TRetCTe for the text output
                // and the distribution step.
                RetCTe = RetCTe.GerarObjeto(xmlRetorno) as TRetCTe;
            }
            else
            {
                // When Conectar returns null, a local response is built instead, with cStat 999,
                // the configured environment and state, and no protocol. The text file then gets
                // an A line and no B line.
                RetCTe.versao = "4.00";
                RetCTe.tpAmb = Program.Config.Ambiente;
                RetCTe.verAplic = "";
                RetCTe.cStat = "999";
                RetCTe.xMotivo = "Falha na comunicação com a SEFAZ";
                RetCTe.cUF = Program.Config.UF;
            }

            // Gera o Arquivo de Saída em formato TXT
            if (System.IO.File.Exists(Program.Config.PastaTXTRetorno + "\\" + ArquivoLote))
            {
                // Cria extensão de 001 a 999
                int j = 1;
                // A previous result file of the same name is renamed to the first free three-digit
                // suffix: with .001 and .002 taken, it becomes .003. Beyond 999, the format simply
                // widens to four digits.
                while (System.IO.File.Exists(Program.Config.PastaTXTRetorno + "\\" + ArquivoLote + "." + String.Format("{0:000}", j)))
                {
                    j = j + 1;
                }
                System.IO.File.Move(Program.Config.PastaTXTRetorno + "\\" + ArquivoLote, Program.Config.PastaTXTRetorno + "\\" + ArquivoLote + "." + String.Format("{0:000}", j));
            }

            // Opened in append mode, but the rename above has moved any old file away, so the
            // result starts empty. The A line records version, environment code, application
            // version, status, reason and state code, each followed by '|'. Encoding.ASCII writes
            // any non-ASCII character, such as an accented letter in xMotivo, as '?'.
            StreamWriter ArquivoTXT_Saida = new StreamWriter(Program.Config.PastaTXTRetorno + "\\" + ArquivoLote, true, Encoding.ASCII);

            //ASSINATURA E LOTE
            Linha = "A|" + RetCTe.versao + "|" + Rotinas.GetXmlEnumAttribute(RetCTe.tpAmb) + "|" + RetCTe.verAplic + "|" + RetCTe.cStat + "|" + RetCTe.xMotivo + "|" + Rotinas.GetXmlEnumAttribute(RetCTe.cUF) + "|";

            //Grava TXT para a resposta do Lote
            ArquivoTXT_Saida.WriteLine(Linha);

            // Se o lote foi processado
            if (RetCTe.protCTe != null)
            {
                //PROTOCOLO
                //Grava TXT para a resposta do processamento do Lote
                if (RetCTe.protCTe.infProt.nProt == null)
                {
                    // Without a protocol number, the B line leaves the protocol, digest and Id
                    // fields empty but keeps their positions. The last field is the nine digits at
                    // offset 25 of the key, where nCT sits in the MontaID layout when the state
                    // and model codes take two digits each. int.Parse drops leading zeros, so
                    // 000000123 becomes 123.
                    Linha = "B|" + RetCTe.protCTe.versao + "|" + Rotinas.GetXmlEnumAttribute(RetCTe.protCTe.infProt.tpAmb) + "|" + RetCTe.protCTe.infProt.verAplic + "|" + RetCTe.protCTe.infProt.chCTe + "|" + RetCTe.protCTe.infProt.dhRecbto.ToString() + "|||" + RetCTe.protCTe.infProt.cStat + "|" + RetCTe.protCTe.infProt.xMotivo + "||" + int.Parse(RetCTe.protCTe.infProt.chCTe.Substring(25, 9)).ToString() + "|";
                }
                else
                {
                    // With a protocol, the B line fills nProt, the Base64 text of the digest bytes
                    // and the protocol Id, in the same field order.
                    Linha = "B|" + RetCTe.protCTe.versao + "|" + Rotinas.GetXmlEnumAttribute(RetCTe.protCTe.infProt.tpAmb) + "|" + RetCTe.protCTe.infProt.verAplic + "|" + RetCTe.protCTe.infProt.chCTe + "|" + RetCTe.protCTe.infProt.dhRecbto.ToString() + "|" + RetCTe.protCTe.infProt.nProt + "|" + Convert.ToBase64String(RetCTe.protCTe.infProt.digVal) + "|" + RetCTe.protCTe.infProt.cStat + "|" + RetCTe.protCTe.infProt.xMotivo + "|" + RetCTe.protCTe.infProt.Id + "|" + int.Parse(RetCTe.protCTe.infProt.chCTe.Substring(25, 9)).ToString() + "|";
                }

                //Grava TXT para a resposta da pasta Retorno
                ArquivoTXT_Saida.WriteLine(Linha);
            }

            ArquivoTXT_Saida.Close();

            // Mensagem de retorno do processamento do CTe
            if (Program.Config.ExibirMensagens)
            {
                if (RetCTe.protCTe != null)
                {
                    // dhRecbto is parsed with DateTime.Parse in the current culture to show the
                    // date and time of receipt. The status shown is the response-level cStat and
                    // xMotivo, not the protocol's.
                    MessageBox.Show("Status " + RetCTe.cStat + " - " + RetCTe.xMotivo + " em " + System.DateTime.Parse(RetCTe.protCTe.infProt.dhRecbto).ToShortDateString() + " as " + System.DateTime.Parse(RetCTe.protCTe.infProt.dhRecbto).ToShortTimeString() + ".", "Recepção de Lote de CT-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Status " + RetCTe.cStat + " - " + RetCTe.xMotivo, "Recepção de Lote de CT-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // The distribution phase starts here. The label is repainted for the same reason as at
            // the start, since the UI thread stays busy.
            lblConectando.Text = "Gerando Arquivos de Distribuição...";
            this.Refresh();

            // lstArquivos feeds DACTE printing and lstArquivosCTe feeds e-mail. Each receives one
            // entry, and only when the CT-e was authorised.
            List<string> lstArquivosCTe = new List<string>();
            lstArquivosCTe.Clear();
            List<string> lstArquivos = new List<string>();
            lstArquivos.Clear();
            string ArquivosXML = "";

            // Gera os arquivos de distribuição (-procCte.xml)
            if (RetCTe.protCTe != null)
            {
                // Only protocol status 100 leads to the distribution file. Any other status leaves
                // both lists empty, so neither printing nor e-mail runs.
                if ((RetCTe.protCTe.infProt != null) && (RetCTe.protCTe.infProt.cStat == "100"))
                {
                    // The processed document pairs the CT-e that BuscaCTe finds for this key with
                    // the protocol from the response. Its version uses the same XMLSchema slice as
                    // the CT-e.
                    cteProc oCteProc = new cteProc();
                    oCteProc.versao = oCteProc.XMLSchema.Substring(oCteProc.XMLSchema.Length - 8, 4);
                    oCteProc.CTe = Rotinas.BuscaCTe(RetCTe.protCTe.infProt.chCTe);
                    oCteProc.protCTe = RetCTe.protCTe;

                    // Recupera a pasta em txt - pois poderá haver troca de configuração
                    Program.Config = Program.Config.GerarObjeto() as TConfig;
                    // The folders are rebuilt from the reloaded configuration, using the first ten
                    // characters of dhEmi, which hold its date part.
                    Program.Config.GeraPastaXmlRemessa(oCteProc.CTe.infCte.ide.dhEmi.Substring(0, 10));

                    // Gravação do arquivo -procCTe.xml
                    ArquivosXML = Program.Config.PastaXMLRemessa + "\\" + RetCTe.protCTe.infProt.nProt + "_v" + oCteProc.XMLSchema.Substring(oCteProc.XMLSchema.Length - 8, 4) + "-procCTe.xml";
                    XmlDocument xmlProc = new XmlDocument();

                    // The file name is nProt, then "_v", the four-character schema version and
                    // "-procCTe.xml". The document from GeraXML is then written to that path
                    // through an XmlTextWriter, whose UTF8Encoding emits no byte order mark.
                    xmlProc = oCteProc.GeraXML(ArquivosXML);
                    XmlTextWriter writer = new XmlTextWriter(ArquivosXML, new UTF8Encoding());
                    xmlProc.WriteTo(writer);
                    writer.Close();

                    // Cria Arquivos para Envio de Emails
                    lstArquivos.Add(RetCTe.protCTe.infProt.chCTe.ToString() + "|" + ArquivosXML + "|N|N|");
                    // The two lists use different field layouts. The e-mail entry has an empty
                    // second field after the key.
                    lstArquivosCTe.Add(oCteProc.protCTe.infProt.chCTe + "||" + ArquivosXML + "|N|N|");
                }
            }

            // Se configuração DACTE e tem um lote
            if (Program.Config.EmitirDACTE && lstArquivos.Count > 0)
            {
                // Se o campo que informa a quantidade de impressão for vazia ou maior que 0
                if (copias.Trim() == "" || (Int32.Parse(copias) > 0))
                {
                    // Printing runs when the copy count is empty or a positive integer. "0" skips
                    // it, and a non-integer makes Int32.Parse throw in the test above.
                    lblConectando.Text = "Imprimindo DACTE's...";
                    this.Refresh();
                    // The copy text is passed on unchanged, empty or not.
                    Rotinas.GeraDacte(lstArquivos, false, TTipoDacte.Normal, copias, false);
                }
            }

            // Se configuração para enviar Emails e alguma emissão com sucesso
            if (Program.Config.EnviarEmails && lstArquivosCTe.Count > 0)
            {
                // E-mails go out only when enabled in the configuration and a CT-e was authorised
                // in this run.
                lblConectando.Text = "Enviando e-mails aos Destinatários...";
                this.Refresh();
                Rotinas.EnviaEmailAutorizacao(lstArquivosCTe, false);
            }

            // The process ends here with exit code -1 as well, so the form never stays open after
            // a run.
            Environment.Exit(-1);
        }

        private string GeraLote()
        {
            Program.Config.UltimoLote = Program.Config.UltimoLote + 1;
            Program.Config.GeraXML();
            return Program.Config.UltimoLote.ToString(); ;
        }

        /// <summary>
        /// Builds the key digits in this order: the state code, the two-digit year and month of
        /// dhEmi (characters 2-3 and 5-6), the issuer document padded to 14 digits, the model code,
        /// the series padded to 3, nCT padded to 9, the emission type, and cCT padded to 8. It then
        /// appends the check digit and adds the "CTe" prefix.
        /// </summary>
        private void MontaID(TCTe CTe)
        {
            // Series, nCT, cCT and the issuer document must be numeric, or Convert.ToInt64 throws.
            // A null issuer document converts to zero and fills 14 zeros.
            CTe.infCte.Id = Rotinas.GetXmlEnumAttribute(CTe.infCte.ide.cUF) +
                            CTe.infCte.ide.dhEmi.Substring(2, 2) +
                            CTe.infCte.ide.dhEmi.Substring(5, 2) +
                            String.Format("{0:00000000000000}", System.Convert.ToInt64(CTe.infCte.emit.Item)) +
                            Rotinas.GetXmlEnumAttribute(CTe.infCte.ide.mod) +
                            String.Format("{0:000}", System.Convert.ToInt64(CTe.infCte.ide.serie)) +
                            String.Format("{0:000000000}", System.Convert.ToInt64(CTe.infCte.ide.nCT)) +
                            Rotinas.GetXmlEnumAttribute(CTe.infCte.ide.tpEmis) +
                            String.Format("{0:00000000}", System.Convert.ToInt64(CTe.infCte.ide.cCT));


            // CalculaDV runs on the digits before the prefix is added, because it converts every
            // character to a number. The digit is also kept in ide.cDV.
            CTe.infCte.ide.cDV = CalculaDV(CTe.infCte.Id);
            CTe.infCte.Id = "CTe" + CTe.infCte.Id + CTe.infCte.ide.cDV;
        }

        /// <summary>
        /// Computes a modulus-11 check digit, applying weights 2 to 9 from the rightmost digit
        /// leftward. Example: "123" gives 3×2 + 2×3 + 1×4 = 16; 16 mod 11 = 5, so the digit is 11 −
        /// 5 = 6. A remainder of 0 or 1 gives "0", so the result is always a single character from
        /// 0 to 9. Any non-digit character makes Convert.ToInt32 throw.
        /// </summary>
        private string CalculaDV(string Chave)
        {
            int peso = 2;
            int soma = 0;

            for (int i = Chave.Length - 1; i >= 0; i--)
            {
                soma = soma + (System.Convert.ToInt32(Chave[i].ToString()) * peso);
                // After weight 9 the cycle restarts at 2, so the ninth digit from the right is
                // weighted 2 again.
                if (peso == 9)
                {
                    peso = 2;
                }
                else
                {
                    peso = peso + 1;
                }

            }
            // Dígito verificador pelo módulo 11

            if ((soma % 11) < 2)
            {
                return "0";
            }
            else
            {
                return System.Convert.ToString((11 - (soma % 11)));
            }
        }

        /// <summary>
        /// Returns null for an empty or all-whitespace field, and otherwise returns the field
        /// unchanged, without trimming, so " A " stays " A ". A null argument would throw on Trim.
        /// Fields from Split are never null. A null result passed to int.Parse, as in the delivery
        /// lines, throws.
        /// </summary>
        private string TestaNulo(string Campo)
        {
            if (Campo.Trim() == "")
            {
                Campo = null;
            }
            return Campo;
        }
    }
}
