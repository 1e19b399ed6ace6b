/*
 * Keeps a decomposition line's per-label price, amount and price-variation values, and its
 * technical-information values, in step with the owning document. It also provides cloning, price
 * adjustment, gathering of nested lines and creation of manual measurements. OnDeserialized builds
 * the label-keyed and IT-keyed dictionaries of ValorDinámico entries and subscribes to the
 * document's label and IT collections; the collection handlers add or remove the same entries as
 * items come and go. Each ValorDinámico wraps a getter lambda, and optionally a setter lambda,
 * that read the child concept's production prices or IT values at call time, so shown values
 * follow the child. Cloning and price adjustment wrap their changes in undo batches of the
 * document's DeshacerRehacer, and adjustment runs as a queued TareaAsíncrona rather than inline.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Memento.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using ConcurrentCollections;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;


namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Línea de descomposición de un concepto BIM Mide
    /// </summary>
    public partial class Descomposición : NotificaciónAVistas, ILíneasParamétricas, INotifyPropertyChanged, IAncestroDeClasificaciónDeLíneasDeMedición, ICertificable, IAncestroDeImagen, ICustomTypeDescriptor
    {
        #region Métodos Rótulos/ITs

        /// <summary>
        /// Reacts to additions and removals in the document's label collection, which
        /// OnDeserialized subscribes it to. On Add, each new label gets three entries keyed by its
        /// Guid: a price, an amount and a price variation, built the same way as in OnDeserialized.
        /// On Remove, all three entries are dropped. Replace, Move and Reset actions are ignored
        /// here.
        /// </summary>
        private void Descomposición_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (RótuloDeIdentificación Rótulo in e.NewItems)
                {
                    // Declared null first so the lambdas below capture this variable and can reach
                    // their own entry once the assignment inside Add completes. Because it is
                    // declared inside the loop, each label gets its own captured variable.
                    ValorDinámico PrecioDelRótulo = null;
                    PreciosPorRótulo.Add(Rótulo.Guid, PrecioDelRótulo = new ValorDinámico(() =>
                    {
                        // When the child concept has a production price for this label, the line's
                        // Precio times FactorDeRendimiento is written into PorDefecto and
                        // returned, so Precio 20 with factor 1.5 yields 30. With no such price,
                        // the last stored PorDefecto is returned unchanged.
                        if (conceptoHijo.PreciosProducción.ContainsKey(Rótulo.Guid))
                            return PrecioDelRótulo.PorDefecto = Precio * FactorDeRendimiento;
                        else
                            return PrecioDelRótulo.PorDefecto;
                    }, Precio =>
                    {
                        // The lambda parameter Precio hides the property and holds the value being
                        // written. With a production price it is divided back by
                        // FactorDeRendimiento, so writing 30 at factor 1.5 stores 20; otherwise it
                        // is stored as given.
                        if (conceptoHijo?.PreciosProducción.ContainsKey(Rótulo.Guid) == true)
                            PrecioDelRótulo.PorDefecto = (decimal)Precio / FactorDeRendimiento;
                        else
                            PrecioDelRótulo.PorDefecto = (decimal)Precio;
                    })); ;
                    // Read-only amount. It reads PorDefecto directly rather than going through the
                    // price getter, so it uses whatever the price getter or setter last stored,
                    // times Rendimiento: 30 × 2 gives 60. It yields 0 once the label's price entry
                    // has been removed.
                    ImportesPorRótulo.Add(Rótulo.Guid, new ValorDinámico(() =>
                      {
                          if (PreciosPorRótulo.ContainsKey(Rótulo.Guid))
                              return PrecioDelRótulo.PorDefecto * Rendimiento;
                          else return 0;
                      }, null));
                    // Read-only variation factor. It is the production price's VariaciónDePrecio
                    // times FactorDeResiduo when the label has one, FactorDeResiduo alone for a
                    // chapter child, and 1 otherwise.
                    VariacionesDePrecioPorRótulo.Add(Rótulo.Guid, new ValorDinámico(() =>
                    {
                        if (conceptoHijo.PreciosProducción.TryGetValue(Rótulo.Guid, out PrecioConResiduoPorProducción PrecioConResiduo))
                            return PrecioConResiduo.VariaciónDePrecio * FactorDeResiduo;
                        else if (conceptoHijo.EsCapítulo)
                            return FactorDeResiduo;
                        else return 1;
                    }, null));
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // The three dictionaries are filled and emptied together for a label, so testing
                // the price dictionary decides whether all three entries are removed.
                foreach (RótuloDeIdentificación item in e.OldItems)
                {
                    if (PreciosPorRótulo.ContainsKey(item.Guid))
                    {
                        PreciosPorRótulo.Remove(item.Guid);
                        ImportesPorRótulo.Remove(item.Guid);
                        VariacionesDePrecioPorRótulo.Remove(item.Guid);
                    }
                }
            }
        }

        /// <summary>
        /// Gestiona las adiciones y eliminaciones de información técnica en el documento del concepto al que pertenece la descomposición
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Documento_InformacionesTécnicas_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add registers each new IT, and Remove unregisters it. Any other action clears every
            // entry of InformacionesTécnicas, including the suffixed original-value entries.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (InformaciónTécnica item in e.NewItems)
                {
                    // Codes already present are skipped, so a repeated notification adds no second
                    // entry. The two residual IT codes never get an entry.
                    if (!InformacionesTécnicas.ContainsKey(item.CódigoIT) && item.CódigoIT != ParámetrosDelSistema.CódigoITResidualNoRetirable && item.CódigoIT != ParámetrosDelSistema.CódigoITResidualRetirable)
                    {
                        // The code-change handler renames this IT's keys when its code is edited;
                        // see ObjetoITModificado_Código.
                        item.EventoDeCódigoCambiado += ObjetoITModificado_Código;
                        ValorDinámico ValorDeIT = null;
                        // When the child concept carries this IT, PorDefecto is multiplied by the
                        // child's value parsed as double (0 if it does not parse) and by
                        // Rendimiento. For example, PorDefecto 2, child value "3" and Rendimiento
                        // 4 give 24. Otherwise PorDefecto is returned as stored.
                        InformacionesTécnicas.Add(item.CódigoIT, ValorDeIT = new ValorDinámico(
                            () => conceptoHijo.InformacionesTécnicas.TryGetValue(item.CódigoIT, out object Valor) ? ValorDeIT.PorDefecto *
                                                                                                                      (double.TryParse(Valor?.ToString(), out double Multiplicador) ? Multiplicador : 0) * Rendimiento : ValorDeIT.PorDefecto,
                            Valor =>
                            {
                                // The setter inverts the getter. When both the child's value and
                                // the new value parse, and neither the child's value nor
                                // Rendimiento is zero, the new value is divided by their product:
                                // writing 24 with child value 3 and Rendimiento 4 stores 2. In
                                // every other case the raw value is stored.
                                if (conceptoHijo.InformacionesTécnicas.TryGetValue(item.CódigoIT, out object VAntiguo) && double.TryParse(VAntiguo?.ToString(), out double Multiplicador) && double.TryParse(Valor?.ToString(), out double Multiplicador1) && Multiplicador != 0 && Rendimiento != 0)
                                    ValorDeIT.PorDefecto = Multiplicador1 / (Multiplicador * (double)Rendimiento);
                                else
                                    ValorDeIT.PorDefecto = Valor;
                            }
                            ));
                        // Companion read-only entry under the code plus the original-value suffix.
                        // It gives the line's Rendimiento as text when the child carries this IT;
                        // otherwise it gives the document IT's own Valor, or an empty string when
                        // that is null.
                        InformacionesTécnicas.Add(item.CódigoIT + ParámetrosDelSistema.SufijoClaveValorOriginalParaValoresDinámicos, new ValorDinámico(() => conceptoHijo.InformacionesTécnicas.TryGetValue(item.CódigoIT, out object Valor) ? Rendimiento.ToString() : item.Valor ?? "", null));
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Only codes that have an entry are unregistered. The code handler is detached
                // before both keys are removed, so a later code change on that IT no longer
                // renames keys here.
                foreach (InformaciónTécnica item in e.OldItems)
                {
                    if (InformacionesTécnicas.ContainsKey(item.CódigoIT))
                    {
                        item.EventoDeCódigoCambiado -= ObjetoITModificado_Código;
                        bool __ = InformacionesTécnicas.Remove(item.CódigoIT);
                        __ = InformacionesTécnicas.Remove(item.CódigoIT + ParámetrosDelSistema.SufijoClaveValorOriginalParaValoresDinámicos);
                    }
                }
            }
            else
                InformacionesTécnicas.Clear();
        }

        /// <summary>
        /// Actualiza los datos de un IT de la coleccion dinámica cuando es notificado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObjetoITModificado_Código(object sender, ArgumentosDelEventoDeObjetoModificado e)
        {
            // The value lambdas capture the InformaciónTécnica object and read its CódigoIT at
            // call time, so they already follow the new code. Only the dictionary keys need
            // renaming: both the plain key and the suffixed original-value key. Values that are
            // not strings become null through the as casts.
            InformacionesTécnicas.UpdateKey(e.ValorAnterior as string, e.NuevoValor as string);
            InformacionesTécnicas.UpdateKey((e.ValorAnterior as string) + ParámetrosDelSistema.SufijoClaveValorOriginalParaValoresDinámicos, (e.NuevoValor as string) + ParámetrosDelSistema.SufijoClaveValorOriginalParaValoresDinámicos);
            // Views are told about both renamed keys so bindings on the new code refresh.
            InformacionesTécnicas.NotificarCambios(new string[] { e.NuevoValor as string, (e.NuevoValor as string) + ParámetrosDelSistema.SufijoClaveValorOriginalParaValoresDinámicos });
        }

        #endregion Métods Rótulos/ITs

        #region Métodos Interfaz utilizable notificación a Vistas

        /// <summary>
        /// Permite notificar a la vista que se han modificado las propiedades indicadas de este objeto y que por tanto debe refrescarse
        /// </summary>
        /// <param name="Precios">Notifica los precios, importes y variaciones de precio por rótulo</param>
        /// <param name="ITsRótulos">Notifica las informaciones técnicas visibles</param>
        /// <param name="ObjetosBim">Notifica las cantidades e importes de las mediciones</param>
        /// <param name="PrecioUnitarioDelConceptoHijo">Notifica el precio unitario del concepto hijo</param>
        /// <param name="IndicadoresDeCalidad">Recalcula los indicadores de calidad BIM</param>
        internal void NotificarAVistaCambioEnLaPropiedad(bool Precios, bool ITsRótulos, bool ObjetosBim, bool PrecioUnitarioDelConceptoHijo, bool IndicadoresDeCalidad)
        {
            // Importe and FactorDeRendimiento are notified on every call, whatever flags are
            // passed.
            NotificarAVistaCambioEnLaPropiedad(new string[] { "Importe", "FactorDeRendimiento" });
            if (Precios)
            {
                // A price change notifies this line's own price properties and the child's price
                // and amount before the per-label dictionaries.
                NotificarAVistaCambioEnLaPropiedad("bPrecioUnitario", "vColínea");
                this.ConceptoHijo.NotificarAVistaCambioEnLaPropiedad(new string[] { "bPrecioUnitario", "Importe" });
                // Only keys the document reports as visible are notified. Prices and amounts are
                // filtered by ImporteDeMedición visibility, and variations by PrecioDeVariación
                // visibility.
                PreciosPorRótulo.NotificarCambios(PreciosPorRótulo.Keys.Intersect(Documento.ObtenerRótulosVisibles(TipoDeClaveDeInformación.ImporteDeMedición)).ToArray());
                ImportesPorRótulo.NotificarCambios(ImportesPorRótulo.Keys.Intersect(Documento.ObtenerRótulosVisibles(TipoDeClaveDeInformación.ImporteDeMedición)).ToArray());
                VariacionesDePrecioPorRótulo.NotificarCambios(VariacionesDePrecioPorRótulo.Keys.Intersect(Documento.ObtenerRótulosVisibles(TipoDeClaveDeInformación.PrecioDeVariación)).ToArray());
            }
            if (ITsRótulos)
            {
                // The child's IT keys are filtered by the concept-level visible IT keys, and this
                // line's keys by the decomposition-level ones.
                ConceptoHijo.InformacionesTécnicas.NotificarCambios(ConceptoHijo.InformacionesTécnicas.Keys.Intersect(Documento.ObtenerClavesDeITDeConceptosVisibles()).ToArray());
                InformacionesTécnicas.NotificarCambios(InformacionesTécnicas.Keys.Intersect(Documento.ObtenerClavesDeITDeDescomposicionesVisibles()).ToArray());
            }
            if (ObjetosBim)
            {
                // Four measurement quantity and amount property names are notified in a single
                // call.
                NotificarAVistaCambioEnLaPropiedad(new string[] { "bMediciones_x002E_Cantidades", "bMediciones_x002E_Importes", "vBimLíneaMediciónCantidad", "vBimLíneaMediciónImporte" });
            }
            if (PrecioUnitarioDelConceptoHijo)
            {
                ConceptoHijo.NotificarAVistaCambioEnLaPropiedad("bPrecioUnitario");
            }
            if (IndicadoresDeCalidad)
            {
                // Unlike the other flags, this one recomputes the BIM quality indicators rather
                // than only raising notifications.
                CalidadBim.RecalcularIndicadores();
            }
        }

        #endregion Métodos Interfaz utilizable notificación a Vistas

        #region Otros Métodos
        /// <summary>
        /// Se ejecuta justo despues de la instanciación mediante deserialización, de la definición de clase
        /// </summary>
        /// <param name="_"></param>
        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserialized(System.Runtime.Serialization.StreamingContext _)
        {
            // ConceptoHijo and InformacionesTécnicas are dereferenced here without a null check,
            // so deserialization must already have set them.
            InformacionesTécnicas.PropertyChanged += NotificarCambiosDePropiedadesISustituta;
            ConceptoHijo.PropertyChanged += NotificarCambiosDePropiedadesDelConceptoHijo;

            // Without a Documento, the label and IT dictionaries are left as they are and no
            // document collections are watched. The child and measurement subscriptions below are
            // still made.
            if (Documento is object)
            {
                // The per-label entries are built with the same getter and setter logic as in
                // Descomposición_CollectionChanged; a change to one copy must be mirrored in the
                // other.
                foreach (RótuloDeIdentificación Rótulo in Documento.DatosGenerales.RótulosDeIdentificación)
                {
                    ValorDinámico PrecioDelRótulo = null;
                    PreciosPorRótulo.Add(Rótulo.Guid, PrecioDelRótulo = new ValorDinámico(() =>
                    {
                        if (conceptoHijo.PreciosProducción.ContainsKey(Rótulo.Guid))
                            return PrecioDelRótulo.PorDefecto = Precio * FactorDeRendimiento;
                        else
                            return PrecioDelRótulo.PorDefecto;
                    }, Precio =>
                    {
                        if (conceptoHijo?.PreciosProducción.ContainsKey(Rótulo.Guid) == true)
                            PrecioDelRótulo.PorDefecto = (decimal)Precio / FactorDeRendimiento;
                        else
                            PrecioDelRótulo.PorDefecto = (decimal)Precio;
                    }));
                    ImportesPorRótulo.Add(Rótulo.Guid, new ValorDinámico(() =>
                    {
                        if (PreciosPorRótulo.ContainsKey(Rótulo.Guid))
                            return PrecioDelRótulo.PorDefecto * Rendimiento;
                        else return 0;
                    }, null));
                    VariacionesDePrecioPorRótulo.Add(Rótulo.Guid, new ValorDinámico(() =>
                    {
                        if (conceptoHijo.PreciosProducción.TryGetValue(Rótulo.Guid, out PrecioConResiduoPorProducción PrecioConResiduo))
                            return PrecioConResiduo.VariaciónDePrecio * FactorDeResiduo;
                        else if (conceptoHijo.EsCapítulo)
                            return FactorDeResiduo;
                        else return 1;
                    }, null));
                }
                // Subscribing after the initial label loop means later label and IT additions flow
                // through the collection handlers, which build identical entries.
                Documento.DatosGenerales.RótulosDeIdentificación.CollectionChanged += Descomposición_CollectionChanged;
                Documento.DatosGenerales.InformacionesTécnicas.CollectionChanged += Documento_InformacionesTécnicas_CollectionChanged;
                // Unlike the Add handler, this loop does not check for an existing key before
                // adding. Residual IT codes are still excluded.
                foreach (InformaciónTécnica InformaciónTécnica in Documento.DatosGenerales.InformacionesTécnicas)
                {
                    if (InformaciónTécnica.CódigoIT != ParámetrosDelSistema.CódigoITResidualNoRetirable && InformaciónTécnica.CódigoIT != ParámetrosDelSistema.CódigoITResidualRetirable)
                    {
                        InformaciónTécnica.EventoDeCódigoCambiado += ObjetoITModificado_Código;
                        ValorDinámico ValorDeIT = null;
                        // Same getter (multiply by the child value and Rendimiento) and inverse
                        // setter as in Documento_InformacionesTécnicas_CollectionChanged.
                        InformacionesTécnicas.Add(InformaciónTécnica.CódigoIT, ValorDeIT = new ValorDinámico(
                            () => conceptoHijo.InformacionesTécnicas.TryGetValue(InformaciónTécnica.CódigoIT, out object Valor) ? ValorDeIT.PorDefecto *
                                                                                                                      (double.TryParse(Valor?.ToString(), out double Multiplicador) ? Multiplicador : 0) * Rendimiento : ValorDeIT.PorDefecto,
                            Valor =>
                            {
                                if (conceptoHijo.InformacionesTécnicas.TryGetValue(InformaciónTécnica.CódigoIT, out object VAntiguo) && double.TryParse(VAntiguo?.ToString(), out double Multiplicador) && double.TryParse(Valor?.ToString(), out double Multiplicador1) && Multiplicador != 0 && Rendimiento != 0)
                                    ValorDeIT.PorDefecto = Multiplicador1 / (Multiplicador * (double)Rendimiento);
                                else
                                    ValorDeIT.PorDefecto = Valor;
                            }
                            ));
                        InformacionesTécnicas.Add(InformaciónTécnica.CódigoIT + ParámetrosDelSistema.SufijoClaveValorOriginalParaValoresDinámicos, new ValorDinámico(() => conceptoHijo.InformacionesTécnicas.TryGetValue(InformaciónTécnica.CódigoIT, out object Valor) ? Rendimiento.ToString() : InformaciónTécnica.Valor ?? "", null));
                    }
                }
            }
            // The handlers attached here on the child, on both measurement collections and on
            // ValoresCertificados are the ones AnularSuscripciónAEventos detaches.
            ConceptoHijo.EventoDeCambioDeTipo += AlModificarseTipoDeConcepto;
            ConceptoHijo.EventoDeCambioDeValorDeParDeDatosDeInformaciónTécnica += AlModificarseObjeto;
            MedicionesManuales.CollectionChanged += AlCambiarMediciones;
            MedicionesAutomáticas.CollectionChanged += AlCambiarMediciones;
            // Mediciones is rebuilt as a new collection holding the automatic measurements first,
            // followed by the manual ones.
            Mediciones = new ColecciónObservableConcurrente<Medición>(MedicionesAutomáticas.Concat(MedicionesManuales));

            ValoresCertificados.CollectionChanged += AlCambiarLaColecciónDeValoresCertificados;
        }

        /// <summary>
        /// Detaches the child, measurement and certified-value handlers attached in OnDeserialized.
        /// The document's label and IT collection handlers, the per-IT code handlers and the
        /// PropertyChanged handlers stay attached.
        /// </summary>
        public void AnularSuscripciónAEventos()
        {
            ConceptoHijo.EventoDeCambioDeTipo -= AlModificarseTipoDeConcepto;
            ConceptoHijo.EventoDeCambioDeValorDeParDeDatosDeInformaciónTécnica -= AlModificarseObjeto;
            MedicionesManuales.CollectionChanged -= AlCambiarMediciones;
            MedicionesAutomáticas.CollectionChanged -= AlCambiarMediciones;
            ValoresCertificados.CollectionChanged -= AlCambiarLaColecciónDeValoresCertificados;
        }

        /// <summary>
        /// Devuelve una copia de la descomposición y de su concepto asociado
        /// </summary>
        /// <returns></returns>
        public Descomposición Clonar(Concepto conceptoPadre = null, bool añadirConceptosADocumento = false, bool clonarDefiniciónParamétrica = true, bool reutilizarConceptosExistentes = false, bool clonarDescomposicionesAnidadas = true, bool clonarLíneasDeMedición = false)
        {
            // The document is taken from the explicit parent, then this line's parent, then the
            // child, so a line with no parent still finds its document.
            Documento Documento = (conceptoPadre ?? ConceptoPadre ?? ConceptoHijo).Documento;
            // A line without its own parent is described as a decomposition line.
            bool HaSidoNecesarioCrearLote = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_Clonado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado), ConceptoPadre?.EsCapítulo == true ? "Capítulo" : "Línea de Descomposición");
            // The child concept is cloned first, with every option passed through, including
            // clonarLíneasDeMedición.
            Concepto ConceptoClonado = ConceptoHijo.Clonar(Documento, añadirConceptosADocumento, clonarDefiniciónParamétrica, reutilizarConceptosExistentes, clonarDescomposicionesAnidadas, clonarLíneasDeMedición);
            // The new line receives the explicit parent or this line's parent, the cloned child,
            // and copies of the yield factor, yield, percentage code, expansion state, residue
            // type and residue factor.
            Descomposición DescomposiciónClonada = new(conceptoPadre ?? ConceptoPadre, ConceptoClonado, factorDeRendimiento, rendimiento, códigoDePorcentaje, Expandida) { tipoDeResiduo = TipoDeResiduo, factorDeResiduo = FactorDeResiduo };
            if (clonarLíneasDeMedición)
            {
                // The measurement handler is detached while the clone's manual list is cleared and
                // refilled, then reattached, so AlCambiarMediciones does not run during these bulk
                // changes.
                DescomposiciónClonada.MedicionesManuales.CollectionChanged -= DescomposiciónClonada.AlCambiarMediciones;
                DescomposiciónClonada.MedicionesManuales.Clear();
                // Both manual and automatic measurements are cloned into the clone's manual list,
                // so the source's automatic measurements become manual in the copy.
                DescomposiciónClonada.MedicionesManuales.AddRange(MedicionesManuales.Concat(MedicionesAutomáticas).Select(Medición =>
                {
                    Medición MediciónClonada = Medición.Clonar(DescomposiciónClonada);
                    // Each clone is added to Mediciones by the AddRange below.
                    return MediciónClonada;
                }));
                DescomposiciónClonada.Mediciones.AddRange(DescomposiciónClonada.MedicionesManuales);
                DescomposiciónClonada.MedicionesManuales.CollectionChanged += DescomposiciónClonada.AlCambiarMediciones;
            }
            // ComenzarLote reports whether it opened a new undo batch, and the batch is finished
            // here only when this call opened it.
            if (HaSidoNecesarioCrearLote)
            {
                Documento.DeshacerRehacer.FinalizarLote();
            }
            return DescomposiciónClonada;
        }

        /// <summary>
        /// Devuelve la cadena que representa a la descomposición
        /// </summary>
        /// <returns></returns>
        public override string ToString() => $"{ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado} = [{Precio}{Documento.DatosGenerales.Divisa}*{FactorDeRendimiento}*{Rendimiento}] = {Importe}{Documento.DatosGenerales.Divisa} ";
        /// <summary>
        /// Modifica el precio de la descomposición para obtener el precio indicado
        /// </summary>
        /// <param name="precioSolicitado"></param>
        /// <param name="rótuloAModificar"></param>
        public void AjustarImporteDeConceptoYActualizar(decimal precioSolicitado, RótuloDeIdentificación rótuloAModificar = null)
        {
            // Adjustment proceeds only when the child is unlocked and is either simple or has at
            // least one decomposition line; a null line list counts as empty. Otherwise the call
            // does nothing.
            if (ConceptoHijo.Desbloqueado && (ConceptoHijo.EsSimple || (((IList<Descomposición>)ConceptoHijo.Descomposición)?.Any() ?? false)))
            {
                // The undo batch label shows the requested price with DecimalesDePrecios digits,
                // or nine digits when that setting is negative.
                bool HaSidoNecesarioCrearLote = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_PrecioCambiado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, string.Format(" → {0} {1}", precioSolicitado.ToString("N" + (Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios)), Documento.DatosGenerales.Divisa)), ConceptoHijo.EsCapítulo ? "Capítulo" : "Línea de Descomposición");
                // Without a label, the selected one is adjusted, as the Precio getter reads it.
                rótuloAModificar ??= Documento.RótuloDeIdentificaciónSeleccionado;
                SynchronizationContext SincronizadorDelContextoActual = SynchronizationContext.Current ?? new SynchronizationContext();
                // With the SobrePrecioDuplicado setting, prices are first duplicated by a separate
                // task that the adjustment waits for; otherwise the prerequisite is null.
                TareaAsíncrona TareaPreviaRequeridaAjusteDePrecios = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.TipoDeAjusteDePrecios == TipoDeAjusteDePrecios.SobrePrecioDuplicado ? Documento.DuplicarPrecios(string.Format(Resources.MAMBAlibrary_General_Descomposición_PrecioAjustado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, string.Format(" → {0} {1}", precioSolicitado.ToString("N" + (Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios)), Documento.DatosGenerales.Divisa), DateTime.Now.ToString(Resources.MAMBAlibrary_General_FechaHoraFormato)), null) : null;
                // The adjustment is a TareaAsíncrona of type Precios on this document, built with
                // the configured maximum iteration count.
                TareaAsíncrona TareaAsíncronaDeAjuste = new(Documento, TipoDeTareaAsíncrona.Precios, string.Format(Resources.MAMBAlibrary_Tareas_Descomposición_AjusteDePrecios, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, string.Format(" → {0} {1}", precioSolicitado, Documento.DatosGenerales.Divisa)), false, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMáximoDeIteracionesEnOperacionesDeAjusteDePrecios);
                // The task loops until the recalculated price matches the request or the iteration
                // cap is reached. Each pass changes either the simple child's production price or
                // the prices of nested lines.
                TareaAsíncronaDeAjuste.Tarea = new Task(() =>
                {
                    int contador = 0;
                    TareaAsíncronaDeAjuste.ATareaSiendoEjecutada = true;
                    ConcurrentQueue<Descomposición> DescomposicionesPendientes = new();
                    // Change records are cleared before the loop. Each pass then drops the last
                    // record and uses the result to detect an aborted task.
                    Documento.DeshacerRehacer.AnularRegistrosDeCambiosEnElementos();
                    // Starting from the current Precio means the loop body never runs when that
                    // price already equals the request.
                    decimal PrecioRecalculado = Precio;
                    // The set is pre-seeded only when calculated simple prices may be intervened.
                    // Otherwise it starts empty.
                    ConcurrentHashSet<Descomposición> DescomposicionesAnidadas = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.IntervenirEnPreciosCalculadosQueSeanConceptosSimples ? new ConcurrentHashSet<Descomposición>(ConceptoHijo.Descomposición) : new ConcurrentHashSet<Descomposición>();
                    // ++contador is evaluated only when the prices differ, so it counts passes
                    // actually run; a cap of 3 allows at most three passes.
                    while (PrecioRecalculado != precioSolicitado && ++contador <= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMáximoDeIteracionesEnOperacionesDeAjusteDePrecios)
                    {
                        // Inside the loop this is recomputed from precioSolicitado and
                        // FactorDeRendimiento alone, never from the current Precio. If the child's
                        // unit is in ListaDeUnidadesDeMedida the product stays unrounded;
                        // otherwise it is rounded half-to-even to DecimalesDePrecios, unless that
                        // value is negative. For example,
                        // 10.005 × 1 with two decimals rounds to 10.00.
                        PrecioRecalculado = ConfiguraciongeneralDescomposición.ListaDeUnidadesDeMedida.Any(Unidad => Unidad.Nombre == ConceptoHijo.UnidadSimplificada) || Documento.DatosGenerales.DecimalesDePrecios < 0 ? precioSolicitado * FactorDeRendimiento : System.Decimal.Round(precioSolicitado * FactorDeRendimiento, Documento.DatosGenerales.DecimalesDePrecios, System.MidpointRounding.ToEven);
                        // An aborted task ends the loop at once, before any price is changed in
                        // that pass.
                        if (Documento.DeshacerRehacer.AnularÚltimoRegistroDeCambioEnElemento() == ConsecuenciaTrasOperacionRehacerDeshacer.TareaAsíncronaAbortada)
                        {
                            break;
                        }
                        else if (ConceptoHijo.EsSimple)
                        {
                            // A simple child has its production price for the chosen label
                            // overwritten directly.
                            Documento.DeshacerRehacer.CambiarPropiedadAsociadaARegistroSinSerEste(TipoDeRegistroDeCambio.Creación, ParámetrosDelSistema.NombreDePropiedadModeloPrecioProducción + rótuloAModificar, this.ConceptoHijo.PreciosProducción[rótuloAModificar.Guid], PrecioRecalculado);
                            // The document's yield is refreshed for the production price just
                            // changed.
                            Documento.RefrescarRendimiento(ConceptoHijo.PreciosProducción[rótuloAModificar.Guid]);
                        }
                        else
                        {
                            // The pending queue is emptied on each pass. DescomposicionesAnidadas
                            // is passed by ref and keeps accumulating lines across passes.
                            DescomposicionesPendientes.Clear();
                            foreach (Descomposición Descomposición in ConceptoHijo.Descomposición)
                            {
                                // Nested lines are gathered with the configured admitted types,
                                // and the locked-price argument is the negation of
                                // IntervenirConPreciosBloqueados. The same simple-price setting
                                // serves both as the simple-only filter and as permission to add
                                // lines whose child is already present.
                                Descomposición.ObtenerDescomposicionesAnidadasRecursivamente(ref DescomposicionesAnidadas, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.TiposDeConceptoAdmitidosEnAjusteDePrecios, !ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.IntervenirConPreciosBloqueados, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.IntervenirEnPreciosCalculadosQueSeanConceptosSimples, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.IntervenirEnPreciosCalculadosQueSeanConceptosSimples);
                            }
                            // Each gathered line's own child lines are queued as pending.
                            DescomposicionesAnidadas?.ActuarRecursivamente(Lambda =>
                            {
                                foreach (Descomposición Descomposición in Lambda.ConceptoHijo.Descomposición)
                                {
                                    DescomposicionesPendientes.Enqueue(Descomposición);
                                }
                                return false;
                            });
                            // Gathered lines that also appear among the pending child lines form a
                            // new concurrent set, on which ActuarRecursivamente runs with no
                            // action.
                            DescomposicionesAnidadas?.Where(Descomposición => DescomposicionesPendientes.Contains(Descomposición))?.ToHashSetConcurrent()?.ActuarRecursivamente(null);
                            // A gathered line qualifies when its child has no simple sub-line
                            // whose unit is outside the unit list. Each qualifying line's current
                            // price, rounded half-to-even to DecimalesDePrecios unless that is
                            // negative, is fed back through this method on the same label; that
                            // call queues a further adjustment task when its own conditions hold.
                            DescomposicionesAnidadas?.ActuarRecursivamente(Lambda =>
                            {
                                if (!Lambda.ConceptoHijo.Descomposición.Any((Descomposición Descomposición) => Descomposición.ConceptoHijo.EsSimple
                                   && !ConfiguraciongeneralDescomposición.ListaDeUnidadesDeMedida.Any(Unidad => Unidad.Nombre == Descomposición.ConceptoHijo.UnidadSimplificada)))
                                {
                                    Lambda.AjustarImporteDeConceptoYActualizar(Lambda.Documento.DatosGenerales.DecimalesDePrecios < 0 ? Lambda.Precio : System.Decimal.Round(Lambda.Precio, Lambda.Documento.DatosGenerales.DecimalesDePrecios, System.MidpointRounding.ToEven), rótuloAModificar);
                                }
                            });
                            // When a decomposed child reaches the last allowed pass, a status-bar
                            // message reports that the adjustment was not achieved. The simple
                            // branch posts no such message.
                            if (contador >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMáximoDeIteracionesEnOperacionesDeAjusteDePrecios)
                            {
                                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado($"{ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado} → {precioSolicitado.ToString("N" + (Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios))} {(Documento.DatosGenerales.Divisa)} {Resources.MAMBAlibrary_Tareas_Descomposición_AjusteNoRealizado}", 10000);
                            }
                        }
                    }
                    // The running flag is cleared however the loop ended, including the abort
                    // break.
                    TareaAsíncronaDeAjuste.ATareaSiendoEjecutada = false;
                });
                // The prerequisite array always has one element, which is null when no duplication
                // task was created.
                TareaAsíncronaDeAjuste.TareasQueDebenHaberTerminadoParaIniciarse = new[] { TareaPreviaRequeridaAjusteDePrecios };
                // The task is only registered here, and progress information decides when it
                // starts.
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(TareaAsíncronaDeAjuste);
            }
        }

        #region Métodos de obtención de descomposiciones

        /// <summary>
        /// Obtiene recursivamente las descomposiciones que contienen a este concepto padre
        /// </summary>
        /// <param name="descomposicionesAnidadas"></param>
        /// <param name="tiposDeConceptoAdmitidos">Tipos de Conceptos a Obtener</param>
        /// <param name="considerarPreciosBloqueados">Determina si se deben tener en cuenta en la búsqueda los conceptos que tengan bloqueado el precio</param>
        /// <param name="considerarSóloConceptosSimples">Sólo considera las LD cuyo concepto hijo sea Simple</param>
        /// <param name="permitirDescomposicionesAsociadasAHijosYaAñadidos">Permite añadir la misma descomposición anidada más de una vez</param>
        public void ObtenerDescomposicionesAnidadasRecursivamente(ref ConcurrentHashSet<Descomposición> descomposicionesAnidadas, IEnumerable<string> tiposDeConceptoAdmitidos, bool considerarPreciosBloqueados = true, bool considerarSóloConceptosSimples = true, bool permitirDescomposicionesAsociadasAHijosYaAñadidos = false)
        {
            // A line whose child is locked is skipped together with its whole subtree, unless
            // locked prices are considered.
            if (considerarPreciosBloqueados || ConceptoHijo.Desbloqueado)
            {
                // With considerarSóloConceptosSimples false every line qualifies; with it true,
                // only lines whose child is simple do.
                bool ConceptoEsSimpleOSeObvia = !considerarSóloConceptosSimples || ConceptoHijo.EsSimple;
                if (ConceptoEsSimpleOSeObvia)
                {
                    if (tiposDeConceptoAdmitidos.Contains(ConceptoHijo.Tipo))
                    {
                        // Without permission for repeats, a line is added only if no line already
                        // in the set has an equal child concept, so two lines pointing to the same
                        // concept yield one entry.
                        if (permitirDescomposicionesAsociadasAHijosYaAñadidos || !descomposicionesAnidadas.Any(Descomposición => Descomposición.ConceptoHijo.Equals(ConceptoHijo)))
                        {
                            _ = descomposicionesAnidadas.Add(this);
                        }
                    }
                }
                // Descent happens in every case except when repeats are allowed and the child is
                // auxiliary. A line that was not added can still have its sub-lines gathered.
                if (!permitirDescomposicionesAsociadasAHijosYaAñadidos || !(ConceptoHijo?.EsAuxiliar ?? false))
                {
                    foreach (Descomposición Descomposición in ConceptoHijo.Descomposición)
                    {
                        Descomposición.ObtenerDescomposicionesAnidadasRecursivamente(ref descomposicionesAnidadas, tiposDeConceptoAdmitidos, considerarPreciosBloqueados, considerarSóloConceptosSimples, permitirDescomposicionesAsociadasAHijosYaAñadidos);
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene recursivamente las descomposiciones que contienen a este concepto padre
        /// </summary>
        /// <param name="descomposicionesAnidadas"></param>
        /// <param name="considerarPreciosBloqueados">Determina si se deben tener en cuenta en la búsqueda los conceptos que tengan bloqueado el precio</param>
        /// <param name="considerarPreciosSimples">
        /// Devuelve también las sub-descomposiciones de descomposiciones cuyo concepto hijo tenga el precio como Simple
        /// </param>
        public void ObtenerDescomposicionesAnidadasRecursivamente(ref HashSet<Descomposición> descomposicionesAnidadas, bool considerarPreciosBloqueados = true, bool considerarPreciosSimples = false)
        {
            if (considerarPreciosBloqueados || ConceptoHijo.Desbloqueado)
            {
                // This overload stops at simple children unless considerarPreciosSimples is set: a
                // simple child's line is neither added nor descended into.
                bool ConceptoNoEsSimpleOSeObvia = considerarPreciosSimples || !ConceptoHijo.EsSimple;
                if (ConceptoNoEsSimpleOSeObvia)
                {
                    // Add ignores a line already present, but descent still happens, so a line
                    // reachable by two paths is walked twice.
                    _ = descomposicionesAnidadas.Add(this);
                    foreach (Descomposición Descomposición in ConceptoHijo.Descomposición)
                    {
                        Descomposición.ObtenerDescomposicionesAnidadasRecursivamente(ref descomposicionesAnidadas, considerarPreciosBloqueados, considerarPreciosSimples);
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene recursivamente todas las descomposiciones que contienen a este concepto padre
        /// </summary>
        /// <param name="descomposicionesAnidadas"></param>
        /// <param name="considerarPreciosBloqueados">Determina si se deben tener en cuenta en la búsqueda los conceptos que tengan bloqueado el precio</param>
        public void ObtenerDescomposicionesAnidadasRecursivamente(ref HashSet<Descomposición> descomposicionesAnidadas, bool considerarPreciosBloqueados = true)
        {
            if (considerarPreciosBloqueados || ConceptoHijo.Desbloqueado)
            {
                _ = descomposicionesAnidadas.Add(this);
                // Every line with an unlocked child (or any line, when locked prices count) is
                // added, but only chapter children are descended into, so an item's sub-lines are
                // not gathered.
                if (ConceptoHijo.EsCapítulo)
                {
                    foreach (Descomposición Descomposición in ConceptoHijo.Descomposición)
                    {
                        Descomposición.ObtenerDescomposicionesAnidadasRecursivamente(ref descomposicionesAnidadas, considerarPreciosBloqueados);
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene recursivamente todas las descomposiciones que contienen a este concepto padre
        /// </summary>
        public HashSet<Descomposición> ObtenerDescomposicionesAnidadasRecursivamente()
        {
            // A fresh set is built per level and the children's sets are merged into it. A locked
            // child yields an empty set, which excludes the line itself and everything below it.
            HashSet<Descomposición> DescomposicionesAnidadas = [];
            if (ConceptoHijo.Desbloqueado)
            {
                _ = DescomposicionesAnidadas.Add(this);
                foreach (Descomposición Descomposición in ConceptoHijo.Descomposición)
                {
                    DescomposicionesAnidadas.AddRange(Descomposición.ObtenerDescomposicionesAnidadasRecursivamente());
                }
            }
            return DescomposicionesAnidadas;
        }

        #endregion Métodos de obtención de descomposiciones

        #region Métodos ElementosBim

        /// <summary>
        /// Añade una nueva medición y la devuelve
        /// </summary>
        public Medición AñadirMediciónManual()
        {
            // The new measurement starts with quantity 1, Magnitud 1 and three null dimension
            // slots.
            int Magnitud = 1;
            // Manual measurements are allowed only on unlocked children that are decomposed, or
            // simple items measured by units (TipoDeConcepto.Unitario).
            if (ConceptoHijo.Desbloqueado && (ConceptoHijo.EsDescompuesto || ConceptoHijo.EsSimple && ConceptoHijo.Tipo == TipoDeConcepto.Unitario))
            {
                // A new Guid string serves as the measurement's identifier.
                Medición Medición = new(this, TipoDeMedición.LíneaNormal, string.Empty, string.Empty, string.Empty, string.Empty, Guid.NewGuid().ToString(), 1, Magnitud, new ColecciónObservableConcurrente<decimal?>() { null, null, null }, null, string.Empty, string.Empty, string.Empty, string.Empty, new ColecciónObservableConcurrente<ElementoBim>(), null, true);
                // Adding to MedicionesManuales triggers AlCambiarMediciones when the
                // OnDeserialized subscription is active, before the undo record is written.
                MedicionesManuales.Add(Medición);
                // Recorded in the document's undo history as an element addition on
                // MedicionesManuales.
                Documento.DeshacerRehacer.AñadirElemento(MedicionesManuales, Medición, string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MediciónManualAñadida, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado), "Medición (Manual)");
                // The document is flagged as modified, and visual controls are refreshed, only on
                // this successful path.
                Documento.SeHaModificado = true;
                Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                return Medición;
            }
            else
            { // Si es un precio bloqueado, o no es descompuesto ni simple de tipo melodía, no se puede añadir medición
                // Callers receive null when the child is locked or is neither decomposed nor a
                // simple unit-type item; nothing is added or recorded.
                return null;
            }
        }

        #endregion Métodos ElementosBim
        #endregion Otros Métodos
    }
}
