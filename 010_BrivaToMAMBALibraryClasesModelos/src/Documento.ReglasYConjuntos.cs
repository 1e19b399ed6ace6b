/*
 * Exports a document's measurement rules and selection sets to files as JSON, and imports
 * measurement rules back from such a file. Each export runs on a background task and reports only
 * failures. Import reads the file on the caller's thread, then works in a background task. There
 * it checks every $type entry against an allowed list of assemblies, deserializes the rules and,
 * when some rules lack a FiltroBim, converts their conditions and remaps parameter identifiers. It
 * then adds the rules back on the caller's synchronization context. All of this happens inside one
 * undo/redo batch, and the net number of added rules goes to the log and the status bar.
 */
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using MétodosDeExtensión = BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes.MétodosDeExtensión;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Documento de MAMBA.
    /// </summary>
    /// <seealso cref="BrivaTo.MAMBA.Utilities.Clases.Modelos.Base.NotificaciónAVistas" />
    /// <seealso cref="BrivaTo.MAMBA.Library.Interfaces.IReglasDeMedición" />
    /// <seealso cref="BrivaTo.MAMBA.Library.Interfaces.IRutaDeBancoDePrecios" />
    public sealed partial class Documento : Utilities.Clases.Modelos.Base.NotificaciónAVistas, IReglasDeMedición, IRutaDeBancoDePrecios
    {
        #region Reglas y conjuntos de selección

        /// <summary>
        /// Exporta las reglas de medición del documento a la ruta especificada.
        /// </summary>
        /// <param name="cualquierRuta">Ruta de exportación.</param>
        public void ExportarReglasDeMedición(String cualquierRuta)
        {
            // Only the collection reference is taken here; enumeration and writing happen later
            // inside the task, which is not awaited, so the method returns before the file exists
            // and the caller gets neither result nor exception.
            IEnumerable<ReglaDeMedición> reglasAExportar = this.ReglasDeMedición;

            Task.Run(() =>
            {
                // PreserveReferencesHandling.All writes $id/$ref so objects shared between rules
                // are written once and come back shared, and TypeNameHandling.Auto adds $type only
                // where a runtime type differs from the declared one; ImportarReglasDeMedición
                // reads with the same settings. GuardarComoMatrizBinariaEnArchivo returns false on
                // failure, and only that outcome is reported.
                if (!JsonConvert.SerializeObject(
                       reglasAExportar.Select(cualquierRegla => cualquierRegla),
                           new JsonSerializerSettings
                           {
                               MaxDepth = null,
                               ObjectCreationHandling = ObjectCreationHandling.Auto,
                               PreserveReferencesHandling = PreserveReferencesHandling.All,
                               ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                               TypeNameHandling = TypeNameHandling.Auto,
                           }).GuardarComoMatrizBinariaEnArchivo(
                        new Uri(cualquierRuta),
                        false))
                {
                    Logger.Info(Resources.MAMBAlibrary_Logger_Documento_ErrorExportandoReglas);

                    // The failure is both logged and posted to the status bar, with a duration
                    // argument of 3000.
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorExportandoReglas, 3000);
                }
            });
        }

        /// <summary>
        /// Exporta los conjuntos de selección del documento a la ruta especificada.
        /// </summary>
        /// <param name="cualquierRuta">Ruta de exportación.</param>
        public void ExportarConjuntosDeSelección(String cualquierRuta)
        {
            // Same flow as ExportarReglasDeMedición, applied to the selection sets and reporting
            // failure with its own messages.
            IEnumerable<ConjuntoDeSelección> conjuntosAExportar = this.ConjuntosDeSelección;

            Task.Run(() =>
            {
                if (!JsonConvert.SerializeObject(
                       conjuntosAExportar.Select(cualquierConjunto => cualquierConjunto),
                           new JsonSerializerSettings
                           {
                               MaxDepth = null,
                               ObjectCreationHandling = ObjectCreationHandling.Auto,
                               PreserveReferencesHandling = PreserveReferencesHandling.All,
                               ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                               TypeNameHandling = TypeNameHandling.Auto,
                           }).GuardarComoMatrizBinariaEnArchivo(
                        new Uri(cualquierRuta),
                        false))
                {
                    Logger.Info(Resources.MAMBAlibrary_Logger_Documento_ErrorExportandoConjuntos);

                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorExportandoConjuntos, 3000);
                }
            });
        }

        /// <summary>
        /// Importa reglas de medición desde el documento especificado.
        /// </summary>
        /// <param name="cualquierRutaAlDocumento">Ruta de importación.</param>
        public void ImportarReglasDeMedición(String cualquierRutaAlDocumento)
        {
            // The file is read synchronously on the caller's thread, so a read error reaches the
            // caller, unlike errors raised inside the task.
            string documentoCompartido = cualquierRutaAlDocumento.AbrirMatrizBinariaComoTextoPlano();

            // Captured here because thread-pool threads do not carry the caller's context; Send at
            // the end uses it to add the rules on the caller's context.
            SynchronizationContext contextoDeSincronización = SynchronizationContext.Current;

            Task.Run(() =>
            {
                // Runs before deserialization and before the batch: a disallowed or unresolvable
                // $type throws here, so TypeNameHandling.Auto below only meets types
                // EsTipoDelModelo accepts, and no batch is left open.
                ComprobarTiposDelDocumento(documentoCompartido);

                // ComenzarLote reports whether a batch started; the finally block ends it only
                // then, so every change below is grouped into one undo step even when a later step
                // throws.
                bool loteComenzado = this.DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_ReglasDeMediciónAñadidas, nameof(ImportarReglasDeMedición));

                try
                {

                var reglasImportadas = JsonConvert.DeserializeObject<IList<ReglaDeMedición>>(
                  documentoCompartido,
                       new JsonSerializerSettings
                       {
                           MaxDepth = null,
                           ObjectCreationHandling = ObjectCreationHandling.Auto,
                           PreserveReferencesHandling = PreserveReferencesHandling.All,
                           ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                           TypeNameHandling = TypeNameHandling.Auto,
                       });

                bool suscrito = false;

                // Taken before anything is added, so the figure reported at the end is what the
                // collection actually gained rather than how many rules were read.
                int conteoPrevioDeReglas = this.ReglasDeMedición.Count;

                // Everything up to the subscription runs only when at least one rule has no
                // FiltroBim; if every rule already has one, the identifier remapping and version
                // stamping below are skipped as well.
                if (reglasImportadas.Any(regla => regla.FiltroBim is null))
                {
                    foreach (var cualquierRegla in reglasImportadas)
                    {
                        if (cualquierRegla.FiltroBim is null)
                        {
                            // The rule's loose Condiciones are cloned into a new FiltroBim that
                            // owns them, then Condiciones is set to null so the conditions live
                            // only in the filter.
                            cualquierRegla.FiltroBim = new FiltroBim(cualquierRegla)
                            {
                            };

                            foreach (CondiciónDeFiltroBim cualquierCondiciónDeFiltro in cualquierRegla.Condiciones)
                            {
                                cualquierRegla.FiltroBim.Condiciones.Add(cualquierCondiciónDeFiltro.Clonar(cualquierRegla.FiltroBim));
                            }

                            cualquierRegla.Condiciones = null;

                            foreach (ConceptoVinculado cualquierConceptoVinculado in cualquierRegla.ConceptosVinculados)
                            {
                                // The link to the measurement is set up first, because
                                // DeducciónDeHuecos is reached through
                                // MediciónDeConceptoVinculado.
                                cualquierConceptoVinculado.EstablecerVínculoConMedición();

                                // The hole-deduction filter is replaced whether or not one
                                // existed, unlike the concept's own filter below, which is created
                                // only when missing; conditions move over by cloning, as for the
                                // rule.
                                cualquierConceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim = new FiltroBim(cualquierConceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos)
                                {

                                };

                                foreach (CondiciónDeFiltroBim cualquierCondiciónDeFiltro in cualquierConceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.Condiciones)
                                {
                                    cualquierConceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim.Condiciones.Add(cualquierCondiciónDeFiltro.Clonar(cualquierConceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim));
                                }

                                cualquierConceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.Condiciones = null;

                                if (cualquierConceptoVinculado.FiltroBim is null)
                                {
                                    cualquierConceptoVinculado.FiltroBim = new FiltroBim(cualquierConceptoVinculado)
                                    {
                                    };
                                }
                            }

                            // Marks that elements changed, so the refresh subscription is made
                            // once after the loop instead of once per rule.
                            suscrito = true;
                        }

                        // Runs for each rule, converted or not: a condition whose identifier
                        // matches a case is rewritten to the matching MetadatosDeModeloBim or
                        // UnidadDeMedidas identifier, and identifiers not listed stay unchanged.
                        foreach (CondiciónDeFiltroBim cdfb in cualquierRegla.FiltroBim.Condiciones)
                        {
                            switch (cdfb.IdentificadorDeParámetro)
                            {
                                case MétodosDeExtensión.NombreDePropiedad:
                                    cdfb.IdentificadorDeParámetro = MetadatosDeModeloBim.NombreCifrado;
                                    suscrito = true;
                                    break;
                                case MétodosDeExtensión.DescripciónDePropiedad:
                                    cdfb.IdentificadorDeParámetro = MetadatosDeModeloBim.Descripción;
                                    suscrito = true;
                                    break;
                                case "MMAMBAType":
                                    cdfb.IdentificadorDeParámetro = UnidadDeMedidas.UnidadDefecto;
                                    suscrito = true;
                                    break;
                                case "EtiquetaIFC":
                                    cdfb.IdentificadorDeParámetro = MetadatosDeModeloBim.Etiqueta;
                                    suscrito = true;
                                    break;
                                case "ClaveIFC":
                                    cdfb.IdentificadorDeParámetro = MetadatosDeModeloBim.Clave;
                                    suscrito = true;
                                    break;
                                case "MaterialRawCode":
                                    cdfb.IdentificadorDeParámetro = MetadatosDeModeloBim.CódigoEnElModelo;
                                    suscrito = true;
                                    break;
                                case "PrecisiónRoundupCode":
                                    cdfb.IdentificadorDeParámetro = MetadatosDeModeloBim.PrecisiónLectura;
                                    suscrito = true;
                                    break;
                                case "FICHAType":
                                    cdfb.IdentificadorDeParámetro = MetadatosDeModeloBim.Tipo;
                                    suscrito = true;
                                    break;
                                case "GFCIFC2x3":
                                    cdfb.IdentificadorDeParámetro = MetadatosDeModeloBim.ContainscBimFile;
                                    suscrito = true;
                                    break;
                            }
                        }
                        // Stamps each rule with the document's current NúmeroDeVersión.
                        cualquierRegla.Versión = this.NúmeroDeVersión;
                    }

                    if (suscrito)
                    {
                        this.AlmacénDeElementosBim.SuscripciónAEventosDeRefrescoDeElementosBim();
                    }
                }

                // Send blocks this task until AñadirReglaDeMedición finishes on the captured
                // context, so the count read next already includes the added rules.
                contextoDeSincronización.Send(c =>
                {
                    this.AñadirReglaDeMedición(reglasImportadas);
                }, null);

                // Example: 10 rules before and 13 after logs 3 and shows the imported message with
                // 3; if none were added, the status bar shows the not-imported message instead.
                Logger.Info(string.Format(Resources.MAMBAlibrary_Logger_Documento_ReglasImportadas, this.ReglasDeMedición.Count - conteoPrevioDeReglas));

                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado((this.ReglasDeMedición.Count - conteoPrevioDeReglas) > 0 ? string.Format(Resources.MAMBAlibrary_BarraDeEstado_Documento_ReglasImportadas, this.ReglasDeMedición.Count - conteoPrevioDeReglas) : Resources.MAMBAlibrary_BarraDeEstado_Documento_ReglasNoImportadas, 3000);
                }
                finally
                {
                    if (loteComenzado)
                    {
                        this.DeshacerRehacer.FinalizarLote();
                    }
                }
            });
        }

        /// <summary>
        /// Comprueba que los tipos declarados en el documento pertenecen al modelo de MAMBA.
        /// </summary>
        /// <param name="documento">Contenido JSON del documento.</param>
        private static void ComprobarTiposDelDocumento(string documento)
        {
            // Inspects the raw JSON before any object is built and rejects the whole document by
            // throwing; it returns nothing otherwise.
            JToken raíz;

            // MaxDepth null lifts the reader's depth limit, and DateParseHandling.None keeps
            // date-like strings as strings, since only structure matters here.
            using (var lector = new JsonTextReader(new StringReader(documento)) { MaxDepth = null, DateParseHandling = DateParseHandling.None })
            {
                raíz = JToken.ReadFrom(lector);
            }

            // A container is scanned together with every descendant, so $type is found at any
            // depth; a bare primitive root has no properties and passes.
            IEnumerable<JToken> nodos = raíz is JContainer contenedor ? contenedor.DescendantsAndSelf() : Enumerable.Repeat(raíz, 1);

            foreach (JProperty propiedad in nodos.OfType<JProperty>().Where(p => p.Name == "$type"))
            {
                // A non-string $type value becomes null and is rejected below. The same happens to
                // a name Type.GetType cannot resolve, because throwOnError false makes it return
                // null instead of throwing.
                string nombreDeTipo = propiedad.Value.Type == JTokenType.String ? (string)propiedad.Value : null;

                Type tipo = nombreDeTipo is null ? null : Type.GetType(nombreDeTipo, false);

                if (tipo is null || !EsTipoDelModelo(tipo))
                {
                    throw new JsonSerializationException(string.Format("El tipo '{0}' no está permitido en el documento importado.", nombreDeTipo));
                }
            }
        }

        /// <summary>
        /// Indica si el tipo pertenece al modelo de MAMBA o es una colección o valor básico compuesto por tipos del modelo.
        /// </summary>
        /// <param name="tipo">Tipo a comprobar.</param>
        private static bool EsTipoDelModelo(Type tipo)
        {
            // Arrays are judged by their element type, e.g. ReglaDeMedición[] is checked as
            // ReglaDeMedición.
            if (tipo.IsArray)
            {
                return EsTipoDelModelo(tipo.GetElementType());
            }

            // A closed generic needs both its definition and every argument to pass:
            // List<ReglaDeMedición> passes, while List<object> fails because object is neither a
            // value type nor string.
            if (tipo.IsGenericType && !tipo.IsGenericTypeDefinition)
            {
                return EsTipoDelModelo(tipo.GetGenericTypeDefinition()) && tipo.GetGenericArguments().All(EsTipoDelModelo);
            }

            Assembly ensamblado = tipo.Assembly;

            // Any type from the assemblies of these three model classes passes, including open
            // generic definitions declared there.
            if (ensamblado == typeof(ReglaDeMedición).Assembly || ensamblado == typeof(ConjuntoDeSelección).Assembly || ensamblado == typeof(Documento).Assembly)
            {
                return true;
            }

            // Other open definitions pass only when they come from the assembly of List<> or of
            // ObservableCollection<>; any generic definition in those assemblies qualifies, and
            // their arguments are checked separately by the closed-generic step.
            if (tipo.IsGenericTypeDefinition)
            {
                return ensamblado == typeof(List<>).Assembly || ensamblado == typeof(ObservableCollection<>).Assembly;
            }

            // Anything else must come from the assembly of object and be a value type or string,
            // so int passes while object itself is rejected.
            return ensamblado == typeof(object).Assembly && (tipo.IsValueType || tipo == typeof(string));
        }

        #endregion
    }
}
