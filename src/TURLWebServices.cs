/*
 * Resolves the six CT-e web service addresses that a caller needs for one state and one
 * environment. The parameterized constructor parses its three string arguments into the
 * TCodUfIBGE, TAmb and TEmis enums, then chooses one branch by state and, inside it, one
 * sub-branch by environment, writing all six addresses into the backing fields. Mato Grosso, Mato
 * Grosso do Sul, Minas Gerais and Paraná get their own hosts, São Paulo, Amapá, Roraima and
 * Pernambuco share the São Paulo hosts, and every other state falls through to the shared SVRS
 * hosts. The six properties expose the resolved values, and callers may overwrite them afterwards.
 */
using System;


namespace Integrador_CTe
{
    /// <summary>
    /// Holds one resolved set of endpoints; nothing keeps the six values consistent after
    /// construction, so a setter can change one address without touching the others.
    /// </summary>
    class TURLWebServices
    {
        /// <summary>
        /// Backing fields for the properties below; they are null after the parameterless
        /// constructor, and after the parameterized one they are never null unless a setter assigns
        /// null.
        /// </summary>
        private string CTeRecepcaoSincField;
        private string CTeConsultaProtocoloField;
        private string CTeStatusServicoField;
        private string CTeRecepcaoEventoField;
        private string CTeRecepcaoOSField;
        private string CTeRecepcaoGTVeField;

        /// <summary>
        /// Runs none of the lookup logic and leaves every address null, so a caller using this form
        /// must assign each property it intends to read.
        /// </summary>
        public TURLWebServices()
        {

        }
        /// <summary>
        /// Each argument must name a member of its enum, spelled exactly as declared with accents
        /// and suffix, or be a numeric string; Enum.Parse throws ArgumentNullException on null and
        /// ArgumentException on an empty or unknown name, so a bad pUF, pAmbiente or pTipoEmissao
        /// aborts construction before any address is chosen.
        /// </summary>
        public TURLWebServices(string pUF, string pAmbiente, string pTipoEmissao)
        {

            // Clearing every address to an empty string first means no property can be left null
            // by any branch, which matters where a branch publishes no address for a service.
            this.CTeRecepcaoSinc = "";
            this.CTeConsultaProtocolo = "";
            this.CTeStatusServico = "";
            this.CTeRecepcaoEvento = "";
            this.CTeRecepcaoOS = "";
            this.CTeRecepcaoGTVe = "";

            // A numeric string is accepted by Enum.Parse even when no member has that value, and
            // such a value matches none of the named states below, so it falls through to the
            // final else branch.
            TCodUfIBGE vUf = (TCodUfIBGE)System.Enum.Parse(typeof(TCodUfIBGE), pUF);
            TAmb vAmbiente = (TAmb)System.Enum.Parse(typeof(TAmb), pAmbiente);
            TEmis vTEmis = (TEmis)System.Enum.Parse(typeof(TEmis), pTipoEmissao);

            // Each state branch tests only for TAmb.Produção, so any other environment value that
            // parses, not just homologation, selects the homologation hosts.
            if (vUf == TCodUfIBGE.Mato_Grosso_51)
            {
                // Example: pUF "Mato_Grosso_51" with pAmbiente "Produção" lands here and fills all
                // six addresses with this state's production endpoints.
                if (vAmbiente == TAmb.Produção)
                {
                    this.CTeRecepcaoSinc = "https://cte.sefaz.mt.gov.br/ctews2/services/CTeRecepcaoSincV4";
                    this.CTeConsultaProtocolo = "https://cte.sefaz.mt.gov.br/ctews2/services/CTeConsultaV4";
                    this.CTeStatusServico = "https://cte.sefaz.mt.gov.br/ctews2/services/CTeStatusServicoV4";
                    this.CTeRecepcaoEvento = "https://cte.sefaz.mt.gov.br/ctews2/services/CTeRecepcaoEventoV4";
                    this.CTeRecepcaoOS = "https://cte.sefaz.mt.gov.br/ctews/services/CTeRecepcaoOSV4";
                    this.CTeRecepcaoGTVe = "https://cte.sefaz.mt.gov.br/ctews2/services/CTeRecepcaoGTVeV4";
                }
                else
                {
                    this.CTeRecepcaoSinc = "https://homologacao.sefaz.mt.gov.br/ctews2/services/CTeRecepcaoSincV4";
                    this.CTeConsultaProtocolo = "https://homologacao.sefaz.mt.gov.br/ctews2/services/CTeConsultaV4";
                    this.CTeStatusServico = "https://homologacao.sefaz.mt.gov.br/ctews2/services/CTeStatusServicoV4";
                    this.CTeRecepcaoEvento = "https://homologacao.sefaz.mt.gov.br/ctews2/services/CTeRecepcaoEventoV4";
                    this.CTeRecepcaoOS = "https://homologacao.sefaz.mt.gov.br/ctews/services/CTeRecepcaoOSV4";
                    this.CTeRecepcaoGTVe = "https://homologacao.sefaz.mt.gov.br/ctews2/services/CTeRecepcaoGTVeV4";
                }
            }
            else if (vUf == TCodUfIBGE.Mato_Grosso_do_Sul_50)
            {
                // Mato Grosso do Sul production publishes all six services on one host under a
                // single path.
                if (vAmbiente == TAmb.Produção)
                {
                    this.CTeRecepcaoSinc = "https://producao.cte.ms.gov.br/ws/CTeRecepcaoSincV4";
                    this.CTeConsultaProtocolo = "https://producao.cte.ms.gov.br/ws/CTeConsultaV4";
                    this.CTeStatusServico = "https://producao.cte.ms.gov.br/ws/CTeStatusServicoV4";
                    this.CTeRecepcaoEvento = "https://producao.cte.ms.gov.br/ws/CTeRecepcaoEventoV4";
                    this.CTeRecepcaoOS = "https://producao.cte.ms.gov.br/ws/CTeRecepcaoOSV4";
                    this.CTeRecepcaoGTVe = "https://producao.cte.ms.gov.br/ws/CTeRecepcaoGTVeV4";
                }
                else
                {
                    this.CTeRecepcaoSinc = "https://homologacao.cte.ms.gov.br/ws/CTeRecepcaoSincV4";
                    this.CTeConsultaProtocolo = "https://homologacao.cte.ms.gov.br/ws/CTeConsultaV4";
                    this.CTeStatusServico = "https://homologacao.cte.ms.gov.br/ws/CTeStatusServicoV4";
                    this.CTeRecepcaoEvento = "https://homologacao.cte.ms.gov.br/ws/CTeRecepcaoEventoV4";
                    // In homologation this state sets no OS or GTVe address, so these two are
                    // empty strings; a caller must check for the empty string before sending
                    // either kind of request.
                    this.CTeRecepcaoOS = "";
                    this.CTeRecepcaoGTVe = "";
                }
            }
            else if (vUf == TCodUfIBGE.Minas_Gerais_31)
            {
                // Minas Gerais uses separate production and homologation hosts with the same path
                // layout, so only the host differs between the two sub-branches.
                if (vAmbiente == TAmb.Produção)
                {
                    this.CTeRecepcaoSinc = "https://cte.fazenda.mg.gov.br/cte/services/CTeRecepcaoSincV4";
                    this.CTeConsultaProtocolo = "https://cte.fazenda.mg.gov.br/cte/services/CTeConsultaV4";
                    this.CTeStatusServico = "https://cte.fazenda.mg.gov.br/cte/services/CTeStatusServicoV4";
                    this.CTeRecepcaoEvento = "https://cte.fazenda.mg.gov.br/cte/services/CTeRecepcaoEventoV4";
                    this.CTeRecepcaoOS = "https://cte.fazenda.mg.gov.br/cte/services/CTeRecepcaoOSV4";
                    this.CTeRecepcaoGTVe = "https://cte.fazenda.mg.gov.br/cte/services/CTeRecepcaoGTVeV4";
                }
                else
                {
                    this.CTeRecepcaoSinc = "https://hcte.fazenda.mg.gov.br/cte/services/CTeRecepcaoSincV4";
                    this.CTeConsultaProtocolo = "https://hcte.fazenda.mg.gov.br/cte/services/CTeConsultaV4";
                    this.CTeStatusServico = "https://hcte.fazenda.mg.gov.br/cte/services/CTeStatusServicoV4";
                    this.CTeRecepcaoEvento = "https://hcte.fazenda.mg.gov.br/cte/services/CTeRecepcaoEventoV4";
                    this.CTeRecepcaoOS = "https://hcte.fazenda.mg.gov.br/cte/services/CTeRecepcaoOSV4";
                    this.CTeRecepcaoGTVe = "https://hcte.fazenda.mg.gov.br/cte/services/CTeRecepcaoGTVeV4";
                }
            }
            else if (vUf == TCodUfIBGE.Paraná_41)
            {
                // Paraná follows the same pattern, with every service under one shared path on its
                // production or homologation host.
                if (vAmbiente == TAmb.Produção)
                {
                    this.CTeRecepcaoSinc = "https://cte.fazenda.pr.gov.br/cte4/CTeRecepcaoSincV4";
                    this.CTeConsultaProtocolo = "https://cte.fazenda.pr.gov.br/cte4/CTeConsultaV4";
                    this.CTeStatusServico = "https://cte.fazenda.pr.gov.br/cte4/CTeStatusServicoV4";
                    this.CTeRecepcaoEvento = "https://cte.fazenda.pr.gov.br/cte4/CTeRecepcaoEventoV4";
                    this.CTeRecepcaoOS = "https://cte.fazenda.pr.gov.br/cte4/CTeRecepcaoOSV4";
                    this.CTeRecepcaoGTVe = "https://cte.fazenda.pr.gov.br/cte4/CTeRecepcaoGTVeV4";
                }
                else
                {
                    this.CTeRecepcaoSinc = "https://homologacao.cte.fazenda.pr.gov.br/cte4/CTeRecepcaoSincV4";
                    this.CTeConsultaProtocolo = "https://homologacao.cte.fazenda.pr.gov.br/cte4/CTeConsultaV4";
                    this.CTeStatusServico = "https://homologacao.cte.fazenda.pr.gov.br/cte4/CTeStatusServicoV4";
                    this.CTeRecepcaoEvento = "https://homologacao.cte.fazenda.pr.gov.br/cte4/CTeRecepcaoEventoV4";
                    this.CTeRecepcaoOS = "https://homologacao.cte.fazenda.pr.gov.br/cte4/CTeRecepcaoOSV4";
                    this.CTeRecepcaoGTVe = "https://homologacao.cte.fazenda.pr.gov.br/cte4/CTeRecepcaoGTVeV4";
                }
            }
            //São Paulo, Amapá, Roraima, Pernambuco
            else if (vUf == TCodUfIBGE.São_Paulo_35 || vUf == TCodUfIBGE.Amapá_16 || vUf == TCodUfIBGE.Roraima_14 || vUf == TCodUfIBGE.Pernambuco_26)
            {
                // São Paulo, Amapá, Roraima and Pernambuco are tested together and all receive the
                // São Paulo endpoints, so a change here affects all four states.
                if (vAmbiente == TAmb.Produção)
                {
                    this.CTeRecepcaoSinc = "https://nfe.fazenda.sp.gov.br/CTeWS/WS/CTeRecepcaoSincV4.asmx";
                    this.CTeConsultaProtocolo = "https://nfe.fazenda.sp.gov.br/CTeWS/WS/CTeConsultaV4.asmx";
                    this.CTeStatusServico = "https://nfe.fazenda.sp.gov.br/CTeWS/WS/CTeStatusServicoV4.asmx";
                    this.CTeRecepcaoEvento = "https://nfe.fazenda.sp.gov.br/CTeWS/WS/CTeRecepcaoEventoV4.asmx";
                    this.CTeRecepcaoOS = "https://nfe.fazenda.sp.gov.br/CTeWS/WS/CTeRecepcaoOSV4.asmx";
                    this.CTeRecepcaoGTVe = "https://nfe.fazenda.sp.gov.br/CTeWS/WS/CTeRecepcaoGTVeV4.asmx";
                }
                else
                {
                    // Example: pUF "Amapá_16" with pAmbiente set to any parsed value other than
                    // "Produção" reaches this sub-branch and gets the São Paulo homologation
                    // addresses for all six services.
                    this.CTeRecepcaoSinc = "https://homologacao.nfe.fazenda.sp.gov.br/CTeWS/WS/CTeRecepcaoSincV4.asmx";
                    this.CTeConsultaProtocolo = "https://homologacao.nfe.fazenda.sp.gov.br/CTeWS/WS/CTeConsultaV4.asmx";
                    this.CTeStatusServico = "https://homologacao.nfe.fazenda.sp.gov.br/CTeWS/WS/CTeStatusServicoV4.asmx";
                    this.CTeRecepcaoEvento = "https://homologacao.nfe.fazenda.sp.gov.br/CTeWS/WS/CTeRecepcaoEventoV4.asmx";
                    this.CTeRecepcaoOS = "https://homologacao.nfe.fazenda.sp.gov.br/CTeWS/WS/CTeRecepcaoOSV4.asmx";
                    this.CTeRecepcaoGTVe = "https://homologacao.nfe.fazenda.sp.gov.br/CTeWS/WS/CTeRecepcaoGTVeV4.asmx";
                }
            }
            else//Outros Estados
            {
                // Any state not matched above gets the shared SVRS addresses; because the chain is
                // tested in order, a state that needs its own hosts must be given an else-if
                // before this final branch.
                if (vAmbiente == TAmb.Produção)
                {
                    this.CTeRecepcaoSinc = "https://cte.svrs.rs.gov.br/ws/CTeRecepcaoSincV4/CTeRecepcaoSincV4.asmx";
                    this.CTeConsultaProtocolo = "https://cte.svrs.rs.gov.br/ws/CTeConsultaV4/CTeConsultaV4.asmx";
                    this.CTeStatusServico = "https://cte.svrs.rs.gov.br/ws/CTeStatusServicoV4/CTeStatusServicoV4.asmx";
                    this.CTeRecepcaoEvento = "https://cte.svrs.rs.gov.br/ws/CTeRecepcaoEventoV4/CTeRecepcaoEventoV4.asmx";
                    this.CTeRecepcaoOS = "https://cte.svrs.rs.gov.br/ws/CTeRecepcaoOSV4/CTeRecepcaoOSV4.asmx";
                    this.CTeRecepcaoGTVe = "https://cte.svrs.rs.gov.br/ws/CTeRecepcaoGTVeV4/CTeRecepcaoGTVeV4.asmx";
                }
                else
                {
                    this.CTeRecepcaoSinc = "https://cte-homologacao.svrs.rs.gov.br/ws/CTeRecepcaoSincV4/CTeRecepcaoSincV4.asmx";
                    this.CTeConsultaProtocolo = "https://cte-homologacao.svrs.rs.gov.br/ws/CTeConsultaV4/CTeConsultaV4.asmx";
                    this.CTeStatusServico = "https://cte-homologacao.svrs.rs.gov.br/ws/CTeStatusServicoV4/CTeStatusServicoV4.asmx";
                    this.CTeRecepcaoEvento = "https://cte-homologacao.svrs.rs.gov.br/ws/CTeRecepcaoEventoV4/CTeRecepcaoEventoV4.asmx";
                    this.CTeRecepcaoOS = "https://cte-homologacao.svrs.rs.gov.br/ws/CTeRecepcaoOSV4/CTeRecepcaoOSV4.asmx";
                    this.CTeRecepcaoGTVe = "https://cte-homologacao.svrs.rs.gov.br/ws/CTeRecepcaoGTVeV4/CTeRecepcaoGTVeV4.asmx";
                }
            }
        }

        /// <summary>
        /// Address used for synchronous CT-e submission; a plain pass-through with no validation,
        /// so assigning it overrides the constructor's lookup.
        /// </summary>
        public string CTeRecepcaoSinc
        {
            get
            {
                return this.CTeRecepcaoSincField;
            }
            set
            {
                this.CTeRecepcaoSincField = value;
            }
        }

        /// <summary>
        /// Address used to query the protocol of a submitted CT-e; assigning it replaces the
        /// resolved value without touching the other five.
        /// </summary>
        public string CTeConsultaProtocolo
        {
            get
            {
                return this.CTeConsultaProtocoloField;
            }
            set
            {
                this.CTeConsultaProtocoloField = value;
            }
        }

        /// <summary>
        /// Address used to check service status; the setter accepts any string, including null or
        /// empty, without checking it.
        /// </summary>
        public string CTeStatusServico
        {
            get
            {
                return this.CTeStatusServicoField;
            }
            set
            {
                this.CTeStatusServicoField = value;
            }
        }

        /// <summary>
        /// Address used to send CT-e events; like the others, it reflects whatever was last
        /// assigned, either by the constructor or by a caller.
        /// </summary>
        public string CTeRecepcaoEvento
        {
            get
            {
                return this.CTeRecepcaoEventoField;
            }
            set
            {
                this.CTeRecepcaoEventoField = value;
            }
        }

        /// <summary>
        /// Address used for CT-e OS submission; it holds an empty string for Mato Grosso do Sul
        /// homologation, so callers should test it before use.
        /// </summary>
        public string CTeRecepcaoOS
        {
            get
            {
                return this.CTeRecepcaoOSField;
            }
            set
            {
                this.CTeRecepcaoOSField = value;
            }
        }

        /// <summary>
        /// Address used for GTV-e submission; it is empty in the same Mato Grosso do Sul
        /// homologation case as the OS address, and the same check applies.
        /// </summary>
        public string CTeRecepcaoGTVe
        {
            get
            {
                return this.CTeRecepcaoGTVeField;
            }
            set
            {
                this.CTeRecepcaoGTVeField = value;
            }
        }
    }
}
