/*
 * Holds the serialization, BC3 exchange, cloning and add-operations for the general project data,
 * wired to its owning Documento. After deserialization, AlDeserializar re-attaches event handlers
 * and rebuilds the units lookup and parametric statements. LeerFormatoBC3 dispatches each
 * non-empty raw record to its loader, and GenerarRegistrosBC3 writes the records back in a fixed
 * order. The add methods for identification labels, code labels and technical informations share
 * one pattern: reject empty or duplicate input, open an undo batch, add and register the element,
 * propagate the first label to existing concepts, mark the document modified, then close the batch
 * only if this call opened it.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase que contiene cierta información general descriptiva del proyecto/obra y sus clasificaciones (líneas paramétricas)
    /// </summary>
    public partial class DatosGenerales : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeClasificaciónDeLíneasDeMedición
    {
        #region MÉTODOS RELACIONADOS CON LA SERIALIZACIÓN E INICIALIZACIÓN (INCLUIDOS LOS DE COPIA DE INSTANCIAS)

        #region RUNTIME MAPEADO DE PROPIEDADES Y SUBRECOLECCIONES QUE NO VAN A SER SERIALIZADAS

        /// <summary>
        /// Runs once the serializer has filled the instance. Event subscriptions are not part of
        /// the serialized data, so every handler on the units lookup and the collections must be
        /// attached again here, or later edits would not reach this object.
        /// </summary>
        [OnDeserialized]
        internal void AlDeserializar(StreamingContext contexto)
        {
            {
                // Subscribed before the lookup is filled below, so the entries added in the loop
                // further down already raise the Número_PropertyChanged handler.
                UnidadesDeInformacionesTécnicas.PropertyChanged += Número_PropertyChanged;
                LíneasParamétricas.CollectionChanged += LíneasParamétricas_CollectionChanged;
                InformacionesTécnicas.CollectionChanged += ColeccionDeInformacionesTécnicas_CollectionChanged;
                // The parametric statements are only rebuilt when at least one line exists; with
                // an empty collection both the subscriptions and the generation are skipped.
                if (LíneasParamétricas.Any())
                {
                    #region SE GENERAN LOS ATAJOS PARA LAS LÍNEAS PARAMÉTRICAS
                    foreach (var línea in LíneasParamétricas)
                    {
                        // Each line is hooked individually so that a value change inside any line
                        // reaches this object, not just additions or removals in the collection.
                        línea.EventoDeCambioDeValor += LíneaParamétrica_EventoDeCambioDeValor;
                    }
                    // Called after every line is subscribed, so the statements are built from the
                    // complete deserialized set.
                    GenerarSentenciasParamétricas();
                    #endregion
                }
                // Rebuilds the lookup from technical-information code to a live accessor for its
                // unit of measure, since that lookup is not restored from the serialized data.
                foreach (var nuevaInformaciónTécnica in InformacionesTécnicas)
                {
                    nuevaInformaciónTécnica.EventoDeCódigoCambiado += InformacionesTécnicas_EventoDeCódigoCambiado;
                    // The ValorDinámico closes over the current item: reading gives its
                    // UnidadDeMedida and writing casts the incoming object to string and stores it
                    // on that same item. The key is CódigoIT, so two items sharing a code would
                    // collide in this lookup.
                    UnidadesDeInformacionesTécnicas.Add(nuevaInformaciónTécnica.CódigoIT, new ValorDinámico(() => nuevaInformaciónTécnica.UnidadDeMedida, info => nuevaInformaciónTécnica.UnidadDeMedida = (string)info));
                }
            }
            {
                // Null entries left by deserialization are pruned from the identification labels
                // so later code can read Valor on each element without a null check.
                foreach (var rótuloDeIdentificación in RótulosDeIdentificación)
                {
                    if (rótuloDeIdentificación == null)
                    {
                        RótulosDeIdentificación.Remove(rótuloDeIdentificación);
                    }
                }
            }
            {
                // Same pruning of null entries, applied to the code labels.
                foreach (var rótuloDeCódigo in RótulosDeCódigos)
                {
                    if (rótuloDeCódigo == null)
                    {
                        RótulosDeCódigos.Remove(rótuloDeCódigo);
                    }
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Indica el número de precios que requieren los conceptos principales del modelo
        /// </summary>
        /// <returns></returns>
        public int NúmeroDePreciosRequeridos()
        {
            // Never returns less than one, so a model with no identification labels still needs
            // one price per main concept. With 0 labels the result is 1; with 3 labels it is 3.
            return RótulosDeIdentificación.Count >= 1 ? RótulosDeIdentificación.Count : 1;
        }

        #region FUNCIÓN PARA LECTURA DE FORMATO BC3
        /// <summary>
        /// Procesa los muchos aspectos identificados en el formato BC3 (https://www.fiebdc.es/formato-bc3-intercambio-de-bases-de-datos-de-precios-de-construccion/)
        /// </summary>
        /// <param name="registroTipoV">Registro tipo V que puede estar situado en cualquier lugar del documento o no estar</param>
        /// <param name="registroTipoK">Registro tipo K, obligatorio en el documento porque contiene parámetros de configuración necesarios para importación</param>
        /// <param name="registroTipoP">Registro tipo P opcional para la definición de los rótulos de identificación de conceptos</param>
        /// <param name="registroTipoL">Registro tipo L opcional para la inclusión de líneas paramétricas de clasificación de conceptos sobre el modelo del presupuesto</param>
        /// <param name="registroTipoJ">Registro tipo J opcional para la inclusión de líneas paramétricas de clasificación de conceptos sobre el modelo del estado de mediciones</param>
        /// <param name="registroTipoW">Registro tipo W opcional para la inclusión de líneas paramétricas de clasificación de conceptos sobre el modelo del estado de mediciones</param>
        /// <param name="registroTipoX">Registro tipo X opcional para la inclusión de líneas paramétricas de clasificación de conceptos sobre el modelo del plan de obra</param>
        /// <param name="registroTipoI">Registro tipo I opcional para la inclusión de informaciones técnicas su descripción, unidad y escala</param>
        public void LeerFormatoBC3(string registroTipoV, string registroTipoK, string registroTipoP, string registroTipoL, string registroTipoJ, string registroTipoW, string registroTipoX, string registroTipoI)
        {
            // Each record is optional at this level: a null or empty string skips its loader, so
            // the caller passes only the records actually found in the BC3 file. The loaders run
            // in the order V, K, P, L, X, I.
            if (!string.IsNullOrEmpty(registroTipoV))
            {
                // Loads the general data carried by the V record.
                CargarRegistroDeDatosGenerales(registroTipoV);
            }
            if (!string.IsNullOrEmpty(registroTipoK))
            {
                // The K record supplies the decimal counts and percentages that govern how later
                // quantities and prices are read.
                CargarDecimalesYPorcentajes(registroTipoK);
            }
            if (!string.IsNullOrEmpty(registroTipoP))
            {
                ProcesarRegistroTipoP(registroTipoP);
            }
            if (!string.IsNullOrEmpty(registroTipoL))
            {
                ProcesarRegistroTipoP(registroTipoL);
            }
            if (!string.IsNullOrEmpty(registroTipoX))
            {
                LeerModelosBim(registroTipoX);
            }
            if (!string.IsNullOrEmpty(registroTipoI))
            {
                LeerInformacionesTécnicas(registroTipoI);
            }
        }

        /// <summary>
        /// Genera una lista con todos los registros correspondientes al formato BC3 (https://www.fiebdc.es/formato-bc3-intercambio-de-bases-de-datos-de-precios-de-construccion/)
        /// </summary>
        /// <returns></returns>
        public string GenerarRegistrosBC3(Versión versión, Certificación certificación = null)
        {
            // Records are appended in the order V, K, I, L, J, X, each followed by
            // Environment.NewLine, so the output ends with a line break.
            StringBuilder registrosBC3 = new StringBuilder();

            #region REGISTRO DE TIPO V RELATIVO A LOS AJUSTES DE PRECISIÓN PARA CANTIDADES DE OBRA Y DIFERENCIA DE CÓMPUTOS DE CANTIDADES DE OBRA CON COTA CERO
            // The V record is always written; the optional certificación is passed only to this
            // record.
            registrosBC3.Append(SerializarRegistroDeDatosGenerales(versión, certificación) + Environment.NewLine);
            #endregion
            #region REGISTRO DE TIPO K RELATIVO A LOS PARÁMETROS DE ACOTACIÓN DE LOS PRECIOS Y CANTIDADES EN EL DOCUMENTO
            // The K record is always written, carrying the precision parameters for the chosen
            // versión.
            registrosBC3.Append(RegistroTipoK(versión) + Environment.NewLine);
            #endregion
            #region REGISTRO DE TIPO I PARA INFORMACIÓN TÉCNICA DE LOS CONCEPTOS
            // The I, L, J and X records are written only when their source collections are
            // non-empty, so an empty collection leaves no record and no blank line.
            if (InformacionesTécnicas.Any())
            {
                registrosBC3.Append(RegistroTipoI(versión) + Environment.NewLine);
            }
            #endregion
            #region REGISTROS DE TIPO L PARA LÍNEAS PARAMÉTRICAS DE CLASIFICACIÓN SOBRE EL MODELO DEL PRESUPUESTO
            if (LíneasParamétricas.Any())
            {
                registrosBC3.Append(RegistroTipoL(versión) + Environment.NewLine);
            }
            #endregion
            #region REGISTROS DE TIPO J PARA DEFINICIÓN DE PLIEGOS DE CONDICIONES
            if (TiposDePliego.Any())
            {
                registrosBC3.Append(RegistroTipoJ(versión) + Environment.NewLine);
            }
            #endregion
            #region REGISTRO DE TIPO X RELATIVO A METADATOS DE MODELOS BIM
            // The X record reads the BIM models from the owning Documento rather than from this
            // object.
            if (Documento.ModelosBim.Any())
            {
                registrosBC3.Append(RegistroTipoX(versión) + Environment.NewLine);
            }
            #endregion
            return registrosBC3.ToString();
        }
        #endregion

        #region MÉTODOS DE COPIADO DE INSTANCIAS
        /// <summary>
        /// Copia todos los datos generales a otra instancia de igual tipo
        /// </summary>
        /// <param name="documentoAsociado"></param>
        /// <returns></returns>
        public DatosGenerales Clonar(Documento documentoAsociado = null)
        {
            // Builds the copy against the given document, or against this instance's own document
            // when none is given. Several values are passed through their string form, and Fecha
            // is reset to today instead of being copied.
            DatosGenerales datosGeneralesClonados = new DatosGenerales(documentoAsociado ?? Documento)
            {
                PorcentajeGastosGeneralesObra = PorcentajeGastosGeneralesObra.ToString(),
                CoeficienteDeParticipaciónPorDefecto = CoeficienteDeParticipaciónPorDefecto,
                Fecha = DateTime.Today,
                NDecimalesPlanDeObra = NDecimalesPlanDeObra.ToString(),
                NDecimalesMediciones = NDecimalesMediciones.ToString(),
                RótulosDeIdentificación = new ColecciónObservableConcurrente<RótuloDeIdentificación>(),
                RótulosDeCódigos = new ColecciónObservableConcurrente<RótuloDeCódigo>(),
                DictaminadorPorDefecto = DictaminadorPorDefecto,
                CalificaciónEnergéticaGlobal = CalificaciónEnergéticaGlobal.ToString(),
                Dirección = Dirección,
                EnlaceDelProyecto = new Uri(EnlaceDelProyecto.ToString()),
                Cliente = Cliente,
                Provincia = Provincia,
                Municipio = Municipio,
                CódigoPostal = CódigoPostal,
                NIF = NIF,
                Licencia = Licencia,
                EstudioAdaptadoAlRD = EstudioAdaptadoAlRD,
                DirecciónFacultativa = DirecciónFacultativa,
                PresupuestoGeneral = PresupuestoGeneral,
                FirmaPromotor = FirmaPromotor,
                FirmaFacultativo = FirmaFacultativo,
                Promotor = Promotor,
                Observaciones = Observaciones,
            };

            // Each label is cloned against the new instance's Documento, so the copy never shares
            // label objects with the source.
            datosGeneralesClonados.RótulosDeIdentificación.AddRange(RótulosDeIdentificación.Select(rótulo => rótulo.Clonar(datosGeneralesClonados.Documento)));
            datosGeneralesClonados.RótulosDeCódigos.AddRange(RótulosDeCódigos.Select(rótulo => rótulo.Clonar(datosGeneralesClonados.Documento)));
            // Technical informations and specification types are cloned with the new
            // DatosGenerales as their owner and placed in fresh collections that replace whatever
            // the constructor created.
            datosGeneralesClonados.InformacionesTécnicas = new ColecciónObservableConcurrente<InformaciónTécnica>(InformacionesTécnicas.Select(información => información.Clonar(datosGeneralesClonados)));
            datosGeneralesClonados.TiposDePliego = new ColecciónObservableConcurrente<TipoDePliego>(TiposDePliego.Select(tiposDePliego => tiposDePliego.Clonar(datosGeneralesClonados)));

            return datosGeneralesClonados;
        }
        #endregion

        #region MÉTODOS PARA RÓTULOS DE IDENTIFICACIÓN DE CONCEPTOS
        /// <summary>
        /// Crea y añade un nuevo rótulo de identificación
        /// </summary>
        /// <param name="valor"></param>
        /// <param name="númeroDeConceptosModificados"></param>
        /// <returns></returns>
        public RótuloDeIdentificación AñadirRótuloDeIdentificación(string valor, out int númeroDeConceptosModificados)
        {
            // An empty value, or one equal to an existing label's Valor, yields null with zero
            // concepts modified and leaves no trace in the undo history.
            if (string.IsNullOrEmpty(valor) || RótulosDeIdentificación.Any(rótuloExistente => rótuloExistente.Valor == valor))
            {
                númeroDeConceptosModificados = 0;
                return null;
            }

            // ComenzarLote returns true only when this call opened the batch. If an outer
            // operation already holds one, this addition joins it, and closing the batch and
            // refreshing the views are left to that outer operation.
            bool seHaComenzadoNuevoLoteDeModificaciones = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónAñadido, valor), ValoresDeHighlight.Concepto);
            RótuloDeIdentificación nuevoRótulo = new RótuloDeIdentificación(Documento, valor);
            int nConceptosModificados = 0;
            // The label is added before the count check below, so a value of 1 means this is the
            // first label.
            RótulosDeIdentificación.Add(nuevoRótulo);
            Documento.DeshacerRehacer.AñadirElemento(RótulosDeIdentificación, nuevoRótulo, string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónAñadido, valor), ValoresDeHighlight.Error);

            // Only for the first label, the first price of every concept that has prices is
            // assigned to the new label. With 5 concepts of which 3 have prices, 3 first prices
            // are reassigned and 3 is reported through the out parameter.
            if (RótulosDeIdentificación.Count == 1)//SI ES EL PRIMER RÓTULO DE IDENTIFICACIÓN QUE SE AÑADE ENTON'ES SE LE ASIMILAN A TODOS LOS CONCEPTOS LOS PRECIOS CORRESPONDIENTES AL RÓTULO GLOBAL
            {
                foreach (var concepto in Documento.Conceptos.ColecciónObservable)
                {
                    if (concepto.Precios.Any())
                    {
                        ++nConceptosModificados;
                        concepto.Precios.First().RótuloDeIdentificación = nuevoRótulo;
                    }

                }
            }

            númeroDeConceptosModificados = nConceptosModificados;
            // The new label becomes the selected one. The property notification that follows lets
            // views recompute NúmeroDePreciosRequeridos, whose value now follows the label count.
            Documento.RótuloDeIdentificaciónSeleccionado = nuevoRótulo;
            Documento.SeHaModificado = true;
            NotificarAVistaCambioEnLaPropiedad(nameof(NúmeroDePreciosRequeridos));

            // Refreshing the visual controls and the selection properties happens only when this
            // call closed the batch, so a caller running many additions inside its own batch
            // refreshes once at the end.
            if (seHaComenzadoNuevoLoteDeModificaciones)
            {
                Documento.DeshacerRehacer.FinalizarLote();
                Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
            }
            return nuevoRótulo;
        }
        /// <summary>
        /// Añade un rótulo de identificación
        /// </summary>
        /// <param name="nuevoRótulo"></param>
        /// <param name="númeroDeConceptosModificados"></param>
        /// <returns></returns>
        public RótuloDeIdentificación AñadirRótuloDeIdentificación(RótuloDeIdentificación nuevoRótulo, out int númeroDeConceptosModificados)
        {
            // Same rules as the string overload, but duplicates are detected by the incoming
            // label's Valor.
            if (nuevoRótulo == null || RótulosDeIdentificación.Any(rótuloExistente => rótuloExistente.Valor == nuevoRótulo.Valor))
            {
                númeroDeConceptosModificados = 0;
                return null;
            }

            bool seHaComenzadoNuevoLoteDeModificaciones = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónAñadido, nuevoRótulo.Valor), ValoresDeHighlight.Concepto);
            int nConceptosModificados = 0;
            // The label is cloned into this Documento before it is stored, so the instance added
            // and returned is not the one the caller passed in.
            nuevoRótulo = nuevoRótulo.Clonar(Documento);
            RótulosDeIdentificación.Add(nuevoRótulo);
            Documento.DeshacerRehacer.AñadirElemento(RótulosDeIdentificación, nuevoRótulo, string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónAñadido, nuevoRótulo.Valor), ValoresDeHighlight.Error);

            if (RótulosDeIdentificación.Count == 1)//SI ES EL PRIMER RÓTULO DE IDENTIFICACIÓN QUE SE AÑADE ENTON'ES SE LE ASIMILAN A TODOS LOS CONCEPTOS LOS PRECIOS CORRESPONDIENTES AL RÓTULO GLOBAL
            {
                foreach (var concepto in Documento.Conceptos.ColecciónObservable)
                {
                    if (concepto.Precios.Any())
                    {
                        ++nConceptosModificados;
                        concepto.Precios.First().RótuloDeIdentificación = nuevoRótulo;
                    }
                }
            }

            númeroDeConceptosModificados = nConceptosModificados;
            Documento.RótuloDeIdentificaciónSeleccionado = nuevoRótulo;
            Documento.SeHaModificado = true;
            NotificarAVistaCambioEnLaPropiedad(nameof(NúmeroDePreciosRequeridos));

            if (seHaComenzadoNuevoLoteDeModificaciones)
            {
                Documento.DeshacerRehacer.FinalizarLote();
                Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
            }
            return nuevoRótulo;
        }
        #endregion

        #region MÉTODOS PARA RÓTULOS DE CÓDIGOS GLOBALES
        /// <summary>
        /// Crea y añade un nuevo rótulo de códigos globales
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public TareaAsíncrona AñadirRótuloDeCódigos(string valor)
        {
            // An empty or duplicate value returns null instead of a task, so callers must check
            // for null before awaiting or tracking the result.
            if (string.IsNullOrEmpty(valor) || RótulosDeCódigos.Any(códigoExistente => códigoExistente.Valor == valor))
            {
                return null;
            }

            bool seHaComenzadoNuevoLoteDeModificaciones = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosAñadido, valor), ValoresDeHighlight.Concepto);

            // Editing in the concept tree is switched off for the whole run of the task. The
            // previous setting is captured here and restored as the last step of the task body.
            bool seráreestablecidaLaEdiciónEnÁrbolDeConceptos = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;

            RótuloDeCódigo nuevoRótulo = new RótuloDeCódigo(Documento, valor);

            // The task's total is the concept count taken at creation time. The task is created
            // without being started and is handed to the progress information further down.
            TareaAsíncrona tareaAsíncrona = new TareaAsíncrona(Documento, TipoDeTareaAsíncrona.Códigos, string.Format(Resources.MAMBAlibrary_Tareas_DatosGenerales_AdiciónDeRótuloDeCódigos, valor), false, Documento.Conceptos.ColecciónObservable.Count)
            {
                Tarea = new Task(() =>
                {
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.OperaciónEnCurso = Resources.MAMBAlibrary_InformaciónDeProgreso_EncabezadoPreparación;

                    // The label is added to the collection before the task is created, so when the
                    // body runs a count of 1 means the new label is the first one. Only then is
                    // the first code of each concept reassigned to it.
                    if (RótulosDeCódigos.Count == 1)//SI ES EL PRIMER RÓTULO DE CÓDIGOS QUE SE AÑADE ENTONCES SE LE ASIMILAN A TODOS LOS CONCEPTOS LOS CÓDIGOS CORRESPONDIENTES AL RÓTULO GLOBAL
                    {
                        for (int conceptoAProcesar = 0, nConceptos = Documento.Conceptos.ColecciónObservable.Count; conceptoAProcesar < nConceptos; conceptoAProcesar++)
                        {
                            Concepto concepto = Documento.Conceptos.ColecciónObservable[conceptoAProcesar];
                            if (concepto.Códigos.Any())
                            {
                                concepto.Códigos.First().RótuloDeCódigo = nuevoRótulo;
                            }

                            // Progress is reported every 10 000 concepts, with a 1 ms pause at
                            // each report. With 25 000 concepts, updates are sent at 10 000 and 20
                            // 000; the final 5 000 raise no separate update.
                            if ((conceptoAProcesar + 1) % 10000 == 0)
                            {
                                Thread.Sleep(1);
                                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.TareaAsíncronaAsociada.IteraciónActual = conceptoAProcesar + 1;
                                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.IteraciónActual = conceptoAProcesar + 1;
                            }
                        }
                    }

                    Documento.RótuloDeCódigosSeleccionado = nuevoRótulo;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(NúmeroDePreciosRequeridos));

                    // The undo batch opened before the task is closed only when the task body
                    // finishes, so it stays open while the concepts are being processed.
                    if (seHaComenzadoNuevoLoteDeModificaciones)
                    {
                        Documento.DeshacerRehacer.FinalizarLote();
                        Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                        Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                    }

                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = seráreestablecidaLaEdiciónEnÁrbolDeConceptos;
                })
            };

            // Adding and registering the label with undo happen synchronously, before the caller
            // receives the task, so the label is visible in the collection even while the
            // reassignment is still pending.
            RótulosDeCódigos.Add(nuevoRótulo);
            Documento.DeshacerRehacer.AñadirElemento(RótulosDeCódigos, nuevoRótulo, string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosAñadido, valor), ValoresDeHighlight.Error);

            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tareaAsíncrona);

            return tareaAsíncrona;
        }
        /// <summary>
        /// Añade un rótulo de códigos globales
        /// </summary>
        /// <param name="nuevoRótulo"></param>
        /// <param name="númeroDeConceptosModificados"></param>
        /// <returns></returns>
        public RótuloDeCódigo AñadirRótuloDeCódigos(RótuloDeCódigo nuevoRótulo, out int númeroDeConceptosModificados)
        {
            // Synchronous counterpart of the task-based overload. It rejects null or duplicate
            // Valor, clones the given label into this Documento, and counts the concepts whose
            // first code was reassigned.
            if (nuevoRótulo == null || RótulosDeCódigos.Any(códigoExistente => códigoExistente.Valor == nuevoRótulo.Valor))
            {
                númeroDeConceptosModificados = 0;
                return null;
            }

            bool seHaComenzadoNuevoLoteDeModificaciones = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosAñadido, nuevoRótulo.Valor), ValoresDeHighlight.Concepto);
            int nConceptosModificados = 0;
            nuevoRótulo = nuevoRótulo.Clonar(Documento);
            RótulosDeCódigos.Add(nuevoRótulo);
            Documento.DeshacerRehacer.AñadirElemento(RótulosDeCódigos, nuevoRótulo, string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosAñadido, nuevoRótulo.Valor), ValoresDeHighlight.Error);

            // As with identification labels, only the first code label inherits the existing first
            // code of each concept that has codes.
            if (RótulosDeCódigos.Count == 1)//SI ES EL PRIMER RÓTULO DE CÓDIGOS QUE SE AÑADE ENTONCES SE LE ASIMILAN A TODOS LOS CONCEPTOS LOS CÓDIGOS CORRESPONDIENTES AL RÓTULO GLOBAL
            {
                foreach (var concepto in Documento.Conceptos.ColecciónObservable)
                {
                    if (concepto.Códigos.Any())
                    {
                        ++nConceptosModificados;
                        concepto.Códigos.First().RótuloDeCódigo = nuevoRótulo;
                    }
                }
            }

            númeroDeConceptosModificados = nConceptosModificados;
            Documento.RótuloDeCódigosSeleccionado = nuevoRótulo;
            Documento.SeHaModificado = true;
            NotificarAVistaCambioEnLaPropiedad(nameof(NúmeroDePreciosRequeridos));

            if (seHaComenzadoNuevoLoteDeModificaciones)
            {
                Documento.DeshacerRehacer.FinalizarLote();
                Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
            }
            return nuevoRótulo;
        }
        #endregion

        #region MÉTODOS PARA INFORMACIONES TÉCNICAS
        /// <summary>
        /// Añade una nueva información técnica
        /// </summary>
        /// <param name="código"></param>
        /// <param name="nombre"></param>
        /// <param name="descripción"></param>
        /// <param name="unidad"></param>
        /// <returns></returns>
        public InformaciónTécnica AñadirInformaciónTécnica(string código, string nombre, string descripción, string unidad)
        {
            // The code must be non-empty and the description and unit non-null, otherwise null is
            // returned. The name may be null.
            if (string.IsNullOrEmpty(código) || descripción == null || unidad == null)
            {
                return null;
            }
            else if (InformacionesTécnicas.Any(existente => existente.CódigoIT == código))
            {
                return null;
            }

            bool seHaComenzadoNuevoLoteDeModificaciones = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_InformaciónTécnicaAñadida, código), ValoresDeHighlight.Concepto);
            InformaciónTécnica nuevaIT = new InformaciónTécnica(this, código, nombre, descripción, unidad);
            InformacionesTécnicas.Add(nuevaIT);
            Documento.DeshacerRehacer.AñadirElemento(InformacionesTécnicas, nuevaIT, string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_InformaciónTécnicaAñadida, código), ValoresDeHighlight.Error);
            // Unlike the label methods, only the batch is closed here when this call opened it;
            // the visual controls are not refreshed.
            Documento.SeHaModificado = true;

            if (seHaComenzadoNuevoLoteDeModificaciones)
            {
                Documento.DeshacerRehacer.FinalizarLote();
            }

            // Raises a change notification named after each key currently in
            // UnidadesDeInformacionesTécnicas. The selected concept, if any, is also told to
            // refresh its technical-information pairs.
            NotificarAVistaCambioEnLaPropiedad(UnidadesDeInformacionesTécnicas.Keys.ToArray());
            Documento.ConceptoSeleccionado?.NotificarAVistaCambioEnLaPropiedad(nameof(Concepto.ParesDeDatosDeInformaciónTécnica));
            return nuevaIT;
        }
        /// <summary>
        /// Añade la vigencia como variable dinámica por defecto en la clasificación de datos generales
        /// </summary>
        /// <returns></returns>
        public InformaciónTécnica AñadirVigencia()
        {
            // The code is the identifier name produced by nameof, not the constant's value.
            // Calling this again once that code exists returns null.
            return AñadirInformaciónTécnica(nameof(ConstantesGlobales.IT_VigenciaEnAñosPorDefecto), Resources.MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_Vigencia, Resources.MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_VigenciaDescripción, ConstantesGlobales.UnidadIT_A);
        }
        /// <summary>
        /// Añade el código LER como variable dinámica por defecto en la clasificación de datos generales
        /// </summary>
        /// <returns></returns>
        public InformaciónTécnica AñadirCódigosLER()
        {
            // Uses the same nameof-based code scheme as AñadirVigencia, with the unit taken from
            // ConstantesGlobales.UnidadIT_Ud.
            return AñadirInformaciónTécnica(nameof(ConstantesGlobales.IT_CódigosLERPorDefecto), Resources.MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_CódigoLer, Resources.MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_CódigoLerDescripción, ConstantesGlobales.UnidadIT_Ud);
        }
        #endregion
    }
}
