namespace Integrador_CTe
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.fornecedor.example/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("lotedacte", Namespace = "http://www.fornecedor.example/dacte", IsNullable = false)]
    public class TLoteDacte
    {

        private TDacte[] dacteField;

        [System.Xml.Serialization.XmlElementAttribute("dacte")]
        public TDacte[] dacte
        {
            get
            {
                return this.dacteField;
            }
            set
            {
                this.dacteField = value;
            }
        }

        public void GeraXML()
        {

            System.Xml.XmlTextWriter tw = new System.Xml.XmlTextWriter(System.Windows.Forms.Application.StartupPath + @"\Dacte.xml", new System.Text.UTF8Encoding());
            tw.Formatting = System.Xml.Formatting.Indented;
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(this.GetType());
            xs.Serialize(tw,
                         this);
            //Atividade: Fecha a stream de escrita do objeto no disco
            tw.Close();

        }
    }
}
