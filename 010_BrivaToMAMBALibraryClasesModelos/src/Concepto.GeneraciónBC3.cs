/*
 * Builds the FIEBDC-3 (BC3) export text for one concept and reads pliego sections back from an
 * imported row. GenerarCódigo writes the concept code and entity code pair,
 * GenerarLíneasParamétricas writes the quoted block of parametric lines, and GenerarPartidas
 * writes one decomposition line per parent, with its yield and its measurement rows.
 * GenerarSecciónDePliego works the other way: it splits a '|'-delimited row into type/section
 * pairs and adds a SecciónDePliego for each pair whose type exists. The writers replace '\\' and
 * '|' in exported values with '?', and all of them read the owning Documento for the root chapter,
 * general data and decimal settings.
 */
namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using BrivaTo.MAMBA.Collections.Clases.Modelos;
    using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
    using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
    using BrivaTo.MAMBA.Library.Interfaces;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using NLog;

    /// <summary>
    /// La clase que define un concepto de obra.
    /// </summary>
    public partial class Concepto : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeImagen
    {
        /// <summary>
        /// Returns an empty string when there is no Entidad or the target version is older than
        /// FIEBDC3_2016; otherwise it returns two quoted fields, each closed by ';'. The concept's
        /// first Códigos entry is read with First(), which throws if the concept has no codes.
        /// </summary>
        private string GenerarCódigo(Versión versión, bool añadirCapítulo = false)
        {
            if (this.Entidad == null || versión < Versión.FIEBDC3_2016)
            {
                return string.Empty;
            }

            var códigoBuilder = new System.Text.StringBuilder();
            códigoBuilder.Append("\"");
            // A code suffix of two backslash characters is added only when añadirCapítulo is set,
            // the concept is a chapter and it is the document's CapítuloRaiz. For example, a root
            // chapter coded "OBRA" with añadirCapítulo set is written as "OBRA\\", and any other
            // chapter as "OBRA".
            códigoBuilder.Append(this.Códigos.First().Valor.Replace('\\', '?').Replace('|', '?') + (añadirCapítulo && EsCapítulo ? (this.Documento.Conceptos.CapítuloRaiz != this ? string.Empty : "\\\\") : string.Empty) + "\"");
            códigoBuilder.Append(";");
            códigoBuilder.Append("\"");
            // Entidad.Código gets the same '\\' and '|' replacement as the concept code, so
            // neither value can add extra separators to the record.
            códigoBuilder.Append(this.Entidad.Código.Replace('\\', '?').Replace('|', '?') + "\"");
            códigoBuilder.Append(";");
            return códigoBuilder.ToString();
        }

        /// <summary>
        /// Produces output only for a parametric concept that has at least one parametric line. The
        /// result is the quoted concept code, with the same root-chapter suffix as GenerarCódigo,
        /// and then every line on its own row. The closing quote follows the last line, and the
        /// block always ends with a newline.
        /// </summary>
        private string GenerarLíneasParamétricas(Versión versión, bool añadirCapítulo = false)
        {
            if (this.EsParamétrico && this.LíneasParamétricas.Any())
            {
                var códigoBuilder = new System.Text.StringBuilder();
                códigoBuilder.Append("\"");
                códigoBuilder.Append(this.Códigos.First().Valor.Replace('\\', '?').Replace('|', '?') + (añadirCapítulo && EsCapítulo ? (this.Documento.Conceptos.CapítuloRaiz != this ? string.Empty : "\\\\") : string.Empty) + "\"" + Environment.NewLine);
                // The loop stops one short of the last line because that line is written
                // separately with the closing quote attached. With a single line the loop does not
                // run at all.
                for (int i = 0; i < this.LíneasParamétricas.Count - 1; i++)
                {
                    códigoBuilder.Append(this.LíneasParamétricas[i].ToString() + Environment.NewLine);
                }

                códigoBuilder.Append(this.LíneasParamétricas.Last().ToString() + "\"" + Environment.NewLine);
                return códigoBuilder.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Writes one line for each parent concept that has a decomposition, then joins the lines
        /// with newlines. Each line holds the parent code, this concept's code, the position, the
        /// yield, the measurement rows and a closing '!' field. It returns an empty string when no
        /// such parent exists.
        /// </summary>
        private string GenerarPartidas(Versión versión, bool añadirCapítulo = false)
        {
            var conceptos = this.ConceptosPadre.Where(c => c.Descomposición.Any()).ToList();
            if (conceptos.Any())
            {
                var códigoBuilder = new System.Text.StringBuilder();
                // Only the N format is used below, so the number settings are the ones that apply:
                // '.' as the decimal mark and no grouping. 1234.5 with "N2" becomes "1234.50", not
                // "1,234.50".
                System.Globalization.NumberFormatInfo numberFo = new System.Globalization.NumberFormatInfo()
                {
                    NumberDecimalSeparator = ".",
                    CurrencyDecimalSeparator = ",",
                    NumberGroupSeparator = string.Empty,
                    CurrencyGroupSeparator = string.Empty,
                };
                foreach (var conceptoPadre in conceptos)
                {
                    // This takes the first entry whose ConceptoHijo is this concept. It throws if
                    // the parent's decomposition has entries but none of them points here.
                    var d = conceptoPadre.Descomposición.First(dd => dd.ConceptoHijo == this);
                    códigoBuilder.Append("~");
                    códigoBuilder.Append(conceptoPadre.Códigos.First().Valor.Replace('\\', '?').Replace('|', '?') + (añadirCapítulo && conceptoPadre.EsCapítulo ? (this.Documento.Conceptos.CapítuloRaiz != conceptoPadre ? string.Empty : "\\\\") : string.Empty) + "\"" + ";" + "\"" + this.Códigos.First().Valor.Replace('\\', '?').Replace('|', '?') + (añadirCapítulo && EsCapítulo ? (this.Documento.Conceptos.CapítuloRaiz != this ? string.Empty : "\\\\") : string.Empty) + "\"" + ";");
                    códigoBuilder.Append(d.ObtenerPosición() + "\"" + ";");
                    // A negative DecimalesDeRendimiento means nine decimals. A yield of 1234.5 is
                    // written as "1234.500" with 3 decimals, or as "1234.500000000" when the
                    // setting is -1.
                    códigoBuilder.Append(d.Rendimiento.ToString("N" + (this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento).ToString(), numberFo) + ";");
                    IQueryable<Medición> mediciones;
                    // Measurements are ordered only when a DiseñoMediciones exists and reports at
                    // least one sort property. Each property becomes a "nombre asc" or "nombre
                    // desc" term of a Dynamic LINQ clause, and a null direction counts as
                    // ascending.
                    if (this.Documento.DiseñoMediciones != null && this.Documento.DiseñoMediciones.ObtenerNúmeroDePropiedadesDeOrdenación() > 0)
                    {
                        var stringBuilder = new System.Text.StringBuilder();
                        for (int i = 0; i < this.Documento.DiseñoMediciones.ObtenerNúmeroDePropiedadesDeOrdenación(); i++)
                        {
                            if ((this.Documento.DiseñoMediciones.ObtenerPropiedadDeOrdenación(i, out string nombre, out bool? descendente)))
                            {
                                stringBuilder.Append(nombre + " " + ((descendente ?? false) ? "desc" : "asc") + ", ");
                            }
                        }

                        // The trailing ", " left by the loop is removed before the clause goes to
                        // Dynamic LINQ; if no sort property is returned, the measurements keep their order.
                        mediciones = stringBuilder.Length < 2 ? d.Mediciones.AsQueryable() : d.Mediciones.AsQueryable().OrderBy(stringBuilder.Remove(stringBuilder.Length - 2, 2).ToString());
                    }
                    else
                    {
                        mediciones = d.Mediciones.AsQueryable();
                    }

                    // The tracker starts empty, so a '+' header row with the expression is written
                    // before the first measurement whose Expresión is non-empty. After that, a
                    // header is written again only when the expression differs from the previous
                    // measurement's. Equal expressions that are not next to each other in the
                    // sorted order each get their own header.
                    string expresión = string.Empty;
                    foreach (Medición medición in mediciones.OfType<Medición>())
                    {
                        if (expresión != medición.Expresión)
                        {
                            códigoBuilder.Append("+");
                            códigoBuilder.Append(medición.Expresión + ";");
                            códigoBuilder.Append(";");
                            expresión = medición.Expresión;
                        }

                        // An expression-type measurement whose expression is not standard writes
                        // only the expression, followed by empty fields. It skips the type and
                        // comment fields, but it still gets the quantity and magnitude fields
                        // below.
                        if (medición.TipoDeMedición == TipoDeMedición.Expresión && !medición.EsExpresiónEstándar())
                        {
                            códigoBuilder.Append("~");
                            códigoBuilder.Append(medición.Expresión + ";;;;");
                        }
                        else
                        {
                            // The instance comment is used when it is non-empty; otherwise the
                            // type comment is used.
                            var comentario = string.IsNullOrEmpty(medición.ComentarioDeEjemplar) ? medición.ComentarioDeTipo : medición.ComentarioDeEjemplar;
                            // Normal lines and standard expressions leave the type field empty.
                            // Any other TipoDeMedición is written as its integer enum value.
                            if (medición.TipoDeMedición == TipoDeMedición.LíneaNormal || medición.TipoDeMedición == TipoDeMedición.Expresión)
                            {
                                códigoBuilder.Append(";");
                            }
                            else
                            {
                                códigoBuilder.Append((int)medición.TipoDeMedición + ";");
                            }

                            códigoBuilder.Append(comentario.Replace('\\', '?').Replace('|', '?'));

                            // The BIM element identifiers are appended to the comment after a
                            // backslash and joined with '?'. This check reads the document's own
                            // Versión, requiring one strictly newer than FIEBDC3_2020v2, not the
                            // versión argument.
                            if (((int)this.Documento.DatosGenerales.Versión > (int)Versión.FIEBDC3_2020v2) && medición.IdentificadoresDeElementosBim != null && medición.IdentificadoresDeElementosBim.Any())
                            {
                                códigoBuilder.Append("\\" + string.Join("?", medición.IdentificadoresDeElementosBim));
                            }

                            códigoBuilder.Append(";");
                        }

                        // A null Unidades counts as 0. The multiplier is rounded first, and then
                        // the product is rounded to the equal-parts decimals. A negative setting
                        // or ExportarConMáximaPrecisión means nine decimals. For example, with
                        // Unidades 4, Multiplicador 2.5, 0 multiplier decimals and 2 part
                        // decimals, AwayFromZero gives 3 × 4, written "12.00", while ToEven gives
                        // 2 × 4, written "8.00".
                        códigoBuilder.Append(System.Math.Round(medición.Unidades.GetValueOrDefault() *  System.Math.Round(medición.Multiplicador, (this.Documento.DatosGenerales.DecimalesDeMultiplicador < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión)
                                                                                                                                                                                ? 9
                                                                                                                                                                                : this.Documento.DatosGenerales.DecimalesDeMultiplicador, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero),
                                                             (this.Documento.DatosGenerales.DecimalesDePartesIguales < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión)
                                                             ? 9
                                                             : this.Documento.DatosGenerales.DecimalesDePartesIguales, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero).ToString("N" + ((this.Documento.DatosGenerales.DecimalesDePartesIguales < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión) ? 9 : this.Documento.DatosGenerales.DecimalesDePartesIguales).ToString(), numberFo) + ";");
                        // Longitud, Latitud and Altura share the DecimalesDeMagnitudes rule, where
                        // negative or maximum precision means nine decimals. A null value leaves
                        // its field empty but still writes the ';'.
                        códigoBuilder.Append(((medición.Longitud != null) ? medición.Longitud.Value.ToString("N" + ((this.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión) ? 9 : this.Documento.DatosGenerales.DecimalesDeMagnitudes).ToString(), numberFo) : string.Empty) + ";");
                        códigoBuilder.Append(((medición.Latitud != null) ? medición.Latitud.Value.ToString("N" + ((this.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión) ? 9 : this.Documento.DatosGenerales.DecimalesDeMagnitudes).ToString(), numberFo) : string.Empty) + ";");
                        códigoBuilder.Append(((medición.Altura != null) ? medición.Altura.Value.ToString("N" + ((this.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión) ? 9 : this.Documento.DatosGenerales.DecimalesDeMagnitudes).ToString(), numberFo) : string.Empty) + ";");
                    }

                    // The '!' closes the measurement list. From FIEBDC3_2020v2 on, the _Etiqueta
                    // field is added and closed by a second '!'; a null label is written as an
                    // empty field.
                    códigoBuilder.Append("!");
                    if (versión >= Versión.FIEBDC3_2020v2)
                    {
                        códigoBuilder.Append((this._Etiqueta?.Replace('\\', '?').Replace('|', '?') ?? string.Empty) + "!");
                    }

                    códigoBuilder.Append(Environment.NewLine);
                }

                // Only the newline after the final parent line is trimmed, so separate parent
                // lines stay on separate rows.
                return códigoBuilder.ToString().TrimEnd('\r', '\n');
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads backslash-separated pairs of type code and section text from the row's third
        /// field. If that field is empty it reads the fourth, and if that is empty too it reads the
        /// fifth. Only the first non-empty field of these is used, and rows with fewer than three
        /// fields are ignored.
        /// </summary>
        private void GenerarSecciónDePliego(string fila)
        {
            var campos = fila.Split('|');
            if (campos.Length >= 3)
            {
                if (!string.IsNullOrEmpty(campos[2]))
                {
                    var campostp = campos[2].Split('\\');
                    if (campostp.Length >= 2)
                    {
                        // The index moves two at a time, and an unpaired last element is ignored.
                        // For example, "PG\S1\PP\S2" yields (PG, S1) and (PP, S2), while "PG\S1\"
                        // yields only (PG, S1).
                        for (int i = 0; i < campostp.Length - 1; i += 2)
                        {
                            var testamatrices = campostp[i];
                            var seccion = campostp[i + 1];
                            if (!string.IsNullOrEmpty(testamatrices) && !string.IsNullOrEmpty(seccion))
                            {
                                // Pairs whose type code matches no entry in TiposDePliego are
                                // skipped, and so are pairs with either part empty. Neither case
                                // raises an error.
                                if (this.Documento.DatosGenerales.TiposDePliego.Any(tp => tp.Código == testamatrices))
                                {
                                    SecciónDePliego sección = new SecciónDePliego(this, this.Documento.DatosGenerales.TiposDePliego.First(tp => tp.Código == testamatrices), seccion);

                                    this.SeccionesDePliego.Add(sección);
                                }
                            }
                        }
                    }
                }
                else if (campos.Length >= 4 && !string.IsNullOrEmpty(campos[3]))
                {
                    // This field is split with the ObtenerCampos extension instead of
                    // string.Split. The section is then built with the constructor overload that
                    // takes the section text before the pliego type.
                    var campostp = campos[3].ObtenerCampos('\\', false, true).ToArray();
                    if (campostp.Length >= 2)
                    {
                        for (int i = 0; i < campostp.Length - 1; i += 2)
                        {
                            var testamatrices = campostp[i];
                            var seccion = campostp[i + 1];
                            if (!string.IsNullOrEmpty(testamatrices) && !string.IsNullOrEmpty(seccion))
                            {
                                if (this.Documento.DatosGenerales.TiposDePliego.Any(tp => tp.Código == testamatrices))
                                {
                                    SecciónDePliego sección = new SecciónDePliego(this, seccion, this.Documento.DatosGenerales.TiposDePliego.First(tp => tp.Código == testamatrices));

                                    this.SeccionesDePliego.Add(sección);
                                }
                            }
                        }
                    }
                }
                else if (campos.Length >= 5 && !string.IsNullOrEmpty(campos[4]))
                {
                    // The fifth field is split with string.Split, like the third field, but the
                    // section is built with the same constructor overload as for the fourth field.
                    var campostp = campos[4].Split('\\');
                    if (campostp.Length >= 2)
                    {
                        for (int i = 0; i < campostp.Length - 1; i += 2)
                        {
                            var testamatrices = campostp[i];
                            var seccion = campostp[i + 1];
                            if (!string.IsNullOrEmpty(testamatrices) && !string.IsNullOrEmpty(seccion))
                            {
                                if (this.Documento.DatosGenerales.TiposDePliego.Any(tp => tp.Código == testamatrices))
                                {
                                    SecciónDePliego sección = new SecciónDePliego(this, seccion, this.Documento.DatosGenerales.TiposDePliego.First(tp => tp.Código == testamatrices));

                                    this.SeccionesDePliego.Add(sección);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
