/*
 * Identity of the inspection station that issues the report. LabelValidadePortaria carries the
 * caption text printed before ValidadePortaria, and LogoECV holds raw image bytes.
 */
namespace GeradorLaudoSclvDominio
{
    public class ECV
    {
        public byte[] LogoECV { get; set; }
        public string RazaoSocial { get; set; }
        public string CNPJ { get; set; }
        public string Endereco { get; set; }
        public string Portaria { get; set; }
        public string LabelValidadePortaria { get; set; }
        public string ValidadePortaria { get; set; }
        public string Municipio { get; set; }
        public string UF { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
    }
}
