/*
 * Keeps a concept's technical information, its ICustomTypeDescriptor view and its lock state, and
 * builds an empty concept. AsignarInformaciónTécnica writes or adds a value pair and raises a
 * change event. GetProperties joins the stored property descriptors with one read-only descriptor
 * for each technical information entry that has a value. Bloquear and Desbloquear set Desbloqueado
 * down the whole Descomposición tree inside one undo/redo batch. While they run, the shared
 * configuration flag SePermiteEdiciónEnÁrbolDeConceptos is false, and it is set back to true at
 * the end.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;

using ConcurrentCollections;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Concepto : NotificaciónAVistas, ILíneasParamétricas, INotifyPropertyChanged, IAncestroDeImagen, ICustomTypeDescriptor
    {
    #region DescriptoresPorConvención
    #region Información técnica
    /// <summary>
    /// Does nothing when iT is null. The pair is found by comparing each pair's InformaciónTécnica
    /// with iT using ==.
    /// </summary>
    public void AsignarInformaciónTécnica(InformaciónTécnica iT, dynamic valor)
    {
        if (iT is { })
        {
            ParDeInformaciónTécnica parIT = ParesDeDatosDeInformaciónTécnica.FirstOrDefault(PDIT => PDIT.InformaciónTécnica == iT);

            dynamic valorAnteriorIT = parIT?.Valor;

            // The types are compared first, so values of different types count as a change without
            // running the dynamic != on them. For example, old 5 (int) and new 5.0 (double) fire
            // the event, while old 3 and new 3 do not. When both are null, both sides are equal
            // and nothing happens.
            if (valorAnteriorIT?.GetType() != valor?.GetType() || valorAnteriorIT != valor)
            {
                // When no pair exists, one is added only for a simple concept or for a
                // non-recursive information. Otherwise nothing is stored, but the event below
                // still fires.
                if (parIT is { })
                    parIT.Valor = valor;
                else if (EsSimple || !iT.CalcularRecursivamente)
                    AñadirParDeInformaciónTécnica(iT.CódigoIT, valor);

                // The property path has the form "InformacionesTécnicas.<CódigoIT>". The reported
                // type is the new value's type, which is null when the new value is null.
                EventoDeCambioDeValorDeParDeDatosDeInformaciónTécnica?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado($"{nameof(InformacionesTécnicas)}.{iT.CódigoIT}", valor?.GetType(), valorAnteriorIT, valor));
            }
        }
    }
    #endregion Información técnica
    #endregion DescriptoresPorConvención
    #region IDescriptor
    /// <summary>
    /// Passing true makes TypeDescriptor use the default reflection description instead of calling
    /// back into this ICustomTypeDescriptor, which would otherwise recurse.
    /// </summary>
    public AttributeCollection GetAttributes() => TypeDescriptor.GetAttributes(this, true);
    public string GetClassName() => typeof(Concepto).FullName;
    public string GetComponentName() => TypeDescriptor.GetComponentName(this, true);
    public TypeConverter GetConverter() => TypeDescriptor.GetConverter(this, true);
    public EventDescriptor GetDefaultEvent() => TypeDescriptor.GetDefaultEvent(this, true);
    public PropertyDescriptor GetDefaultProperty() => TypeDescriptor.GetDefaultProperty(this, true);
    public object GetEditor(Type tipoDeEditorBase) => TypeDescriptor.GetEditor(this, tipoDeEditorBase, true);
    public EventDescriptorCollection GetEvents() => TypeDescriptor.GetEvents(this, true);
    public EventDescriptorCollection GetEvents(Attribute[] atributos) => TypeDescriptor.GetEvents(this, atributos, true);
    public PropertyDescriptorCollection GetProperties()
    {
        // Only entries with a non-null value become descriptors, each named by its key. Converter
        // results that are null are dropped.
        PropertyDescriptor[] propiedadesDescriptorasPersonalizadas = _DescriptoresDePropiedades.Concat(InformacionesTécnicas.Where(FiltroInformaciónTécnica).ToList().Select(Convertidor).Where(DescriptorPropiedad => DescriptorPropiedad != null)).ToArray();
        var propiedades = new PropertyDescriptorCollection(propiedadesDescriptorasPersonalizadas);
        return propiedades;
    }
    /// <summary>
    /// The attribute filter is ignored, and the same full set is returned.
    /// </summary>
    public PropertyDescriptorCollection GetProperties(Attribute[] atributos) => GetProperties();

    /// <summary>
    /// Solo las informaciones técnicas con valor se muestran como propiedades.
    /// </summary>
    private bool FiltroInformaciónTécnica(KeyValuePair<string, object> informaciónTécnica) => informaciónTécnica.Value != null;

    /// <summary>
    /// Convierte una información técnica en una propiedad de solo lectura con su código como nombre.
    /// </summary>
    private PropertyDescriptor Convertidor(KeyValuePair<string, object> informaciónTécnica) =>
        new DescriptorDePropiedadPersonalizado(this, informaciónTécnica.Key, informaciónTécnica.Key, informaciónTécnica.Key, nameof(InformacionesTécnicas), true, false, int.MaxValue, informaciónTécnica.Value.GetType(), false, null, informaciónTécnica.Value as ValorDinámico);

    /// <summary>
    /// Avisa a las vistas del cambio del estado de bloqueo.
    /// </summary>
    private void NotificarCambioDeBloqueo() => NotificarAVistaCambioEnLaPropiedad(nameof(Desbloqueado));
    /// <summary>
    /// Every descriptor, including the technical information ones, is resolved against this
    /// concept.
    /// </summary>
    public object GetPropertyOwner(PropertyDescriptor descriptorDePropiedad) => this;
    #endregion IDescriptor

    /// <summary>
    /// Bloquea el concepto.
    /// </summary>
    /// <param name="actualizarIU"></param>
    public void Bloquear(bool actualizarIU = true)
    {
        // Tree editing stays off while the lock state changes down the hierarchy.
        ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;

        // The batch description is built from resources: the lock word, "capítulo" or "concepto"
        // in lower case, and the code of the selected label. FinalizarLote runs only when this
        // call reports that it started the batch.
        bool deshacerRehacerComenzado = Documento.DeshacerRehacer.ComenzarLote(string.Format(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Concepto_DesbloqueadoCambiado, BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_General_Concepto_Bloqueado, EsCapítulo ? BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Capítulo.ToLower() : BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Concepto.ToLower(), ValorDeCódigoAsociadoARótuloSeleccionado), nameof(Bloquear));

        Desbloqueado = false;
        // Each child locks its own children in turn. Children pass actualizarIU false, so views
        // are refreshed once, by the first caller.
        foreach (Descomposición descomposición in this.Descomposición)
            descomposición.ConceptoHijo.Bloquear(actualizarIU: false);

        if (deshacerRehacerComenzado) Documento.DeshacerRehacer.FinalizarLote();

        if (actualizarIU)
        {
            NotificarCambioDeBloqueo();
            EventoDeCambioDeEstadoDeBloqueo?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Desbloqueado), typeof(Concepto), true, false));
            Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo(null);
            // Desbloqueado is false at this point, so both parametric-line permissions end up
            // false after a lock.
            Documento.PuedeAñadirseUnaLíneaParamétricaAlConceptoSeleccionado = Desbloqueado && EsParamétrico;
            Documento.PuedeEliminarseUnaLíneaParamétricaDelConceptoSeleccionado = Desbloqueado && EsParamétrico && LíneasParamétricas.Any();
        }

        // The flag is set to true whatever its value was before the call.
        ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = true;
    }

    /// <summary>
    /// Desbloquea el concepto.
    /// </summary>
    /// <param name="actualizarIU"></param>
    public void Desbloquear(bool actualizarIU = true)
    {
        // Tree editing stays off while the lock state changes down the hierarchy.
        ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;

        // Same batch pattern as Bloquear, but with the unlock word, so an undo restores the whole
        // subtree at once.
        bool deshacerRehacerComenzado = Documento.DeshacerRehacer.ComenzarLote(string.Format(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Concepto_DesbloqueadoCambiado, BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_General_Concepto_Desbloqueado, EsCapítulo ? BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Capítulo.ToLower() : BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Concepto.ToLower(), ValorDeCódigoAsociadoARótuloSeleccionado), nameof(Desbloquear));

        Desbloqueado = true;
        // The whole subtree is unlocked, with no UI refresh for the children.
        foreach (Descomposición descomposición in this.Descomposición)
            descomposición.ConceptoHijo.Desbloquear(actualizarIU: false);

        if (deshacerRehacerComenzado) Documento.DeshacerRehacer.FinalizarLote();

        if (actualizarIU)
        {
            NotificarCambioDeBloqueo();
            // The event reports the old value false and the new value true.
            EventoDeCambioDeEstadoDeBloqueo?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Desbloqueado), typeof(Concepto), false, true));
            Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo(null);
            // Desbloqueado is true here. Adding lines then depends only on EsParamétrico, and
            // removing them also needs at least one existing line.
            Documento.PuedeAñadirseUnaLíneaParamétricaAlConceptoSeleccionado = Desbloqueado && EsParamétrico;
            Documento.PuedeEliminarseUnaLíneaParamétricaDelConceptoSeleccionado = Desbloqueado && EsParamétrico && LíneasParamétricas.Any();
        }

        ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = true;
    }

        #region Ctors
        /// <summary>
        /// Newtonsoft.Json builds instances through this constructor and then fills them. Every
        /// collection therefore starts non-null, and unset fields keep these defaults.
        /// </summary>
        [JsonConstructor]
        public Concepto()
        {
            #region Temporales
            // Documento starts null and must be assigned before Bloquear or Desbloquear, which use
            // it directly.
            Documento = null;
            // A new concept starts unlocked, with the unit "ud" and the type "--".
            _Desbloqueado = true;
            Códigos = new ColecciónObservableConcurrente<Código>();
            _Unidad = "ud";
            _Resumen = string.Empty;
            Precios = new ColecciónObservableConcurrente<Precio>();
            _Tipo = "--";
            _Descripción = string.Empty;
            Descomposición = new ColecciónObservableConcurrente<Descomposición>();
            Claves = new ColecciónObservableConcurrente<Clave>();
            ParesDeDatosDeInformaciónTécnica = new ColecciónObservableConcurrente<ParDeInformaciónTécnica>();
            InformacionesTécnicas = new ObjetoExpansible();
            _EsCapítulo = false;
            _EsRaiz = false;
            _Entidad = null;
            LíneasParamétricas = new ColecciónObservableConcurrente<LíneaParamétrica>();
            // SentenciasParamétricas is a plain HashSet, unlike the concurrent collections around
            // it.
            SentenciasParamétricas = new HashSet<SentenciaParamétrica>();
            Parámetros = new ColecciónObservableConcurrente<Variable>();
            _Padre = null;
            SeccionesDePliego = new ColecciónObservableConcurrente<SecciónDePliego>();
            // ConceptosPadre is a concurrent set, so the same parent is held only once.
            ConceptosPadre = new ConcurrentHashSet<Concepto>();
            Imágenes = new ColecciónObservableConcurrente<Uri>();
            DocumentosAdjuntos = new ColecciónObservableConcurrente<DocumentoAdjunto>();
            #endregion Temporales
        }
        #endregion Ctors
        }
    }
