/*
 * Header data of one report: status flags, identification numbers, and dates held as preformatted
 * strings that are shown as given, plus two image byte arrays.
 */
namespace GeradorLaudoSclvDominio
{
    public class Documento
    {
        public byte[] LogoDETRANBahia { get; set; }
        public byte[] IcoStatusVistoria { get; set; }
        /// <summary>
        /// With Aprovado alone, the tests expect APROVADO; with AprovadoComApontamentos alone,
        /// APROVADO COM APONTAMENTOS; with neither, a failed two-page report.
        /// </summary>
        public bool Aprovado { get; set; }
        public bool AprovadoComApontamentos { get; set; }
        public bool ProcureDETRAN { get; set; }
        public bool DiveregenciaDados { get; set; }
        public bool VeiculoComRestricoes { get; set; }
        public bool DiveregenciaDadosBIN { get; set; }
        public string NumeroLaudoDETRAN { get; set; }
        public string DataValidade { get; set; }
        public string NumeroSCLV { get; set; }
        public string RotuloFotoExtra { get; set; }
        public string NumeroUGC { get; set; }
        public string DataHoraEmissao { get; set; }
    }
}
