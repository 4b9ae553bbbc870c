/*
 * Bundles every section of one report into the single argument GeraHtml takes; Program and the
 * tests set all seven properties.
 */
using System.Collections.Generic;

namespace GeradorLaudoSclvDominio
{
    public class EntradaLaudoSCLV
    {
        public Documento Documento { get; set; }
        public Vistoria Vistoria { get; set; }
        public ECV ECV { get; set; }
        public Proprietario Proprietario { get; set; }
        public Veiculo Veiculo { get; set; }
        public List<Servico> Servicos { get; set; }
        public List<ItemVistoriado> ItensVistoriados { get; set; }
    }
}
