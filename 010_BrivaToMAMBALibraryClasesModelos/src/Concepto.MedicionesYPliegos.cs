/*
 * Part of the Concepto class. It imports the measurement lines of a pipe-separated M or N record
 * into the breakdown that links this item to its parent, and it adds, removes, empties or toggles
 * the specification sections attached to the item. ProcesarRegistrosTipoMyN finds the breakdown
 * through the document, or else through the parents. It turns each six-field group into a manual
 * measurement line, checks each subtotal line against the sum it claims, and drops lines that do
 * not match the breakdown. The section methods share one path: change SeccionesDePliego, record
 * the change in the document's undo/redo history, flag the document as modified and notify views.
 * The batch removals wrap single removals in one undo batch, so every removal goes through the
 * same checks.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

using NLog;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    #region Clases
    public partial class Concepto : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeImagen
    {
        #region Métodos
        /// <summary>
        /// Returns true only when a breakdown of this item is found and its measurement lines are
        /// rebuilt. It returns false, leaving the measurement lines untouched, when the record has
        /// fewer than five fields, the measurement field has fewer than five elements, or no
        /// breakdown is found. Field 0 is the record kind, 1 holds the parent and own codes, 2 the
        /// numeric path, 4 the measurement data and 5 an optional label.
        /// </summary>
        public bool ProcesarRegistrosTipoMyN(string registroTipoMoN)
        {
            // Strips a leading number and its pipe, so "12|M|..." and "M|..." split alike, then
            // splits on '|'.
            string[] registroTipoMoNDividido = Regex.Replace(registroTipoMoN, @"^\d+\|", string.Empty).ObtenerCampos('|').ToArray();

            // A simple concept with measurement lines is an item measured by units, as the measurement and
            // certification checks ask.
            if (EsSimple)
            {
                Tipo = TipoDeConcepto.Unitario;
            }

            if (registroTipoMoNDividido.Length >= 5)
            {
                // Backslash-separated codes: the first names the parent and the last is this
                // item's own code.
                string[] rutaPadreAbreviada = registroTipoMoNDividido[1].ObtenerCampos('\\').ToArray();
                // The numeric path from the chapter down, converted to integers below.
                string[] rutaAPartirDeCapitulo = registroTipoMoNDividido[2].ObtenerCampos('\\', true).ToArray();
                // The measurement data: a flat list read as consecutive groups of six (type, text,
                // units, width, length, height).
                string[] rutaCompletaAPartirDeCapitulo = registroTipoMoNDividido[4].ObtenerCampos('\\').ToArray();

                // With fewer than five elements the record is rejected at once; five elements
                // still form a single short group, which the loop below skips with a warning.
                if (rutaCompletaAPartirDeCapitulo.Length >= 5)
                {
                    // Any "M|" text in the parent code is removed; when parent and own code are
                    // equal, no parent code is passed to the lookup below.
                    string rutaPadre = (rutaPadreAbreviada.First().Replace("M|", string.Empty));
                    string rutaPropia = rutaPadreAbreviada.Last();

                    List<int> intRutaPropia = new List<int>();

                    // Each group holds six consecutive elements of the measurement field, keyed by
                    // their position divided by six; a trailing incomplete group is rejected by the
                    // six-field check below.
                    var registrosM = rutaCompletaAPartirDeCapitulo.Zip(Enumerable.Range(0, rutaCompletaAPartirDeCapitulo.Length), (element, index) => new { index = index, element = element}).GroupBy(element => element.index / 6, element => element.element).ToList();

                    // If any path segment is not an integer, the whole path becomes null rather
                    // than a partial path, and null is what the lookups receive.
                    foreach (string rutaProp in rutaAPartirDeCapitulo)
                    {
                        // Invariant culture: a point is the only decimal separator, and thousands
                        // separators and exponents are rejected. "2.0" passes because
                        // AllowDecimalPoint accepts a zero fraction, while "2.5" fails.
                        if (Int32.TryParse(rutaProp, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out int parsedRutaPropia))
                        {
                            intRutaPropia.Add(parsedRutaPropia);
                        }
                        else
                        {
                            intRutaPropia = null;
                            break;
                        }
                    }

                    decimal.TryParse(registroTipoMoNDividido[3], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out decimal factorDeConversión);

                    // Asks the document for the breakdown at this numeric path and own code,
                    // narrowed by the parent code only when it differs from the own code.
                    if (!Documento.DescomposiciónEnRuta(intRutaPropia, rutaPropia, out Descomposición descomposición, rutaPadre.Equals(rutaPropia) ? null : rutaPadre))
                    {
                        // Fallback when the document lookup fails: the first parent whose ancestor
                        // path is a prefix of the numeric path, then its breakdown of this item (in
                        // pasted content, which has no root, the paths start a level above its lines).
                        Concepto ancestro = ConceptosPadre.FirstOrDefault(concepto => intRutaPropia.StartsWith(concepto.RutaHaciaAncestro));

                        // Null when no parent matches or that parent has no breakdown pointing at
                        // this concept; the method then returns false.
                        descomposición = ancestro?.Descomposición.FirstOrDefault(descomp => descomp.ConceptoHijo == this);
                    }

                    if (descomposición != null)
                    {
                        // An M record with at least one group replaces the existing lines; any
                        // other record kind appends to them.
                        if (registroTipoMoNDividido[0].StartsWith("M") && registrosM.Any())
                        {
                            descomposición.MedicionesManuales.Clear();
                        }

                        // Carries the last expression text forward to later lines that have none.
                        string últimaDescripción = string.Empty;

                        foreach (var registroM in registrosM)
                        {
                            // A short group, such as the trailing five of an eleven-element field,
                            // is logged and skipped; later groups are still read.
                            if (registroM.Count() < 6) 
                            {
                                InstanciaDeMonitorización.Warn(string.Format(Resources.MAMBAlibrary_Logger_Concepto_ErrorProcesandoRegistroM, registroM, rutaPropia));
                                continue;
                            }

                            // An unknown type name falls back to a normal line.
                            if (!Enum.TryParse(registroM.ElementAt(0), out TipoDeMedición tipoDemedición))
                            {
                                tipoDemedición = TipoDeMedición.LíneaNormal;
                            }

                            // Non-expression lines keep the text before any "$E" as a trimmed
                            // comment; expression lines keep that same text, untrimmed, as their
                            // description. For example, "Wall north $E 2*3" gives the comment
                            // "Wall north" on a normal line.
                            string comentario = tipoDemedición != TipoDeMedición.Expresión ? Regex.Match(registroM.ElementAt(1), @"^\s*(((?!\$E).)*)").Value.Trim() : string.Empty;
                            string descripción = tipoDemedición != TipoDeMedición.Expresión ? string.Empty : Regex.Match(registroM.ElementAt(1), @"^(((?!\$E).)*)").Value;

                            // Non-expression lines always reach this point with an empty
                            // description. Once any expression line has been seen, each later line
                            // takes its description and becomes an expression line; before that,
                            // lines keep their type.
                            if (string.IsNullOrEmpty(descripción))
                            {
                                descripción = últimaDescripción;

                                if (tipoDemedición != TipoDeMedición.Expresión && !string.IsNullOrEmpty(descripción))
                                {
                                    tipoDemedición = TipoDeMedición.Expresión;
                                }
                            }
                            else
                            {
                                últimaDescripción = descripción;
                            }

                            string operacionRealizada = string.Empty;

                            // Everything after the first "$E" on each text line, trimmed, becomes
                            // the computed measurement; with no "$E" the array is empty.
                            string[] mediciónComputada = Regex.Matches(registroM.ElementAt(1), @"(?<=\$E).+").Cast<Match>().Select(match => match.Value.Trim()).ToArray();

                            // Each factor is null when its field is empty or not a number in
                            // invariant format.
                            decimal? número = decimal.TryParse(registroM.ElementAt(2).Trim(),
                                                               System.Globalization.NumberStyles.AllowDecimalPoint |
                                                               System.Globalization.NumberStyles.AllowTrailingWhite |
                                                               System.Globalization.NumberStyles.AllowLeadingWhite |
                                                               System.Globalization.NumberStyles.AllowLeadingSign,
                                                               System.Globalization.CultureInfo.InvariantCulture, out decimal número2) ? número2 : (decimal?)null;

                            decimal? ancho = decimal.TryParse(registroM.ElementAt(3).Trim(),
                                                                System.Globalization.NumberStyles.AllowDecimalPoint |
                                                                System.Globalization.NumberStyles.AllowTrailingWhite |
                                                                System.Globalization.NumberStyles.AllowLeadingWhite |
                                                                System.Globalization.NumberStyles.AllowLeadingSign, 
                                                                    System.Globalization.CultureInfo.InvariantCulture, out decimal ancho2) ? ancho2 : (decimal?)null;

                            decimal? largo = decimal.TryParse(registroM.ElementAt(4).Trim(),
                                                              System.Globalization.NumberStyles.AllowDecimalPoint |
                                                              System.Globalization.NumberStyles.AllowTrailingWhite |
                                                              System.Globalization.NumberStyles.AllowLeadingWhite |
                                                              System.Globalization.NumberStyles.AllowLeadingSign,
                                                              System.Globalization.CultureInfo.InvariantCulture, out decimal largo2) ? largo2 : (decimal?)null;

                            decimal? alto = decimal.TryParse(registroM.ElementAt(5).Trim(),
                                                             System.Globalization.NumberStyles.AllowDecimalPoint |
                                                             System.Globalization.NumberStyles.AllowTrailingWhite |
                                                             System.Globalization.NumberStyles.AllowLeadingWhite |
                                                             System.Globalization.NumberStyles.AllowLeadingSign,
                                                             System.Globalization.CultureInfo.InvariantCulture, out decimal alto2) ? alto2 : (decimal?)null;

                            // A missing unit count becomes 1 when any dimension is given, so width
                            // 2 and length 3 with an empty count store a count of 1.
                            if (número == null)
                            {
                                if (ancho != null || largo != null || alto != null)
                                {
                                    número = decimal.One;
                                }
                            }

                            //Operaciones computadas en línea con prioridad 
                            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.UsarCampo2ParaRegistroD) 
                            {
                                // When the option is set and the description is itself a number,
                                // it is rewritten as a product with the factors that are present.
                                // For example, 1.5 with count 2 and width 3 becomes "1.50 * 2 * 3"
                                // under a culture whose decimal separator is a point. The format
                                // keeps at least two decimals, and null factors are omitted.
                                if (descripción.EsNúmero(out decimal? operator2))
                                {
                                    if (número != null || ancho != null || largo != null || alto != null)
                                    {
                                        descripción = (string.Format("{0:#,###,##0.00####################}", operator2)) 
                                                        + (número != null ? " * " + número.ToString() : string.Empty) 
                                                        + (ancho != null ? " * " + ancho.ToString() : string.Empty) 
                                                        + (largo != null ? " * " + largo.ToString() : string.Empty) 
                                                        + (alto != null ? " * " + alto.ToString() : string.Empty);
                                    }
                                }
                            }

                            // Dimensions are passed in width, length, height order, and the
                            // computed measurements are wrapped in a new collection.
                            descomposición.AñadirMediciónManual(tipoDemedición, comentario, operacionRealizada, string.Empty, descripción, número, new ColecciónObservableConcurrente<decimal?>() { ancho, largo, alto }, null, string.Empty, string.Empty, string.Empty, string.Empty, new ColecciónObservableConcurrente<string>(mediciónComputada));
                        }

                        // Second pass over every line of the breakdown, including any kept from
                        // earlier imports: each subtotal line keeps its type only if its own value
                        // equals the sum it claims to total.
                        for (int i = 0; i < descomposición.MedicionesManuales.Count; i++)
                        {
                            if (descomposición.MedicionesManuales[i].TipoDeMedición == TipoDeMedición.SubtotalParcial)
                            {
                                var subtotalParcial = 0m;
                                // The partial sum starts after the first separator line in the
                                // list; when that start is not before this subtotal, it starts at
                                // the first line.
                                var inicioParcial = descomposición.MedicionesManuales.IndexOf(descomposición.MedicionesManuales.FirstOrDefault(m => m.EsSeparadorParcial)) + 1;

                                if (inicioParcial >= i)
                                {
                                    inicioParcial = 0;
                                }

                                for (int j = inicioParcial; j < i; j++)
                                {
                                    // Other subtotal lines are left out of the sum so totals are
                                    // not counted twice.
                                    if (descomposición.MedicionesManuales[j].TipoDeMedición != TipoDeMedición.SubtotalParcial && descomposición.MedicionesManuales[j].TipoDeMedición != TipoDeMedición.SubtotalAcumulado)
                                    {
                                        subtotalParcial += descomposición.MedicionesManuales[j].MediciónParcial ?? 0;
                                    }
                                }

                                // The line is recomputed as a normal line to get its own value.
                                // For example, lines of 2 and 3 followed by a subtotal whose own
                                // value is 5 keep it a subtotal, while an own value of 4 leaves it
                                // a normal line.
                                descomposición.MedicionesManuales[i].TipoDeMedición = TipoDeMedición.LíneaNormal;
                                descomposición.MedicionesManuales[i].ActualizarMediciónParcial();

                                if (descomposición.MedicionesManuales[i].MediciónParcial == subtotalParcial)
                                {
                                    descomposición.MedicionesManuales[i].TipoDeMedición = TipoDeMedición.SubtotalParcial;
                                }
                            }
                            else if (descomposición.MedicionesManuales[i].TipoDeMedición == TipoDeMedición.SubtotalAcumulado)
                            {
                                var subtotalAcumulado = 0m;

                                // An accumulated subtotal sums every earlier non-subtotal line
                                // from the start of the list, ignoring separators.
                                for (int j = 0; j < i; j++)
                                {
                                    if (descomposición.MedicionesManuales[j].TipoDeMedición != TipoDeMedición.SubtotalParcial && descomposición.MedicionesManuales[j].TipoDeMedición != TipoDeMedición.SubtotalAcumulado)
                                    {
                                        subtotalAcumulado += descomposición.MedicionesManuales[j].MediciónParcial ?? 0;
                                    }
                                }

                                descomposición.MedicionesManuales[i].TipoDeMedición = TipoDeMedición.LíneaNormal;
                                descomposición.MedicionesManuales[i].ActualizarMediciónParcial();

                                if (descomposición.MedicionesManuales[i].MediciónParcial == subtotalAcumulado)
                                {
                                    descomposición.MedicionesManuales[i].TipoDeMedición = TipoDeMedición.SubtotalAcumulado;
                                }
                            }
                        }

                        // The matching lines are copied to a list first, so the collection is not
                        // changed while it is being enumerated.
                        foreach (var elementoEliminable in descomposición.MedicionesManuales.Where(medición => !medición.CoincideConElementosDeCalculoDeLaDescomposicion).ToList())
                        {
                            descomposición.MedicionesManuales.Remove(elementoEliminable);
                        }

                        // The label comes from the sixth field and is cleared when the record has
                        // none.
                        Etiqueta = registroTipoMoNDividido.Length >= 6 ? registroTipoMoNDividido[5] : string.Empty;

                        return true;
                    }
                }
            }
            
            return false;
        }

        #region Métodos inherentes a secciones de pliego

        /// <summary>
        /// Añade una nueva sección de pliego del tipo y con el valor proporcionados por los parámetros.
        /// </summary>
        /// <param name="código">Código del tipo de pliego dentro del documento.</param>
        public SecciónDePliego AñadirSecciónDePliego(string código, string valor)
        {
            // Returns null and changes nothing when the code is empty, no type in the document has
            // that code (ignoring case), the item already has a section of that type, or the value
            // is null. An empty value is accepted.
            if (string.IsNullOrEmpty(código) || !Documento.DatosGenerales.TiposDePliego.Any(tipo => tipo.Código.EqualsIgnoreCase(código)) || SeccionesDePliego.Any(secciónDePliego => secciónDePliego.TipoDePliego.Código.EqualsIgnoreCase(código)) || valor == null)
            {
                return null;
            }

            // The check above guarantees a type with this code exists, so First finds it.
            var tipoDePliego = Documento.DatosGenerales.TiposDePliego.First(tipo => tipo.Código.EqualsIgnoreCase(código));
            var secciónDePliego = new SecciónDePliego(this, tipoDePliego, valor);

            SeccionesDePliego.Add(secciónDePliego);
            // The undo entry is recorded after the section is in the collection, described with
            // the code and ValorDeCódigoAsociadoARótuloSeleccionado.
            Documento.DeshacerRehacer.AñadirElemento(SeccionesDePliego, secciónDePliego, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_SecciónDePliegoAñadida, código, ValorDeCódigoAsociadoARótuloSeleccionado));
            Documento.SeHaModificado = true;

            // Views are told to refresh both the sections list and the preview.
            NotificarAVistaCambioEnLaPropiedad(nameof(Resources.MAMBAlibrary_Atributos_IConceptoSimple_SeccionesDePliegoNombreDePropiedad),
                                               nameof(Resources.MAMBAlibrary_AtributosIPlanteable_Concepto_AtributoVistaPrevia));

            return secciónDePliego;
        }

        /// <summary>
        /// Añade una nueva sección de pliego del tipo y con el valor proporcionados por los parámetros.
        /// </summary>
        public SecciónDePliego AñadirSecciónDePliego(TipoDePliego tipoDePliego, string valor)
        {
            // Same rules as the code overload, but the type object must be an element of the
            // document's own type list. Duplicates are still matched by code, ignoring case.
            if (tipoDePliego == null || !Documento.DatosGenerales.TiposDePliego.Contains(tipoDePliego) || SeccionesDePliego.Any(secciónDePliego => secciónDePliego.TipoDePliego.Código.EqualsIgnoreCase(tipoDePliego.Código)) || valor == null)
            {
                return null;
            }
            var secciónDePliego = new SecciónDePliego(this, tipoDePliego, valor);

            SeccionesDePliego.Add(secciónDePliego);
            Documento.DeshacerRehacer.AñadirElemento(SeccionesDePliego, secciónDePliego, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_SecciónDePliegoAñadida, tipoDePliego.Código, ValorDeCódigoAsociadoARótuloSeleccionado));
            Documento.SeHaModificado = true;

            NotificarAVistaCambioEnLaPropiedad(nameof(Resources.MAMBAlibrary_Atributos_IConceptoSimple_SeccionesDePliegoNombreDePropiedad),
                                               nameof(Resources.MAMBAlibrary_AtributosIPlanteable_Concepto_AtributoVistaPrevia));

            return secciónDePliego;
        }

        /// <summary>
        /// Elimina la sección de pliego proporcionada por parámetro.
        /// </summary>
        /// <param name="secciónDePliegoAEliminar">Sección de pliego a eliminar.</param>
        public bool EliminarSecciónDePliego(SecciónDePliego secciónDePliegoAEliminar)
        {
            // Returns false and records nothing when the section does not belong to this item.
            if (SeccionesDePliego.Contains(secciónDePliegoAEliminar))
            {
                // The undo entry is created before the removal, while the section is still in the
                // collection.
                Documento.DeshacerRehacer.EliminarElemento(SeccionesDePliego, secciónDePliegoAEliminar, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_SecciónDePliegoEliminada, secciónDePliegoAEliminar.TipoDePliego.Código, ValorDeCódigoAsociadoARótuloSeleccionado));
                SeccionesDePliego.Remove(secciónDePliegoAEliminar);
                Documento.SeHaModificado = true;

                NotificarAVistaCambioEnLaPropiedad(nameof(Resources.MAMBAlibrary_Atributos_IConceptoSimple_SeccionesDePliegoNombreDePropiedad),
                                               nameof(Resources.MAMBAlibrary_AtributosIPlanteable_Concepto_AtributoVistaPrevia));

                return true;
            }

            return false;
        }

        /// <summary>
        /// Elimina las secciones de pliego proporcionadas por parámetro.
        /// </summary>
        /// <param name="secciónDePliegoAEliminar">Secciones de pliego a eliminar.</param>
        public bool EliminarSecciónDePliego(IEnumerable<SecciónDePliego> secciónDePliegoAEliminar)
        {
            // A null or empty sequence returns false without opening an undo batch.
            if (secciónDePliegoAEliminar != null && secciónDePliegoAEliminar.Any())
            {
                // All removals go into one undo batch, labelled with the count and singular or
                // plural words. ComenzarLote's result tells whether this call must close the
                // batch, so a batch opened by a caller is left for that caller to close.
                var tieneQueFinalizarseElLote = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_SeccionesDePliegoEliminadas, 
                                                                                                      secciónDePliegoAEliminar.Count() > 1 ? Resources.MAMBAlibrary_General_Concepto_Varias : string.Empty, 
                                                                                                      secciónDePliegoAEliminar.Count(),
                                                                                                      secciónDePliegoAEliminar.Count() > 1 ? Resources.MAMBAlibrary_General_Concepto_Secciones : Resources.MAMBAlibrary_General_Concepto_Sección, 
                                                                                                      ValorDeCódigoAsociadoARótuloSeleccionado), EsCapítulo ? "ModificarCapítulo" : "ModificarUD");
                var haHabidoCambios = false;

                // Removes from the last element back, so if the argument is the concept's own
                // SeccionesDePliego, each removal leaves the indices still to visit in place. The
                // result is true if at least one section was removed.
                for (int i = secciónDePliegoAEliminar.Count() - 1; i >= 0; i--)
                {
                    haHabidoCambios |= EliminarSecciónDePliego(secciónDePliegoAEliminar.ElementAt(i));
                }

                if (tieneQueFinalizarseElLote)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                }

                return haHabidoCambios;
            }

            return false;
        }

        /// <summary>
        /// Vacía todas las secciones de pliego asignadas al concepto.
        /// </summary>
        public void VaciarSeccionesDePliego(SynchronizationContext contextoDeLaIU)
        {
            // The batch is always filed under the chapter-edit category, whatever kind of item
            // this is.
            var tieneQueFinalizarseElLote = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_SeccionesDePliegoVaciadas, ValorDeCódigoAsociadoARótuloSeleccionado), "ModificarCapítulo");

            for (int i = SeccionesDePliego.Count - 1; i >= 0; i--)
            {
                // Each removal runs synchronously on the UI context, given the index as state;
                // counting down keeps the remaining indices valid as sections are removed.
                contextoDeLaIU.Send((object estado) => { EliminarSecciónDePliego(SeccionesDePliego[(int)estado]); }, i);
            }

            if (tieneQueFinalizarseElLote)
            {
                Documento.DeshacerRehacer.FinalizarLote();
            }
        }

        /// <summary>
        /// Si existe la sección de pliego con el código proporcionado, la elimina del concepto. En caso contrario la añade.
        /// </summary>
        public void AlternarAñadirOEliminarSecciónDePliego(string códigoDeTipoDePliego, string valor)
        {
            // Does nothing when the code is empty or unknown in the document, or the value is
            // null. An existing section of that type is removed whatever the value; otherwise a
            // new one is added with that value.
            if (!string.IsNullOrEmpty(códigoDeTipoDePliego) && Documento.DatosGenerales.TiposDePliego.Any(tipo => tipo.Código.EqualsIgnoreCase(códigoDeTipoDePliego))  && valor != null)
            {
                if (SeccionesDePliego.Any(secciónDePliego => secciónDePliego.TipoDePliego.Código.EqualsIgnoreCase(códigoDeTipoDePliego)))
                {
                    EliminarSecciónDePliego(SeccionesDePliego.First(secciónDePliego => secciónDePliego.TipoDePliego.Código.EqualsIgnoreCase(códigoDeTipoDePliego)));
                }
                else
                {
                    AñadirSecciónDePliego(códigoDeTipoDePliego, valor);
                }
            }
        } 
        #endregion

        #endregion
    }
    #endregion
}
