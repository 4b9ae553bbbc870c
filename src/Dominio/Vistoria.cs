/*
 * Data gathered at the inspection: photo bytes, three checkbox-style flags, and free-text findings
 * and identifiers kept as preformatted strings.
 */
namespace GeradorLaudoSclvDominio
{
    public class Vistoria
    {
        /// <summary>
        /// In the tests, non-null photo bytes are copied unchanged into a .jpg-named file, and a
        /// null photo produces no file.
        /// </summary>
        public byte[] FotoChassi { get; set; }
        public byte[] FotoExtra { get; set; }
        public byte[] FotoMotor { get; set; }
        public byte[] FotoTraseira { get; set; }
        /// <summary>
        /// When true, the tests expect markers such as "[X] PLAQUETA", "[X] RECALL" and "[X]
        /// DIFÍCIL ACESSO" in the page.
        /// </summary>
        public bool Plaqueta { get; set; }
        public bool Recall { get; set; }
        public bool DificilAcesso { get; set; }
        public string DataHoraVistoria { get; set; }
        public string NumeroMotor { get; set; }
        public string Km { get; set; }
        public string NumeroChassi { get; set; }
        public string NumeroLacre { get; set; }
        public string VinRegravado { get; set; }
        public string ApontamentoPlacaLacre { get; set; }
        public string ParaBrisaTrincado { get; set; }
        /// <summary>
        /// When non-empty, this message is HTML-encoded and shown in red on its own content_line;
        /// an empty string omits that line entirely.
        /// </summary>
        public string MensagemApontamentoPlacaLacre { get; set; }
        public string Observacoes { get; set; }
        public string NomeVistoriador { get; set; }
        public string MatriculaVistoriador { get; set; }
    }
}
