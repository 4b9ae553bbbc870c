/*
 * A named group of checked items, rendered in the tests as a grey header row followed by its
 * items.
 */
using System.Collections.Generic;

namespace GeradorLaudoSclvDominio
{
    public class ItemVistoriado
    {
        public string Codigo { get; set; }
        public string NomeGrupo { get; set; }
        public List<ItemTeste> ItensTeste { get; set; }
    }
}
