/*
 * Enumerations for values in the CT-e XML. For every member with an XmlEnumAttribute, the
 * serialized text is the listed digits and the underlying number equals them, so an int cast and
 * XmlSerializer always agree on the member. TUf has no such attribute and is written by member
 * name. TTipoDacte carries no serialization attributes at all.
 */
namespace Integrador_CTe
{
    /// <summary>
    /// Ambiente (tpAmb).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TAmb
    {
        /// <summary>
        /// XmlSerializer writes and reads the attribute text, not the name. The accented names can
        /// be renamed without changing the XML, but the string "1" and the value 1 must change
        /// together.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Produção = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Homologação = 2
    }

    /// <summary>
    /// Código IBGE da UF do emitente.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCodUfIBGE
    {
        /// <summary>
        /// Each code appears in the attribute, in the value and again as the name's suffix. Codes
        /// between them are absent (18 to 20, 30, 34, 36 to 40, 44 to 49 and so on), so a cUF such
        /// as 34 fails to deserialize into this type, because XmlSerializer throws on text that no
        /// member declares.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Rondônia_11 = 11,
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Acre_12 = 12,
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        Amazonas_13 = 13,
        [System.Xml.Serialization.XmlEnumAttribute("14")]
        Roraima_14 = 14,
        [System.Xml.Serialization.XmlEnumAttribute("15")]
        Pará_15 = 15,
        [System.Xml.Serialization.XmlEnumAttribute("16")]
        Amapá_16 = 16,
        [System.Xml.Serialization.XmlEnumAttribute("17")]
        Tocantins_17 = 17,
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Maranhão_21 = 21,
        [System.Xml.Serialization.XmlEnumAttribute("22")]
        Piauí_22 = 22,
        [System.Xml.Serialization.XmlEnumAttribute("23")]
        Ceará_23 = 23,
        [System.Xml.Serialization.XmlEnumAttribute("24")]
        Rio_Grande_do_Norte_24 = 24,
        [System.Xml.Serialization.XmlEnumAttribute("25")]
        Paraíba_25 = 25,
        [System.Xml.Serialization.XmlEnumAttribute("26")]
        Pernambuco_26 = 26,
        [System.Xml.Serialization.XmlEnumAttribute("27")]
        Alagoas_27 = 27,
        [System.Xml.Serialization.XmlEnumAttribute("28")]
        Sergipe_28 = 28,
        [System.Xml.Serialization.XmlEnumAttribute("29")]
        Bahia_29 = 29,
        [System.Xml.Serialization.XmlEnumAttribute("31")]
        Minas_Gerais_31 = 31,
        [System.Xml.Serialization.XmlEnumAttribute("32")]
        Espírito_Santo_32 = 32,
        [System.Xml.Serialization.XmlEnumAttribute("33")]
        Rio_de_Janeiro_33 = 33,
        [System.Xml.Serialization.XmlEnumAttribute("35")]
        São_Paulo_35 = 35,
        [System.Xml.Serialization.XmlEnumAttribute("41")]
        Paraná_41 = 41,
        [System.Xml.Serialization.XmlEnumAttribute("42")]
        Santa_Catarina_42 = 42,
        [System.Xml.Serialization.XmlEnumAttribute("43")]
        Rio_Grande_do_Sul_43 = 43,
        [System.Xml.Serialization.XmlEnumAttribute("50")]
        Mato_Grosso_do_Sul_50 = 50,
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        Mato_Grosso_51 = 51,
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        Goiás_52 = 52,
        [System.Xml.Serialization.XmlEnumAttribute("53")]
        Distrito_Federal_53 = 53
    }

    /// <summary>
    /// Código do órgão que recebe o evento (UF IBGE, 90 SUFRAMA, 91 Ambiente Nacional, 93..96).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCOrgaoIBGE
    {
        /// <summary>
        /// These are the 27 state codes of TCodUfIBGE again, here named only ItemNN after the code,
        /// followed by six codes that belong to no state; 33 members in all.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11 = 11,
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12 = 12,
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        Item13 = 13,
        [System.Xml.Serialization.XmlEnumAttribute("14")]
        Item14 = 14,
        [System.Xml.Serialization.XmlEnumAttribute("15")]
        Item15 = 15,
        [System.Xml.Serialization.XmlEnumAttribute("16")]
        Item16 = 16,
        [System.Xml.Serialization.XmlEnumAttribute("17")]
        Item17 = 17,
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Item21 = 21,
        [System.Xml.Serialization.XmlEnumAttribute("22")]
        Item22 = 22,
        [System.Xml.Serialization.XmlEnumAttribute("23")]
        Item23 = 23,
        [System.Xml.Serialization.XmlEnumAttribute("24")]
        Item24 = 24,
        [System.Xml.Serialization.XmlEnumAttribute("25")]
        Item25 = 25,
        [System.Xml.Serialization.XmlEnumAttribute("26")]
        Item26 = 26,
        [System.Xml.Serialization.XmlEnumAttribute("27")]
        Item27 = 27,
        [System.Xml.Serialization.XmlEnumAttribute("28")]
        Item28 = 28,
        [System.Xml.Serialization.XmlEnumAttribute("29")]
        Item29 = 29,
        [System.Xml.Serialization.XmlEnumAttribute("31")]
        Item31 = 31,
        [System.Xml.Serialization.XmlEnumAttribute("32")]
        Item32 = 32,
        [System.Xml.Serialization.XmlEnumAttribute("33")]
        Item33 = 33,
        [System.Xml.Serialization.XmlEnumAttribute("35")]
        Item35 = 35,
        [System.Xml.Serialization.XmlEnumAttribute("41")]
        Item41 = 41,
        [System.Xml.Serialization.XmlEnumAttribute("42")]
        Item42 = 42,
        [System.Xml.Serialization.XmlEnumAttribute("43")]
        Item43 = 43,
        [System.Xml.Serialization.XmlEnumAttribute("50")]
        Item50 = 50,
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        Item51 = 51,
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        Item52 = 52,
        [System.Xml.Serialization.XmlEnumAttribute("53")]
        Item53 = 53,
        /// <summary>
        /// Codes 90, 91 and 93 to 96 follow the states. 92 is not declared, so a cOrgao of 92 can
        /// neither be written from nor read into this type.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("90")]
        Item90 = 90,
        [System.Xml.Serialization.XmlEnumAttribute("91")]
        Item91 = 91,
        [System.Xml.Serialization.XmlEnumAttribute("93")]
        Item93 = 93,
        [System.Xml.Serialization.XmlEnumAttribute("94")]
        Item94 = 94,
        [System.Xml.Serialization.XmlEnumAttribute("95")]
        Item95 = 95,
        [System.Xml.Serialization.XmlEnumAttribute("96")]
        Item96 = 96
    }

    /// <summary>
    /// Tipo de emissão da configuração; 2, 3 e 4 são as contingências que TObjetoBase.AssinarCTes trata.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TEmis
    {
        /// <summary>
        /// Value and serialized digit match, so (int)TEmis gives the tpEmis digit directly; for
        /// example, ContingenciaScan gives 3.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Normal = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        ContingenciaOffline = 2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        ContingenciaScan = 3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        ContingenciaDpec = 4
    }

    /// <summary>
    /// Sigla da UF.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TUf
    {
        /// <summary>
        /// There is no XmlEnumAttribute here, so XmlSerializer writes the member name itself and
        /// these names must keep their exact spelling. Values are implicit, counting from 0 in
        /// declaration order: AC is 0, TO is 26, and EX, placed after the alphabetical run, is 27.
        /// Inserting a member shifts every later value.
        /// </summary>
        AC,
        AL,
        AM,
        AP,
        BA,
        CE,
        DF,
        ES,
        GO,
        MA,
        MG,
        MS,
        MT,
        PA,
        PB,
        PE,
        PI,
        PR,
        RJ,
        RN,
        RO,
        RR,
        RS,
        SC,
        SE,
        SP,
        TO,
        EX
    }

    /// <summary>
    /// This enum has no Serializable or XmlType attribute and its values are implicit, so Normal is
    /// 0 and CCe is 1.
    /// </summary>
    public enum TTipoDacte
    {
        Normal,
        CCe
    }

    /// <summary>
    /// Tipo do evento (tpEvento).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TTipoEvento
    {
        /// <summary>
        /// These are six-digit event codes, and the numbers fit in int. Text read from XML such as
        /// "110111" maps to Cancelamento, while an event code not listed here fails to deserialize.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("110110")]
        CCe = 110110,
        [System.Xml.Serialization.XmlEnumAttribute("110111")]
        Cancelamento = 110111
    }
}
