namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    #region Espacios de nombres

    using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
    using BrivaTo.MAMBA.Library.Clases.Modelos.Eventos;
    using BrivaTo.MAMBA.Library.Interfaces;
    using BrivaTo.MAMBA.Utilities.Clases;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Constantes;
    using BrivaTo.MAMBA.Utilities.Recursos;
    using NLog;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Globalization;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos;

    #endregion //Espacios de nombres

    /// <summary>
    /// Documento estándar BC3
    /// </summary>
    public sealed partial class Documento : NotificaciónAVistas, IReglasDeMedición, IRutaDeBancoDePrecios
    {
        #region Métodos

        /// <summary>
        /// Procesar una cadena en formato BC3 para actualizar el contenido del documento actual
        /// </summary>
        /// <param name="cadenaBC3">Cadena en formato BC3</param>
        /// <param name="procesarConceptosParamétricos">Indica si se desean procesar los conceptos paramétricos, para que se adapten automáticamente a sus nuevas condiciones en base a las variables que configuren las expresiones que guarden. Solamente se desmarcará esta opción al comparar versiones de documentos, pues no se desea que las diferencias que se hayan producido en las variables de los conceptos paramétricos provoquen modificaciones en los cálculos que se hayan obtenido automáticamente en cada versión de forma independiente</param>
        /// <param name="seEstáGenerandoNuevamenteElContenidoDeUnDocumento">Indica si el código que ha invocado al método <see cref="Documento.ProcesarCadenaBC3(string, bool, bool, TareaAsíncrona, bool)"/> está generando el contenido del documento (en tal caso no se desean registrar los cambios en memoria de lo que se actualice, y se desean ejecutar con bloqueo para evitar la sobreescritura concurrente de ciertas variables y colecciones que se consultan posteriormente). Se excluye de la concurrencia la generación del documento de mediciones, pues no podría generarse en paralelo el documento. El desarrollador se encargará de no intentar procesarlo en paralelo generando los documentos y posteriormente ejecutando dentro de un mismo ciclo el bucle con tal acción</param>
        /// <param name="tareaQueLlamaAlMétodo">En caso de que el método se esté llamando desde una tarea para ejecutarlo en segundo plano será informada aquí esa tarea. Esto se usará por si se da la posibilidad de que el usuario cancele inesperadamente la operación de forma asíncrona, mediante un notificador</param>
        /// <param name="esBancoDePrecios">Indica si el documento que contiene la cadena BC3 que se va a procesar es un banco de precios</param>
        /// <returns>True si se ha procesado la cadena BC3 correctamente</returns>
        public bool ProcesarCadenaBC3(string cadenaBC3, bool procesarConceptosParamétricos = true, bool seEstáGenerandoNuevamenteElContenidoDeUnDocumento = true, TareaAsíncrona tareaQueLlamaAlMétodo = null, bool esBancoDePrecios = false)
        {
            //Enterarse de que se ha empezado a actualizar el documento

            if (seEstáGenerandoNuevamenteElContenidoDeUnDocumento)
            {
                // Changes made while regenerating the document are not recorded for undo.
                // Recording is switched back on in the finalization block, or before an early
                // return.
                DeshacerRehacer.SeEstánRegistrandoLosCambios = false;
            }

            // Holds the size a pending dictionary had at the start of the previous pass of the two
            // resolution loops below; when a pass ends at the same size, nothing was resolved and
            // the loop stops. It is set to 0 so the first pass always runs when anything is
            // pending.
            int contador_descom;
            // Saved so every exit can put tree-edit permission back to what the caller had,
            // including the early returns for empty input, invalid input and cancellation. The
            // flag is forced off a few lines below for the whole load.
            bool configuraciónAccesiblePreviamente = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;

            // Records that survive AñadirRegistroDelBc3 after the regular-expression pre-load;
            // only this set is classified. Concurrent bags are used because the loops filling them
            // may run in parallel, so the order of records is not kept.
            ConcurrentBag<string> registrosDelBc3 = new();
            // The five buckets from here down are handed by ref to ClasificarRegistroDelBc3 during
            // classification, and each later stage reads one of them; chapter records end up in
            // ProcesarRegistroDeCapítulo.
            ConcurrentBag<string> registrosDeCapítulos = new();
            ConcurrentBag<string> registrosDeDatosGenerales = new();
            // Concept records. Before processing they are grouped by the code in their second '|'
            // field, so several lines for one code are handled together.
            ConcurrentBag<string> registrosDeConceptos = new();
            // Measurement records, processed near the end and skipped altogether when the document
            // is a price bank.
            ConcurrentBag<string> registrosDeMediciones = new();
            // Technical-information records. The general-data stage is the only one that reads
            // them, and only when IgnorarITSinUsar is on.
            ConcurrentBag<string> registrosDeInformaciónTécnica = new();
            // Handed by ref only to ProcesarConceptoAgrupadoPorCódigo, then walked in the
            // decomposition stage before the additional decompositions in the next bag.
            ConcurrentBag<IGrouping<string, string>> registrosDeDescomposicionesAgrupadosPorCódigo = new();
            // Second decomposition bag, also handed to ProcesarConceptoAgrupadoPorCódigo. Its
            // groups go through the same ProcesarDescomposiciónDeConcepto, but only after the
            // whole first bag is done, because Parallel.ForEach returns only when its loop has
            // finished.
            ConcurrentBag<IGrouping<string, string>> registrosDeDescomposicionesAdicionalesAgrupadosPorCódigo = new();
            // Not a new dictionary: the local name refers to the instance field
            // registrosPendientesDeVincular. Decompositions waiting for a parent are added to and
            // resolved from that shared object, and the orphan purge at the end empties this same
            // instance.
            ConcurrentDictionary<string, IGrouping<string, string>> registrosDeDescomposiciónDeConceptos_procesadasPreviamente = registrosPendientesDeVincular;
            // Measurement records whose parent is not yet available. Unlike the decomposition
            // dictionary, this one is created fresh on each call, so what remains unresolved at
            // the end is only logged.
            ConcurrentDictionary<string, IGrouping<string, string>> registrosDeMediciones_procesadasPreviamente = new();
            // Records belonging to the root chapter, collected through
            // ProcesarConceptoAgrupadoPorCódigo. The local function RegistroDelCapítuloRaíz reads
            // them back once every stage that adds concepts has run.
            List<string> registrosDelCapítuloRaíz = new();

            // Editing of the concept tree stays off for the whole load; the value saved above is
            // restored at every return.
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;

            #region Precarga

            //Limpiar la cadena antes de extraer los registros

            cadenaBC3 = Regex.Replace(cadenaBC3, "\r", string.Empty);
            cadenaBC3 = Regex.Replace(cadenaBC3, "\t", string.Empty);
            cadenaBC3 = Regex.Replace(cadenaBC3, "\n", string.Empty);
            // Only a comma followed by a space is removed; a comma without a following space stays
            // inside the field text.
            cadenaBC3 = Regex.Replace(cadenaBC3, ", ", string.Empty);
            // Removing CR, tab and LF joins the file into one line, and dropping ", " and "~\"
            // strips those sequences too, so the record pattern below only has to find a letter or
            // '%' plus any digits followed by '|', at the start or right after '~', and read up to the
            // next '~'.
            cadenaBC3 = Regex.Replace(cadenaBC3, @"~\\", string.Empty);

            //Lista de precarga de registros del BC3

            ConcurrentBag<string> registrosDelBc3PreCargados = new(from Match c in Regex.Matches(cadenaBC3, @"(?m)(?<=^|~)[A-Z%][0-9]*(?=\|).*?(?=~|$)")
                                                                   select c.Value);

            //Si no había registros en BC3, se muestra un mensaje de error
            if (!registrosDelBc3PreCargados.Any())
            {
                // Nothing in the cleaned text matched the record pattern. The whole cleaned text
                // and the three call arguments are attached to the warning so the log shows what
                // was rejected, and the same message goes to the status bar.
                Logger.Warn(new LogEventInfo
                {
                    Message = Resources.MAMBAlibrary_Logger_Documento_ErrorSinRegistrosBc3,
                    Properties =
                                            {
                                                {Resources.MAMBAlibrary_General_Cualquier_Nombre, cadenaBC3},
                                                {Resources.MAMBAlibrary_General_Concepto_ProcesamientoParamétrico, procesarConceptosParamétricos},
                                                {Resources.MAMBAlibrary_General_Documento_ActualizaciónCompleta, seEstáGenerandoNuevamenteElContenidoDeUnDocumento},
                                                {Resources.MAMBAlibrary_General_Documento_TareaQueLlamaAlMétodo, tareaQueLlamaAlMétodo},
                                            }
                });
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_Logger_Documento_ErrorSinRegistrosBc3, 3000);
                // Before returning false the two shared flags are put back; the same restoring
                // steps are repeated at every early exit below.
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = configuraciónAccesiblePreviamente;
                if (seEstáGenerandoNuevamenteElContenidoDeUnDocumento) DeshacerRehacer.SeEstánRegistrandoLosCambios = true;
                return false;
            }

            //Si no se identificaba dentro del contenido de los registros lo que se analizaba como BC3, se muestra un mensaje de error
            if (!registrosDelBc3PreCargados.Any(registroDelBc3 => RegistroBc3.EsRegistroBc3Válido(registroDelBc3?.Trim(' ', '\r', '\t', '\n', '|')))) //Quitar el | también, porque a veces vienen filas con "|||||||"
            {
                // Only one record has to pass RegistroBc3.EsRegistroBc3Válido for the text to be
                // accepted, and invalid records are not removed here. Spaces, control characters
                // and '|' are trimmed from both ends first, so a record made of a letter and a run
                // of pipes is reduced before the check.
                Logger.Warn(new LogEventInfo
                {
                    Message = Resources.MAMBAlibrary_Logger_Documento_ErrorContenidoNoEsBc3,
                    Properties =
                                            {
                                                {Resources.MAMBAlibrary_General_Cualquier_Nombre, cadenaBC3},
                                                {Resources.MAMBAlibrary_General_Concepto_ProcesamientoParamétrico, procesarConceptosParamétricos},
                                                {Resources.MAMBAlibrary_General_Documento_ActualizaciónCompleta, seEstáGenerandoNuevamenteElContenidoDeUnDocumento},
                                                {Resources.MAMBAlibrary_General_Documento_TareaQueLlamaAlMétodo, tareaQueLlamaAlMétodo},
                                            }
                });
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_Logger_Documento_ErrorContenidoNoEsBc3, 3000);
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = configuraciónAccesiblePreviamente;
                if (seEstáGenerandoNuevamenteElContenidoDeUnDocumento) DeshacerRehacer.SeEstánRegistrandoLosCambios = true;
                return false;
            }

            //Depurar los registros precargados

            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
            {
                // Each pre-loaded record goes through AñadirRegistroDelBc3, which receives the
                // target bag; only what it places there is classified. The parallel branch is
                // taken when Environment.ProcessorCount is at least
                // NúmeroMínimoDeCoresParalelismo, for example 8 cores against a minimum of 4. The
                // same test chooses between the parallel and the plain loop in every stage below.
                Parallel.ForEach(registrosDelBc3PreCargados,
                                    registroDelBc3 =>
                                    {
                                        AñadirRegistroDelBc3(registroDelBc3, ref registrosDelBc3);
                                    });
            }
            else
            {
                foreach (string registroDelBc3 in registrosDelBc3PreCargados)
                {
                    AñadirRegistroDelBc3(registroDelBc3, ref registrosDelBc3);
                }
            }

            // Progress restarts for each stage: IteraciónActual goes back to 0 and the total
            // becomes the size of the collection the next loop walks, here the accepted records.
            if (tareaQueLlamaAlMétodo != null)
            {
                tareaQueLlamaAlMétodo.IteraciónActual = 0;
                tareaQueLlamaAlMétodo.IteracionesTotales = registrosDelBc3.Count;
            }

            #endregion //Precarga

            #region Clasificación de registros

            // Con paralelización
            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
            {
                // Cancellation is polled once per record. Stop keeps new iterations from starting
                // while those already running finish, so a few records may still be classified
                // after the request.
                Parallel.ForEach(registrosDelBc3,
                                    (registroDelBc3, estadoDelBucle) =>
                                    {
                                        if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                                        {
                                            estadoDelBucle.Stop();
                                        }
                                        else
                                        {
                                            // ClasificarRegistroDelBc3 puts the record into the
                                            // buckets passed by ref and also receives the
                                            // regeneration flag and the calling task.
                                            ClasificarRegistroDelBc3(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, registroDelBc3, ref registrosDeCapítulos, ref registrosDeDatosGenerales, ref registrosDeMediciones, ref registrosDeConceptos, ref registrosDeInformaciónTécnica);
                                        }
                                    });
            }
            else // Sin paralelización
            {
                // The plain loop checks the same flag and leaves with break, which has the same
                // effect as Stop in the parallel branch.
                foreach (string registroDelBc3 in registrosDelBc3)
                {
                    if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                    {
                        break;
                    }

                    ClasificarRegistroDelBc3(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, registroDelBc3, ref registrosDeCapítulos, ref registrosDeDatosGenerales, ref registrosDeMediciones, ref registrosDeConceptos, ref registrosDeInformaciónTécnica);
                }
            }

            // Cancellation is checked again after the loop because Stop or break only ends the
            // loop. Nothing already added to the document is removed; the method restores the
            // flags and returns false. The same exit follows every later stage.
            if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
            {
                // A user cancellation is logged at Info level, not as a warning like the
                // invalid-input exits.
                Logger.Info(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario);
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = configuraciónAccesiblePreviamente;
                if (seEstáGenerandoNuevamenteElContenidoDeUnDocumento) DeshacerRehacer.SeEstánRegistrandoLosCambios = true;
                return false;
            }

            #endregion //Clasificación de registros

            #region Datos generales

            //Evaluar los datos generales leídos

            // They are read before the concepts, whose readers look up what they declare: the identification
            // labels that take the ~C prices, the program that issued the file and the technical information of the ~X pairs.
            if (registrosDeDatosGenerales.Any())
            {
                // Builds a replacement for the J-slot argument of LeerFormatoBC3, used when
                // IgnorarITSinUsar is on. It starts and ends with '~'. Each kept
                // technical-information variable adds its code, '~r|', its two following parts and
                // a fixed explanatory text ending in '|1'.
                StringBuilder lecturaDeIdentificadoresDeRótulo = new(@"~");
                // First general-data record containing "~V|". It is passed as the
                // identification-label source and checked for the delegation marker.
                string rótulosIDDatosGenerales = registrosDeDatosGenerales.FirstOrDefault(registro => registro?.Contains(@"~V|") == true);

                // Only runs when the configuration asks to ignore unused technical information and
                // at least one technical record exists. Otherwise the builder stays at "~", so
                // with the flag on the J slot receives just "~~"; with the flag off the J record
                // itself is passed.
                if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.IgnorarITSinUsar && registrosDeInformaciónTécnica.Any())
                {
                    // The general record is the first technical record whose second '|' field
                    // exists and is empty, splitting as "X", "", and so on. A record with no
                    // second field yields null from ElementAtOrDefault and is not chosen. The bag
                    // keeps no order, so when several qualify any of them may be taken.
                    string registroDeInformaciónTécnicaGeneral = registrosDeInformaciónTécnica.FirstOrDefault(registro => !string.IsNullOrEmpty(registro) && registro.Split('|').ElementAtOrDefault(1) == string.Empty);

                    if (!string.IsNullOrEmpty(registroDeInformaciónTécnicaGeneral))
                    {
                        string[] camposDelRegistro = registroDeInformaciónTécnicaGeneral.Split('|');
                        // A third field is needed because it holds the list of declared variables.
                        if (camposDelRegistro.Length >= 3)
                        {
                            // The variable list is split on backslashes into consecutive triples:
                            // a code followed by two values.
                            string[] partesDeInformaciónTécnica = camposDelRegistro[2].Split('\\');
                            // Concept-level technical records are those with a non-empty second
                            // field; they decide which declared variables count as used.
                            List<string> registrosDeInformaciónTécnicaDeConceptos = registrosDeInformaciónTécnica.Where(registro => !string.IsNullOrEmpty(registro?.Split('|').ElementAtOrDefault(1))).ToList();

                            for (int partePorVariable = 0; partePorVariable < Math.Truncate(partesDeInformaciónTécnica.Length / 3d) * 3; partePorVariable += 3)
                            {
                                string códigoDeInformaciónTécnica = partesDeInformaciónTécnica[partePorVariable];
                                // A variable is kept only if its code is non-empty and appears in
                                // some concept-level record. Contains is a plain substring test,
                                // so a code that is part of a longer code in a record also counts
                                // as used.
                                if (!string.IsNullOrEmpty(códigoDeInformaciónTécnica) &&
                                    registrosDeInformaciónTécnicaDeConceptos.Any(registro => registro.Contains(códigoDeInformaciónTécnica)))
                                {
                                    // When the V record, lowercased, contains "_mambadelegada",
                                    // only the five codes listed pass; otherwise every used code
                                    // passes. A missing V record gives null through ?., which is
                                    // not true, so the filter is off.
                                    if (rótulosIDDatosGenerales?.ToLower().Contains(@"_mambadelegada") != true ||
                                        códigoDeInformaciónTécnica == @"_ETSIINAPI" ||
                                        códigoDeInformaciónTécnica == @"_ETSIINUGR" ||
                                        códigoDeInformaciónTécnica == @"_SETENA_CUMPLIMIENTO" ||
                                        códigoDeInformaciónTécnica == @"_SETENA_SEGUIMIENTO" ||
                                        códigoDeInformaciónTécnica == @"_SETENA_CUMPLIMIENTO_BIS")
                                    {
                                        // Parts partePorVariable+1 and +2 always exist here
                                        // because the loop bound stops on whole triples.
                                        lecturaDeIdentificadoresDeRótulo.Append(códigoDeInformaciónTécnica);
                                        lecturaDeIdentificadoresDeRótulo.Append(@"~r|");
                                        lecturaDeIdentificadoresDeRótulo.Append(partesDeInformaciónTécnica[partePorVariable + 1]);
                                        lecturaDeIdentificadoresDeRótulo.Append(@"|");
                                        lecturaDeIdentificadoresDeRótulo.Append(partesDeInformaciónTécnica[partePorVariable + 2]);
                                        lecturaDeIdentificadoresDeRótulo.Append(@"|**NO-EXISTE** MAMBA ENCONTRÓ LAS PARAMÉTRICAS ABAJO, QUE FALTABAN EN EL REGISTRO [~v|] |1");
                                    }
                                }
                            }
                        }
                    }
                }

                // Closes the built text. Example: a single kept triple "_A", "x", "y" gives
                // "~_A~r|x|y|**NO-EXISTE**...|1~".
                lecturaDeIdentificadoresDeRótulo.Append(@"~");
                // Each argument after the V record is the first general-data record whose first
                // three characters equal InicioDeDatosGenerales plus the letter and '|'. A match
                // therefore needs that combined prefix to be exactly three characters long, and
                // the record must be at least four characters long. A missing record is passed as
                // null.
                DatosGenerales.LeerFormatoBC3(rótulosIDDatosGenerales, 
                                              registrosDeDatosGenerales.FirstOrDefault(registroName => !string.IsNullOrEmpty(registroName) && registroName.Length >= 4 && registroName[0..3].Equals(RegistroBc3.InicioDeDatosGenerales + @"K|")),
                                              registrosDeDatosGenerales.FirstOrDefault(registroName => !string.IsNullOrEmpty(registroName) && registroName.Length >= 4 && registroName[0..3].Equals(RegistroBc3.InicioDeDatosGenerales + @"P|")),
                                              registrosDeDatosGenerales.FirstOrDefault(registroName => !string.IsNullOrEmpty(registroName) && registroName.Length >= 4 && registroName[0..3].Equals(RegistroBc3.InicioDeDatosGenerales + @"L|")),
                                              ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.IgnorarITSinUsar ? lecturaDeIdentificadoresDeRótulo.ToString() : registrosDeDatosGenerales.FirstOrDefault(registroName => !string.IsNullOrEmpty(registroName) && registroName.Length >= 4 && registroName[0..3].Equals(RegistroBc3.InicioDeDatosGenerales + @"J|")),
                                              registrosDeDatosGenerales.FirstOrDefault(registroName => !string.IsNullOrEmpty(registroName) && registroName.Length >= 4 && registroName[0..3].Equals(RegistroBc3.InicioDeDatosGenerales + @"W|")),
                                              registrosDeDatosGenerales.FirstOrDefault(registroName => !string.IsNullOrEmpty(registroName) && registroName.Length >= 4 && registroName[0..3].Equals(RegistroBc3.InicioDeDatosGenerales + @"X|")),
                                              registrosDeDatosGenerales.FirstOrDefault(registroName => !string.IsNullOrEmpty(registroName) && registroName.Length >= 4 && registroName[0..3].Equals(RegistroBc3.InicioDeDatosGenerales + @"I|")));
                
                // DatosGenerales now reflects the file. When the issuing-program text, compared in
                // lower case, contains both markers checked here, the load-error event is raised
                // with a warning and the document path, and loading continues.
                if(DatosGenerales.ProgramaDeEmisión.ToLower().Contains(@"presto") && DatosGenerales.ProgramaDeEmisión.ToLower().Contains(@"import")) // Documento importado por Presto
                {
                    EventoDeErrorDeCargaDeArchivo?.Invoke(this, new ArgumentosDelEventoDeErrorCargaArchivo(Resources.MAMBAlibrary_General_CualquierClase_Advertencia, Resources.MAMBAlibrary_Excepciones_Documento_ErrorBc3Problemático, RutaDeDocumento));
                }
            }

            #endregion //Datos generales

            #region Conceptos

            //Agrupamos los registros de conceptos para evitar que un concepto pise a otro con el mismo código, dentro de la misma cadena BC3

            ConcurrentBag<IGrouping<string, string>> registrosDeConceptosAgrupadosPorCódigo =
                    new(from registroDeConcepto in registrosDeConceptos.AsParallel()
                        group registroDeConcepto by registroDeConcepto.Split('|')[1] into registrosAgrupados
                        where procesarConceptosParamétricos || !registrosAgrupados.Key.EndsWith("$")
                        select registrosAgrupados);

            // The total counts code groups, not records. The grouping above keys each concept
            // record by its second '|' field, so two "C|ABC|..." lines form one group. Codes
            // ending in "$" are dropped when procesarConceptosParamétricos is false.
            if (tareaQueLlamaAlMétodo != null)
            {
                tareaQueLlamaAlMétodo.IteraciónActual = 0;
                tareaQueLlamaAlMétodo.IteracionesTotales = registrosDeConceptosAgrupadosPorCódigo.Count();
            }

            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
            {
                // Concepts come before chapters, decompositions and measurements.
                // ProcesarConceptoAgrupadoPorCódigo is the code handed the root-chapter list, both
                // decomposition bags and both pending dictionaries that the following stages read.
                Parallel.ForEach(registrosDeConceptosAgrupadosPorCódigo,
                                    (registroDeConceptoAgrupadoPorCódigo, estadoDelBucle) =>
                                    {
                                        if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                                        {
                                            estadoDelBucle.Stop();
                                        }
                                        else
                                        {
                                            ProcesarConceptoAgrupadoPorCódigo(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, registroDeConceptoAgrupadoPorCódigo, ref registrosDelCapítuloRaíz, ref registrosDeMediciones_procesadasPreviamente, ref registrosDeDescomposicionesAdicionalesAgrupadosPorCódigo, ref registrosDeDescomposicionesAgrupadosPorCódigo, ref registrosDeDescomposiciónDeConceptos_procesadasPreviamente);
                                        }
                                    });
            }
            else
            {
                // Below the configured core count the groups are processed one by one in whatever
                // order the bag yields them.
                foreach (IGrouping<string, string> registroDeConceptoAgrupadoPorCódigo in registrosDeConceptosAgrupadosPorCódigo)
                {
                    if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                    {
                        break;
                    }

                    ProcesarConceptoAgrupadoPorCódigo(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, registroDeConceptoAgrupadoPorCódigo, ref registrosDelCapítuloRaíz, ref registrosDeMediciones_procesadasPreviamente, ref registrosDeDescomposicionesAdicionalesAgrupadosPorCódigo, ref registrosDeDescomposicionesAgrupadosPorCódigo, ref registrosDeDescomposiciónDeConceptos_procesadasPreviamente);
                }
            }

            if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
            {
                Logger.Info(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario);
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = configuraciónAccesiblePreviamente;
                if (seEstáGenerandoNuevamenteElContenidoDeUnDocumento) DeshacerRehacer.SeEstánRegistrandoLosCambios = true;
                return false;
            }

            #endregion //Conceptos

            #region Capítulos

            //Procesar los registros de capítulos

            if (tareaQueLlamaAlMétodo != null)
            {
                // The chapter stage walks the raw chapter records from classification with one
                // ProcesarRegistroDeCapítulo call each; progress restarts with their count.
                tareaQueLlamaAlMétodo.IteraciónActual = 0;
                tareaQueLlamaAlMétodo.IteracionesTotales = registrosDeCapítulos.Count;
            }

            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
            {
                Parallel.ForEach(registrosDeCapítulos,
                                    (registroDeCapítulo, estadoDelBucle) =>
                                    {
                                        if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                                        {
                                            estadoDelBucle.Stop();
                                        }
                                        else
                                        {
                                            ProcesarRegistroDeCapítulo(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, registroDeCapítulo);
                                        }
                                    });
            }
            else
            {
                foreach (string registroDeCapítulo in registrosDeCapítulos)
                {
                    if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                    {
                        break;
                    }

                    ProcesarRegistroDeCapítulo(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, registroDeCapítulo);
                }
            }

            if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
            {
                Logger.Info(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario);
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = configuraciónAccesiblePreviamente;
                if (seEstáGenerandoNuevamenteElContenidoDeUnDocumento) DeshacerRehacer.SeEstánRegistrandoLosCambios = true;
                return false;
            }

            #endregion //Capítulos

            #region Descomposiciones

            // One progress run covers both decomposition bags, so the total is the sum of their
            // group counts; for example, 40 main groups and 5 additional ones give 45.
            if (tareaQueLlamaAlMétodo != null)
            {
                tareaQueLlamaAlMétodo.IteraciónActual = 0;
                tareaQueLlamaAlMétodo.IteracionesTotales = registrosDeDescomposicionesAgrupadosPorCódigo.Count() + registrosDeDescomposicionesAdicionalesAgrupadosPorCódigo.Count();
            }

            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
            {
                // Main decompositions are handled first; the additional bag below starts only
                // after this Parallel.ForEach has returned.
                Parallel.ForEach(registrosDeDescomposicionesAgrupadosPorCódigo,
                                    (registroDeDescomposiciónDeConcepto, estadoDelBucle) =>
                                    {
                                        if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                                        {
                                            estadoDelBucle.Stop();
                                        }
                                        else
                                        {
                                            ProcesarDescomposiciónDeConcepto(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, registroDeDescomposiciónDeConcepto);
                                        }
                                    });
            }
            else
            {
                foreach (IGrouping<string, string> registroDeDescomposiciónDeConcepto in registrosDeDescomposicionesAgrupadosPorCódigo)
                {
                    if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                    {
                        break;
                    }

                    ProcesarDescomposiciónDeConcepto(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, registroDeDescomposiciónDeConcepto);
                }
            }

            // Additional decompositions go through the same ProcesarDescomposiciónDeConcepto. If
            // cancellation arrived during the first loop, this loop stops at its first item and
            // the check after it returns false.
            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
            {
                Parallel.ForEach(registrosDeDescomposicionesAdicionalesAgrupadosPorCódigo,
                                    (registroDeDescomposiciónDeConcepto, estadoDelBucle) =>
                                    {
                                        if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                                        {
                                            estadoDelBucle.Stop();
                                        }
                                        else
                                        {
                                            ProcesarDescomposiciónDeConcepto(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, registroDeDescomposiciónDeConcepto);
                                        }
                                    });
            }
            else
            {
                foreach (IGrouping<string, string> registroDeDescomposiciónDeConcepto in registrosDeDescomposicionesAdicionalesAgrupadosPorCódigo)
                {
                    if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                    {
                        break;
                    }

                    ProcesarDescomposiciónDeConcepto(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, registroDeDescomposiciónDeConcepto);
                }
            }

            if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
            {
                Logger.Info(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario);
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = configuraciónAccesiblePreviamente;
                if (seEstáGenerandoNuevamenteElContenidoDeUnDocumento) DeshacerRehacer.SeEstánRegistrandoLosCambios = true;
                return false;
            }

            #endregion //Descomposiciones

            #region Descomposiciones pendientes y huérfanas

            // Starts resolving decompositions whose parent was missing when they were met. The
            // total is the number pending now, which may include entries left in the shared field
            // by an earlier call.
            if (tareaQueLlamaAlMétodo != null)
            {
                tareaQueLlamaAlMétodo.IteraciónActual = 0;
                tareaQueLlamaAlMétodo.IteracionesTotales = registrosDeDescomposiciónDeConceptos_procesadasPreviamente.Count;
            }

            contador_descom = 0;
            // Repeats passes while something is pending and the last pass changed the count.
            // Example: 5 pending; the first pass resolves 3, leaving 2, which differs from 5, so
            // another pass runs; it resolves none, 2 equals 2, and the loop ends with 2 left.
            while (registrosDeDescomposiciónDeConceptos_procesadasPreviamente.Any() && (contador_descom != registrosDeDescomposiciónDeConceptos_procesadasPreviamente.Count))
            {
                // Remembers the size before this pass so the loop condition can tell whether the
                // pass resolved anything.
                contador_descom = registrosDeDescomposiciónDeConceptos_procesadasPreviamente.Count;

                // Cancellation is checked at the start of every pass as well as per item.
                if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                {
                    Logger.Info(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario);
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = configuraciónAccesiblePreviamente;
                    if (seEstáGenerandoNuevamenteElContenidoDeUnDocumento) DeshacerRehacer.SeEstánRegistrandoLosCambios = true;
                    return false;
                }

                if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                {
                    // The dictionary being walked is also passed to
                    // ProcesarRegistroDeDescomposiciónSegunPadre. ConcurrentDictionary allows
                    // changes during enumeration without throwing, and the outer loop sees
                    // progress only through its Count.
                    Parallel.ForEach(registrosDeDescomposiciónDeConceptos_procesadasPreviamente,
                                     (kv, estadoDelBucle) =>
                                     {
                                         if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                                         {
                                             estadoDelBucle.Stop();
                                         }
                                         else
                                         {
                                             ProcesarRegistroDeDescomposiciónSegunPadre(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, kv, registrosDeDescomposiciónDeConceptos_procesadasPreviamente);
                                         }
                                     });
                }
                else
                {
                    foreach (KeyValuePair<string, IGrouping<string, string>> kv in registrosDeDescomposiciónDeConceptos_procesadasPreviamente)
                    {
                        if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                        {
                            break;
                        }

                        ProcesarRegistroDeDescomposiciónSegunPadre(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, kv, registrosDeDescomposiciónDeConceptos_procesadasPreviamente);
                    }
                }
            }

            if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
            {
                Logger.Info(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario);
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = configuraciónAccesiblePreviamente;
                if (seEstáGenerandoNuevamenteElContenidoDeUnDocumento) DeshacerRehacer.SeEstánRegistrandoLosCambios = true;
                return false;
            }

            // Whatever survives the passes is reported with one warning per key, its records
            // joined by '|'. The entries are not removed here, so they stay in the shared field.
            if (registrosDeDescomposiciónDeConceptos_procesadasPreviamente.Any())
            {
                foreach (KeyValuePair<string, IGrouping<string, string>> kv in registrosDeDescomposiciónDeConceptos_procesadasPreviamente)
                {
                    Logger.Warn(new LogEventInfo
                    {
                        Message = string.Format(Resources.MAMBAlibrary_Logger_Documento_ErrorRegistrosFantasma, kv.Key),
                        Properties =
                                                {
                                                    {Resources.MAMBAlibrary_General_Documento_Registro, string.Join(@"|", kv.Value)},
                                                }
                    });
                }
            }

            // The same resolution passes follow for measurements whose parent was missing, using
            // this call's own dictionary.
            if (tareaQueLlamaAlMétodo != null)
            {
                tareaQueLlamaAlMétodo.IteraciónActual = 0;
                tareaQueLlamaAlMétodo.IteracionesTotales = registrosDeMediciones_procesadasPreviamente.Count;
            }

            contador_descom = 0;
            // Stops when the dictionary empties or a pass leaves its size unchanged, exactly as
            // for decompositions.
            while (registrosDeMediciones_procesadasPreviamente.Any() && (contador_descom != registrosDeMediciones_procesadasPreviamente.Count))
            {
                contador_descom = registrosDeMediciones_procesadasPreviamente.Count;

                if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                {
                    Logger.Info(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario);
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = configuraciónAccesiblePreviamente;
                    if (seEstáGenerandoNuevamenteElContenidoDeUnDocumento) DeshacerRehacer.SeEstánRegistrandoLosCambios = true;
                    return false;
                }

                if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                {
                    Parallel.ForEach(registrosDeMediciones_procesadasPreviamente,
                                     (kv, estadoDelBucle) =>
                                     {
                                         if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                                         {
                                             estadoDelBucle.Stop();
                                         }
                                         else
                                         {
                                             ProcesarRegistroDeMediciónSegunPadre(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, kv, registrosDeMediciones_procesadasPreviamente);
                                         }
                                     });
                }
                else
                {
                    foreach (KeyValuePair<string, IGrouping<string, string>> kv in registrosDeMediciones_procesadasPreviamente)
                    {
                        if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                        {
                            break;
                        }

                        ProcesarRegistroDeMediciónSegunPadre(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, kv, registrosDeMediciones_procesadasPreviamente);
                    }
                }
            }

            if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
            {
                Logger.Info(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario);
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = configuraciónAccesiblePreviamente;
                if (seEstáGenerandoNuevamenteElContenidoDeUnDocumento) DeshacerRehacer.SeEstánRegistrandoLosCambios = true;
                return false;
            }

            // Leftover measurements are logged with one warning per key, their records joined with
            // new lines rather than '|'.
            if (registrosDeMediciones_procesadasPreviamente.Any())
            {
                foreach (KeyValuePair<string, IGrouping<string, string>> kv in registrosDeMediciones_procesadasPreviamente)
                {
                    Logger.Warn(new LogEventInfo
                    {
                        Message = string.Format(Resources.MAMBAlibrary_Logger_Documento_ErrorRegistrosFantasma, kv.Key),
                        Properties =
                                                {
                                                    {Resources.MAMBAlibrary_General_Documento_Registro, string.Join(Environment.NewLine, kv.Value)},
                                                }
                    });
                }
            }

            #endregion //Descomposiciones pendientes y huérfanas

            #region Capítulo raíz

            // The root chapter is created only if a collected root record starts with "C|".
            // RegistroDelCapítuloRaíz returns the first record for each prefix, or null when there
            // is none, so a root made of a C record alone gets null for the other ten arguments.
            if (registrosDelCapítuloRaíz.Any(registro => registro?.StartsWith(@"C|") == true))
            {
                Concepto capítuloRaíz = new Concepto(this,
                                                     RegistroDelCapítuloRaíz(@"C|"),
                                                     RegistroDelCapítuloRaíz(@"T|"),
                                                     RegistroDelCapítuloRaíz(@"A|"),
                                                     RegistroDelCapítuloRaíz(@"X|"),
                                                     RegistroDelCapítuloRaíz(@"D|"),
                                                     RegistroDelCapítuloRaíz(@"P|"),
                                                     RegistroDelCapítuloRaíz(@"R|"),
                                                     RegistroDelCapítuloRaíz(@"G|"),
                                                     RegistroDelCapítuloRaíz(@"F|"),
                                                     RegistroDelCapítuloRaíz(@"O|"),
                                                     RegistroDelCapítuloRaíz(@"L|"));

                // When Conceptos.Añadir returns false it is logged as a duplicate root chapter,
                // naming the code under the selected label, and loading goes on.
                if (!Conceptos.Añadir(capítuloRaíz))
                {
                    Logger.Warn(new LogEventInfo
                    {
                        Message = string.Format(Resources.MAMBAlibrary_Logger_Documento_ErrorCapítuloRaízDuplicado, capítuloRaíz.ValorDeCódigoAsociadoARótuloSeleccionado),
                        Properties =
                                                {
                                                    {@"Concepto", capítuloRaíz},
                                                }
                    });
                }
            }
            else if (seEstáGenerandoNuevamenteElContenidoDeUnDocumento)
            {
                // A missing root chapter is only logged when the whole content is being
                // regenerated; otherwise nothing is reported.
                Logger.Warn(Resources.MAMBAlibrary_Logger_Documento_ErrorSinCapítuloRaíz);
            }

            #endregion //Capítulo raíz

            #region Mediciones

            // Measurements are not loaded into price banks. For other documents they come after
            // the root chapter and the decomposition stages.
            if (!esBancoDePrecios)
            {
                if (tareaQueLlamaAlMétodo != null)
                {
                    tareaQueLlamaAlMétodo.IteraciónActual = 0;
                    tareaQueLlamaAlMétodo.IteracionesTotales = registrosDeMediciones.Count;
                }

                if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                {
                    Parallel.ForEach(registrosDeMediciones,
                                        (registroDeMediciones, estadoDelBucle) =>
                                        {
                                            if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                                            {
                                                estadoDelBucle.Stop();
                                            }
                                            else
                                            {
                                                // ProcesarMedición is called once for each
                                                // measurement record, with the same regeneration
                                                // flag and task as the other stages.
                                                ProcesarMedición(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, registroDeMediciones);
                                            }
                                        });
                }
                else
                {
                    foreach (string registroDeMediciones in registrosDeMediciones)
                    {
                        if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                        {
                            break;
                        }

                        ProcesarMedición(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, registroDeMediciones);
                    }
                }

                if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                {
                    Logger.Info(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario);
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = configuraciónAccesiblePreviamente;
                    if (seEstáGenerandoNuevamenteElContenidoDeUnDocumento) DeshacerRehacer.SeEstánRegistrandoLosCambios = true;
                    return false;
                }
            }

            #endregion //Mediciones

            #region Información de progreso y bucle de comprobación

            // The last stage walks every concept now in the document, and the task description
            // changes to say concepts are being checked.
            if (tareaQueLlamaAlMétodo != null)
            {
                tareaQueLlamaAlMétodo.IteraciónActual = 0;
                tareaQueLlamaAlMétodo.IteracionesTotales = Conceptos.ColecciónObservable.Count;
                tareaQueLlamaAlMétodo.Descripción = Resources.MAMBAlibrary_BarraDeEstado_Documento_ComprobandoConceptos;
            }

            // Only when regenerating with DescartarConceptosHuérfanos on. The shared pending
            // dictionary is emptied, which also drops the leftovers just logged, and unused
            // concepts are purged before the check loop starts.
            if (seEstáGenerandoNuevamenteElContenidoDeUnDocumento && ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.DescartarConceptosHuérfanos)
            {
                registrosPendientesDeVincular.Clear();
                Conceptos.PurgarConceptosNoUtilizados();
            }

            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
            {
                Parallel.ForEach(Conceptos.ColecciónObservable,
                                    (concepto, estadoDelBucle) =>
                                    {
                                        if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                                        {
                                            estadoDelBucle.Stop();
                                        }
                                        else
                                        {
                                            // CorregirCódigosDeConcepto is called once for each
                                            // concept in ColecciónObservable.
                                            CorregirCódigosDeConcepto(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, concepto);
                                        }
                                    });
            }
            else
            {
                foreach (Concepto concepto in Conceptos.ColecciónObservable)
                {
                    if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
                    {
                        break;
                    }

                    CorregirCódigosDeConcepto(seEstáGenerandoNuevamenteElContenidoDeUnDocumento, tareaQueLlamaAlMétodo, concepto);
                }
            }

            #endregion //Información de progreso y bucle de comprobación

            #region Certificación

            // A certification document gets one ordinary certification built from its V record.
            if (DatosGenerales.TipoDeInformación == TipoDeInformaciónDeDocumento.Certificación)
            {
                // Takes the V general-data record, splits it on '|' and drops the last field,
                // which is the text after the final '|'. Fields 8 and 9 are then read as the
                // certification name and date.
                string[] registroDeCertificación = registrosDeDatosGenerales.FirstOrDefault(registroName => { string nombreRegistroDeCertificación = RegistroBc3.InicioDeDatosGenerales + @"V|"; return registroName is not null && registroName[0..nombreRegistroDeCertificación.Length].Equals(nombreRegistroDeCertificación); }).Split('|').Reverse().Skip(1).Reverse().ToArray();
                // TryParseExact tries the five listed patterns with the invariant culture. Its
                // result is ignored, so a value matching none leaves DateTime.MinValue in
                // fechaRegistroDate, and that is what the certification receives.
                DateTime fechaRegistroDate;
                DateTime.TryParseExact(registroDeCertificación[9],
                                    new[] { "yyyyMMdd", "yy/MM/dd", "yy/M/d", "d/M/yy", "dd/MM/yy" },
                                    CultureInfo.InvariantCulture,
                                    DateTimeStyles.None,
                                    out fechaRegistroDate);

                // Field 8 becomes the certification name and the parsed date fills both date
                // arguments; the other text arguments are empty and the last two are null.
                Certificación certificación = new(this, registroDeCertificación[8], string.Empty, TipoDeCertificación.Ordinaria, string.Empty, fechaRegistroDate, fechaRegistroDate, null, null);
                // The certification is added to the document before the root decomposition is
                // certified against it.
                Certificaciones.ColecciónDeCertificaciones.Add(certificación);

                // The root decomposition is certified at 100% (1m) to origin, where it is exposed
                // (not while a document is being built).
                lock (registrosPendientesDeVincular)
                {
                    // The lock is on the same object as the local alias of
                    // registrosPendientesDeVincular. When DescomposiciónRaiz is null the call is
                    // skipped.
                    DescomposiciónRaiz?.First().CertificarPorcentajeAOrigen(certificación, 1m);
                }
            }

            #endregion //Certificación

            #region Finalización

            // Only for a regeneration: undo recording resumes, and the first identification label
            // and the first code label become the selected ones, or null when DatosGenerales has
            // none.
            if (seEstáGenerandoNuevamenteElContenidoDeUnDocumento)
            {
                DeshacerRehacer.SeEstánRegistrandoLosCambios = true;
                RótuloDeIdentificaciónSeleccionado = DatosGenerales.RótulosDeIdentificación.FirstOrDefault();
                RótuloDeCódigosSeleccionado = DatosGenerales.RótulosDeCódigos.FirstOrDefault();
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_Documento_GenerandoContenidoMultimedia, 3000);
            }

            #endregion //Finalización

            // Restores tree editing on the success path; undo recording was already handled just
            // above.
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = configuraciónAccesiblePreviamente;

            // True once the certification and finalization steps are reached. Leftover pending
            // records, a missing or duplicate root chapter and the issuing-program warning do not
            // make the result false.
            return true;

            #region Métodos auxiliares

            // Local function used only to build the root chapter. It returns the first record in
            // registrosDelCapítuloRaíz starting with the given prefix, such as "T|", or null when
            // none does; null entries are skipped through ?.
            string RegistroDelCapítuloRaíz(string inicioDeRegistro)
            {
                return registrosDelCapítuloRaíz.FirstOrDefault(registro => registro?.StartsWith(inicioDeRegistro) == true);
            }

            #endregion //Métodos auxiliares
        }

        #endregion //Métodos
    }
}
