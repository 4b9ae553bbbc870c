/*
 * Owner identification and address for the report. Every field is a preformatted string that is
 * printed as supplied.
 */
namespace GeradorLaudoSclvDominio
{
    public class Proprietario
    {
        public string Nome { get; set; }
        public string CPF_CNPJ { get; set; }
        public string Municipio { get; set; }
        public string CEP { get; set; }
        public string Endereco { get; set; }
        public string UF { get; set; }
    }
}
