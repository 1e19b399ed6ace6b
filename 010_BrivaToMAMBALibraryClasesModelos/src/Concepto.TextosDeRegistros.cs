/*
 * Builds and parses the text fields of a Concepto's records. One export writes its breakdown: each
 * child's code, factor, quantity and unidad. Another export writes its keys. Two imports read back
 * alternative codes and technical-information pairs. Exported codes have '\\' and '|' replaced by
 * '?'. The imports split on those same two characters, so a raw one would shift every later field.
 * Number formatting and rounding follow the document's decimal settings and the shared
 * ConfiguraciónDeModelo instance.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NLog;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <inheritdoc cref="ILíneasParamétricas" />
    public partial class Concepto
        : NotificaciónAVistas
        , ILíneasParamétricas
        , IAncestroDeImagen
        , ICustomTypeDescriptor
    {
        /// <summary>
        /// Returns an empty string when Documento is null. Códigos must hold at least one code,
        /// since First() throws on an empty collection.
        /// </summary>
        private string ObtenerTextoParaExportarARegistroD(Constantes.Versión versiónD, Certificación certificaciónOrigen = null, bool esUltimoConceptoEnRegistroD = false)
        {
            if(Documento != null)
            {
                var sb = new StringBuilder();
                // Sets del as the decimal separator and no group separator. With 2 decimals,
                // 1234.5 is written as "1234", then del, then "50", with no thousands mark.
                var numberFormat = new System.Globalization.NumberFormatInfo()
                {
                    NumberDecimalSeparator = del,
                    CurrencyDecimalSeparator = del,
                    NumberGroupSeparator = string.Empty,
                    CurrencyGroupSeparator = string.Empty,
                };

                sb.Append(ky);
                // When esUltimoConceptoEnRegistroD is set and this is a chapter, the code gets
                // "*1", del and "0" appended. For the root chapter
                // (Documento.Conceptos.CapítuloRaiz) it gets only del and "0".
                sb.Append(Códigos.First().Valor.Replace('\\', '?').Replace('|', '?') + (esUltimoConceptoEnRegistroD && EsCapítulo ? Documento.Conceptos.CapítuloRaiz != this ? ("*1" + del + "0") : (del + "0") : string.Empty) + del);

                // This block runs for versions up to d, or for any version when
                // UsarCampo2ParaRegistroD is set. It lists only children that are not chapters.
                if (versiónD <= Constantes.Versión.d || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.UsarCampo2ParaRegistroD)
                {
                    foreach (var descomposición in Descomposición.Where(x => !x.ConceptoHijo.EsCapítulo))
                    {
                        sb.Append(descomposición.ConceptoHijo.Códigos.First().Valor.Replace('\\', '?').Replace('|', '?') + (esUltimoConceptoEnRegistroD && descomposición.ConceptoHijo.EsCapítulo ? "*1" + del + "0" : string.Empty) + del);
                        // The digit count is 9 when the document setting is negative or
                        // ExportarConMáximaPrecisión is on; otherwise it is the setting. That
                        // count drives both Math.Round and the "f" format. With 0 decimals, 2.5
                        // becomes "2" under RedondeoDePuntoMedioAPar and "3" otherwise.
                        sb.Append(Math.Round(descomposición.FactorDeRendimiento, Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero).ToString("f" + (Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento).ToString(), numberFormat) + del);
                        // Rendimiento is used when there is no certification. The certified amount
                        // from ObtenerCuantíaCertificadaAOrigen is used only for decomposed
                        // children, or for simple children of Tipo "P" whose parent is a chapter.
                        sb.Append(Math.Round(certificaciónOrigen == null || (!descomposición.ConceptoHijo.EsDescompuesto && (!descomposición.ConceptoHijo.EsSimple || descomposición.ConceptoHijo.Tipo != "P" || !descomposición.ConceptoPadre.EsCapítulo)) ? descomposición.Rendimiento : descomposición.ObtenerCuantíaCertificadaAOrigen(certificaciónOrigen), Documento.DatosGenerales.DecimalesDeRendimiento < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero).ToString("f" + (Documento.DatosGenerales.DecimalesDeRendimiento < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento).ToString(), numberFormat) + del);
                    }
                    // In this block unidad is appended once, after all children.
                    sb.Append(unidad);
                }

                // When UsarCampo2ParaRegistroD is set and the version is e or later, both blocks
                // run and write their child lists one after the other.
                if(versiónD >= Constantes.Versión.e)
                {
                    if (!ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.UsarCampo2ParaRegistroD)
                    {
                        // Without the flag, three "0" values, each preceded by del, fill the
                        // fields the first block would have written.
                        sb.Append(del + "0" + del + "0" + del + "0" + del);
                    }
                    // Unlike the first block, chapters are included here; only entries with a null
                    // ConceptoHijo are skipped.
                    foreach (var descomposición in Descomposición
                        .Where(descomposición => descomposición.ConceptoHijo != null))
                    {
                        sb.Append(descomposición.ConceptoHijo.Códigos.First().Valor.Replace('\\', '?').Replace('|', '?') + (esUltimoConceptoEnRegistroD && descomposición.ConceptoHijo.EsCapítulo ? "*1" : string.Empty) + del);
                        sb.Append(Math.Round(descomposición.FactorDeRendimiento, Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero).ToString("f" + (Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento).ToString(), numberFormat) + del);
                        sb.Append(Math.Round(certificaciónOrigen == null || (!descomposición.ConceptoHijo.EsDescompuesto && (!descomposición.ConceptoHijo.EsSimple || descomposición.ConceptoHijo.Tipo != "P" || !descomposición.ConceptoPadre.EsCapítulo)) ? descomposición.Rendimiento : descomposición.ObtenerCuantíaCertificadaAOrigen(certificaciónOrigen), Documento.DatosGenerales.DecimalesDeRendimiento < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero).ToString("f" + (Documento.DatosGenerales.DecimalesDeRendimiento < 0 || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarConMáximaPrecisión ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento).ToString(), numberFormat) + del);
                        // Here unidad is repeated after every child instead of once at the end.
                        sb.Append(unidad);
                    }
                    sb.Append(del);
                }
                return sb.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Takes the third '|' field and splits it on '\\'. For "X|A|B1\\B2\\" this yields "B1",
        /// "B2" and an empty piece, which is skipped. The additions are wrapped in
        /// Documento.DeshacerRehacer.EjecutarSinRegistrar.
        /// </summary>
        private void ImportarTextoDePRD(string pRD)
        {
            var pRDSplitted = pRD.Split('|');
            if (pRDSplitted.Length >= 3)
            {
                var paresDePRD = pRDSplitted[2].Split('\\');

                for (int i = 0; i < paresDePRD.Length; i++)
                {
                    var auxPRD = paresDePRD[i];
                    if (!string.IsNullOrEmpty(auxPRD))
                    {
                        Documento.DeshacerRehacer.EjecutarSinRegistrar(() =>
                        {
                            var códigoPlano = new CódigoPlano() { Valor = auxPRD };

                            // A code is added as user-provided only if no concept in the document
                            // already holds it under CódigosEntreMayúsculasYMinúsculas.Comparador.
                            if (Documento != null &&
                                !Documento.Conceptos.Any(concepto => concepto.Códigos.Intersect(new[] { códigoPlano }, CódigosEntreMayúsculasYMinúsculas.Comparador).Any()))
                            {
                                códigoPlano.FueProporcionadoPorElUsuario = true;
                                Códigos.Add(códigoPlano);
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Writes kp, then the sanitized first code, then the keys. When the flag is set and this
        /// is a chapter, the code gets "\\1", or "\\0" for the root chapter. Each key is written as
        /// Tipo + Código + the first letter of each bool's ToString(). A key with Tipo "A", Código
        /// "01", EsAlternativa true and EsImplícita false gives "A01TF". Keys are joined with clve.
        /// </summary>
        private string ObtenerTextoParaExportarARegistroL(Constantes.Versión versiónD, bool incluirClavesAlEnalzarConClavesImplícitas = false)
        {
            var textoA = new StringBuilder();
            textoA.Append(kp);
            textoA.Append(Códigos.First().Valor.Replace('\\', '?').Replace('|', '?') + (incluirClavesAlEnalzarConClavesImplícitas && EsCapítulo ? this.Documento.Conceptos.CapítuloRaiz != this ? "\\1" : "\\0" : string.Empty) + del);
            textoA.Append(string.Join(clve, Claves.Select(clve => clve.Tipo + clve.Código + clve.EsAlternativa.ToString()[0] + clve.EsImplícita.ToString()[0])) + del);
            return textoA.ToString();
        }

        /// <summary>
        /// The third '|' field holds code/value pairs separated by '\\'.
        /// </summary>
        private void ImportarTextoDePRA(string pRA)
        {
            var pRASplitted = pRA.Split('|');
            if (pRASplitted.Length >= 3)
            {
                var informaciones = pRASplitted[2].Split('\\');

                // The integer division drops a trailing unpaired item: 5 items give pairs at
                // indices 0 and 2, and item 4 is ignored.
                for (var i = 0; i < Math.Truncate((informaciones.Length / 2) * 1D) * 2; i += 2)
                {
                    InformaciónTécnica información;
                    // A pair is kept only if its code is non-empty and matches an
                    // InformaciónTécnica in DatosGenerales by Código. It is also skipped if this
                    // concept already has that information, so the first occurrence wins.
                    if(!string.IsNullOrEmpty(informaciones[i]) &&
                        (información = Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(cualquierInformaciónTécnica => cualquierInformaciónTécnica.Código == informaciones[i])) != null &&
                        !ParesDeDatosDeInformaciónTécnica.Any(parr => parr.InformaciónTécnica == información))
                    {
                        // After commas become dots, the value is tried as int, then decimal, then
                        // bool, then a defined EstadoDeVigencia name; otherwise the raw string is
                        // kept. "7" becomes int 7, "3,5" becomes decimal 3.5 and "true" becomes a
                        // bool. The dynamic cast makes the ParDeInformaciónTécnica constructor
                        // overload be chosen at run time from the parsed type.
                        ParesDeDatosDeInformaciónTécnica.Add(new ParDeInformaciónTécnica(this, información,
                            (dynamic)(int.TryParse(informaciones[i + 1].Replace(",", "."), NumberStyles.Any, CultureInfo.InvariantCulture, out var valorEntero) ? valorEntero : decimal.TryParse(informaciones[i + 1].Replace(",", "."), NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var valorDecimal) ? valorDecimal : bool.TryParse(informaciones[i + 1], out var valorLógico) ? valorLógico : Enum.IsDefined(typeof(EstadoDeVigencia), informaciones[i + 1]) && Enum.TryParse(informaciones[i + 1], out EstadoDeVigencia estadoDeVigencia) ? estadoDeVigencia : (dynamic)informaciones[i + 1]))
                        );
                    }
                }
            }
        }
    }
}
