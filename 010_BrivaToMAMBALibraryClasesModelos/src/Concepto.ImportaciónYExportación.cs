/*
 * Converts a concept's technical data, waste breakdown, images and attachments into
 * brace-delimited records whose fields are split by '|' and '\', and reads imported records of the
 * same kinds back into the concept and its document. All four exporters start with the same
 * header: the first code, with '\' and '|' turned into '¿', an optional chapter marker, then '|'.
 * Importers split the incoming text on '|' and then '\', and look up existing concepts, images and
 * entities in Documento before creating anything. The two image importers do their changes inside
 * Documento.DeshacerRehacer.EjecutarSinRegistrar. The waste exporter and
 * CargaDescomposicionesDesdeImportación share one field layout, so a change to one must be matched
 * in the other.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Concepto : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeImagen
    {
        #region Propiedades

        /// <summary>
        /// Builds one technical-data record: "{code|IT\value|IT\value|...}]". Returns empty when
        /// there are no technical-data pairs or the version is older than FIEBDC3_2002.
        /// </summary>
        private string DatosGeneralesTécnicosParaExportar(Constantes.Versión pVersión, bool imprimirCampoTipoDeCapítulo = false)
        {
            if (ParesDeDatosDeInformaciónTécnica.Any() && pVersión >= Constantes.Versión.FIEBDC3_2002)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("{");

                // Header: '\' and '|' in the code become '¿' so they cannot be read as separators,
                // and when the flag is set a chapter gets "\R" if it is the root chapter and "\S"
                // otherwise. Example: non-root chapter with code "A|1" gives "A¿1\S|".
                sb.Append(Códigos.First().Valor.Replace('\\', '¿').Replace('|', '¿') + (imprimirCampoTipoDeCapítulo && EsCapítulo ? (Documento.Conceptos.CapítuloRaiz != this ? "\\S" : "\\R") : string.Empty) + '|');

                foreach (ParDeInformaciónTécnica parDatoTecnico in ParesDeDatosDeInformaciónTécnica)
                {
                    sb.Append(parDatoTecnico.InformaciónTécnica.CódigoIT.Replace('\\', '¿').Replace('|', '¿') + '\\');
                    if (parDatoTecnico.Valor is decimal dec)
                    {
                        // The invariant culture always writes '.' as the decimal separator,
                        // whatever the machine's locale.
                        sb.Append(dec.ToString(CultureInfo.InvariantCulture).Replace('\\', '¿').Replace('|', '¿') + "|");
                    }
                    else if (parDatoTecnico.Valor is double dou)
                    {
                        // A double is cast to decimal before formatting; the explicit cast throws
                        // OverflowException for NaN, infinity or values outside the decimal range.
                        sb.Append(((decimal)dou).ToString(CultureInfo.InvariantCulture).Replace('\\', '¿').Replace('|', '¿') + "|");
                    }
                    else if (parDatoTecnico.Valor is int intt)
                    {
                        sb.Append(intt.ToString(CultureInfo.InvariantCulture).Replace('\\', '¿').Replace('|', '¿') + '|');
                    }
                    else
                    {
                        // Values of any other type are written through their own ToString, with
                        // the same '¿' escaping.
                        sb.Append(parDatoTecnico.Valor.ToString().Replace('\\', '¿').Replace('|', '¿') + '|');
                    }
                }

                sb.Append("}]");
                return sb.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        private string DescomposicionesParaExportar(Constantes.Versión pVersión, bool imprimirCampoTipoDeCapítulo = false)
        {
            // Unlike the other exporters, this one writes a record whenever the document exists
            // and the version is FIEBDC3_95 or later, so a concept with no qualifying children
            // still yields "{code|}]".
            if (Documento != null && pVersión >= Constantes.Versión.FIEBDC3_95)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("{");

                sb.Append(Códigos.First().Valor.Replace('\\', '¿').Replace('|', '¿') + (imprimirCampoTipoDeCapítulo && EsCapítulo ? (Documento.Conceptos.CapítuloRaiz != this ? "\\S" : "\\R") : string.Empty) + '|');

                foreach (Descomposición d in Descomposición)
                {
                    if (d.ConceptoHijo.EsSimple)
                    {
                        if (d.TipoDeResiduo.HasValue)
                        {
                            // Only simple children that have a waste type are written, and then
                            // only if their waste factor is nonzero, or if the child's type is
                            // "UO", in which case a zero factor is written too.
                            if (d.FactorDeResiduo != 0 || d.ConceptoHijo.Tipo == "UO")
                            {
                                // The waste type is written as its integer value, which Enum.Parse
                                // accepts on import.
                                sb.Append(((int)d.TipoDeResiduo) + "\\");
                                sb.Append(d.ConceptoHijo.Códigos[0].Valor.Replace('\\', '¿').Replace('|', '¿') + (imprimirCampoTipoDeCapítulo && d.ConceptoHijo.EsCapítulo ? "\\S" : string.Empty) + '\\');
                                // The extra backslash for Colocación shifts the following fields.
                                // The reader takes the factor from field 3, or field 4 for
                                // Colocación, so the layouts of the two methods must stay in step.
                                sb.Append((d.TipoDeResiduo == TipoDeResiduo.Colocación ? "\\" : string.Empty) + '\\');
                                // Nine decimals are used when the document's setting is negative
                                // or the configuration asks for maximum precision. Example: 3
                                // decimals gives the pattern "#,0.0##", so 2.12345 is written
                                // "2.123"; 0 decimals gives "#,0.0", so 2 is written "2.0"; the
                                // group separator makes 1234.5 read "1,234.5".
                                int decimales = Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento;
                                // The decimal count sets how many decimal places the pattern
                                // allows, with at least one always written.
                                sb.Append(d.FactorDeResiduo.ToString("#,0.0" + new string('#', Math.Max(decimales - 1, 0)), CultureInfo.InvariantCulture) + '\\');
                                // Closes the entry with an empty trailing field and the '|' that
                                // separates entries.
                                sb.Append("\\|");
                            }
                        }
                    }
                }

                sb.Append("}]");

                return sb.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads waste-breakdown entries, skipping the first two '|' fields. Entries that don't
        /// match the letters, digits, spaces, '/', '\', '.', ',', '¿', '_' or '-' pattern are ignored. Children not yet
        /// in the breakdown are added with performance factor 1 and waste factor 1, but only if the
        /// code resolves to an existing item.
        /// </summary>
        private void CargaDescomposicionesDesdeImportación(string pDescompuestoYFactoresParaImputar)
        {
            List<string> conceptoYFactores = pDescompuestoYFactoresParaImputar.ObtenerCampos('|', false, true).Skip(2).ToList();
            foreach (string s in conceptoYFactores)
            {
                // A well-formed entry contains '\' separators and a decimal factor, which this
                // pattern allows. Only entries that pass it are parsed further.
                if (!string.IsNullOrEmpty(s) && Regex.IsMatch(s, @"^[\wÑÁÉÍÓÚáéíóúñ/\u00C0-\u00FF _\\.,¿-]+$"))
                {
                    // Turning '¿' back into '\' reverses the escaping applied on export.
                    List<string> campos = s.ObtenerCampos('\\', false, true).Select(_ => _.Replace('¿', '\\')).ToList();
                    string tr = campos[0];
                    string cod = campos[1];
                    var tieneS = campos[4];
                    // The waste type may arrive as its number or its name. Splitting
                    // "tr\code\\factor\\" on '\' puts the factor at index 3, and Colocación's
                    // extra backslash moves it to index 4; indices 3 and 4 are read without a
                    // length check, so an entry needs at least five fields.
                    string fact = tr == ((int)TipoDeResiduo.Colocación).ToString() || tr == nameof(TipoDeResiduo.Colocación) ? campos[4] : campos[3];
                    // An existing breakdown line is matched when any of the child's codes equals
                    // the imported code.
                    Descomposición descomposición = Descomposición.FirstOrDefault(_ => _.ConceptoHijo.Códigos.Any(__ => __.Valor == cod));
                    if (descomposición is null && Documento.Conceptos.IntentarObtenerConcepto(cod, out Concepto con))
                    {
                        descomposición = new Descomposición(conceptoPadre: this, conceptoHijo: con, factor: 1, rendimiento: 1, códigoDePorcentaje: string.Empty);
                        Descomposición.Add(descomposición);
                    }

                    if (descomposición != null)
                    {
                        // Enum.Parse takes either the numeric string or the member name, and
                        // throws ArgumentException for anything else.
                        descomposición.TipoDeResiduo = (TipoDeResiduo)Enum.Parse(typeof(TipoDeResiduo), tr);
                        // The allowed styles have no thousands separator, so a value such as
                        // "1,234.5" fails to parse and the factor is stored as 0, as is any other
                        // unparsable text.
                        descomposición.FactorDeResiduo = decimal.TryParse(fact, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite |
                                                                          NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign,
                                                                          CultureInfo.InvariantCulture, out decimal factor) ? factor : 0;
                    }
                }
            }
        }

        private void CargaConceptoEImagenDesdeImportación(string pImagenParaImputar)
        {
            // Field 2 holds the image codes and field 3 the file path; with fewer than four fields
            // nothing is imported.
            string[] pds = pImagenParaImputar.Split('|');
            if (pds.Length < 4)
            {
                return;
            }

            string[] cs = pds[2].Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            // The path is appended to the base URL, or used alone when no base URL is set.
            string uriImg = (Documento.DatosGenerales.UrlBase?.ToString() ?? string.Empty) + pds[3];

            FileInfo rutaBc3 = string.IsNullOrEmpty(Documento.RutaDeDocumento) ? null : new FileInfo(Documento.RutaDeDocumento);
            Documento.DeshacerRehacer.EjecutarSinRegistrar(() =>
            {
                if (cs.Length > 0)
                {
                    // When the first code names a known image, the concept's existing pair with
                    // that image is reused, otherwise a new pair is made.
                    if (Documento.ImágenesDeConceptos.IntentarObtenerElementoConCódigo(cs[0], out ImagenConcepto imgConcepto))
                    {
                        ParesDeImagenConcepto.Add(Documento.ParesDeImagenConcepto.FirstOrDefault(_ => _.ImagenConcepto == imgConcepto && _.Concepto == this) ?? new ParImagenConcepto(this, imgConcepto));
                    }
                    else
                    {
                        // Otherwise the concept reuses a pair whose image documents contain none
                        // of the given codes. A null image or document list makes the comparison
                        // null rather than false, so such pairs are skipped. Failing that, a new
                        // image is created in the document's image collection.
                        ParesDeImagenConcepto.Add(Documento.ParesDeImagenConcepto.FirstOrDefault(_ => _.Concepto == this && _.ImagenConcepto?.Documentos?.ImágenesDocumento.Any(__ => cs.Contains(__.Código)) == false) ?? new ParImagenConcepto(this, new ImagenConcepto(Documento.ImágenesDeConceptos)));
                    }
                }

                // First() needs at least one pair, either added above or already on the concept;
                // with no codes and no pairs it throws.
                ParImagenConcepto par = ParesDeImagenConcepto.First();
                // An image without an Id has its file resolved from the path; one with an Id only
                // gets its owning collection set.
                if (string.IsNullOrEmpty(par.ImagenConcepto.Id))
                {
                    if (File.Exists(uriImg))
                    {
                        par.ImagenConcepto.ImagenDeDocumento.FicheroAbsoluto = uriImg;
                    }
                    else
                    {
                        // Candidates are tried in order: same absolute path, same relative path, a
                        // file under the base URL with the same file name, the relative form ".\"
                        // plus the path with '/' turned into '\'. Each of these stops the search.
                        // A bare file-name match is kept but the loop goes on, so a later file can
                        // replace it.
                        foreach (ImagenDocumento t in Documento.ImágenesDocumento)
                        {
                            if (string.Equals(t.FicheroAbsoluto, uriImg, StringComparison.InvariantCultureIgnoreCase))
                            {
                                par.ImagenConcepto.ImagenDeDocumento = t;
                                break;
                            }
                            else if (string.Equals(t.FicheroRelativo, uriImg, StringComparison.InvariantCultureIgnoreCase))
                            {
                                par.ImagenConcepto.ImagenDeDocumento = t;
                                break;
                            }
                            else if (Documento.DatosGenerales.UrlBase != null && t.FicheroAbsoluto.StartsWith(Documento.DatosGenerales.UrlBase.OriginalString)
                                     && t.FicheroAbsoluto.Split('\\').LastOrDefault() == uriImg.Split('/', '\\').LastOrDefault())
                            {
                                par.ImagenConcepto.ImagenDeDocumento = t;
                                break;
                            }
                            else if (t.FicheroRelativo == "." + uriImg.Replace('/', '\\')
                                     && t.FicheroRelativo.Split('\\').LastOrDefault() == uriImg.Split('/', '\\').LastOrDefault())
                            {
                                par.ImagenConcepto.ImagenDeDocumento = t;
                                break;
                            }
                            else if (t.FicheroAbsoluto.Split('\\').LastOrDefault() == uriImg.Split('/', '\\').LastOrDefault())
                            {
                                par.ImagenConcepto.ImagenDeDocumento = t;
                            }
                        }
                        
                        // If the resolved image still has no recognition type, its relative path
                        // is set to ".\".
                        if (par.ImagenConcepto.ImagenDeDocumento.TipoReconocimiento == null)
                        {
                            par.ImagenConcepto.ImagenDeDocumento.FicheroRelativo = @".\";
                        }
                    }
                }
                else
                {
                    par.ImagenConcepto.Documento = Documento?.ImágenesDeConceptos;
                }
            });
        }

        private string ImagenParaExportar(Constantes.Versión pVersión, bool imprimirCampoTipoDeCapítulo = false)
        {
            if (Imágenes.Any())
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("{");

                sb.Append(Códigos.First().Valor.Replace('\\', '¿').Replace('|', '¿') + (imprimirCampoTipoDeCapítulo && EsCapítulo ? (Documento.Conceptos.CapítuloRaiz != this ? "\\S" : "\\R") : string.Empty) + '|');

                foreach (Uri imagen in Imágenes)
                {
                    // Each image contributes only its last path segment, followed by '\'.
                    sb.Append(imagen.OriginalString.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries).Last());
                    sb.Append('\\');
                }

                sb.Append("\\");

                Uri imgUri = Imágenes.FirstOrDefault(_ => _.IsFile);
                if (imgUri != null && Documento.DatosGenerales.UrlBase != null)
                {
                    sb.Append(string.Join(@"\", Documento.DatosGenerales.UrlBase.MakeRelativeUri(imgUri).ToString().Split('/').Reverse().Skip(1).Reverse()));
                }

                sb.Append('}');

                return sb.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Adds an image from field 3, prefixed with the base URL. Duplicates are skipped. A local
        /// file is kept as an absolute URI, a "file:/" string that is not on disk is stored
        /// relative to the document, a web address is kept as an absolute URI, and anything else
        /// is stored as a relative URI.
        /// </summary>
        private void CargaPropietarioYImagenDesdeImportación(string pPropietarioYImagenParaImputar)
        {
            string[] campos = pPropietarioYImagenParaImputar.Split('|');
            if (campos.Length < 4)
            {
                return;
            }

            string[] cImg = campos[2].Split('\\');
            // Interpolating a null base URL yields an empty string, so the path is then field 3
            // alone.
            string uriImg = $"{Documento.DatosGenerales.UrlBase}{campos[3]}";
            FileInfo rutaBc3 = string.IsNullOrEmpty(Documento.RutaDeDocumento) ? null : new FileInfo(Documento.RutaDeDocumento);
            Documento.DeshacerRehacer.EjecutarSinRegistrar(() =>
            {
                if (File.Exists(uriImg))
                {
                    // A path found on disk is stored in its absolute URI form.
                    Imágenes.AñadirSiNoExiste(Documento.ImagenDict.ConvertOrAddDocument(new Uri(uriImg).ToString()));
                }
                else if (uriImg.StartsWith("file:/"))
                {
                    // A "file:/" path that is not on disk is stored relative to the document.
                    Imágenes.AñadirSiNoExiste(Documento.ImagenDict.ConvertOrAddDocument(Documento.MakeRelativeUri(new Uri(uriImg)).ToString()));
                }
                else if (Uri.TryCreate(uriImg, UriKind.Absolute, out Uri uriAbsoluta) && !uriAbsoluta.IsFile)
                {
                    Imágenes.AñadirSiNoExiste(Documento.ImagenDict.ConvertOrAddDocument(uriAbsoluta.ToString()));
                }
                else if (!string.IsNullOrEmpty(uriImg))
                {
                    // Counts backslashes in the path. With none, ".\" is prepended: "img.jpg"
                    // becomes ".\img.jpg" and "fotos/img.jpg" becomes ".\fotos/img.jpg", while
                    // "fotos\img.jpg" is kept as it is.
                    switch (uriImg.Where(_ => _ != '/').Count(_ => _ == '\\'))
                    {
                        case 0:
                            Imágenes.AñadirSiNoExiste(Documento.ImagenDict.ConvertOrAddDocument(".\\" + new Uri(uriImg, UriKind.Relative)));
                            break;
                        default:
                            Imágenes.AñadirSiNoExiste(Documento.ImagenDict.ConvertOrAddDocument(new Uri(uriImg, UriKind.Relative).ToString()));
                            break;
                    }
                }
            });
        }

        /// <summary>
        /// Writes "{code|type\name##description\...\\folder}". The folder comes from the first
        /// attachment.
        /// </summary>
        private string DocumentosAdjuntosParaExportar(Constantes.Versión pVersión, bool imprimirCampoTipoDeCapítulo = false)
        {
            if (DocumentosAdjuntos.Any())
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("{");

                sb.Append(Códigos.First().Valor.Replace('\\', '¿').Replace('|', '¿') + (imprimirCampoTipoDeCapítulo && EsCapítulo ? (Documento.Conceptos.CapítuloRaiz != this ? "\\S" : "\\R") : string.Empty) + '|');

                foreach (DocumentoAdjunto documentoAdjunto in DocumentosAdjuntos)
                {
                    // Each attachment starts with its type as an integer. Example: type 2, file
                    // C:\docs\plano.pdf and description "Planta" give "2\plano.pdf##Planta\".
                    sb.Append((int)documentoAdjunto.Tipo);

                    sb.Append('\\');

                    if (documentoAdjunto.Url.IsAbsoluteUri && documentoAdjunto.Url.IsFile)
                    {
                        // Local files use the last segment of the local path; other URLs use the
                        // text after the last '/'.
                        sb.Append(documentoAdjunto.Url.LocalPath.Split('\\').Last());
                    }
                    else
                    {
                        sb.Append(documentoAdjunto.Url.ToString().Split('/').Last());
                    }

                    sb.Append("##");
                    sb.Append(documentoAdjunto.Descripción);
                    sb.Append('\\');
                }

                sb.Append("\\");

                Uri url = DocumentosAdjuntos.FirstOrDefault()?.Url;
                if (url != null)
                {
                    // UrlBase is used here without a null check, so exporting attachments needs a
                    // base URL in the document.
                    sb.Append(string.Join(@"\", Documento.DatosGenerales.UrlBase.MakeRelativeUri(url).ToString().Split('/').Reverse().Skip(1).Reverse()));
                }

                sb.Append('}');
                return sb.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        private void CargaEntidadDesdeImportación(string pEntidadParaImputar)
        {
            var campos = pEntidadParaImputar.Split('|');

            if (campos.Length < 4 || string.IsNullOrEmpty(campos[3]))
            {
                return;
            }

            // Field 3 is split as "identifier\name#...\...#curriculum". The name is the text
            // before the first '#', and the curriculum is the text after the last '#' of the third
            // part.
            string[] camposCampos = campos[3].Split('\\');

            if (camposCampos.Length < 2)
            {
                return;
            }

            string identificadorEntidad = camposCampos[0];
            string nombreEntidad = camposCampos[1].Split('#').First();
            string curriculumEntidad = camposCampos.Length > 2 ? camposCampos[2].Split('#').Last() : string.Empty;

            // Only when the identifier is empty is an entity looked up, by matching its full name
            // with the first entity of that name; otherwise, or with no match, the concept's
            // entity is left as it was.
            if (string.IsNullOrEmpty(identificadorEntidad))
            {
                Entidad ent = Documento.Entidades.FirstOrDefault(_ => _.NombreCompleto == nombreEntidad);
                if (ent != null)
                {
                    _Entidad = ent;
                }
            }
        }

        #endregion
    }
}
