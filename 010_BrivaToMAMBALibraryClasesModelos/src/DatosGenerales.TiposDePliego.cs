using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using ConcurrentCollections;
using DeviceId;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
#nullable enable


namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Datos generales de un documento nuevo.
    /// </summary>
    public partial class DatosGenerales :
        NotificaciónAVistas,
        ILíneasParamétricas,
        INotifyPropertyChanged,
        IAncestroDeClasificaciónDeLíneasDeMedición,
        ICustomTypeDescriptor
    {
        #region Static.

        /// <summary>
        /// Registrador de la clase.
        /// </summary>
        private static readonly Logger registrador = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Colección de descriptores dinámicos de propiedad.
        /// </summary>
        private static readonly ConcurrentBag<DescriptorDePropiedadPersonalizado> descriptoresDePropiedad = new ConcurrentBag<DescriptorDePropiedadPersonalizado>(typeof(DatosGenerales).GetProperties().Select(cualquierInformaciónDePropiedad => new DescriptorDePropiedadPersonalizado(null, cualquierInformaciónDePropiedad.Name, (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(DisplayNameAttribute)) as DisplayNameAttribute)?.DisplayName, (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(DescriptionAttribute)) as DescriptionAttribute)?.Description, (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(CategoryAttribute)) as CategoryAttribute)?.Category, (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(BrowsableAttribute)) as BrowsableAttribute)?.Browsable ?? false, cualquierInformaciónDePropiedad.CanWrite && !(cualquierInformaciónDePropiedad.GetSetMethod() is null), (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(DisplayAttribute)) as DisplayAttribute)?.Order ?? int.MaxValue, cualquierInformaciónDePropiedad.PropertyType, (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(AlturaVariableAttribute)) as AlturaVariableAttribute)?.RequiereAlturaVariable ?? false, cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(DisponibilidadEnExportaciónAttribute)) as DisponibilidadEnExportaciónAttribute, null)));

        #endregion Static.

        #region Métodos Públicos.

        /// <summary>
        /// Elimina un tipo de pliego de la colección.
        /// </summary>
        /// <param name="tipoDePliegoAEliminar">Tipo de pliego a eliminar.</param>
        /// <param name="númeroDeConceptosModificados">Número de conceptos eliminados por este proceso.</param>
        /// <returns>Si el elemento ha sido eliminado, <see langword="true"/>.</returns>
        public bool EliminarTipoDePliego(TipoDePliego tipoDePliegoAEliminar, out int númeroDeConceptosModificados)
        {
            // A null type, or one not in the collection, is rejected with no undo batch and no
            // change to the document, and the count is zero.
            if ((tipoDePliegoAEliminar is null) || !TiposDePliego.Contains(tipoDePliegoAEliminar))
            {
                númeroDeConceptosModificados = 0;
                return false;
            }

            // Opens an undo batch so that removing the sections from every item and removing the
            // type undo as one step. The flag is true only when this call opened the batch, and
            // only then does this method close it below.
            bool comenzarLote = Documento.DeshacerRehacer.ComenzarLote(String.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_DatosGenerales_TipoDePliegoEliminado, tipoDePliegoAEliminar.Código), "9bcc0a64-7df7-4618-8274-88147507a75e");

            int númeroDeConceptosModificadosTemporal = 0;
            ConcurrentHashSet<Concepto> conceptos = tipoDePliegoAEliminar.Conceptos();

            // Parallel processing is used only when the machine has at least the configured
            // minimum number of cores; both branches must stay equivalent in effect.
            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                _ = Parallel.ForEach(conceptos, (Concepto conceptoTmp) =>
                {
                    // First throws if an item listed by the type has no section of that type, so
                    // Conceptos() must only return items that hold one. Removals run in parallel,
                    // so EliminarSecciónDePliego must tolerate concurrent calls on different
                    // items.
                    SecciónDePliego seccionDePliegoTmp = conceptoTmp.SeccionesDePliego.First(cualquierSección => cualquierSección.TipoDePliego.Equals(tipoDePliegoAEliminar));

                    if (conceptoTmp.EliminarSecciónDePliego(seccionDePliegoTmp))
                        _ = Interlocked.Increment(ref númeroDeConceptosModificadosTemporal);
                });
            else
            {
                foreach (Concepto conceptoTmp in conceptos)
                {
                    SecciónDePliego seccionDePliegoTmp = conceptoTmp.SeccionesDePliego.First(seccionDePliegoTmp => seccionDePliegoTmp.TipoDePliego.Equals(tipoDePliegoAEliminar));

                    if (conceptoTmp.EliminarSecciónDePliego(seccionDePliegoTmp))
                        númeroDeConceptosModificadosTemporal++;
                }
            }

            // The removal is recorded for undo before it is applied, using the same description
            // and key as the batch above.
            Documento.DeshacerRehacer.EliminarElemento(TiposDePliego, tipoDePliegoAEliminar, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_DatosGenerales_TipoDePliegoEliminado, tipoDePliegoAEliminar.Código), "9bcc0a64-7df7-4618-8274-88147507a75e", default(int?));
            _ = TiposDePliego.Remove(tipoDePliegoAEliminar);

            númeroDeConceptosModificados = númeroDeConceptosModificadosTemporal;
            Documento.SeHaModificado = true;

            if (comenzarLote)
                (SynchronizationContext.Current ?? new SynchronizationContext()).Post(s => Documento.DeshacerRehacer.FinalizarLote(), null);

            NotificarAVistaCambioEnLaPropiedad("GD_TiposDePliego_EtiquetaRecurso");
            // The selected item, if any, is told to refresh its list of available types, which now
            // lacks the removed one.
            Documento.ConceptoSeleccionado?.NotificarAVistaCambioEnLaPropiedad("TiposDePliego_Disponibles");

            return true;
        }

        /// <summary>
        /// Vacía la colección de tipos de pliego.
        /// </summary>
        /// <param name="contextoDeLaIU">Contexto de la UI que necesita que la modificación se ejecute en su hilo.</param>
        public void VaciarTiposDePliego(SynchronizationContext contextoDeLaIU)
        {
            // All section clearing and the clearing of the type collection are grouped into one
            // undo batch.
            Documento.DeshacerRehacer.Lote(new Action(() =>
            {
                // Procesamiento.
                var conceptos = Documento.Conceptos.ColecciónObservable;

                if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                    _ = Parallel.ForEach(conceptos, (cualquierConcepto, EstadoDeBuclePararlelo) => cualquierConcepto.VaciarSeccionesDePliego(contextoDeLaIU));
                else
                    foreach (Concepto cualquierConcepto in Documento.Conceptos.ColecciónObservable)
                        cualquierConcepto.VaciarSeccionesDePliego(contextoDeLaIU);

                // Clearing the collection is posted to the UI context because its change
                // notifications must be raised on that thread. It therefore runs after the
                // sections are emptied and may run after the batch has returned, so a caller
                // cannot assume the collection is already empty.
                contextoDeLaIU.Post(s => TiposDePliego.Clear(), null);
            }), Utilities.Recursos.Resources.MAMBAlibrary_Mementor_DatosGenerales_TiposDePliegosVaciados, "9bcc0a64-7df7-4618-8274-88147507a75e");

            // Progress information is reset whether or not the batch did any work.
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
        }

        /// <summary>
        /// Prepara las líneas paramétricas a través de información de cadena en lenguaje DC del tipo P.
        /// </summary>
        /// <param name="registroTipoP">Registro de texto del tipo P, excluyendo el tipo de registro.</param>
        public void ProcesarRegistroTipoP(string registroTipoP)
        {
            // The text is split on '|'. The lines are taken only from the third field; with fewer
            // than three fields, or an empty third field, the existing lines and sentences are
            // still cleared.
            string[] partes = registroTipoP.Split('|');

            // Handlers are detached before the lines are replaced so that rebuilding the
            // collection raises no change events and old lines stop notifying this object. The
            // collection handler is attached again at the end, even when no lines are read.
            LíneasParamétricas.CollectionChanged -= this.LíneasParamétricas_CollectionChanged;

            foreach (LíneaParamétrica cualquierLíneaParamétrica in LíneasParamétricas)
                cualquierLíneaParamétrica.EventoDeCambioDeValor -= this.LíneaParamétrica_EventoDeCambioDeValor;

            LíneasParamétricas.Clear();
            SentenciasParamétricas.Clear();

            if ((partes.Length >= 3) &&
                    !String.IsNullOrEmpty(partes[2]))
            {
                // Line breaks are split on the platform newline, "\n\r" and "\r", and empty
                // entries are dropped. On a system whose newline is "\r\n", a lone "\n" is not a
                // separator.
                string[] lineasTipoP = partes[2].Split(new string[]
                {
                    Environment.NewLine,
                    "\n\r",
                    "\r",
                }, StringSplitOptions.RemoveEmptyEntries);

                if (lineasTipoP.Length != 0)
                {
                    foreach (string linea in lineasTipoP)
                    {
                        LíneaParamétrica lineaParamétrica = new LíneaParamétrica(this, linea);
                        lineaParamétrica.EventoDeCambioDeValor += this.LíneaParamétrica_EventoDeCambioDeValor;
                        LíneasParamétricas.Add(lineaParamétrica);
                    }

                    // The sentences are generated only after all lines have been added, so they
                    // see the full set.
                    GenerarSentenciasParamétricas();
                }
            }

            LíneasParamétricas.CollectionChanged += this.LíneasParamétricas_CollectionChanged;
        }

        #endregion Métodos Públicos.

        #region Miembros ICustomTypeDescriptor.

        /// <summary>
        /// Devuelve los atributos de esta instancia del objeto.
        /// </summary>
        /// <returns>Atributos de esta instancia del objeto.</returns>
        public AttributeCollection GetAttributes() => TypeDescriptor.GetAttributes(this, true);
        /// <summary>
        /// Devuelve el nombre de clase de esta instancia del objeto.
        /// </summary>
        /// <returns>El nombre de clase de esta instancia del objeto.</returns>
        public string GetClassName() => typeof(DatosGenerales).FullName!;
        /// <summary>
        /// Devuelve el nombre de componente de esta instancia del objeto.
        /// </summary>
        /// <returns>Nombre de componente de esta instancia del objeto.</returns>
        public string GetComponentName() => TypeDescriptor.GetComponentName(this, true);
        /// <summary>
        /// Devuelve un conversor de tipos para este objeto.
        /// </summary>
        /// <returns>Conversor del tipo de esta instancia del objeto.</returns>
        public TypeConverter GetConverter() => TypeDescriptor.GetConverter(this, true);
        /// <summary>
        /// Devuelve el evento predeterminado para esta instancia del objeto.
        /// </summary>
        /// <returns>Descriptor de evento predeterminado para esta instancia del objeto.</returns>
        public EventDescriptor GetDefaultEvent() => TypeDescriptor.GetDefaultEvent(this, true);
        /// <summary>
        /// Devuelve la propiedad predeterminada para esta instancia del objeto.
        /// </summary>
        /// <returns>Descriptor de propiedad predeterminado para esta instancia del objeto.</returns>
        public PropertyDescriptor GetDefaultProperty() => TypeDescriptor.GetDefaultProperty(this, true);
        /// <summary>
        /// Obtiene un editor del tipo especificado para esta instancia del objeto.
        /// </summary>
        /// <param name="tipoDeEditorBase">Tipo del editor que se va a obtener.</param>
        /// <returns>Un editor del tipo especificado para esta instancia del objeto.</returns>
        public object GetEditor(Type tipoDeEditorBase) => TypeDescriptor.GetEditor(this, tipoDeEditorBase, true);
        /// <summary>
        /// Devuelve los eventos para esta instancia del objeto.
        /// </summary>
        /// <returns>Eventos para esta instancia del objeto.</returns>
        public EventDescriptorCollection GetEvents() => TypeDescriptor.GetEvents(this, true);
        /// <summary>
        /// Devuelve los eventos de la instancia del objetos usando los atributos especificados como filtro.
        /// </summary>
        /// <param name="atributos">Atributos de filtro.</param>
        /// <returns>Eventos para esta instancia del objeto.</returns>
        public EventDescriptorCollection GetEvents(Attribute[] atributos) => TypeDescriptor.GetEvents(this, atributos, true);
        /// <summary>
        /// Devuelve las propiedades de la instancia del objetos.
        /// </summary>
        /// <returns>Propiedades de la instancia del objetos.</returns>
        public PropertyDescriptorCollection GetProperties()
        {
            // Static descriptors come from this type's public properties and are built once for
            // all instances; the technical-information descriptors are rebuilt on every call, so
            // units added to or removed from UnidadesDeInformacionesTécnicas show up the next time
            // an editor asks.
            PropertyDescriptor[] descriptores = descriptoresDePropiedad.Concat(UnidadesDeInformacionesTécnicas.Select(CrearDescriptor)).ToArray();

            return new PropertyDescriptorCollection(descriptores);
        }
        /// <summary>
        /// Devuelve las propiedades de la instancia del objetos usando los atributos especificados como filtro.
        /// </summary>
        /// <param name="atributos">Atributos de filtro.</param>
        /// <returns>Las propiedades de la instancia del objetos.</returns>
        public PropertyDescriptorCollection GetProperties(Attribute[] atributos) => GetProperties();
        /// <summary>
        /// Propiedades que se muestran en los editores (las de <see cref="GetProperties()"/>).
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public PropertyDescriptorCollection PropiedadesFiltradas => GetProperties();
        /// <summary>
        /// Devuelve el objeto que contiene las propiedades.
        /// </summary>
        /// <param name="descriptorDePropiedad">Descriptor de la propiedad buscada.</param>
        /// <returns>Objeto que contiene las propiedades.</returns>
        public object? GetPropertyOwner(PropertyDescriptor? descriptorDePropiedad) => this;

        #endregion Miembros ICustomTypeDescriptor.

        #region Constructores.

        /// <summary>
        /// Constructor utilizado por <see cref="Newtonsoft"/> para inicializar los datos generales.
        /// </summary>
        [JsonConstructor]
        public DatosGenerales()
        {
            // The parameterless path only creates empty collections and fixed values; Documento
            // and the other settings are left for the deserializer to fill in.
            RótulosDeIdentificación = new ColecciónObservableConcurrente<RótuloDeIdentificación>();
            RótulosDeCódigos = new ColecciónObservableConcurrente<RótuloDeCódigo>();
            InformacionesTécnicas = new ColecciónObservableConcurrente<InformaciónTécnica>();
            UnidadesDeInformacionesTécnicas = new ObjetoExpansible();
            LíneasParamétricas = new ColecciónObservableConcurrente<LíneaParamétrica>();
            SentenciasParamétricas = new HashSet<SentenciaParamétrica>();
            TiposDePliego = new ColecciónObservableConcurrente<TipoDePliego>();
            Parámetros = new ColecciónObservableConcurrente<Variable>();
            ladoPorDefectoPorcentajeDestajo = true;
            PorcentajeDestajoGlobalTexto = default;
            PorcentajeDestajoGlobalVigente = default;
            DecimalesDestajo = 50000;
            DecimalesMedición = 50000;
        }
        /// <summary>
        /// Constructor utilizado en el proceso de apertura de un documento.
        /// </summary>
        /// <param name="documento">Referencia al documento que lo contiene.</param>
        public DatosGenerales(Documento documento)
        {
            // The constructor for a new document: it sets the default settings and then runs the
            // creation hook once every collection exists.
            Documento = documento;
            versión = VersionesFIEBDC3.Versiones.Keys.Max();
            VersiónPrograma = Versión.FIEBDC3_2020;
            FechaModificaciónPrecios = DateTime.Today;
            ResumenDocumento = string.Empty;
            Cabecera = string.Empty;
            propiedad = string.Empty;
            programaDeEmisión = string.Empty;
            RótulosDeIdentificación = new ColecciónObservableConcurrente<RótuloDeIdentificación>();
            RótulosDeCódigos = new ColecciónObservableConcurrente<RótuloDeCódigo>();
            JuegoDeCaracteres = JuegoDeCaracteres.ANSI;
            Comentario = string.Empty;
            TipoDeInformación = TipoDeInformaciónDeDocumento.Presupuesto;
            #region Configuraciones del documento.
            DedesHito = default;
            DedesÚltimaUnidad = 2;
            DecimalesDimensiones = 2;
            DecimalesListado = 4;
            DecimalesPresupuesto = 3;
            DecimalesTasas = 3;
            DecimalesÚltimaUnidad = 2;
            decimalesDeRendimiento = 3;
            Divisa = TipoDeDivisa.EUR;

            CantidadPorDefectoTexto = default;
            // Rates are fractions, for example 0.13 for 13 % and 0.21 for 21 %.
            PorcentajeGastosGeneralesDefectoTexto = 0.13m;
            PorcentajeBeneficioIndustrialDefectoTexto = 0.06m;
            SiDestajado = default;
            IVAPredeterminado = 0.21m;
            PorcentajeAdicionalDefectoTexto = 0.05m;
            #endregion Configuraciones del documento.
            InformacionesTécnicas = new ColecciónObservableConcurrente<InformaciónTécnica>();
            UnidadesDeInformacionesTécnicas = new ObjetoExpansible();
            LíneasParamétricas = new ColecciónObservableConcurrente<LíneaParamétrica>();
            SentenciasParamétricas = new HashSet<SentenciaParamétrica>();
            TiposDePliego = new ColecciónObservableConcurrente<TipoDePliego>();
            Parámetros = new ColecciónObservableConcurrente<Variable>();
            ladoPorDefectoPorcentajeDestajo = true;
            PorcentajeDestajoGlobalTexto = default;
            PorcentajeDestajoGlobalVigente = default;
            DecimalesDestajo = 50000;
            DecimalesMedición = 50000;
            // Called last because it may rely on the collections and settings assigned above.
            AlDeserializar(default);
        }

        #endregion Constructores.

        #region Métodos.

        /// <summary>
        /// Anula la suscripción a los eventos de las líneas paramétricas.
        /// </summary>
        [Obsolete("Desde versión 21.7.1. Creado temporalmente para procesar versiones anteriores.")]
        public void AnularSuscripciónAEventos()
        {
            LíneasParamétricas.CollectionChanged -= this.LíneasParamétricas_CollectionChanged;

            // Kept only to detach handlers from lines loaded by older versions. Detaching a
            // handler that is not attached has no effect.
            if (LíneasParamétricas.Any())
                foreach (LíneaParamétrica cualquierLíneaParamétrica in LíneasParamétricas)
                    cualquierLíneaParamétrica.EventoDeCambioDeValor -= this.LíneaParamétrica_EventoDeCambioDeValor;
        }

        /// <summary>
        /// Notifica que una propiedad ha cambiado.
        /// </summary>
        private void Número_PropertyChanged(object sender, PropertyChangedEventArgs e) => NotificarAVistaCambioEnLaPropiedad(e.PropertyName);

        /// <summary>
        /// Crea una línea paramétrica.
        /// </summary>
        /// <param name="línea">Contenido de la línea.</param>
        /// <returns>Nueva línea paramétrica.</returns>
        private LíneaParamétrica CrearLínea(string línea)
        {
            LíneaParamétrica líneaParamétrica = new LíneaParamétrica(this, línea);
            return líneaParamétrica;
        }

        private DescriptorDePropiedadPersonalizado CrearDescriptor(KeyValuePair<string, object> cualquierParDeDatos)
        {
            // Looks up the technical information whose code matches the unit key. No null check
            // follows, so every key in UnidadesDeInformacionesTécnicas must have a matching
            // InformaciónTécnica or this throws.
            InformaciónTécnica infoTecnicaEncontrada = Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(cualquirIT => cualquirIT.CódigoIT == cualquierParDeDatos.Key);
            ValorDinámico? valorDinámico = cualquierParDeDatos.Value as ValorDinámico;

            // The display name uses the lowercased name of the technical information, or the key
            // when the name is empty. The property is editable unless the value is a ValorDinámico
            // that says otherwise.
            return new DescriptorDePropiedadPersonalizado(this, cualquierParDeDatos.Key, String.IsNullOrEmpty(infoTecnicaEncontrada.Nombre) ? string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Atributos_DatosGenerales_UnidadDeIT, cualquierParDeDatos.Key) : String.Format(Utilities.Recursos.Resources.MAMBAlibrary_Atributos_DatosGenerales_UnidadDeIT, infoTecnicaEncontrada.Nombre.ToLower()), infoTecnicaEncontrada.Descripción, Utilities.Recursos.Resources.MAMBAlibrary_Atributos_DatosGenerales_InformacionesTécnicasCategoría, true, valorDinámico?.Editable ?? true, int.MaxValue, default, false, new DisponibilidadEnExportaciónAttribute(TipoDeValorMamba.InformacionesTécnicas, TiposDeObjetoDeOrdenDeIteración.Ninguno), valorDinámico);
        }

        #endregion Métodos.
    }
}
