/*
 * Vehicle registration data. Every field is a string, so values with units and separators, such as
 * "1,50 t" or "58.230", pass through exactly as supplied; nothing here parses or checks them.
 */
namespace GeradorLaudoSclvDominio
{
    public class Veiculo
    {
        public string Placa { get; set; }
        public string MarcaModelo { get; set; }
        public string Cor { get; set; }
        public string AnoFabricacao { get; set; }
        public string TipoVeiculo { get; set; }
        public string Especie { get; set; }
        public string AnoModelo { get; set; }
        public string Carrocaria { get; set; }
        public string Combustivel { get; set; }
        public string Categoria { get; set; }
        public string CapacidadePassageiros { get; set; }
        public string Potencia { get; set; }
        public string CapacidadeCarga { get; set; }
        public string CMT { get; set; }
        public string Cilindrada { get; set; }
        public string PBT { get; set; }
        public string NumeroEixos { get; set; }
    }
}
