/*
 * Builds an inspection report as a static HTML page, with its image and CSS files, in a given
 * folder from an EntradaLaudoSCLV input. GeraHtml turns embedded logo and status images into JPEG
 * bytes through GetBytesFromImage, stores those bytes back on entrada.Documento, and writes them
 * and the optional vehicle photos with the byte-array SaveFile overload. It then fills the layout
 * template's bracketed tags one Replace at a time, and appends a second page listing the inspected
 * items when the report is rejected. Finally it writes the stylesheet, wraps the body in the outer
 * page template and writes that page with the text SaveFile overload. All output files use fixed
 * names that start with filePrefix, so a later call into the same folder overwrites an earlier
 * one.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Drawing;
using GeradorLaudoSclvDominio;
using System.Drawing.Imaging;

namespace GeradorLaudoSclvHtml
{
    public class GeradorHtml
    {
        /// <summary>
        /// Prepended to every output file name: the chassis photo becomes
        /// "sclv_img_foto_chassi.jpg", and the stylesheet, which uses the prefix twice, becomes
        /// "sclv_sclv_css.css".
        /// </summary>
        private readonly string filePrefix = "sclv_";

        /// <summary>
        /// Re-encodes any image as JPEG and returns the encoded bytes; the source format is not
        /// kept, and JPEG carries no transparency.
        /// </summary>
        private byte[] GetBytesFromImage(Image imageIn)
        {
            // The using on imageIn disposes the caller's image when the method returns, so the
            // Image passed in must not be used afterwards.
            using (imageIn)
            using (MemoryStream ms = new MemoryStream())
            {
                imageIn.Save(ms, ImageFormat.Jpeg);
                // ToArray copies only the bytes written, not the stream's whole internal buffer.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes the text with the given encoding to folderPath joined to fileName by a backslash,
        /// and returns that joined path; an existing file of the same name is replaced. If
        /// folderPath already ends in a separator, the result holds a doubled backslash.
        /// </summary>
        private string SaveFile(string content, string folderPath, string fileName, Encoding encoding)
        {
            try
            {
                string filePath = folderPath + "\\" + fileName;

                File.WriteAllText(filePath, content, encoding);

                return filePath;

            }
            catch
            {
                // The bare throw passes any IO or access exception on to the caller with its
                // original stack trace; nothing is cleaned up here.
                throw;
            }
        }

        /// <summary>
        /// Byte overload with the same path rule. File.WriteAllBytes throws ArgumentNullException
        /// when content is null, so the optional photos are checked for null before being passed
        /// here.
        /// </summary>
        private string SaveFile(byte[] content, string folderPath, string fileName)
        {
            try
            {
                string filePath = folderPath + "\\" + fileName;

                File.WriteAllBytes(filePath, content);

                return filePath;

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the full path of the written index page. entrada and its Documento, Vistoria,
        /// Proprietario, Veiculo and ECV parts, plus Servicos, are read without null checks, so
        /// each must be set; ItensVistoriados is read only when the report is rejected.
        /// environmentPath must be an existing folder, because the file writes do not create
        /// directories.
        /// </summary>
        public string GeraHtml(EntradaLaudoSCLV entrada, string environmentPath)
        {
            // Windows-1252 code page, used for both the stylesheet and the HTML page; it covers
            // the accented Portuguese letters in the fixed texts below, such as "Página" and
            // "DIVERGÊNCIA".
            Encoding enc = Encoding.GetEncoding(1252);

            // The names are relative, so the page finds its images only when it sits in the same
            // folder, which the writes below ensure.
            string fotoChassi_file = string.Format("{0}img_foto_chassi.jpg", filePrefix);
            string fotoExtra_file = string.Format("{0}img_foto_extra.jpg", filePrefix);
            string fotoMotor_file = string.Format("{0}img_foto_motor.jpg", filePrefix);
            string fotoTraseira_file = string.Format("{0}img_logo_traseira.jpg", filePrefix);
            string statusVistoria_file = string.Format("{0}img_situacao.jpg", filePrefix);
            string logoDetran_file = string.Format("{0}img_logo_detranba.jpg", filePrefix);
            string logoECV_file = string.Format("{0}img_logo_ecv.jpg", filePrefix);

            /* IMAGENS DO DOCUMENTO E DA VISTORIA */
            entrada.Documento.LogoDETRANBahia = GetBytesFromImage(GeradorLaudoSclvHtml.Properties.Resources.LogoDetranBahia);

            // Aprovado is tested before AprovadoComApontamentos, so if both are true the approved
            // icon is used. The block near the end tests the flags in the same order, which keeps
            // the icon and the status text in agreement. The resulting bytes are stored on
            // entrada.Documento, which changes the caller's object.
            if (entrada.Documento.Aprovado)
            {
                entrada.Documento.IcoStatusVistoria = GetBytesFromImage(GeradorLaudoSclvHtml.Properties.Resources.aprovado);
            }
            else if (entrada.Documento.AprovadoComApontamentos)
            {
                entrada.Documento.IcoStatusVistoria = GetBytesFromImage(GeradorLaudoSclvHtml.Properties.Resources.apontamento);
            }
            else
            {
                entrada.Documento.IcoStatusVistoria = GetBytesFromImage(GeradorLaudoSclvHtml.Properties.Resources.reprovado);
            }
            // The DETRAN logo and the status icon are always written. LogoECV further down has no
            // null check, so entrada.ECV.LogoECV must hold bytes.
            SaveFile(entrada.Documento.LogoDETRANBahia, environmentPath, logoDetran_file);
            SaveFile(entrada.Documento.IcoStatusVistoria, environmentPath, statusVistoria_file);

            // Each photo file is written only when its bytes exist, but its tag is filled with the
            // file name either way, so for a missing photo the page refers to a file this call did
            // not write.
            if (entrada.Vistoria.FotoChassi != null)
            {
                SaveFile(entrada.Vistoria.FotoChassi, environmentPath, fotoChassi_file);
            }

            if (entrada.Vistoria.FotoExtra != null)
            {
                SaveFile(entrada.Vistoria.FotoExtra, environmentPath, fotoExtra_file);
            }

            if (entrada.Vistoria.FotoMotor != null)
            {
                SaveFile(entrada.Vistoria.FotoMotor, environmentPath, fotoMotor_file);
            }

            if (entrada.Vistoria.FotoTraseira != null)
            {
                SaveFile(entrada.Vistoria.FotoTraseira, environmentPath, fotoTraseira_file);
            }

            SaveFile(entrada.ECV.LogoECV, environmentPath, logoECV_file);

            // laudo_sclv is the outer page holding [css_href] and [Conteudo]; laudo_sclv_layout is
            // the report body filled here and placed into [Conteudo] at the end.
            string html = GeradorLaudoSclvHtml.Properties.Resources.laudo_sclv;
            string conteudo_laudo = GeradorLaudoSclvHtml.Properties.Resources.laudo_sclv_layout;

            // Each Replace swaps every occurrence of the tag in the whole string, including text
            // already inserted by earlier calls. A null value removes the tag, so missing fields
            // show as blank.
            conteudo_laudo = conteudo_laudo.Replace("[logoDetranBA]", logoDetran_file);
            conteudo_laudo = conteudo_laudo.Replace("[logo_situacao]", statusVistoria_file);
            conteudo_laudo = conteudo_laudo.Replace("[NumeroLaudoDETRAN]", entrada.Documento.NumeroLaudoDETRAN);
            conteudo_laudo = conteudo_laudo.Replace("[DataHoraVistoria]", entrada.Vistoria.DataHoraVistoria);
            conteudo_laudo = conteudo_laudo.Replace("[DataValidadeLaudo]", entrada.Documento.DataValidade);
            conteudo_laudo = conteudo_laudo.Replace("[NumeroSCLV]", entrada.Documento.NumeroSCLV);

			conteudo_laudo = conteudo_laudo.Replace("[NumeroDENATRAN]", entrada.Documento.NumeroSCLV);

            // Every service adds one copy of the laudo_sclv_servico fragment. For example, two
            // services give two fragments in input order, each with its two columns HTML-encoded,
            // or left empty when the value is null or empty.
            StringBuilder sb_servico = new StringBuilder();
            foreach (Servico servico in entrada.Servicos)
            {
                string htmlServico = GeradorLaudoSclvHtml.Properties.Resources.laudo_sclv_servico;

                htmlServico = htmlServico.Replace("[Servico1]", (!string.IsNullOrEmpty(servico.ServicoColuna1)) ? WebUtility.HtmlEncode(servico.ServicoColuna1) : string.Empty);
                htmlServico = htmlServico.Replace("[Servico2]", (!string.IsNullOrEmpty(servico.ServicoColuna2)) ? WebUtility.HtmlEncode(servico.ServicoColuna2) : string.Empty);
                sb_servico.Append(htmlServico);
            }

            // With no services the builder stays empty and the [SERVICOS] tag is removed.
            if (sb_servico.Length > 0)
            {
                conteudo_laudo = conteudo_laudo.Replace("[SERVICOS]", sb_servico.ToString());
            }
            else
            {
                conteudo_laudo = conteudo_laudo.Replace("[SERVICOS]", "");
            }

            // Free-text fields such as names, addresses and colours go through
            // WebUtility.HtmlEncode, so characters like < or & display as text instead of being
            // read as markup. Identifier fields such as CPF_CNPJ, CEP and Placa are inserted as
            // given.
            conteudo_laudo = conteudo_laudo.Replace("[Nome]", WebUtility.HtmlEncode(entrada.Proprietario.Nome));
            conteudo_laudo = conteudo_laudo.Replace("[Cpf_Cnpj]", entrada.Proprietario.CPF_CNPJ);
            conteudo_laudo = conteudo_laudo.Replace("[Municipio]", WebUtility.HtmlEncode(entrada.Proprietario.Municipio));
            conteudo_laudo = conteudo_laudo.Replace("[Cep]", entrada.Proprietario.CEP);
            conteudo_laudo = conteudo_laudo.Replace("[Endereco]", WebUtility.HtmlEncode(entrada.Proprietario.Endereco));
            conteudo_laudo = conteudo_laudo.Replace("[Uf]", entrada.Proprietario.UF);
            conteudo_laudo = conteudo_laudo.Replace("[Placa]", entrada.Veiculo.Placa);
            conteudo_laudo = conteudo_laudo.Replace("[MarcaModelo]", WebUtility.HtmlEncode(entrada.Veiculo.MarcaModelo));
            conteudo_laudo = conteudo_laudo.Replace("[Cor]", WebUtility.HtmlEncode(entrada.Veiculo.Cor));
            conteudo_laudo = conteudo_laudo.Replace("[AnoFabricacao]", entrada.Veiculo.AnoFabricacao);
            conteudo_laudo = conteudo_laudo.Replace("[TipoVeiculo]", entrada.Veiculo.TipoVeiculo);
            conteudo_laudo = conteudo_laudo.Replace("[EspecieVeiculo]", entrada.Veiculo.Especie);
            conteudo_laudo = conteudo_laudo.Replace("[AnoModelo]", entrada.Veiculo.AnoModelo);
            conteudo_laudo = conteudo_laudo.Replace("[TipoCarroceria]", entrada.Veiculo.Carrocaria);
            conteudo_laudo = conteudo_laudo.Replace("[Combustivel]", entrada.Veiculo.Combustivel);
            conteudo_laudo = conteudo_laudo.Replace("[Categoria]", entrada.Veiculo.Categoria);
            conteudo_laudo = conteudo_laudo.Replace("[Lotacao]", entrada.Veiculo.CapacidadePassageiros);
            conteudo_laudo = conteudo_laudo.Replace("[Potencia]", entrada.Veiculo.Potencia);
            conteudo_laudo = conteudo_laudo.Replace("[CapCarga]", entrada.Veiculo.CapacidadeCarga);
            conteudo_laudo = conteudo_laudo.Replace("[Cmt]", entrada.Veiculo.CMT);
            conteudo_laudo = conteudo_laudo.Replace("[Cilindradas]", entrada.Veiculo.Cilindrada);
            conteudo_laudo = conteudo_laudo.Replace("[Pbt]", entrada.Veiculo.PBT);
            conteudo_laudo = conteudo_laudo.Replace("[Eixos]", entrada.Veiculo.NumeroEixos);
            conteudo_laudo = conteudo_laudo.Replace("[NumeroMotor]", entrada.Vistoria.NumeroMotor);
            conteudo_laudo = conteudo_laudo.Replace("[Km]", entrada.Vistoria.Km);
            conteudo_laudo = conteudo_laudo.Replace("[Chassi]", entrada.Vistoria.NumeroChassi);
            conteudo_laudo = conteudo_laudo.Replace("[NumeroLacre]", entrada.Vistoria.NumeroLacre);
            conteudo_laudo = conteudo_laudo.Replace("[VinRegravado]", entrada.Vistoria.VinRegravado);
            conteudo_laudo = conteudo_laudo.Replace("[ApontamentoPlacaLacre]", entrada.Vistoria.ApontamentoPlacaLacre);
            conteudo_laudo = conteudo_laudo.Replace("[ParaBrisaTrincado]", entrada.Vistoria.ParaBrisaTrincado);

            // Defaults to a single space; when a message exists, its text is encoded and wrapped
            // in a red div.
            string msg_placa_lacre = " ";

            if (!string.IsNullOrEmpty(entrada.Vistoria.MensagemApontamentoPlacaLacre))
            {
                msg_placa_lacre = "<div class='content_line' style='color:red; font-size: 12px'>" + WebUtility.HtmlEncode(entrada.Vistoria.MensagemApontamentoPlacaLacre) + "</div>";
            }

            conteudo_laudo = conteudo_laudo.Replace("[MsgApontamentoPlacaLacre]", msg_placa_lacre);
            conteudo_laudo = conteudo_laudo.Replace("[FotoTraseira]", fotoTraseira_file);
            conteudo_laudo = conteudo_laudo.Replace("[FotoChassi]", fotoChassi_file);
            conteudo_laudo = conteudo_laudo.Replace("[FotoMotor]", fotoMotor_file);
            conteudo_laudo = conteudo_laudo.Replace("[LegendaFotoExtra]", WebUtility.HtmlEncode(entrada.Documento.RotuloFotoExtra));
            conteudo_laudo = conteudo_laudo.Replace("[FotoExtra]", fotoExtra_file);
            conteudo_laudo = conteudo_laudo.Replace("[LogoEcv]", logoECV_file);
            conteudo_laudo = conteudo_laudo.Replace("[EcvRazaoSocial]", WebUtility.HtmlEncode(entrada.ECV.RazaoSocial));
            conteudo_laudo = conteudo_laudo.Replace("[EcvCnpj]", entrada.ECV.CNPJ);
            conteudo_laudo = conteudo_laudo.Replace("[EcvEndereco]", WebUtility.HtmlEncode(entrada.ECV.Endereco));
            conteudo_laudo = conteudo_laudo.Replace("[EcvPortaria]", WebUtility.HtmlEncode(entrada.ECV.Portaria));
            conteudo_laudo = conteudo_laudo.Replace("[EcvLabelValidadePortaria]", WebUtility.HtmlEncode(entrada.ECV.LabelValidadePortaria));
            conteudo_laudo = conteudo_laudo.Replace("[EcvValidadePortaria]", entrada.ECV.ValidadePortaria);
            conteudo_laudo = conteudo_laudo.Replace("[EcvMunicipio]", WebUtility.HtmlEncode(entrada.ECV.Municipio));
            conteudo_laudo = conteudo_laudo.Replace("[EcvUf]", entrada.ECV.UF);
            conteudo_laudo = conteudo_laudo.Replace("[EcvCep]", entrada.ECV.CEP);
            conteudo_laudo = conteudo_laudo.Replace("[EcvTelefone]", entrada.ECV.Telefone);
            conteudo_laudo = conteudo_laudo.Replace("[Observacoes]", WebUtility.HtmlEncode(entrada.Vistoria.Observacoes));
            conteudo_laudo = conteudo_laudo.Replace("[NomeVistoriador]", WebUtility.HtmlEncode(entrada.Vistoria.NomeVistoriador));
            conteudo_laudo = conteudo_laudo.Replace("[MatriculaVistoriador]", entrada.Vistoria.MatriculaVistoriador);
            conteudo_laudo = conteudo_laudo.Replace("[NumeroUGC]", entrada.Documento.NumeroUGC);
            conteudo_laudo = conteudo_laudo.Replace("[DataHoraEmissao]", entrada.Documento.DataHoraEmissao);
            // Each flag turns into a fixed label or an empty string, so these tags never remain in
            // the page.
            conteudo_laudo = conteudo_laudo.Replace("[ProcureDetran]", (entrada.Documento.ProcureDETRAN ? "PROCURE O DETRAN" : string.Empty));
            conteudo_laudo = conteudo_laudo.Replace("[DivergenciaDados]", (entrada.Documento.DiveregenciaDados ? "POR DIVERGÊNCIA DE DADOS" : string.Empty));
            conteudo_laudo = conteudo_laudo.Replace("[Restricoes]", (entrada.Documento.VeiculoComRestricoes ? "VEÍCULO COM RESTRIÇÕES" : string.Empty));
            conteudo_laudo = conteudo_laudo.Replace("[DivergenciaBin]", (entrada.Documento.DiveregenciaDadosBIN ? "(*) Dados diferentes dos consultados na BIN" : string.Empty));
            // These tags contain spaces and, for DIFÍCIL ACESSO, an accented letter; they must
            // match the layout resource text exactly, or the tag stays visible.
            conteudo_laudo = conteudo_laudo.Replace("[X PLAQUETA]", (entrada.Vistoria.Plaqueta ? "[X] PLAQUETA" : string.Empty));
            conteudo_laudo = conteudo_laudo.Replace("[X RECALL]", (entrada.Vistoria.Recall ? "[X] RECALL" : string.Empty));
            conteudo_laudo = conteudo_laudo.Replace("[X DIFÍCIL ACESSO]", (entrada.Vistoria.DificilAcesso ? "[X] DIFÍCIL ACESSO" : string.Empty));

            // The page count depends on the outcome. Approved and approved-with-notes reports are
            // one page, while a rejected one gets a second page built from
            // laudo_sclv_reprovado_layout.
            if (entrada.Documento.Aprovado)
            {
                conteudo_laudo = conteudo_laudo.Replace("[Situacao]", "APROVADO");
                conteudo_laudo = conteudo_laudo.Replace("[SituacaoStyle]", "aprovado");
                conteudo_laudo = conteudo_laudo.Replace("[page_count]", "Página 1 de 1");
            }
            else if (entrada.Documento.AprovadoComApontamentos)
            {
                conteudo_laudo = conteudo_laudo.Replace("[Situacao]", "APROVADO COM APONTAMENTOS");
                conteudo_laudo = conteudo_laudo.Replace("[SituacaoStyle]", "aprovadoComApontamentos");
                conteudo_laudo = conteudo_laudo.Replace("[page_count]", "Página 1 de 1");
            }
            else
            {
                conteudo_laudo = conteudo_laudo.Replace("[Situacao]", "REPROVADO");
                conteudo_laudo = conteudo_laudo.Replace("[SituacaoStyle]", "reprovado");
                conteudo_laudo = conteudo_laudo.Replace("[page_count]", "Página 1 de 2");

                // The second page repeats the header fields of the first. Here PROCURE O DETRAN is
                // wrapped in a div with class reproved_text instead of being inserted as bare
                // text.
                string conteudo_reprovado = GeradorLaudoSclvHtml.Properties.Resources.laudo_sclv_reprovado_layout;
                conteudo_reprovado = conteudo_reprovado.Replace("[page_count]", "Página 2 de 2");
                conteudo_reprovado = conteudo_reprovado.Replace("[Situacao]", "REPROVADO");
                conteudo_reprovado = conteudo_reprovado.Replace("[SituacaoStyle]", "reprovado");
                conteudo_reprovado = conteudo_reprovado.Replace("[logoDetranBA]", logoDetran_file);
                conteudo_reprovado = conteudo_reprovado.Replace("[logo_situacao]", statusVistoria_file);

                conteudo_reprovado = conteudo_reprovado.Replace("[NumeroLaudoDETRAN]", entrada.Documento.NumeroLaudoDETRAN);
                conteudo_reprovado = conteudo_reprovado.Replace("[DataHoraVistoria]", entrada.Vistoria.DataHoraVistoria);
                conteudo_reprovado = conteudo_reprovado.Replace("[DataValidadeLaudo]", entrada.Documento.DataValidade);
                conteudo_reprovado = conteudo_reprovado.Replace("[NumeroSCLV]", entrada.Documento.NumeroSCLV);

				conteudo_reprovado = conteudo_reprovado.Replace("[NumeroDENATRAN]", entrada.Documento.NumeroSCLV);

                conteudo_reprovado = conteudo_reprovado.Replace("[NumeroUGC]", entrada.Documento.NumeroUGC);
                conteudo_reprovado = conteudo_reprovado.Replace("[DataHoraEmissao]", entrada.Documento.DataHoraEmissao);
                conteudo_reprovado = conteudo_reprovado.Replace("[ProcureDetran]", (entrada.Documento.ProcureDETRAN ? "<div class='reproved_text'>PROCURE O DETRAN</div>" : string.Empty));
                conteudo_reprovado = conteudo_reprovado.Replace("[DivergenciaDados]", (entrada.Documento.DiveregenciaDados ? "POR DIVERGÊNCIA DE DADOS" : string.Empty));
                conteudo_reprovado = conteudo_reprovado.Replace("[Restricoes]", (entrada.Documento.VeiculoComRestricoes ? "VEÍCULO COM RESTRIÇÕES" : string.Empty));


                // Each inspected group gets one grey header row, followed by one row per test
                // item, with six cells per row. For example, two groups with three items each
                // produce 2 + 6 = 8 table rows.
                StringBuilder sbGrupoItens = new StringBuilder();
                foreach (var item in entrada.ItensVistoriados)
                {
                    sbGrupoItens.AppendLine("<tr style='background: #BEBEBE'>");
                    sbGrupoItens.AppendLine("<td style='border-bottom: 1px solid'>" + item.Codigo + "</td>");
                    sbGrupoItens.AppendLine("<td style='border-bottom: 1px solid'>" + WebUtility.HtmlEncode(item.NomeGrupo) + "</td>");
                    sbGrupoItens.AppendLine("<td style='border: 1px solid'></td>");
                    sbGrupoItens.AppendLine("<td style='border: 1px solid'></td>");
                    sbGrupoItens.AppendLine("<td style='border: 1px solid'></td>");
                    sbGrupoItens.AppendLine("<td style='padding: 0px 4px;border-bottom: 1px solid'></td>");
                    sbGrupoItens.AppendLine("</tr>");

                    foreach (var itemT in item.ItensTeste)
                    {
                        sbGrupoItens.AppendLine("<tr>");
                        sbGrupoItens.AppendLine("<td style='border-bottom: 1px solid'>" + itemT.CodigoItem + "</td>");
                        sbGrupoItens.AppendLine("<td style='border-bottom: 1px solid'>" + WebUtility.HtmlEncode(itemT.NomeItem) + "</td>");
                        // An X marks each true flag. The three columns are filled independently,
                        // so several or none can be marked.
                        sbGrupoItens.AppendLine("<td style='text-align: center; border: 1px solid'>" + (itemT.Aprovado ? "X" : string.Empty) + "</td>");
                        sbGrupoItens.AppendLine("<td style='text-align: center; border: 1px solid'>" + (itemT.Reprovado ? "X" : string.Empty) + "</td>");
                        sbGrupoItens.AppendLine("<td style='text-align: center; border: 1px solid'>" + (itemT.NaoAplicavel ? "X" : string.Empty) + "</td>");
                        sbGrupoItens.AppendLine("<td style='padding: 0px 4px; border-bottom: 1px solid'>" + WebUtility.HtmlEncode(itemT.Condicao) + "</td>");
                        sbGrupoItens.AppendLine("</tr>");
                    }
                }

                conteudo_reprovado = conteudo_reprovado.Replace("[ItensReprovados]", sbGrupoItens.ToString());

                // The rejection page is appended after the first page, separated by a line break,
                // and both go into [Conteudo] as one body.
                conteudo_laudo = string.Format("{0}<br/>{1}", conteudo_laudo, conteudo_reprovado);
            }

            // "{0}{0}" repeats the prefix, giving "sclv_sclv_css.css". The same name is written to
            // disk and set in [css_href], so the two stay in step.
            string cssFileName = string.Format("{0}{0}css.css", filePrefix);

            SaveFile(GeradorLaudoSclvHtml.Properties.Resources.laudo_sclv_style, environmentPath, cssFileName, enc);

            html = html.Replace("[css_href]", cssFileName);
            html = html.Replace("[Conteudo]", conteudo_laudo);

            // The page is written last, after every file it references, and its full path, such as
            // folder\sclv_index.html, is the method's return value.
            return SaveFile(html, environmentPath, string.Format("{0}index.html", filePrefix), enc);
        }
    }
}
