/*
 * One checked item inside a group. The three bools pick the column that gets an "X"; each sample
 * sets just one of them.
 */
namespace GeradorLaudoSclvDominio
{
    public class ItemTeste
    {
        public string CodigoItem { get; set; }
        public string NomeItem { get; set; }
        public string Condicao { get; set; }
        public bool Aprovado { get; set; }
        public bool Reprovado { get; set; }
        public bool NaoAplicavel { get; set; }
    }
}
