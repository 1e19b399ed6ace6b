/*
 * Sorts raw pipe-delimited records and turns them into entities and concepts for Documento. First,
 * single records go into bags by their leading tag. Next, groups of records that share a key go
 * into orphan, type-M, D_ID1, D_ID3 or assigned-M collections that the caller passes in. Last, an
 * Entidad is built from one line, or a Concepto from a group, and added to Entidades or Conceptos;
 * duplicates are logged as warnings, not thrown. Each method takes a realizarProgreso flag and an
 * optional status bar and advances it once per call. CrearConceptoDescompuesto is the exception:
 * it advances only after its dependency check on registrosTipoMAsignados passes, and it removes
 * its own key from that dictionary once it has built the concept.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Representa la estructura de un documento (interno) del programa MAMBA.
    /// </summary>
    public sealed partial class Documento : NotificaciónAVistas, IReglasDeMedición, IRutaDeBancoDePrecios
    {
        #region Métodos privados
        /// <summary>
        /// Clasifica un registro según su tipo, añadiéndolo a la colección correspondiente.
        /// </summary>
        private void RevisarCasoPorCasoRegistroEIdentificarPorTipo(bool realizarProgreso, TareaAsíncrona barraDeEstado, string registro, ref ConcurrentBag<string> registrosTipoA, ref ConcurrentBag<string> registrosTipoB, ref ConcurrentBag<string> registrosTipoU, ref ConcurrentBag<string> registrosTipoD, ref ConcurrentBag<string> registrosِTipoM)
        {
            // The bar moves only when realizarProgreso is set and barraDeEstado is non-null; the
            // null-conditional call also skips evaluating the format arguments. The message shows
            // the iteration counts as they stand before the increment.
            if (realizarProgreso)
            {
                barraDeEstado?.IncrementarIteraciónActual(string.Format(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ProcesandoRegistro, barraDeEstado.IteraciónActual, barraDeEstado.IteracionesTotales));
            }

            // Each prefix includes its trailing pipe, so a record such as "AB|x" is not treated as
            // type A and falls to the later checks.
            if (registro.StartsWith("A|"))
            {
                registrosTipoA.Add(registro);
            }
            else if (registro.StartsWith("B|") || registro.StartsWith("C|") || registro.StartsWith("E|") || registro.StartsWith("F|") || registro.StartsWith("G|") || registro.StartsWith("I|") || registro.StartsWith("J|") || registro.StartsWith("N|"))
            {
                registrosTipoB.Add(registro);
            }
            else if (registro.StartsWith("L|") || registro.StartsWith("O|"))
            {
                registrosTipoU.Add(registro);
            }
            else
            {
                // The fallback bag gets every record not matched above, including D|, M| and any
                // unrecognised prefix.
                registrosTipoD.Add(registro);
            }

            // This check sits outside the else-if chain, so an M| record lands in both the D bag
            // and the M bag.
            if (registro.StartsWith("M|"))
            {
                registrosِTipoM.Add(registro);
            }
        }

        private void RevisarCasoPorCasoGruposDeRegistroTipoDYConfigurarID1YM(bool realizarProgreso, TareaAsíncrona barraDeEstado, IGrouping<string, string> grupoDeRegistros, ref List<string> registrosIDCompletamenteHuerfanos, ref ConcurrentDictionary<string, IGrouping<string, string>> idsRegistrosTipoM, ref ConcurrentBag<IGrouping<string, string>> idsRegistrosTipoD_ID1, ref ConcurrentBag<IGrouping<string, string>> idsRegistrosTipoD_ID3, ref ConcurrentDictionary<string, IGrouping<string, string>> registrosTipoMAsignados)
        {
            if (realizarProgreso)
            {
                barraDeEstado?.IncrementarIteraciónActual(string.Format(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_ProcesandoGrupoDeRegistro, barraDeEstado.IteraciónActual, barraDeEstado.IteracionesTotales));
            }

            // A group with an empty key is logged and dropped; none of the output collections
            // receive it.
            if (grupoDeRegistros.Key.Equals(string.Empty))
            {
                Registro.Warn(new LogEventInfo { Message = BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Logger_Documento_ErrorRegistrosConClaveVacia, Properties = { { BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_General_Documento_Registro, string.Join(Environment.NewLine, grupoDeRegistros) } } });
                return;
            }

            // Groups with no D| record are orphans. Only those that also hold an M| record are
            // copied into registrosIDCompletamenteHuerfanos; the rest are just logged.
            if (!grupoDeRegistros.Any(n => n.StartsWith(@"D|")))
            {
                Registro.Warn(new LogEventInfo { Message = BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Logger_Documento_ErrorRegistrosHuérfanos, Properties = { { BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_General_Documento_Registro, string.Join(Environment.NewLine, grupoDeRegistros) } } });
                if (grupoDeRegistros.Any(n => n.StartsWith(@"M|")))
                {
                    registrosIDCompletamenteHuerfanos.AddRange(grupoDeRegistros.Select(n => n));
                }
                return;
            }

            // The pattern needs exactly three semicolons with non-empty text around them, such as
            // "D|1|a;b ; c;d". A group without any D|1| record tests against the empty string,
            // which never matches.
            if (System.Text.RegularExpressions.Regex.IsMatch(grupoDeRegistros.FirstOrDefault(n => n.StartsWith(@"D|1|"))??string.Empty, @"^[^;]+(?: ?; ?[^;]+){3}$"))
            {
                registrosIDCompletamenteHuerfanos.AddRange(grupoDeRegistros.Select(n => n));
                return;
            }

            // The first M| record must have exactly five non-empty pipe-separated fields, such as
            // "M|A|B|C|D". A trailing pipe or an empty field fails the match. TryAdd keeps the
            // first group stored for a key.
            if (System.Text.RegularExpressions.Regex.IsMatch(grupoDeRegistros.FirstOrDefault(n => n.StartsWith(@"M|"))??string.Empty, @"^[^|]+(?>\|[^|]+){4}$"))
            {
                idsRegistrosTipoM.TryAdd(grupoDeRegistros.Key, grupoDeRegistros);
                return;
            }

            // Groups reaching here have a D| record. Those without M| are split by whether a D|1|
            // record exists, so a group holding only "D|3|..." goes to D_ID3.
            if (!grupoDeRegistros.Any(n => n.StartsWith(@"M|")))
            {
                if (grupoDeRegistros.Any(n => n.StartsWith(@"D|1|")))
                {
                    idsRegistrosTipoD_ID1.Add(grupoDeRegistros);
                    return;
                }
                idsRegistrosTipoD_ID3.Add(grupoDeRegistros);
                return;
            }
            // Groups that have both D| and M| records, but whose M| record failed the five-field
            // pattern, end up here under their key.
            registrosTipoMAsignados.TryAdd(grupoDeRegistros.Key, grupoDeRegistros);
        }

        /// <summary>
        /// Builds an Entidad from one line. A rejected duplicate is only logged, with the new
        /// instance attached, and is not kept.
        /// </summary>
        private void CrearEntidad(bool realizarProgreso, TareaAsíncrona barraDeEstado, string linea)
        {
            if (realizarProgreso)
            {
                barraDeEstado?.IncrementarIteraciónActual(string.Format(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_CreandoEntidad, barraDeEstado.IteraciónActual, barraDeEstado.IteracionesTotales));
            }

            Entidad nuevaEntidad = new Entidad(this, linea);

            // Duplicates are detected by comparing Código, and the first entity with a given
            // value wins. The scan is linear for each new entity.
            if (!Entidades.Any(e => e.Código == nuevaEntidad.Código))
            {
                Entidades.Add(nuevaEntidad);
                return;
            }
            Registro.Warn(new LogEventInfo { Message = BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Logger_Documento_ErrorEntidadDuplicada, Properties = { { BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_General_Documento_Entidad, nuevaEntidad } } });
        }

        /// <summary>
        /// For each record kind, the Concepto receives the first record in the group with the
        /// matching prefix; kinds with no matching record are passed as null.
        /// </summary>
        private void CrearConceptoSimple(bool realizarProgreso, TareaAsíncrona barraDeEstado, IGrouping<string, string> grupoDeRegistros)
        {
            if (realizarProgreso)
            {
                barraDeEstado?.IncrementarIteraciónActual(string.Format(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_CreandoConceptoSimple, barraDeEstado.IteraciónActual, barraDeEstado.IteracionesTotales));
            }

            Concepto nuevoConcepto = new Concepto(this,
                registroTipoC: grupoDeRegistros.FirstOrDefault(n => n.StartsWith(@"ID|1|")),
                registroTipoT: grupoDeRegistros.FirstOrDefault(n => n.StartsWith(@"ID|2|")),
                registroTipoA: grupoDeRegistros.FirstOrDefault(n => n.StartsWith(@"ID|3|")),
                registroTipoX: grupoDeRegistros.FirstOrDefault(n => n.StartsWith(@"ID|E|")),
                registroTipoD: grupoDeRegistros.FirstOrDefault(n => n.StartsWith(@"ID|F|")),
                registroTipoP: grupoDeRegistros.FirstOrDefault(n => n.StartsWith(@"ID|G|")),
                registroTipoR: grupoDeRegistros.FirstOrDefault(n => n.StartsWith(@"ID|I|")),
                registroTipoG: grupoDeRegistros.FirstOrDefault(n => n.StartsWith(@"ID|J|")),
                registroTipoF: grupoDeRegistros.FirstOrDefault(n => n.StartsWith(@"ID|N|")),
                registroTipoO: grupoDeRegistros.FirstOrDefault(n => n.StartsWith(@"ID|u|")),
                registroTipoL: grupoDeRegistros.FirstOrDefault(n => n.StartsWith(@"M|")));
            // Añadir signals rejection with false. The rejected concept is then logged with its
            // selected-label code value and discarded.
            if (!Conceptos.Añadir(nuevoConcepto))
            {
                Registro.Warn(new LogEventInfo { Message = string.Format(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Logger_Documento_ErrorConceptoDuplicado, nuevoConcepto.ValorDeCódigoAsociadoARótuloSeleccionado), Properties = { { BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_General_Documento_Concepto, nuevoConcepto } } });
            }
        }

        /// <summary>
        /// Builds a concept from a group whose D|1| record lists components, but only once none of
        /// those component codes is still a key in registrosTipoMAsignados.
        /// </summary>
        private void CrearConceptoDescompuesto(bool realizarProgreso, TareaAsíncrona barraDeEstado, KeyValuePair<string, IGrouping<string, string>> kvp, ConcurrentDictionary<string, IGrouping<string, string>> registrosTipoMAsignados)
        {
            string rawD1 = kvp.Value.FirstOrDefault(n => n.StartsWith(@"D|1|"));
            List<string> camposD1 = rawD1.ObtenerCampos('|', true).ToList();
            List<string> subcamposCReceta;
            // A record yields no components if it has fewer than two fields, has two fields with
            // the second empty, or has three fields with the second and third empty. Such records
            // are logged, but the method carries on, so the dependency check below passes and the
            // concept is still built.
            if (camposD1.Count < 2 ||
                camposD1.Count == 2 && string.IsNullOrEmpty(camposD1.Last()) ||
                camposD1.Count == 3 && string.IsNullOrEmpty(camposD1[1]) && string.IsNullOrEmpty(camposD1.Last()))
            {
                subcamposCReceta = new List<string>();
                Registro.Warn(new LogEventInfo { Message = string.Format(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Logger_Documento_ErrorRegistroTipoD, kvp.Key, Environment.NewLine, rawD1), Properties = { { BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_General_Documento_Registro, string.Join(Environment.NewLine, kvp.Value) } } });
            }
            else
            {
                // Components come from the third field when there are exactly three fields and it
                // is non-empty; otherwise they come from the second field, even when there are
                // more than three. The text is split on backslashes, and only subfields containing
                // "<C>|" are kept.
                subcamposCReceta = camposD1.Count == 3 && !string.IsNullOrEmpty(camposD1[2]) ? camposD1[2].ObtenerCampos('\\').Where(n => n.Contains("<C>|")).ToList() : camposD1[1].ObtenerCampos('\\').Where(n => n.Contains("<C>|")).ToList();
            }
            // The component code is the text after the last non-empty pipe piece and before the
            // first colon. For example, "<C>|ABC:2" splits into "<C>" and "ABC:2", then into
            // "ABC". If "ABC" is still a pending key, this concept waits.
            if (subcamposCReceta.Any(coincidenciaC =>
            {
                string coincidenciaCImpuro = coincidenciaC.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Last();
                string coincidenciaCPuro = coincidenciaCImpuro.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries).First();
                return registrosTipoMAsignados.ContainsKey(coincidenciaCPuro);
            }))
            {
                // Returning here creates nothing and leaves this key in registrosTipoMAsignados.
                // Progress is not advanced for this attempt.
                return;
            }

            if (realizarProgreso)
            {
                barraDeEstado?.IncrementarIteraciónActual(string.Format(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_CreandoConceptoDescompuesto, barraDeEstado.IteraciónActual, barraDeEstado.IteracionesTotales));
            }

            Concepto nuevoConcepto = new Concepto(this,
                registroTipoC: kvp.Value.FirstOrDefault(n => n.StartsWith(@"ID|1|")),
                registroTipoT: kvp.Value.FirstOrDefault(n => n.StartsWith(@"ID|2|")),
                registroTipoA: kvp.Value.FirstOrDefault(n => n.StartsWith(@"ID|3|")),
                registroTipoX: kvp.Value.FirstOrDefault(n => n.StartsWith(@"ID|E|")),
                registroTipoD: kvp.Value.FirstOrDefault(n => n.StartsWith(@"ID|F|")),
                registroTipoP: kvp.Value.FirstOrDefault(n => n.StartsWith(@"ID|G|")),
                registroTipoR: kvp.Value.FirstOrDefault(n => n.StartsWith(@"ID|I|")),
                registroTipoG: kvp.Value.FirstOrDefault(n => n.StartsWith(@"ID|J|")),
                registroTipoF: kvp.Value.FirstOrDefault(n => n.StartsWith(@"ID|N|")),
                registroTipoO: kvp.Value.FirstOrDefault(n => n.StartsWith(@"ID|u|")),
                registroTipoL: kvp.Value.FirstOrDefault(n => n.StartsWith(@"M|")));
            if (!Conceptos.Añadir(nuevoConcepto))
            {
                Registro.Warn(new LogEventInfo { Message = string.Format(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Logger_Documento_ErrorConceptoDuplicado, nuevoConcepto.ValorDeCódigoAsociadoARótuloSeleccionado), Properties = { { BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_General_Documento_Concepto, nuevoConcepto } } });
            }
            // The key is removed whether or not Añadir accepted the concept. After that, any
            // concept that lists this key as a component no longer fails the dependency check
            // above.
            registrosTipoMAsignados.TryRemove(kvp.Key, out _);
        }
        #endregion
    }
}
