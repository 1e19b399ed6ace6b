/*
 * Private helpers of the concept model that work on its place in a decomposition graph, where each
 * concept has parent concepts and a list of decompositions that point to child concepts. Recoding
 * and price calculation recurse downward through children, unlock flags climb upward through
 * parents, and the decomposition collectors scan parents for links that point back at this
 * concept. Other helpers turn the concept's specification sections into a delimited text record
 * and store its locations as an encrypted technical-info value. Another keeps a code-keyed
 * dictionary of technical information in step with a collection's change events. Rounding and
 * recoding rules come from the document's general data and the single shared model configuration.
 */
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using Newtonsoft.Json;
using ConcurrentCollections;
using BrivaTo.MAMBA.Utilities.Recursos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using System.Collections;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Geoutility.Clases.Modelos;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Rtf.Core;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Define un concepto interpretado por <seealso cref="Parser.Modelos.ÁrbolDeConceptos"/>.
    /// </summary>
    /// <seealso cref="INotifyPropertyChanged"/>
    /// <seealso cref="System.ComponentModel.ICustomTypeDescriptor"/>
    public partial class Concepto : NotificaciónAVistas, ILíneasParamétricas, INotifyPropertyChanged, IAncestroDeImagen, ICustomTypeDescriptor
    {
        /// <summary>
        /// Returns empty when the concept has no specification sections. Otherwise it builds one
        /// record from a fixed leading string, the first code and one field per section. Códigos
        /// must hold at least one entry, since First throws on an empty sequence.
        /// normalizarTextosAHtml only matters in the default version branch, where it writes
        /// sections to files beside the document.
        /// </summary>
        private string ObtenerCopiaResumida(Versión versión, bool soloCapítuloRaiz = false, bool normalizarTextosAHtml = false)
        {
            if (SeccionesDePliego.Any())
            {
                StringBuilder sb = new();
                sb.Append(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(894316226 ^ 894308586));

                // Backslash and vertical bar are swapped for look-alike Unicode characters here
                // and in every code, value and file name below, so no emitted field holds either
                // raw character. The extra suffix is added only when soloCapítuloRaiz is set and
                // this concept is a chapter. It differs depending on whether this is the
                // document's root chapter.
                sb.Append(Códigos.First().Valor.Replace('\\', '﹨').Replace('|', '⎹')
                    + (soloCapítuloRaiz && EsCapítulo ? (Documento.Conceptos.CapítuloRaiz != this ? TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(902735663 ^ 902732545) : TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-923298158 ^ -923293018)) : string.Empty)
                    + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(1004749358 ^ 1312927814 ^ 1973611922));

                // The three listed versions share one branch that always inlines section text.
                // Every other version goes to the default branch, which can instead export
                // sections to files.
                switch (versión)
                {
                    case Versión.BiMMatch3Premium:
                    case Versión.BiMMatch2Plus:
                    case Versión.BiMMatch3:
                        {
                            foreach (SecciónDePliego seccionDePliego in SeccionesDePliego)
                            {
                                // Plain values are appended unchanged; RTF values are first
                                // reduced to their text.
                                if (!seccionDePliego.Valor.EsRtf())
                                {
                                    sb.Append(seccionDePliego.TipoDePliego.Código.Replace('\\', '﹨').Replace('|', '⎹') + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(1407032618 ^ 1407035428) + seccionDePliego.Valor.Replace('\\', '﹨').Replace('|', '⎹') + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(1234280028 << 2 ^ 642141310));
                                }
                                else
                                {
                                    // A throwaway RTF tree is loaded only to read its plain Texto.
                                    ÁrbolRtf docRTFTemp = new();
                                    docRTFTemp.CargarTextoRtf(seccionDePliego.Valor);
                                    string textoRTF = docRTFTemp.Texto;
                                    // Text that does not match the pattern becomes an empty
                                    // string, so the section still emits its type code but no
                                    // content.
                                    if (!Regex.IsMatch(textoRTF, TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-1046796042 ^ -1046800700)))
                                    {
                                        textoRTF = string.Empty;
                                    }
                                    sb.Append(seccionDePliego.TipoDePliego.Código.Replace('\\', '﹨').Replace('|', '⎹') + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(1287649418 ^ 1287638404) + textoRTF.Replace('\\', '﹨').Replace('|', '⎹') + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-1117177866 ^ -1117191432));
                                }
                            }
                            sb.Append(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-2075724621 ^ -2075727031));
                            break;
                        }
                    default:
                        {
                            // Without normalization this matches the branch above. With
                            // normalization, RTF sections are skipped here and appear only in the
                            // file list built afterwards.
                            foreach (SecciónDePliego seccionDePliego in SeccionesDePliego)
                            {
                                if (!seccionDePliego.Valor.EsRtf())
                                {
                                    sb.Append(seccionDePliego.TipoDePliego.Código.Replace('\\', '﹨').Replace('|', '⎹') + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-363041905 ^ -363045247) + seccionDePliego.Valor.Replace('\\', '﹨').Replace('|', '⎹') + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(1407032618 ^ 1407035428));
                                }
                                else if (!normalizarTextosAHtml)
                                {
                                    ÁrbolRtf docRTFTemp = new();
                                    docRTFTemp.CargarTextoRtf(seccionDePliego.Valor);
                                    string textoRTFSimple = docRTFTemp.Texto;

                                    if (!Regex.IsMatch(textoRTFSimple, TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-634511243 ^ -1752170347 ^ 1304305362)))
                                    {
                                        textoRTFSimple = string.Empty;
                                    }

                                    sb.Append(seccionDePliego.TipoDePliego.Código.Replace('\\', '﹨').Replace('|', '⎹') + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(904741649 ^ 904754719) + textoRTFSimple.Replace('\\', '﹨').Replace('|', '⎹') + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-488711410 ^ -488706560));
                                }
                            }
                            sb.Append(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-363041905 ^ -363039627));
                            // Export only happens when normalization is requested and at least one
                            // section is RTF; otherwise the else branch ends the record.
                            if (normalizarTextosAHtml && SeccionesDePliego.Any(sec => sec.Valor.EsRtf()))
                            {
                                // Each RTF section is written raw to a file in the document's
                                // folder and is referenced by file name instead of by content.
                                foreach (SecciónDePliego seccionDePliego in SeccionesDePliego.Where(sec => sec.Valor.EsRtf()))
                                {
                                    // A name is derived from the first code and the section type
                                    // code only when none is set. The assignment persists on the
                                    // section, so later calls reuse and overwrite the same file.
                                    if (string.IsNullOrEmpty(seccionDePliego.NombreDeArchivo))
                                    {
                                        seccionDePliego.NombreDeArchivo = Códigos.First().Valor.Replace('\\', '﹨').Replace('|', '⎹') + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(unchecked(-(941345941)) ^ -941353619) + seccionDePliego.TipoDePliego.Código.Replace('\\', '﹨').Replace('|', '⎹') + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-2067526886 ^ -2067516122);
                                    }

                                    // Written with code page 1252; File.WriteAllText replaces any
                                    // existing file of that name.
                                    File.WriteAllText(Path.GetDirectoryName(Documento.RutaDeDocumento) + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(unchecked(-(620973526)) ^ -620984540) + seccionDePliego.NombreDeArchivo, seccionDePliego.Valor, Encoding.GetEncoding(1252));
                                    sb.Append(seccionDePliego.TipoDePliego.Código.Replace('\\', '﹨').Replace('|', '⎹') + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(633955451 ^ 633950581) + seccionDePliego.NombreDeArchivo + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(1689106734 ^ 1689095200));
                                }
                                sb.Append(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-2075724621 ^ -2075727031));

                                // Non-RTF sections, already inlined above, are also written to
                                // files and listed a second time by file name after the RTF group.
                                foreach (SecciónDePliego seccionDePliego in SeccionesDePliego.Where(sec => !sec.Valor.EsRtf()))
                                {
                                    if (string.IsNullOrEmpty(seccionDePliego.NombreDeArchivo))
                                    {
                                        seccionDePliego.NombreDeArchivo = Códigos.First().Valor.Replace('\\', '﹨').Replace('|', '⎹') + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-1279615584 ^ -1279607898) + seccionDePliego.TipoDePliego.Código.Replace('\\', '﹨').Replace('|', '⎹') + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(2014482078 << 4 ^ -2128029784);
                                    }

                                    File.WriteAllText(Path.GetDirectoryName(Documento.RutaDeDocumento) + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-287012682 >> 1 ^ -143494827) + seccionDePliego.NombreDeArchivo, seccionDePliego.Valor, Encoding.GetEncoding(1252));
                                    sb.Append(seccionDePliego.TipoDePliego.Código.Replace('\\', '﹨').Replace('|', '⎹') + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-2084071273 ^ -2084065895) + seccionDePliego.NombreDeArchivo + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-1839701599 ^ -1839704913));
                                }
                                sb.Append(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(380162913 ^ 380161179));
                            }
                            else
                            {
                                sb.Append(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-1732124456 ^ -1732125590));
                            }

                            break;
                        }
                }
                return sb.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Recomputes Desbloqueado for every parent and then repeats on that parent, so the change
        /// climbs to the top of the graph. A parent is unlocked when at least one of its children
        /// is not a chapter. A parent with no decompositions gets false, because All is true for an
        /// empty list.
        /// </summary>
        private void ActualizarIndicadorDeDesbloqueo()
        {
            foreach (Concepto conceptoPadre in ConceptosPadre)
            {
                Concepto cPadre = conceptoPadre;
                cPadre.Desbloqueado = !cPadre.Descomposición.All(desc => desc.ConceptoHijo.EsCapítulo);
                conceptoPadre.ActualizarIndicadorDeDesbloqueo(); //Realizar propagación de desbloqueos hacia arriba
            }
        }

        /// <summary>
        /// Serializes Ubicaciones to JSON, encrypts it with TTitulo as key, and stores it in the
        /// technical-info pair whose code is TTitulo.
        /// </summary>
        private void GuardarDefiniciónParamétrica()
        {
            ParDeInformaciónTécnica parDeInformaciónTécnica = ParesDeDatosDeInformaciónTécnica.FirstOrDefault(pdi => { return pdi.InformaciónTécnica.CódigoIT.Equals(Constantes.Constantes.TTitulo); });
            // An existing pair is overwritten. A new pair is only added when the document's
            // general data declares a technical info with that code. Otherwise nothing is stored,
            // and the null-conditional call skips the notification.
            if (parDeInformaciónTécnica != null)
            {
                //Actualización del parámetro existente
                parDeInformaciónTécnica.Valor = Ayudantes.Encriptación.EncriptarCadena(JsonConvert.SerializeObject(Ubicaciones), Constantes.Constantes.TTitulo);
            }
            else if (Documento.DatosGenerales.InformacionesTécnicas.Any(it => { return it.CódigoIT.Equals(Constantes.Constantes.TTitulo); }))
            {
                //Añadir parámetro nuevo
                parDeInformaciónTécnica = AñadirParDeInformaciónTécnica(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(unchecked(247656087 + -771622896) ^ -523972153), Ayudantes.Encriptación.EncriptarCadena(JsonConvert.SerializeObject(Ubicaciones), Constantes.Constantes.TTitulo));
            }

            parDeInformaciónTécnica?.NotificarAVistaCambioEnLaPropiedad(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(unchecked(394313232 - -1750157689) ^ 2144479415));
        }

        /// <summary>
        /// Any change to the location elements reprocesses the parametric definition.
        /// </summary>
        private void UbicacionesConceptoElementCollectionChanged(object sender, ArgumentosDelEventoDeObjetoModificado e)
        {
            ProcesarDefiniciónParamétrica();
        }

        /// <summary>
        /// Assigns nuevoCódigo to this concept and derives child codes recursively.
        /// conceptosRecodificados records each concept already changed, so a child shared by
        /// several parents is recoded once. Nothing happens when the new code is empty or the
        /// concept is locked, and then its children are not visited either.
        /// </summary>
        private void RecodificarConDescendientes(RótuloDeCódigo rótulo, string nuevoCódigo, ref HashSet<Concepto> conceptosRecodificados, TareaAsíncrona tarea = null, SynchronizationContext contextoDeSincronización = null)
        {
            // Progress advances once per visited concept, even one that is then skipped.
            tarea?.IncrementarIteraciónActual(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Concepto_CambiandoCódigo, ValorDeCódigoAsociadoARótuloSeleccionado, nuevoCódigo));

            if (!string.IsNullOrEmpty(nuevoCódigo) && Desbloqueado)
            {
                // Opens an undo batch named after the old code, the label (or the selected label,
                // or a lower-case placeholder) and the new code. Only the call whose ComenzarLote
                // returned true finalizes it.
                bool inicioLote = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_CódigoCambiado, ValorDeCódigoAsociadoARótuloSeleccionado, rótulo?.Valor ?? Documento.RótuloDeCódigosSeleccionado?.Valor ?? Resources.MAMBAlibrary_General_Concepto_SinRótulo.ToLower(), nuevoCódigo), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(~-1491844272 ^ 1491831475));

                // Each kind flag (root, chapter, decomposed, auxiliary, simple) must be allowed by
                // configuration, and the concept must not already be recoded in this run. A
                // non-applicable concept keeps its code but still passes codes down to its
                // children.
                bool aplicable = ((!EsRaiz || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SeAdmiteCapítuloRaízEnRecodificaciones) && (!EsCapítulo || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SeAdmitenCapítulosEnRecodificaciones) && (!EsDescompuesto || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SeAdmitenDescompuestosEnRecodificaciones) && (!EsAuxiliar || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SeAdmitenAuxiliaresEnRecodificaciones) && (!EsSimple || ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SeAdmitenSimplesEnRecodificaciones)) && !conceptosRecodificados.Contains(this);

                Código valorPadre;

                // When a label is given and this concept has no code for it, a new code is added
                // under that label instead of an existing one being changed.
                if (aplicable && rótulo != null && !TieneCódigoAsociadoARótulo(rótulo))
                {
                    // With a synchronization context, the addition runs through Send, which blocks
                    // until the delegate has run on that context.
                    if (contextoDeSincronización != null)
                    {
                        valorPadre = null;
                        contextoDeSincronización.Send(state =>
                        {
                            valorPadre = AñadirCódigo(nuevoCódigo, rótulo);
                        }, null);
                    }
                    else
                    {
                        valorPadre = AñadirCódigo(nuevoCódigo, rótulo);
                    }

                    conceptosRecodificados.Add(this);
                }
                else
                {
                    // Falls back to the default code when none is tied to the label.
                    valorPadre = ObtenerCódigo(rótulo) ?? ObtenerCódigo(null);

                    if (aplicable)
                    {
                        valorPadre.Valor = nuevoCódigo;
                        conceptosRecodificados.Add(this);
                    }
                }

                // The base for child codes is chosen here. It is the last segment of the code when
                // a level separator is configured and present, or the whole code otherwise. When
                // this concept was not applicable, it is nuevoCódigo instead. For example, with
                // separator "." and code "01.03", the base is "03".
                string localValue = aplicable && !string.IsNullOrEmpty(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CadenaSeparadoraDeNivelEnCódigos) && valorPadre.Valor.Contains(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CadenaSeparadoraDeNivelEnCódigos) ? valorPadre.Valor.Split(new[] { ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CadenaSeparadoraDeNivelEnCódigos }, StringSplitOptions.RemoveEmptyEntries).Last() : aplicable ? valorPadre.Valor : nuevoCódigo;

                // The base is reset before the first child, and Incrementar advances it after each
                // child, so siblings receive successive values.
                localValue = localValue.Reiniciar();

                foreach (Descomposición desc in Descomposición)
                {
                    // Under a root that may not itself be recoded, children get just the base. All
                    // other children get the parent's code, then the separator, then the base,
                    // e.g. "01" + "." + base.
                    desc.ConceptoHijo.RecodificarConDescendientes(rótulo, (EsRaiz && !ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SeAdmiteCapítuloRaízEnRecodificaciones) ? localValue ?? "" : valorPadre.Valor + ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CadenaSeparadoraDeNivelEnCódigos + localValue, ref conceptosRecodificados, tarea, contextoDeSincronización);
                    localValue = localValue.Incrementar();
                }
                // Closing the batch and refreshing the controls happens once, in the call that
                // opened the batch, so a whole recursive recode undoes as one step.
                if (inicioLote)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                    Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                }
            }
        }

        /// <summary>
        /// Builds every combination of parameter values as a string with one letter per parameter,
        /// where the i-th value maps to character 97 + i ('a' for the first). With two parameters
        /// holding 2 and 3 values it adds "aa", "ab", "ac", "ba", "bb", "bc". Nothing is added when
        /// there are no parameters or any parameter has no values.
        /// </summary>
        private void GenerarCombinacionesDeParámetros(ref IList<string> combinaciones, string prefijo = "", int índiceDeParámetro = 0)
        {
            if (índiceDeParámetro < Parámetros.Count)
            {
                for (int i = 0; i < Parámetros[índiceDeParámetro].ValoresAlfabéticos.Count; i++)
                {
                    // Intermediate parameters recurse with the prefix extended; only the last
                    // parameter appends finished strings.
                    if (índiceDeParámetro < Parámetros.Count - 1)
                    {
                        GenerarCombinacionesDeParámetros(ref combinaciones, prefijo + (char)(97 + i), índiceDeParámetro + 1);
                    }
                    else
                    {
                        combinaciones.Add(prefijo + (char)(97 + i));
                    }
                }
            }
        }
        /// <summary>
        /// Sums the concept's own rounded price and the rounded contributions of its
        /// decompositions. The own price counts only for simple concepts whose Tipo differs from
        /// one fixed value. Child prices come recursively from each decomposition's CalcularPrecio.
        /// A negative decimal setting means 9 places, and configuration picks midpoint rounding to
        /// even or away from zero.
        /// </summary>
        private decimal CalcularPrecioDescompuesto(RótuloDeIdentificación rótulo = null, bool incluirTodos = true)
        {
            decimal precioDescompuesto = default;

            if (EsSimple && !Tipo.Equals(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-1279615584 ^ -1279613274)))
            {
                precioDescompuesto += Math.Round(PrecioAsociadoARótulo(rótulo), Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
            }

            foreach (Descomposición desc in Descomposición)
            {
                // With incluirTodos false, decompositions whose child is locked are left out.
                if (incluirTodos || desc.ConceptoHijo.Desbloqueado)
                {
                    // The factor and the yield are each rounded, and their product is rounded to
                    // the yield decimals. That result is multiplied by the rounded child price and
                    // rounded to the price decimals. For example, factor 1, yield 2.5 and price
                    // 3.333, with 2 price decimals, give 2.5 × 3.33 = 8.325. This becomes 8.32
                    // when rounding to even or 8.33 when rounding away from zero.
                    precioDescompuesto += Math.Round(Math.Round(Math.Round(desc.FactorDeRendimiento, Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(desc.Rendimiento, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(desc.CalcularPrecio(rótulo, incluirTodos), Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
                }
            }

            return precioDescompuesto;
        }

        /// <summary>
        /// Keeps the InformacionesTécnicas dictionary, keyed by technical-info code, in step with
        /// the observed collection. Added entries get a dynamic value that reads and writes the
        /// matching technical info in the document's general data, looked up by code at each
        /// access.
        /// </summary>
        private void InformacionesTécnicosCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (InformaciónTécnica infoTécnica in e.NewItems)
                {
                    // Duplicate codes are ignored, so the first entry for a code keeps the slot
                    // and the handler.
                    if (!InformacionesTécnicas.ContainsKey(infoTécnica.CódigoIT))
                    {
                        infoTécnica.EventoDeCódigoCambiado += ModificarCódigoITEnDiccionario;
                        // The getter returns null when the general data has no info with that
                        // code. The setter assigns the value as a string when one exists, and
                        // otherwise adds a new pair to the general data. Both lambdas read
                        // infoTécnica.CódigoIT at call time, so they follow later code changes.
                        InformacionesTécnicas.Add(infoTécnica.CódigoIT, new ValorDinámico(() => { return Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(it => { return it.CódigoIT.Equals(infoTécnica.CódigoIT); })?.Valor; }, valor =>
                        {
                            InformaciónTécnica infoTécnicaDatosGrales = Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(it => { return it.CódigoIT.Equals(infoTécnica.CódigoIT); });
                            if (infoTécnicaDatosGrales != null)
                                infoTécnicaDatosGrales.Valor = valor as string;
                            else
                                Documento.DatosGenerales.AñadirParDeInformaciónTécnica(infoTécnica.CódigoIT, valor);
                        }));
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Removed items unsubscribe their code-change handler and drop their key.
                foreach (InformaciónTécnica infoTécnica in e.OldItems)
                {
                    if (InformacionesTécnicas.ContainsKey(infoTécnica.CódigoIT))
                    {
                        infoTécnica.EventoDeCódigoCambiado -= ModificarCódigoITEnDiccionario;
                        sender = InformacionesTécnicas.Remove(infoTécnica.CódigoIT);
                    }
                }
            }
            else
            {
                // Any other action, including Replace, Move and Reset, clears the whole dictionary
                // instead of updating individual keys.
                InformacionesTécnicas.Clear();
            }
        }

        /// <summary>
        /// Moves the entry from the old code to the new code, then raises change notification for
        /// the new key.
        /// </summary>
        private void ModificarCódigoITEnDiccionario(object sender, ArgumentosDelEventoDeObjetoModificado e)
        {
            InformacionesTécnicas.UpdateKey(e.ValorAnterior as string, e.NuevoValor as string);
            InformacionesTécnicas.NotificarCambios(e.NuevoValor as string);
        }

        /// <summary>
        /// Returns every decomposition, across all parents, whose child is this concept. The set
        /// drops duplicates, for example when the same parent is listed twice.
        /// </summary>
        private ConcurrentHashSet<Descomposición> ObtenerDescomposicionesDondeEsHijo()
        {
            ConcurrentHashSet<Descomposición> descompuestosDondeEncontrado = new();

            // Parents are scanned in parallel only when the machine has at least the configured
            // minimum of cores; the concurrent set accepts adds from several threads at once.
            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
            {
                Parallel.ForEach(ConceptosPadre, conceptoPadre =>
                {
                    //Recolectar cada única descomposición cuyo hijo apunte de vuelta a este concepto
                    foreach (Descomposición descomposición_cp in conceptoPadre.Descomposición)
                    {
                        if (descomposición_cp.ConceptoHijo == this)
                        {
                            descompuestosDondeEncontrado.Add(descomposición_cp);
                        }
                    }
                });
            }
            else
            {
                foreach (Concepto conceptoPadre in ConceptosPadre)
                {
                    //Recolectar cada única descomposición cuyo hijo apunte de vuelta a este concepto
                    foreach (Descomposición descomposición_cp in conceptoPadre.Descomposición)
                    {
                        if (descomposición_cp.ConceptoHijo == this)
                        {
                            descompuestosDondeEncontrado.Add(descomposición_cp);
                        }
                    }
                }
            }    

            return descompuestosDondeEncontrado;
        }

        /// <summary>
        /// Adds to descomposiciones each decomposition in the given parent whose child is this
        /// concept, in list order. After the first such match it also adds any later decomposition
        /// whose child has one specific Tipo and shares at least one code value with this concept.
        /// </summary>
        private void RecolectarDescomposicionesEnPadre(Concepto conceptoPadre, ref ConcurrentHashSet<Descomposición> descomposiciones)
        {
            // int.MaxValue means "not found yet"; the index is only ever compared against that
            // value.
            int indexRelativoEncontrado = int.MaxValue;
            for (int i = 0; i < conceptoPadre.Descomposición.Count; i++)
            {
                if (conceptoPadre.Descomposición[i].ConceptoHijo == this)
                {
                    descomposiciones.Add(conceptoPadre.Descomposición[i]);
                    indexRelativoEncontrado = i;
                }
                else if (indexRelativoEncontrado < int.MaxValue && conceptoPadre.Descomposición[i].ConceptoHijo.Tipo == TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(unchecked(1370915302 - 1852140573) ^ -481218865) && conceptoPadre.Descomposición[i].ConceptoHijo.Códigos.Any(c => Códigos.Any(cp => cp.Valor.Equals(c.Valor))))
                {
                    descomposiciones.Add(conceptoPadre.Descomposición[i]);
                }
            }
        }

        /// <summary>
        /// Adds every decomposition, in any parent of the given decomposition's child, that points
        /// to that same child. This includes the given decomposition when its parent lists it.
        /// </summary>
        private void RecolectarDescomposicionesDelMismoHijo(Descomposición descomposición, ref ConcurrentHashSet<Descomposición> descomposiciones)
        {
            foreach (Concepto conceptoPadre in descomposición.ConceptoHijo.ConceptosPadre)
            {
                foreach (Descomposición descomposición_cp in conceptoPadre.Descomposición)
                {
                    if (descomposición_cp.ConceptoHijo == descomposición.ConceptoHijo)
                    {
                        descomposiciones.Add(descomposición_cp);
                    }
                }
            }
        }
    }
}
