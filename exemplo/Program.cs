/*
 * Command-line demo that fills one complete report input with fixed sample data and passes it to
 * GeraHtml together with an output folder, then prints whatever GeraHtml returns. The first
 * argument names the folder, which is created before generation. The optional second argument sets
 * the status flags on Documento. A blank 160x60 PNG is built in memory and used as the station
 * logo bytes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using GeradorLaudoSclvDominio;
using GeradorLaudoSclvHtml;

namespace Exemplo
{
    public static class Program
    {
        // Uso: exemplo <pasta> [aprovado|apontamentos|reprovado]
        public static void Main(string[] args)
        {
            // The folder argument is required: with no arguments, args[0] throws
            // IndexOutOfRangeException before anything is written.
            string pasta = args[0];
            // Matching is exact and case-sensitive. "aprovado" sets Aprovado and "apontamentos"
            // sets AprovadoComApontamentos. Any other text, such as "reprovado" or "Aprovado",
            // leaves both false, which the tests show renders a failed report.
            string situacao = args.Length > 1 ? args[1] : "aprovado";
            // The tests show GeraHtml throws an IOException when the folder is missing, so it is
            // created first; CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(pasta);

            // Logo da ECV de exemplo: uma imagem vazia (transparente).
            byte[] logoECV;
            using (Bitmap logo = new Bitmap(160, 60))
            using (MemoryStream ms = new MemoryStream())
            {
                // The PNG is saved while the stream is still open. ToArray copies the bytes out
                // before the using blocks dispose both objects.
                logo.Save(ms, ImageFormat.Png);
                logoECV = ms.ToArray();
            }

            // The photos and the two Documento images are left null; the tests show that a null
            // photo produces no file in the folder.
            EntradaLaudoSCLV entrada = new EntradaLaudoSCLV
            {
                Documento = new Documento
                {
                    Aprovado = situacao == "aprovado",
                    AprovadoComApontamentos = situacao == "apontamentos",
                    NumeroLaudoDETRAN = "2026000123",
                    NumeroSCLV = "SCLV-000987",
                    DataValidade = "13/01/2027",
                    RotuloFotoExtra = "Painel",
                    NumeroUGC = "UGC-015",
                    DataHoraEmissao = "13/12/2026 10:30"
                },
                Vistoria = new Vistoria
                {
                    DataHoraVistoria = "13/12/2026 09:45",
                    NumeroMotor = "CFZ123456",
                    Km = "58.230",
                    NumeroChassi = "9BWAB45U0FT012345",
                    NumeroLacre = "BA-778899",
                    VinRegravado = "NÃO",
                    ApontamentoPlacaLacre = "SEM APONTAMENTO",
                    ParaBrisaTrincado = "NÃO",
                    Observacoes = "Veículo em bom estado geral.",
                    NomeVistoriador = "Carlos Almeida",
                    MatriculaVistoriador = "V-1042"
                },
                ECV = new ECV
                {
                    LogoECV = logoECV,
                    RazaoSocial = "Vistoria Exemplo Ltda",
                    CNPJ = "11.222.333/0001-44",
                    Endereco = "Av. Sete de Setembro, 100",
                    Portaria = "123/2025",
                    LabelValidadePortaria = "Validade da portaria:",
                    ValidadePortaria = "31/12/2027",
                    Municipio = "Salvador",
                    UF = "BA",
                    CEP = "40060-000",
                    Telefone = "(71) 3000-0000"
                },
                Proprietario = new Proprietario
                {
                    Nome = "Ana Pereira",
                    CPF_CNPJ = "123.456.789-09",
                    Municipio = "Salvador",
                    CEP = "40140-000",
                    Endereco = "Rua das Flores, 25",
                    UF = "BA"
                },
                Veiculo = new Veiculo
                {
                    Placa = "PJA1B23",
                    MarcaModelo = "VW/GOL 1.0",
                    Cor = "BRANCA",
                    AnoFabricacao = "2015",
                    TipoVeiculo = "AUTOMÓVEL",
                    Especie = "PASSAGEIRO",
                    AnoModelo = "2015",
                    Carrocaria = "NÃO APLICÁVEL",
                    Combustivel = "ÁLCOOL/GASOLINA",
                    Categoria = "PARTICULAR",
                    CapacidadePassageiros = "5",
                    Potencia = "76 CV",
                    CapacidadeCarga = "0,40 t",
                    CMT = "1,50 t",
                    Cilindrada = "999",
                    PBT = "1,40 t",
                    NumeroEixos = "2"
                },
                Servicos = new List<Servico>
                {
                    new Servico { ServicoColuna1 = "Transferência de propriedade", ServicoColuna2 = "Mudança de município" },
                    new Servico { ServicoColuna1 = "Alteração de cor", ServicoColuna2 = "" }
                },
                ItensVistoriados = new List<ItemVistoriado>
                {
                    new ItemVistoriado
                    {
                        // In the tests, the group and item rows appear only in a failed report, on
                        // a second page ("Página 2 de 2"). An approved report shows "Página 1 de
                        // 1", and a report with apontamentos omits the item names.
                        Codigo = "01",
                        NomeGrupo = "Sistema de iluminação",
                        ItensTeste = new List<ItemTeste>
                        {
                            new ItemTeste { CodigoItem = "01.1", NomeItem = "Farol baixo", Aprovado = true, Condicao = "Funcionando" },
                            new ItemTeste { CodigoItem = "01.2", NomeItem = "Lanterna traseira", Reprovado = true, Condicao = "Lente quebrada" }
                        }
                    }
                }
            };

            // In the tests, the returned value is the path of sclv_index.html inside the folder,
            // written next to the image files and the stylesheet.
            Console.WriteLine(new GeradorHtml().GeraHtml(entrada, pasta));
        }
    }
}
