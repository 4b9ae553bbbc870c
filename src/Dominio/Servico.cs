/*
 * One row of the services table, with two side-by-side cells; either cell may be empty.
 */
namespace GeradorLaudoSclvDominio
{
    public class Servico
    {
        public string ServicoColuna1 { get; set; }
        public string ServicoColuna2 { get; set; }
    }
}
