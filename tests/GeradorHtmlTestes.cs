/*
 * xUnit tests that run GeraHtml end to end. Each test builds a fully populated input with
 * NovaEntrada, writes the report through Gera into a temporary folder, and inspects the files and
 * HTML produced. The tests pin down the output file names, the status wording and page count for
 * each combination of Aprovado and AprovadoComApontamentos, the notices tied to the boolean flags,
 * HTML encoding of free text, and the exception for a missing folder. Dispose deletes the folder
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using GeradorLaudoSclvDominio;
using Xunit;

namespace GeradorLaudoSclvHtml.Testes
{
    public class GeradorHtmlTestes : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own GUID-named
        /// folder and never sees another test's files.
        /// </summary>
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "sclv_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Matches a bracketed placeholder of at least two word characters or spaces, such as
        /// "[Nome]". "[X]" has only one character inside, so the flag markers do not trip it.
        /// </summary>
        private static readonly Regex marcadorDosModelos = new Regex(@"\[\w[\w ]+\]");

        /// <summary>
        /// Deletes the folder recursively with everything GeraHtml wrote. The existence check
        /// covers PastaInexistenteLancaExcecao, which never creates the folder.
        /// </summary>
        public void Dispose()
        {
            if (Directory.Exists(pasta))
                Directory.Delete(pasta, true);
        }

        /// <summary>
        /// The single flags parameter switches all four Documento notices and all three Vistoria
        /// checkboxes together, so the tests check them as one set.
        /// </summary>
        private static EntradaLaudoSCLV NovaEntrada(bool aprovado = true, bool apontamentos = false, bool flags = false)
        {
            return new EntradaLaudoSCLV
            {
                Documento = new Documento { Aprovado = aprovado, AprovadoComApontamentos = apontamentos, NumeroLaudoDETRAN = "LD-77", NumeroSCLV = "SC-42", DataValidade = "12/01/2027", RotuloFotoExtra = "Painel", NumeroUGC = "UGC-9", DataHoraEmissao = "13/12/2026 10:00", ProcureDETRAN = flags, DiveregenciaDados = flags, VeiculoComRestricoes = flags, DiveregenciaDadosBIN = flags },
                Vistoria = new Vistoria { FotoChassi = new byte[] { 1, 2, 3 }, FotoMotor = new byte[] { 4 }, FotoTraseira = new byte[] { 5 }, Plaqueta = flags, Recall = flags, DificilAcesso = flags, DataHoraVistoria = "13/12/2026 09:00", NumeroMotor = "MOT123", Km = "45000", NumeroChassi = "9BWZZZ377VT004251", NumeroLacre = "L-555", VinRegravado = "NÃO", ApontamentoPlacaLacre = "OK", ParaBrisaTrincado = "NÃO", Observacoes = "Sem observações", NomeVistoriador = "João Silva", MatriculaVistoriador = "M-321" },
                ECV = new ECV { LogoECV = new byte[] { 6 }, RazaoSocial = "Vistorias Bahia Ltda", CNPJ = "12.345.678/0001-90", Endereco = "Rua A, 10", Portaria = "P-1", LabelValidadePortaria = "Validade:", ValidadePortaria = "31/12/2027", Municipio = "Salvador", UF = "BA", CEP = "40000-000", Telefone = "(71) 3333-4444" },
                Proprietario = new Proprietario { Nome = "Maria Souza", CPF_CNPJ = "123.456.789-00", Municipio = "Feira de Santana", CEP = "44000-000", Endereco = "Av. B, 20", UF = "BA" },
                Veiculo = new Veiculo { Placa = "ABC1D23", MarcaModelo = "VW/GOL", Cor = "PRATA", AnoFabricacao = "2015", TipoVeiculo = "AUTOMOVEL", Especie = "PASSAGEIRO", AnoModelo = "2016", Carrocaria = "NENHUMA", Combustivel = "FLEX", Categoria = "PARTICULAR", CapacidadePassageiros = "5", Potencia = "80CV", CapacidadeCarga = "0,4", CMT = "1,5", Cilindrada = "1000", PBT = "1,4", NumeroEixos = "2" },
                Servicos = new List<Servico> { new Servico { ServicoColuna1 = "Transferência", ServicoColuna2 = "Mudança de cor" } },
                ItensVistoriados = new List<ItemVistoriado> { new ItemVistoriado { Codigo = "G1", NomeGrupo = "Iluminação", ItensTeste = new List<ItemTeste> { new ItemTeste { CodigoItem = "G1.1", NomeItem = "Farol", Reprovado = true, Condicao = "Queimado" } } } }
            };
        }

        /// <summary>
        /// Creates the folder first, because GeraHtml throws when it is missing. The page is then
        /// read as Windows-1252, matching the charset the first test finds declared in the page.
        /// </summary>
        private string Gera(EntradaLaudoSCLV entrada)
        {
            Directory.CreateDirectory(pasta);
            string pagina = new GeradorHtml().GeraHtml(entrada, pasta);
            Assert.Equal(Path.Combine(pasta, "sclv_index.html"), pagina.Replace('\\', '/'));
            return File.ReadAllText(pagina, Encoding.GetEncoding(1252));
        }

        [Fact]
        public void LaudoAprovadoEscritoNaPasta()
        {
            string html = Gera(NovaEntrada());

            foreach (string arquivo in new[] { "sclv_img_logo_detranba.jpg", "sclv_img_situacao.jpg", "sclv_img_foto_chassi.jpg", "sclv_img_foto_motor.jpg", "sclv_img_logo_traseira.jpg", "sclv_sclv_css.css" })
                Assert.True(File.Exists(Path.Combine(pasta, arquivo)), arquivo);
            // The chassi photo bytes must come back byte for byte, showing the input is written
            // without any image conversion.
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(pasta, "sclv_img_foto_chassi.jpg")));
            // Entities are decoded so that accented values such as "Página" and "João Silva"
            // match, whether or not the page escapes them.
            string texto = WebUtility.HtmlDecode(html);
            foreach (string valor in new[] { "APROVADO", "Página 1 de 1", "charset=windows-1252", "href=\"sclv_sclv_css.css\"", "src=\"sclv_img_situacao.jpg\"", "LD-77", "SC-42", "Maria Souza", "9BWZZZ377VT004251", "João Silva", "Transferência", "Mudança de cor", "Vistorias Bahia Ltda", "Painel", "ABC1D23" })
                Assert.Contains(valor, texto);
            // These checks run on the raw HTML. With Aprovado true and no apontamentos, no failed
            // or apontamentos wording may appear anywhere.
            Assert.DoesNotContain("REPROVADO", html);
            Assert.DoesNotContain("APONTAMENTOS", html);
            Assert.DoesNotMatch(marcadorDosModelos, html);
        }

        [Fact]
        public void SituacaoAprovadoComApontamentosEReprovado()
        {
            string html = Gera(NovaEntrada(aprovado: false, apontamentos: true));
            Assert.Contains("class=\"aprovadoComApontamentos\"", html);
            Assert.Contains("APROVADO COM APONTAMENTOS", html);
            // The inspected items must not be listed in a report with apontamentos.
            Assert.DoesNotContain("Farol", html);

            // Both flags are false here, so the report is failed and spreads over two pages, the
            // second holding the item table.
            html = WebUtility.HtmlDecode(Gera(NovaEntrada(aprovado: false)));
            Assert.Contains("class=\"reprovado\"", html);
            Assert.Contains("Página 1 de 2", html);
            Assert.Contains("Página 2 de 2", html);
            // The group row has a grey background, with the group code and name in its first two
            // cells.
            Assert.Matches(new Regex(@"<tr style='background: #BEBEBE'>\s*<td[^>]*>G1</td>\s*<td[^>]*>Iluminação</td>"), html);
            // The cell order is code, name, then three mark columns, then condition. Reprovado
            // puts the "X" in the middle mark column, with empty cells on either side.
            Assert.Matches(new Regex(@"<td[^>]*>G1\.1</td>\s*<td[^>]*>Farol</td>\s*<td[^>]*></td>\s*<td[^>]*>X</td>\s*<td[^>]*></td>\s*<td[^>]*>Queimado</td>"), html);
            Assert.DoesNotMatch(marcadorDosModelos, html);
        }

        [Fact]
        public void MarcacoesLigadasEDesligadas()
        {
            // These are the seven texts expected for the seven flags that NovaEntrada's flags
            // parameter sets together.
            string[] textos = { "PROCURE O DETRAN", "POR DIVERGÊNCIA DE DADOS", "VEÍCULO COM RESTRIÇÕES", "(*) Dados diferentes dos consultados na BIN", "[X] PLAQUETA", "[X] RECALL", "[X] DIFÍCIL ACESSO" };
            string html = Gera(NovaEntrada(flags: true));
            foreach (string texto in textos)
                Assert.Contains(texto, html);
            html = Gera(NovaEntrada(aprovado: false, flags: true));
            // In a failed report, the "procure" notice is placed inside the reproved_text div.
            Assert.Contains("<div class='reproved_text'>PROCURE O DETRAN</div>", html);

            // With every flag false, none of the seven texts may appear.
            html = Gera(NovaEntrada());
            foreach (string texto in textos)
                Assert.DoesNotContain(texto, html);
        }

        [Fact]
        public void FotoNulaNaoEGravada()
        {
            Gera(NovaEntrada());
            // FotoExtra is never set by NovaEntrada, so its file must be absent.
            Assert.False(File.Exists(Path.Combine(pasta, "sclv_img_foto_extra.jpg")));
        }

        [Fact]
        public void MensagemApontamentoPlacaLacre()
        {
            EntradaLaudoSCLV entrada = NovaEntrada();
            // Both free-text fields contain markup, to show that the text is HTML-encoded rather
            // than inserted raw.
            entrada.Vistoria.MensagemApontamentoPlacaLacre = "Lacre <b>rompido</b> & solto";
            entrada.Vistoria.Observacoes = "<script>alert(1)</script>";
            string html = Gera(entrada);
            Assert.Contains("<div class='content_line' style='color:red; font-size: 12px'>Lacre &lt;b&gt;rompido&lt;/b&gt; &amp; solto</div>", html);
            Assert.Contains("&lt;script&gt;alert(1)&lt;/script&gt;", html);

            // An empty message must remove the whole line, and content_line must then appear
            // nowhere in the page.
            entrada.Vistoria.MensagemApontamentoPlacaLacre = "";
            Assert.DoesNotContain("content_line", Gera(entrada));
        }

        [Fact]
        public void PastaInexistenteLancaExcecao()
        {
            // This test calls GeraHtml directly and skips Gera, so the folder is never created.
            // ThrowsAny also accepts IOException subclasses such as DirectoryNotFoundException.
            Assert.ThrowsAny<IOException>(() => new GeradorHtml().GeraHtml(NovaEntrada(), pasta));
        }
    }
}
