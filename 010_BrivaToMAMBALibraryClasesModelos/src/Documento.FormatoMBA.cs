/*
 * Builds concepts from grouped BC3-style import records, and saves and loads the document in its
 * own JSON-based MBA file format. During import, ProcesarCapítulo and ProcesarMedición share a
 * registrosPendientes dictionary and an optional progress task: a grouped record is only turned
 * into a concept once every code it lists has left that dictionary, and a measurement record is
 * handed to the concept whose code it names. CorregirCódigosDeConcepto then cleans concept codes.
 * Saving stamps the assembly version, rotates numbered backups and writes the serialized text.
 * Loading checks the stored version, patches older content by text replacement, deserializes and
 * adjusts prices for files older than version 23.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using NLog;
using NLog.Layouts;
using TipoBase=BrivaTo.MAMBA.Utilities.Clases.Modelos;
using TipoBase1=BrivaTo.MAMBA.Library.Clases.Modelos;
namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Define el documento de Mambá.
    /// </summary>
    public sealed partial class Documento : TipoBase.Base.NotificaciónAVistas, IReglasDeMedición, IRutaDeBancoDePrecios
    {
        #region Metodos de instancia
        
        /// <summary>
        /// registroDeCapítulo holds every record line for one code, and registrosPendientes holds
        /// the codes not yet built. If any code this record lists is still pending, the method
        /// returns early and leaves its own key in the dictionary, so the same entry can be
        /// processed again once those codes are gone.
        /// </summary>
        private void ProcesarCapítulo(bool mostrarProgreso, TareaAsíncrona tareaAsíncrona, KeyValuePair<string, IGrouping<string, string>> registroDeCapítulo, ConcurrentDictionary<string, IGrouping<string, string>> registrosPendientes)
        {
            IList<string> listaDeMediciones;
            // Only the first record that EsRegistroTipoDDeMediciones accepts is used to find the
            // codes this concept depends on.
            string mediciónRCA=registroDeCapítulo.Value.FirstOrDefault(TipoBase.FiltrosDeRegistrosBC3.EsRegistroTipoDDeMediciones);
            List<string> camposDelRegistroRCA=mediciónRCA?.ObtenerCampos('|').ToList();
            // With no such record there are no dependencies, so the concept is built straight
            // away.
            if (camposDelRegistroRCA is null)
            {
                listaDeMediciones=new List<string>();
            }
            else if (camposDelRegistroRCA.Count<3)
            {
                // A record with fewer than three '|' fields is logged as a warning together with
                // the whole group, and is then treated as having no dependencies.
                listaDeMediciones=new List<string>();
                Registro.Warn(new LogEventInfo
                {
                    Message=
                        string.Format(
                            Resources.MAMBAlibrary_Logger_Documento_ErrorRegistroTipoD, 
                            registroDeCapítulo.Key, 
                            Environment.NewLine, 
                            mediciónRCA), 
                    Properties=
                    {
                        { Resources.MAMBAlibrary_General_Documento_Registro, string.Join(Environment.NewLine, registroDeCapítulo.Value) }
                    }
                });
            }
            else
            {
                // The fourth field is used only when the record has exactly four fields and that
                // field is non-empty and matches the first pattern; otherwise the third field is
                // used. The chosen field is split on '\\', the item at index 0 is always dropped,
                // and only items that match the second pattern are kept.
                listaDeMediciones=camposDelRegistroRCA.Count==4
                               &&!string.IsNullOrEmpty(camposDelRegistroRCA[3])
                               &&Regex.IsMatch(
                                   camposDelRegistroRCA[3],
                                   TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(15556))?camposDelRegistroRCA[3].ObtenerCampos(
                                   '\\').Where((campo, índice)
                                                   => índice>0
                                                     &&Regex.IsMatch(
                                                         campo,
                                                         TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(
                                                             -2129555697122449401)))
                                       .ToList():camposDelRegistroRCA[2].ObtenerCampos(
                                           '\\').Where((campo, índice)
                                                           => índice>0
                                                             &&Regex.IsMatch(
                                                                 campo,
                                                                 TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(
                                                                     -2129555697122449401)))
                                               .ToList();
            }
            // Deferral happens before any progress step or object creation, so a deferred entry
            // has no side effects.
            if(listaDeMediciones.Any(medición => registrosPendientes.ContainsKey(medición)))
            {
                return;
            }
            if(mostrarProgreso)
            {
                // The null-conditional call also skips evaluating the message when no progress
                // task is given, so the IteraciónActual read inside it cannot fail on null.
                tareaAsíncrona?.IncrementarIteraciónActual($"{string.Format(Resources.MAMBAlibrary_BarraDeEstado_Documento_CreandoCapítulo, tareaAsíncrona.IteraciónActual, tareaAsíncrona.IteracionesTotales)}");
            }
            // The concept is built from the first record of each type in the group. A type with no
            // record passes null for that argument.
            Concepto nuevoCapítulo=new Concepto(this,
                                                registroDeCapítulo.Value.FirstOrDefault(
                                                    TipoBase.FiltrosDeRegistrosBC3
                                                            .EsRegistroTipoC),
                                                registroDeCapítulo.Value.FirstOrDefault(
                                                    TipoBase.FiltrosDeRegistrosBC3
                                                            .EsRegistroTipoT),
                                                registroDeCapítulo.Value.FirstOrDefault(
                                                    TipoBase.FiltrosDeRegistrosBC3
                                                            .EsRegistroTipoA),
                                                registroDeCapítulo.Value.FirstOrDefault(
                                                    TipoBase.FiltrosDeRegistrosBC3
                                                            .EsRegistroTipoX),
                                                registroDeCapítulo.Value.FirstOrDefault(
                                                    TipoBase.FiltrosDeRegistrosBC3
                                                            .EsRegistroTipoD),
                                                registroDeCapítulo.Value.FirstOrDefault(
                                                    TipoBase.FiltrosDeRegistrosBC3
                                                            .EsRegistroTipoP),
                                                registroDeCapítulo.Value.FirstOrDefault(
                                                    TipoBase.FiltrosDeRegistrosBC3
                                                            .EsRegistroTipoR),
                                                registroDeCapítulo.Value.FirstOrDefault(
                                                    TipoBase.FiltrosDeRegistrosBC3
                                                            .EsRegistroTipoG),
                                                registroDeCapítulo.Value.FirstOrDefault(
                                                    TipoBase.FiltrosDeRegistrosBC3
                                                            .EsRegistroTipoF),
                                                registroDeCapítulo.Value.FirstOrDefault(
                                                    TipoBase.FiltrosDeRegistrosBC3
                                                            .EsRegistroTipoO),
                                                registroDeCapítulo.Value.FirstOrDefault(
                                                    TipoBase.FiltrosDeRegistrosBC3
                                                            .EsRegistroTipoL));
            // Añadir returns false when the concept cannot be added, which is reported as a
            // duplicate chapter. The price and unit-line steps below run only for an added
            // concept.
            if(Conceptos.Añadir(nuevoCapítulo))
            {
                // Prices come from '|' field index 4 of the first record accepted by
                // EsRegistroTipoCDePrecios, split on '\\' and parsed with invariant culture. The
                // query is lazy, so the parsing runs when Any is evaluated and again when First is
                // evaluated. Each item must parse as a decimal, or decimal.Parse throws.
                IEnumerable<decimal> precios=registroDeCapítulo.Value.FirstOrDefault(
                    TipoBase.FiltrosDeRegistrosBC3.EsRegistroTipoCDePrecios)
                                                                .ObtenerCampos('|')
                                                                .ElementAt(4)
                                                                .ObtenerCampos('\\').Select(
                                                                    campo => decimal.Parse(
                                                                        campo,
                                                                        NumberStyles.Any,
                                                                        CultureInfo.InvariantCulture));
                // A concept that already has a decomposition keeps it, and its record prices are
                // not moved into a child line.
                if(!nuevoCapítulo.Descomposición.Any())
                {
                    if(precios.Any(
                           precio
                               => precio!=0m))
                    {
                        // When there is at least one non-zero price, a new concept with a
                        // generated code is created, copying the chapter's summary and
                        // description. It takes the chapter's price and becomes its only component
                        // line.
                        Concepto conceptoUnitario=new Concepto(
                                this,
                                Código.GenerarCódigo(),
                                null,
                                false,
                                false,
                                TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(
                                    14122),
                                nuevoCapítulo.Resumen,
                                TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(2370),
                                nuevoCapítulo.Descripción);
                        // This assumes the new concept has at least one price entry after
                        // construction. Only the first non-zero price is used: for prices
                        // "0\12.5\8", the value is 12.5.
                        conceptoUnitario.Precios.First().ValorDePrecio=precios.First(
                            precio
                                => precio!=0m);
                        // Both numeric arguments are 1, so with the pricing rule in CalcularPrecio
                        // the chapter gets round(round(1 × 1) × 12.5) = 12.5 from this line,
                        // matching the record price it replaced.
                        nuevoCapítulo.InsertarDescomposición(
                            new Descomposición(
                                nuevoCapítulo,
                                conceptoUnitario,
                                1m,
                                1m,
                                string.Empty,
                                false));
                    }
                }
            }
            else
            {
                // The duplicate concept is attached to the log event as a property, so the
                // rejected data can be inspected.
                Registro.Warn(new LogEventInfo
                {
                    Message=
                        string.Format(
                            Resources.MAMBAlibrary_Logger_Documento_ErrorCapítuloDuplicado, 
                            nuevoCapítulo.ValorDeCódigoAsociadoARótuloSeleccionado), 
                    Properties={ { TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(
                                       23986), nuevoCapítulo } }
                });
            }
            // The key is removed whether the concept was added or rejected, so a duplicate is not
            // retried. Only the early return above leaves the key in place.
            registrosPendientes.TryRemove(registroDeCapítulo.Key, out _);
        }
        
        
        /// <summary>
        /// A measurement record is applied to an existing concept. It is never queued, so parent
        /// concepts must already be built when this runs.
        /// </summary>
        private void ProcesarMedición(bool mostrarProgreso, TareaAsíncrona tareaAsíncrona, string registro)
        {
            if(mostrarProgreso)
            {
                tareaAsíncrona?.IncrementarIteraciónActual($"{string.Format(Resources.MAMBAlibrary_BarraDeEstado_Documento_MidiendoConcepto, tareaAsíncrona.IteraciónActual, tareaAsíncrona.IteracionesTotales)}");
            }
            // The parent code is the last '\\' segment of '|' field index 1, with a fixed
            // substring removed. The record must have at least two '|' fields, or the indexing
            // throws.
            string códigoDeConceptoDelPadre=registro.Split('|')[1].Split('\\').Last().Replace(
                TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(15406),
                string.Empty);
            if(Conceptos.IntentarObtenerConcepto(códigoDeConceptoDelPadre, out Concepto? conceptoDelPadre))
            {
                conceptoDelPadre.ProcesarRegistrosTipoMyN(registro);
            }
            else
            {
                // A measurement whose parent code is not found is only logged, and the record is
                // dropped.
                Registro.Warn(new LogEventInfo
                {
                    Message=
                        string.Format(
                            Resources.MAMBAlibrary_Logger_Documento_ErrorMediciónHuérfana, 
                            códigoDeConceptoDelPadre, 
                            Environment.NewLine, 
                            registro), 
                    Properties={ { Resources.MAMBAlibrary_General_Documento_Registro, registro } }
                });
            }
        }
        
        /// <summary>
        /// Each code of the concept is cleaned. Then, for a concept that is not simple, the price
        /// list is emptied, whether or not any code changed.
        /// </summary>
        private void CorregirCódigosDeConcepto(bool mostrarProgreso, TareaAsíncrona tareaAsíncrona, Concepto concepto)
        {
            if(mostrarProgreso)
            {
                tareaAsíncrona?.IncrementarIteraciónActual();
            }
            // An index loop is used because the code object at each position is changed in place,
            // not replaced.
            for(int índice=0;índice<concepto.Códigos.Count;índice++)
            {
                Código códigoDelConcepto=concepto.Códigos[índice];
                string códigoOriginal=códigoDelConcepto.Valor;
                string códigoModificado=Código.ReemplazarCaracteresInválidos(códigoOriginal);
                if(códigoOriginal!=códigoModificado)
                {
                    // The cleaned code is kept only if EsVálido accepts it. Otherwise new
                    // generated codes are tried until one is accepted, so the final code may bear
                    // no relation to the original.
                    while(!códigoDelConcepto.EsVálido(códigoModificado))
                    {
                        códigoModificado=Código.GenerarCódigo();
                    }
                    códigoDelConcepto.Valor=códigoModificado;
                    // Views are notified and the old and new values are logged only when the code
                    // actually changed.
                    concepto.NotificarAVistaCambioEnLaPropiedad(
                        TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16402));
                    Registro.Info(string.Format(Resources.MAMBAlibrary_Logger_Documento_ErrorCódigoConcepto, códigoOriginal, códigoDelConcepto.Valor));
                }
            }
            if(!concepto.EsSimple)
            {
                concepto.Precios.Clear();
            }
        }
        
        /// <summary>
        /// An optional path replaces RutaDeDocumento before anything else, so the backups and the
        /// write both use the new location. Returns true only when the write succeeds.
        /// </summary>
        public bool GuardarEnFormatoMBA(string? ruta=null)
        {
            if(!string.IsNullOrEmpty(ruta))
            {
                RutaDeDocumento=ruta;
            }
            // The version comes from the calling assembly and is stamped on the document and on
            // each measurement rule before serialization, so the saved text carries it.
            NúmeroDeVersión=Assembly.GetCallingAssembly().GetName().Version;
            foreach(ReglaDeMedición regla in ReglasDeMedición)
            {
                regla.Versión=NúmeroDeVersión;
            }
            // The content is serialized before any backup file is moved.
            string matrizBinaria=SerializarComoJson();
            string rutaDocumentoCopiaBackUp=Path.GetDirectoryName(RutaDeDocumento);
            // Backups are the files in the document's folder whose path contains a fixed marker,
            // ordered by their path text.
            string[] listaDocumentosBackUp=Directory.GetFiles(rutaDocumentoCopiaBackUp).Where(rutaDocumentoBackUp => rutaDocumentoBackUp.Contains(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(74776696921317334)))
                                                     .OrderBy(rutaDocumentoBackUp => rutaDocumentoBackUp)
                                                     .ToArray();
            // At most NúmeroMáximoDeCopiasDeSeguridad backups are visited, from the last one down.
            // Each one is either renamed to the next number or deleted. Working downward frees
            // each target name before a lower backup moves into it. For example, with a maximum of
            // 3 and backups numbered 0 and 1, backup 1 becomes 2, then backup 0 becomes 1.
            for(int índice=(Math.Min(listaDocumentosBackUp.Length, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMáximoDeCopiasDeSeguridad))-1;índice>-1;índice--)
            {
                // The backup number is read from the file name with a pattern, and the same
                // pattern is used below to write the incremented number.
                int numeroBackUp=int.Parse(Regex.Match(listaDocumentosBackUp[índice], TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24006)).Value);
                if(numeroBackUp<ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMáximoDeCopiasDeSeguridad-1)
                {
                    string backUpAntiguo=Path.Combine(rutaDocumentoCopiaBackUp,
                                                      Regex.Replace(listaDocumentosBackUp[índice],
                                                                    TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(
                                                                        24006),
                                                                    (++numeroBackUp).ToString(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24070))));
                    // Any file already at the target name is deleted first so that File.Move does
                    // not fail on an existing destination.
                    if(File.Exists(backUpAntiguo))
                    {
                        File.Delete(backUpAntiguo);
                    }
                    File.Move(Path.Combine(rutaDocumentoCopiaBackUp, listaDocumentosBackUp[índice]), backUpAntiguo);
                }
                else
                {
                    // A backup whose number has reached the last slot is deleted instead of
                    // renamed.
                    string documentoBackUp=listaDocumentosBackUp[índice];
                    // The deletion runs on a task and is waited on, so it finishes before the loop
                    // continues.
                    Task.Run(() =>
                             {   
                                 File.Delete(Path.Combine(rutaDocumentoCopiaBackUp,
                                                          documentoBackUp));
                             }).Wait();
                }
            }
            // The current file becomes the newest backup only when backups are enabled, that is,
            // when the maximum is above 0.
            if(File.Exists(RutaDeDocumento)
              &&ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMáximoDeCopiasDeSeguridad>0)
            {
                File.Move(RutaDeDocumento,
                          Path.Combine(rutaDocumentoCopiaBackUp, NombreDeDocumento+TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24082)));
            }
            // The modified flag is cleared and the status bar is updated only after a successful
            // write. On failure the flag is left as it was.
            if(matrizBinaria.GuardarComoMatrizBinariaEnArchivo(new Uri(RutaDeDocumento), false))
            {
                SeHaModificado=false;
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(
                    string.Format(
                        Resources.MAMBAlibrary_BarraDeEstado_Documento_DocumentoGuardado, 
                        NombreDeDocumento));
                return true;
            }
            return false;
        }
        #endregion
        #region Metodos de clase
        /// <summary>
        /// documentoCargado is null on every path that returns false. Type names in the JSON are
        /// resolved through VinculadorDeTiposDeMamba.Instancia, and references are preserved, so
        /// shared objects and loops come back as shared instances.
        /// </summary>
        public static bool CargarFormatoMBA(string rutaDeDocumento, out Documento? documentoCargado)
        {
            documentoCargado=null;
            string? contenidoDelArchivo=null;
            if(!MétodosEstáticos.CargarMatrizBinariaDesdeArchivo(ref contenidoDelArchivo, new Uri(rutaDeDocumento)))
            {
                return false;
            }
            JsonSerializer serializador=new JsonSerializer
            {
                MaxDepth=null,
                ObjectCreationHandling=ObjectCreationHandling.Auto,
                PreserveReferencesHandling=PreserveReferencesHandling.All,
                ReferenceLoopHandling=ReferenceLoopHandling.Serialize,
                TypeNameHandling=TypeNameHandling.Auto,
                SerializationBinder=VinculadorDeTiposDeMamba.Instancia
            };
            // The four version parts are read from the raw text with patterns before any parsing,
            // so the compatibility checks below can rewrite the text. Each part must be found and
            // must parse as an integer.
            int versiónMayor=int.Parse(Regex.Match(contenidoDelArchivo, TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24104)).Value);
            int versiónMenor=int.Parse(Regex.Match(contenidoDelArchivo, TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24160)).Value);
            int versiónDeCompilación=int.Parse(Regex.Match(contenidoDelArchivo, TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24216)).Value);
            int revisión=int.Parse(Regex.Match(contenidoDelArchivo, TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24278)).Value);
            Version? versiónDeEnsamblado=Assembly.GetCallingAssembly().GetName().Version;
            // Only the major part is compared: a file with the same major version and a higher
            // minor version still loads. A newer major version is logged, shown in the status bar
            // and raised as an error event with a null sender.
            if(versiónMayor>versiónDeEnsamblado.Major)
            {
                Registro.Info(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Documento_ArchivoPosteriorAVersión, string.Format(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24356), versiónMayor, versiónMenor, versiónDeCompilación), string.Format(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24356), versiónDeEnsamblado.Major, versiónDeEnsamblado.Minor, versiónDeEnsamblado.Build)));
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Documento_ArchivoPosteriorAVersión, string.Format(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24356), versiónMayor, versiónMenor, versiónDeCompilación), string.Format(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24356), versiónDeEnsamblado.Major, versiónDeEnsamblado.Minor, versiónDeEnsamblado.Build)));
                EventoDeErrorDeCargaDeArchivo?.Invoke(documentoCargado, new ArgumentosDelEventoDeErrorCargaArchivo(Resources.MAMBAlibrary_General_CualquierClase_Error, string.Format(Resources.MAMBAlibrary_BarraDeEstado_Documento_ArchivoPosteriorAVersión, string.Format(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24356), versiónMayor, versiónMenor, versiónDeCompilación), string.Format(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24356), versiónDeEnsamblado.Major, versiónDeEnsamblado.Minor, versiónDeEnsamblado.Build)), rutaDeDocumento));
                return false;
            }
            // Compatibility steps stack up: a file older than 20.8 gets this replacement and also
            // those for versions below 22 and below 23, in that order. Each step is a plain text
            // replacement over the whole content.
            if(versiónMayor<20||(versiónMayor==20&&versiónMenor<8))
            {
                contenidoDelArchivo=contenidoDelArchivo.Replace(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24382), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24416));
            }
            // Files below version 22 get two more text replacements before deserialization.
            if(versiónMayor<22||(versiónMayor==22&&versiónMenor<0||(versiónMayor==22
                                                                                       &&versiónMenor==0
                                                                                       &&versiónDeCompilación<0)))
            {
                contenidoDelArchivo=contenidoDelArchivo.Replace(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(5612), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(5640));
                contenidoDelArchivo=contenidoDelArchivo.Replace(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(5672),
                                            TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(5700));
            }
            // Files below version 23 get one more replacement here, and their prices are also
            // adjusted after deserialization.
            if(versiónMayor<23||(versiónMayor==23&&versiónMenor<0||(versiónMayor==23
                                                                                       &&versiónMenor==0
                                                                                       &&versiónDeCompilación<0)))
            {
                contenidoDelArchivo=contenidoDelArchivo.Replace(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24450),TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24496));
            }
            using MemoryStream flujoEnMemoria=new MemoryStream(System.Text.Encoding.UTF8.GetBytes(contenidoDelArchivo));
            using FlujoConProgreso flujo=new FlujoConProgreso(flujoEnMemoria);
            using StreamReader sr=new StreamReader(flujo);
            using JsonTextReader jtr=new JsonTextReader(sr);
            // The progress handler receives the number of bytes read as the deserializer consumes
            // the stream. The using declarations dispose all four readers when the method returns.
            flujo.DelegadoDeBytesLeídos+=AlLeerBytesDelFlujo;
            try
            {
                documentoCargado=serializador.Deserialize<Documento>(jtr);
                // The path comes from the argument, so the loaded document points to the file it
                // was read from.
                documentoCargado.RutaDeDocumento=rutaDeDocumento;
            }
            catch(Exception e)
            {
                // Any exception during deserialization is logged and reported. The error event
                // receives the patched raw content as its sender, and the method returns false.
                Registro.Error(new LogEventInfo
                {
                    Message=
                        string.Format(
                            Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, 
                            TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24510)), 
                    Properties={ { TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(7430), e } }
                });
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorLeyendoArchivo);
                EventoDeErrorDeCargaDeArchivo?.Invoke(contenidoDelArchivo, new ArgumentosDelEventoDeErrorCargaArchivo(Resources.MAMBAlibrary_General_CualquierClase_Error,  Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorLeyendoArchivo, rutaDeDocumento));
                return false;
            }
            if(versiónMayor<23||(versiónMayor==23&&versiónMenor<0||(versiónMayor==23
                                                                                       &&versiónMenor==0
                                                                                       &&versiónDeCompilación<0)))
            {
                // For files older than 23, prices are adjusted inside one undo batch. Concepts
                // that are not simple lose their prices. When the document has no identification
                // labels, each simple concept must have exactly one price, and that price loses
                // its label.
                bool recursosAMostrarEnAñadirConcepto=documentoCargado.DatosGenerales.RótulosDeIdentificación.Any();
                bool inicioLoteEnDeshacerRehacer=documentoCargado.DeshacerRehacer.ComenzarLote(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(24546), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(
                                                                                                          13756));
                foreach(Concepto? concepto in documentoCargado.Conceptos.ColecciónObservable)
                {
                    if(!concepto.EsSimple)
                    {
                        if(concepto.Precios.Any())
                        {
                            concepto.Precios.Clear();
                        }
                    }
                    else if(!recursosAMostrarEnAñadirConcepto)
                    {
                        if(!concepto.Precios.Any())
                        {
                            // This NotSupportedException is thrown outside the try block, so it
                            // reaches the caller instead of becoming a false return.
                            throw new NotSupportedException();
                        }
                        if(concepto.Precios.Count>1)
                        {
                            throw new NotSupportedException();
                        }
                        if(concepto.Precios.First().RótuloDeIdentificación!=null)
                        {
                            concepto.Precios.First().RótuloDeIdentificación=null;
                        }
                    }
                }
                // The batch is ended only when ComenzarLote reported that it started one.
                if(inicioLoteEnDeshacerRehacer)
                {
                    documentoCargado.DeshacerRehacer.FinalizarLote();
                }
            }
            return true;
        }
        #endregion
    }
}
