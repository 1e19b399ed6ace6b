/*
 * Holds one linked BIM model file's settings within a document: its path, reference and visibility
 * flags, parameter names, price-bank route, multiplier and georeferencing transform. It also
 * forwards element, hole, level, space, material and category queries to an attached native model.
 * The path is kept relative to the document's folder when the file sits under it, and is rebuilt
 * into an absolute path on demand. Most persisted setters follow one order: record an undo entry
 * through Documento.DeshacerRehacer while the field still holds the old value, assign, notify the
 * views, then raise EventoDeModeloBimModificado with old and new values. Equality and hashing use
 * ValorComparación, which is recomputed whenever the document's ModelosBim collection changes. A
 * native model must be attached through AsignarModeloBim or Recargar before the query methods are
 * called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using ConcurrentCollections;
using NLog;
using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Delegados;
using BrivaTo.MAMBA.Utilities.Interfaces;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Recursos;
using BrivaTo.MAMBA.Library.Interfaces;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_NombreDeClaseTexto")]
    public partial class MetadatosDeModeloBim : NotificaciónAVistas, IRutaDeBancoDePrecios, IComparable, IEquatable<MetadatosDeModeloBim>
    {
        #region Eventos
        /// <summary>
        /// Raised after a change with the property name, its type, the old value and the new one.
        /// The path, the reference flag, the parameter names, the price-bank path, the multiplier,
        /// the hole flag, the translations and the rotation raise it. The two route-usage flags,
        /// the lock flag and the visibility flags do not.
        /// </summary>
        [Browsable(false)]
        public event EventoDeObjetoModificado EventoDeModeloBimModificado;

        /// <summary>
        /// Identificadores actuales de los metadatos de los elementos del modelo en las condiciones de filtro.
        /// </summary>
        public const string NombreCifrado = nameof(NombreCifrado);
        /// <summary>
        /// Each constant's value is its own identifier, produced by nameof, so renaming one also
        /// changes the string it stands for.
        /// </summary>
        public const string Descripción = nameof(Descripción);
        public const string Etiqueta = nameof(Etiqueta);
        public const string Clave = nameof(Clave);
        public const string CódigoEnElModelo = nameof(CódigoEnElModelo);
        public const string PrecisiónLectura = nameof(PrecisiónLectura);
        public const string Tipo = nameof(Tipo);
        public const string ContainscBimFile = nameof(ContainscBimFile);
        #endregion

        #region Campos
        /// <summary>
        /// Key for Equals and GetHashCode, set by ObtenerOCalcularValorComparación. It is the file
        /// name when that name is unique in the document's model list, otherwise the absolute path.
        /// With no document it is the absolute path.
        /// </summary>
        public string ValorComparación { get; private set; }
        /// <summary>
        /// Native model that the query methods forward to, set by AsignarModeloBim or Recargar.
        /// While it is null, the forwarding methods throw, and PosiciónDeMemoria,
        /// GruposDeParámetros and TieneElementos fall back to null.
        /// </summary>
        private IModeloBim _modeloBim;
        /// <summary>
        /// Memory position set on this object itself. When it is null, PosiciónDeMemoria reads the
        /// native model's position instead.
        /// </summary>
        [JsonIgnore]
        private long? _posiciónDeMemoria;
        #endregion

        #region Propiedades
        /// <summary>
        /// Owning document, set by the constructor or filled in from JSON. Most setters and the
        /// path logic dereference it, so without a document only the null-checked path and
        /// comparison calculations work.
        /// </summary>
        [JsonProperty("Documento")]
        [Browsable(false)]
        public Documento Documento { get; private set; }

        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaDeArchivoTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaDeArchivoCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaDeArchivoDescripción")]
        [JsonIgnore]
        [Browsable(true)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string RutaDeArchivo
        {
            get
            {
                // The document folder is only needed when the stored path is relative and the
                // document has a path of its own; otherwise the stored path is returned as is.
                if (_rutaEsAbsoluta || Documento?.RutaDeDocumento == null)
                    return _ruta;

                // Example: a document at C:\obra\presupuesto.x and a stored relative path of
                // ifc\casa.ifc give C:\obra\ifc\casa.ifc.
                var directorioDelDocumento = new FileInfo(Documento.RutaDeDocumento).Directory.FullName;

                return Path.Combine(directorioDelDocumento, _ruta);
            }
            set
            {
                // The comparison is made against the absolute form, so passing the same location
                // again changes nothing and raises no event, whether it was stored relative or
                // absolute.
                var rutaPrevia = ObtenerRutaAbsoluta();

                if (rutaPrevia == value)
                    return;

                var direcciónAnterior = rutaPrevia;
                // AsignarRutaRelativa builds a Uri from the value, so the value must be an
                // absolute path or URI. It also has to run before CalcularNombreDeArchivo, which
                // reads the _ruta and _rutaEsAbsoluta it sets.
                AsignarRutaRelativa(value);
                NombreDeArchivo = CalcularNombreDeArchivo();
                // The document is flagged as modified directly here; this setter does not go
                // through DeshacerRehacer.
                Documento.SeHaModificado = true;

                // The file name, extension and availability all derive from the path, so the views
                // are told to refresh all four together.
                NotificarAVistaCambioEnLaPropiedad(
                    nameof(RutaDeArchivo),
                    nameof(NombreDeArchivo),
                    nameof(ExtensiónDeArchivo),
                    nameof(EstáDisponible)
                );

                // The old value is the absolute path captured before the change, so listeners can
                // compare it with the new location as given by the caller.
                EventoDeModeloBimModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(RutaDeArchivo), typeof(Uri), direcciónAnterior, value));
            }
        }

        /// <summary>
        /// Path format read from older files. OnDeserializedMethod moves it into _ruta and
        /// _rutaEsAbsoluta and then sets it to null, so it is null after every load.
        /// </summary>
        [JsonProperty("uri")]
        [Obsolete("Desde versión 23.35.0 Usar 'Ruta'")]
        private Uri _uri;

        /// <summary>
        /// Stored path. It is relative to the document's folder when _rutaEsAbsoluta is false and
        /// the document has a path, and is used as given otherwise. It is read through
        /// ObtenerRutaAbsoluta, the RutaDeArchivo getter and CalcularNombreDeArchivo.
        /// </summary>
        [JsonProperty("ruta")]
        private string _ruta;

        /// <summary>
        /// False does not always mean the path is relative. When the document has no path yet,
        /// AsignarRutaRelativa keeps a local file's full path with this flag false. Once the
        /// document gains a folder, Path.Combine returns that rooted path unchanged, because a
        /// rooted second argument replaces the first.
        /// </summary>
        [JsonProperty("esAbsoluta")]
        private bool _rutaEsAbsoluta;

        /// <summary>
        /// Cached value, recomputed only by the path setter, the constructor and
        /// OnDeserializedMethod rather than on each read. It feeds ExtensiónDeArchivo, ToString,
        /// ValorComparación and the undo messages.
        /// </summary>
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_NombreDeArchivoTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_NombreDeArchivoDescripción")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_NombreDeArchivoCategoría")]
        [Browsable(true)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string NombreDeArchivo { get; private set; }


        /// <summary>
        /// Last dot-separated part of the file name in lower case: Casa.Final.IFC gives "ifc", and
        /// a name without a dot is returned whole in lower case.
        /// </summary>
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TipoDeArchivoTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TipoDeArchivoDescripción")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TipoDeArchivoCategoría")]
        [Browsable(true)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string ExtensiónDeArchivo => NombreDeArchivo.Split('.').Last().ToLower();


        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáDisponibleTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáDisponibleCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáDisponibleDescripción")]
        [Browsable(true)]
        [JsonIgnore]
        public bool EstáDisponible
        {
            get
            {
                // Availability is judged from the absolute path. An empty path reads as
                // unavailable; for any other path the answer comes from the ComprobarUri
                // extension, called with true.
                string rutaAbsoluta = ObtenerRutaAbsoluta();

                if (string.IsNullOrEmpty(rutaAbsoluta))
                    return false;

                Uri uri = new Uri(rutaAbsoluta);

                if (uri == null)
                    return false;

                return uri.ComprobarUri(true);
            }
        }


        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáOcultoCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáOcultoDescripción")]
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáOcultoTexto")]
        [Browsable(true)]
        [JsonIgnore]
        public bool EstáOculto
        {
            get
            {
                // The hidden state is not stored on this object. The native model's root element
                // is looked up in the document's element store by its identifier and this model,
                // and the model counts as hidden if any returned entry is hidden. No native model,
                // no root element or a failed lookup all read as false.
                var modeloNativo = ObtenerModeloNativo();
                if (modeloNativo != null)
                {
                    var elementoBimRaíz = modeloNativo.ElementoBimRaíz;

                    if (elementoBimRaíz != null &&
                        Documento.AlmacénDeElementosBim.ObtenerElementos(elementoBimRaíz.Identificador, this, out var elementoRaíz))
                        return elementoRaíz.Any(e => e.EstáOculto);
                }

                return false;
            }
            set
            {
                // Hiding and showing go through the document's selection with the second argument
                // true. The views are notified and the selection states regenerated afterwards.
                // The getter then reads the result back from the element store, not from a field.
                if (value)
                    Documento.AlmacénDeElementosBim.Selección.OcultarModelo(this, true);
                else
                    Documento.AlmacénDeElementosBim.Selección.AnularOcultaciónDeModelo(this, true);

                NotificarAVistaCambioEnLaPropiedad(
                    nameof(EstáOculto)
                );

                Documento.AlmacénDeElementosBim.Selección.ForzarRegeneraciónDeEstados();
            }
        }


        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáAisladoTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáAisladoCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáAisladoDescripción")]
        [Browsable(true)]
        [JsonIgnore]
        public bool EstáAislado
        {
            get
            {
                // Same lookup as EstáOculto, testing the isolation flag of the root entries
                // instead.
                var modeloNativo = ObtenerModeloNativo();
                if (modeloNativo != null)
                {
                    var elementoBimRaíz = modeloNativo.ElementoBimRaíz;

                    if (elementoBimRaíz != null &&
                        Documento.AlmacénDeElementosBim.ObtenerElementos(elementoBimRaíz.Identificador, this, out var elementoRaíz))
                        return elementoRaíz.Any(e => e.EstáAislado);
                }

                return false;
            }
            set
            {
                // Mirrors the EstáOculto setter, using the selection's isolate and un-isolate
                // calls.
                if (value)
                    Documento.AlmacénDeElementosBim.Selección.AislarModelo(this, true);
                else
                    Documento.AlmacénDeElementosBim.Selección.AnularAislamientoDeModelo(this, true);


                NotificarAVistaCambioEnLaPropiedad(
                    nameof(EstáAislado)
                );

                Documento.AlmacénDeElementosBim.Selección.ForzarRegeneraciónDeEstados();
            }
        }


        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáCongeladoTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáCongeladoCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáCongeladoDescripción")]
        [Browsable(true)]
        [JsonIgnore]
        public bool EstáCongelado
        {
            get
            {
                // Same lookup as EstáOculto, testing the frozen flag of the root entries.
                var modeloNativo = ObtenerModeloNativo();
                if (modeloNativo != null)
                {
                    var elementoBimRaíz = modeloNativo.ElementoBimRaíz;

                    if (elementoBimRaíz != null &&
                        Documento.AlmacénDeElementosBim.ObtenerElementos(elementoBimRaíz.Identificador, this, out var elementoRaíz))
                        return elementoRaíz.Any(e => e.EstáCongelado);
                }

                return false;
            }
            set
            {
                // Mirrors the EstáOculto setter, using the selection's freeze and unfreeze calls.
                if (value)
                    Documento.AlmacénDeElementosBim.Selección.CongelarModelo(this, true);
                else
                    Documento.AlmacénDeElementosBim.Selección.DescongelarModelo(this, true);


                NotificarAVistaCambioEnLaPropiedad(
                    nameof(EstáCongelado)
                );

                Documento.AlmacénDeElementosBim.Selección.ForzarRegeneraciónDeEstados();
            }
        }

        /// <summary>
        /// Kept only in memory and excluded from JSON, so every loaded model starts unlocked.
        /// </summary>
        [JsonIgnore]
        private bool _estáBloqueado;
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáBloqueadoTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáBloqueadoCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáBloqueadoDescripción")]
        [Browsable(true)]
        [JsonIgnore]
        public bool EstáBloqueado
        {
            get => _estáBloqueado;
            set
            {
                // Side effects run only on an actual change. The selection states are regenerated
                // first; the model is then referenced in the selection when locked and
                // dereferenced when unlocked. CargadoComoReferencia makes the same two selection
                // calls, so both flags act on the same selection state.
                if (value != _estáBloqueado)
                {
                    _estáBloqueado = value;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(EstáBloqueado)
                    );

                    Documento.AlmacénDeElementosBim.Selección.ForzarRegeneraciónDeEstados();

                    if (_estáBloqueado)
                        Documento.AlmacénDeElementosBim.Selección.ReferenciarModelo(this, true);
                    else
                        Documento.AlmacénDeElementosBim.Selección.DesreferenciarModelo(this, true);
                }
            }
        }

        [JsonProperty("cargadoComoReferencia")]
        private bool _cargadoComoReferencia;
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CargarComoReferenciaTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CargarComoReferenciaCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CargarComoReferenciaDescripción")]
        [Browsable(true)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public bool CargadoComoReferencia
        {
            get => _cargadoComoReferencia;
            set
            {
                if (_cargadoComoReferencia != value)
                {
                    var cambioPrevio = _cargadoComoReferencia;
                    // The undo entry is recorded while the field still holds the old value, so
                    // anything PropiedadModificada reads through the lambda now is the previous
                    // state. The message resource is chosen by the new value.
                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => CargadoComoReferencia,
                        value ? Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_CargarComoReferenciaActivado : Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_CargarComoReferenciaDesactivado
                    );

                    _cargadoComoReferencia = value;

                    // The document reloads the model only after the field is assigned, so the
                    // reload sees the new flag. The selection is then brought in line with it.
                    Documento.RecargarModeloBim(this);

                    if (_cargadoComoReferencia)
                        Documento.AlmacénDeElementosBim.Selección.ReferenciarModelo(this, true);
                    else
                        Documento.AlmacénDeElementosBim.Selección.DesreferenciarModelo(this, true);

                    Documento.SeHaModificado = true;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(CargadoComoReferencia)
                    );

                    EventoDeModeloBimModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(CargadoComoReferencia), typeof(bool), cambioPrevio, value));
                }
            }
        }

        /// <summary>
        /// Lifecycle state, kept in memory only. It starts as Creado and changes only through
        /// CambiarEstado.
        /// </summary>
        [JsonIgnore]
        private EstadoDeModeloBim _estado = EstadoDeModeloBim.Creado;
        [JsonIgnore]
        public EstadoDeModeloBim Estado
        {
            get => _estado;
            private set
            {
                if (value != _estado)
                {
                    _estado = value;
                }
            }
        }

        [JsonProperty("nombreDeParámetroDeComentarioDeEjemplar")]
        private string _nombreDeParámetroDeComentarioDeEjemplar = string.Empty;
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeEjemplarTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeEjemplarCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeEjemplarDescripción")]
        [Browsable(true)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string NombreDeParámetroDeComentarioDeEjemplar
        {
            get => _nombreDeParámetroDeComentarioDeEjemplar;
            set
            {
                // This pattern is shared by the parameter-name, price-bank, multiplier, hole,
                // translation and rotation setters. Each skips an unchanged value, records undo
                // with a message built from NombreDeArchivo and the new value, assigns, notifies
                // and raises the event. None of them sets Documento.SeHaModificado.
                if (_nombreDeParámetroDeComentarioDeEjemplar != value)
                {
                    // The old value is kept here because the field is overwritten before the event
                    // that reports it is raised.
                    var cambioPrevio = _nombreDeParámetroDeComentarioDeEjemplar;
                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => NombreDeParámetroDeComentarioDeEjemplar,
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_ComentarioDeEjemplarCambiado, NombreDeArchivo, value)
                    );

                    _nombreDeParámetroDeComentarioDeEjemplar = value;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(NombreDeParámetroDeComentarioDeEjemplar)
                    );

                    EventoDeModeloBimModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(NombreDeParámetroDeComentarioDeEjemplar), typeof(string), cambioPrevio, value));
                }
            }
        }

        [JsonProperty("nombreDeParámetroDeComentarioDeTipo")]
        private string _nombreDeParámetroDeComentarioDeTipo = string.Empty;
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeTipoTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeTipoCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeTipoDescripción")]
        [Browsable(true)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string NombreDeParámetroDeComentarioDeTipo
        {
            get => _nombreDeParámetroDeComentarioDeTipo;
            set
            {
                if (_nombreDeParámetroDeComentarioDeTipo != value)
                {
                    var cambioPrevio = _nombreDeParámetroDeComentarioDeTipo;
                    // The undo message puts the file name in the first slot and the new parameter
                    // name in the second, so clearing the name leaves the second slot empty.
                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => NombreDeParámetroDeComentarioDeTipo,
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_ComentarioDeTipoCambiado, NombreDeArchivo, value)
                    );

                    _nombreDeParámetroDeComentarioDeTipo = value;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(NombreDeParámetroDeComentarioDeTipo)
                    );

                    EventoDeModeloBimModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(NombreDeParámetroDeComentarioDeTipo), typeof(string), cambioPrevio, value));
                }
            }
        }

        [JsonProperty("nombreDeParámetroDeFase")]
        private string _nombreDeParámetroDeFase = string.Empty;
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_FaseTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_FaseCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_FaseDescripción")]
        [Browsable(true)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string NombreDeParámetroDeFase
        {
            get => _nombreDeParámetroDeFase;
            set
            {
                if (_nombreDeParámetroDeFase != value)
                {
                    var cambioPrevio = _nombreDeParámetroDeFase;
                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => NombreDeParámetroDeFase,
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_FaseCambiado, NombreDeArchivo, value)
                    );

                    _nombreDeParámetroDeFase = value;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(NombreDeParámetroDeFase)
                    );

                    EventoDeModeloBimModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(NombreDeParámetroDeFase), typeof(string), cambioPrevio, value));
                }
            }
        }

        [JsonProperty("nombreDeParámetroDeOpciónDeDiseño")]
        private string _nombreDeParámetroDeOpciónDeDiseño = string.Empty;
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_OpciónDeDiseñoTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_OpciónDeDiseñoCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_OpciónDeDiseñoDescripción")]
        [Browsable(true)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string NombreDeParámetroDeOpciónDeDiseño
        {
            get => _nombreDeParámetroDeOpciónDeDiseño;
            set
            {
                if (_nombreDeParámetroDeOpciónDeDiseño != value)
                {
                    var cambioPrevio = _nombreDeParámetroDeOpciónDeDiseño;
                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => NombreDeParámetroDeOpciónDeDiseño,
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_OpciónDeDiseñoCambiado, NombreDeArchivo, value)
                    );

                    _nombreDeParámetroDeOpciónDeDiseño = value;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(NombreDeParámetroDeOpciónDeDiseño)
                    );

                    EventoDeModeloBimModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(NombreDeParámetroDeOpciónDeDiseño), typeof(string), cambioPrevio, value));
                }
            }
        }

        [JsonProperty("nombreDeParámetroDeUnidadRegistral")]
        private string _nombreDeParámetroDeUnidadRegistral = string.Empty;
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_UnidadRegistralTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_UnidadRegistralCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_UnidadRegistralDescripción")]
        [Browsable(true)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string NombreDeParámetroDeUnidadRegistral
        {
            get => _nombreDeParámetroDeUnidadRegistral;
            set
            {
                if (_nombreDeParámetroDeUnidadRegistral != value)
                {
                    var cambioPrevio = _nombreDeParámetroDeUnidadRegistral;
                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => NombreDeParámetroDeUnidadRegistral,
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_UnidadRegistralCambiado, NombreDeArchivo, value)
                    );

                    _nombreDeParámetroDeUnidadRegistral = value;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(NombreDeParámetroDeUnidadRegistral)
                    );

                    EventoDeModeloBimModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(NombreDeParámetroDeUnidadRegistral), typeof(string), cambioPrevio, value));
                }
            }
        }


        [JsonProperty("sobreescribirMedicionesAutomáticasCongeladas")]
        private bool _sobreescribirMedicionesAutomáticasCongeladas = false;
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_SobreescribirMedicionesCongeladasTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_SobreescribirMedicionesCongeladasDescripción")]
        [JsonIgnore]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_SobreescribirMedicionesCongeladasCategoría")]
        [Browsable(true)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public bool SobreescribirMedicionesAutomáticasCongeladas
        {
            get => _sobreescribirMedicionesAutomáticasCongeladas;
            set
            {
                if (value != _sobreescribirMedicionesAutomáticasCongeladas)
                {
                    var cambioPrevio = _sobreescribirMedicionesAutomáticasCongeladas;
                    // Unlike the other setters, this undo message takes only the file name, not
                    // the new value.
                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => SobreescribirMedicionesAutomáticasCongeladas,
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_SobreescribirCongeladasCambiado, NombreDeArchivo)
                    );

                    _sobreescribirMedicionesAutomáticasCongeladas = value;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(SobreescribirMedicionesAutomáticasCongeladas)
                    );

                    EventoDeModeloBimModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(SobreescribirMedicionesAutomáticasCongeladas), typeof(bool), cambioPrevio, value));
                }
            }
        }

        [JsonProperty("utilizarRutaDeCapítulos")]
        private bool _utilizarRutaDeCapítulos = false;
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public bool UtilizarRutaDeCapítulos
        {
            get => _utilizarRutaDeCapítulos;
            set
            {
                if (value != _utilizarRutaDeCapítulos)
                {
                    // ComenzarLote opens an undo batch so that this change and any cascaded change
                    // to UtilizarRutaDeBancoDePrecios are undone together. Each setter calls
                    // FinalizarLote only if its own ComenzarLote returned true.
                    bool lotePrevio = Documento.DeshacerRehacer.ComenzarLote(
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_UtilizarRutaDeCapítulosCambiada, NombreDeArchivo, value)
                    );

                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => UtilizarRutaDeCapítulos,
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_UtilizarRutaDeCapítulosCambiada, NombreDeArchivo, value)
                    );

                    _utilizarRutaDeCapítulos = value;
                    // The two route flags exclude each other. Trace with the bank flag true:
                    // setting this flag to true stores true, then sets the bank flag to false.
                    // That inner setter leaves this flag alone because it is storing false, so the
                    // cascade stops after one step.
                    if (_utilizarRutaDeCapítulos)
                        UtilizarRutaDeBancoDePrecios = false;

                    Documento.SeHaModificado = true;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(UtilizarRutaDeCapítulos)
                    );

                    // This flag raises no EventoDeModeloBimModificado. The batch is closed last,
                    // after the cascade and the notification.
                    if (lotePrevio)
                        Documento.DeshacerRehacer.FinalizarLote();
                }
            }
        }

        [JsonProperty("utilizarRutaDeBancoDePrecios")]
        private bool _utilizarRutaDeBancoDePrecios = false;
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public bool UtilizarRutaDeBancoDePrecios
        {
            get => _utilizarRutaDeBancoDePrecios;
            set
            {
                if (value != _utilizarRutaDeBancoDePrecios)
                {
                    bool lotePrevio = Documento.DeshacerRehacer.ComenzarLote(
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_UtilizarRutaDeBancoDePreciosCambiada, NombreDeArchivo, value)
                    );

                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => UtilizarRutaDeBancoDePrecios,
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_UtilizarRutaDeBancoDePreciosCambiada, NombreDeArchivo, value)
                    );

                    _utilizarRutaDeBancoDePrecios = value;

                    // Mirror of the cascade in UtilizarRutaDeCapítulos: turning this on turns the
                    // chapter route off within the same batch.
                    if (_utilizarRutaDeBancoDePrecios)
                        UtilizarRutaDeCapítulos = false;

                    Documento.SeHaModificado = true;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(UtilizarRutaDeBancoDePrecios)
                    );

                    if (lotePrevio)
                        Documento.DeshacerRehacer.FinalizarLote();
                }
            }
        }

        /// <summary>
        /// Null by default. A null or empty value makes
        /// ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente ask the document instead.
        /// </summary>
        [JsonProperty("rutaDeBancoDePrecios")]
        private string _rutaDeBancoDePrecios = null;
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaBancoDePreciosTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaBancoDePreciosCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaBancoDePreciosDescripción")]
        [Browsable(true)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string RutaDeBancoDePrecios
        {
            get => _rutaDeBancoDePrecios;
            set
            {
                if (value != _rutaDeBancoDePrecios)
                {
                    var cambioPrevio = _rutaDeBancoDePrecios;
                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => RutaDeBancoDePrecios,
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_RutaDeBancoDePreciosCambiada, NombreDeArchivo, value)
                    );

                    _rutaDeBancoDePrecios = value;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(RutaDeBancoDePrecios)
                    );

                    EventoDeModeloBimModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(RutaDeBancoDePrecios), typeof(string), cambioPrevio, value));
                }
            }
        }
        /// <summary>
        /// The document is the next link in the chain walked by
        /// ObtenerÚltimoAncestroConPropiedadActivada, and the fallback for the price-bank path.
        /// </summary>
        public IRutaDeBancoDePrecios AncestroParaRutaDeBancoDePrecios => Documento;

        /// <summary>
        /// Starts at 1 in the field initializer and in both constructors. Clonar does not copy it,
        /// so a clone starts at 1 again.
        /// </summary>
        [JsonProperty("multiplicador")]
        private decimal _multiplicador = 1;
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_MultiplicadorTexto")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_MultiplicadorCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_MultiplicadorDescripción")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal Multiplicador
        {
            get => _multiplicador;
            set
            {
                if (value != _multiplicador)
                {
                    var cambioPrevio = _multiplicador;
                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => Multiplicador,
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_MultiplicadorCambiado, NombreDeArchivo, value)
                    );

                    _multiplicador = value;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(Multiplicador)
                    );

                    EventoDeModeloBimModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Multiplicador), typeof(decimal), cambioPrevio, value));
                }
            }
        }

        [JsonProperty("invertirAnchuraYAlturaEnHuecos")]
        private bool _invertirAnchuraYAlturaEnHuecos = false;
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_InvertirAnchuraYAlturaEnHuecosTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_InvertirAnchuraYAlturaEnHuecosDescripción")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_InvertirAnchuraYAlturaEnHuecosCategoría")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public bool InvertirAnchuraYAlturaEnHuecos
        {
            get => _invertirAnchuraYAlturaEnHuecos;
            set
            {
                if (value != _invertirAnchuraYAlturaEnHuecos)
                {
                    var cambioPrevio = _invertirAnchuraYAlturaEnHuecos;
                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => InvertirAnchuraYAlturaEnHuecos,
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_InversorHuecosCambiado, NombreDeArchivo, value)
                    );

                    _invertirAnchuraYAlturaEnHuecos = value;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(InvertirAnchuraYAlturaEnHuecos)
                    );

                    // The new value passed to the event is read back from the field after
                    // assignment, so it equals value.
                    EventoDeModeloBimModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(InvertirAnchuraYAlturaEnHuecos), typeof(bool), cambioPrevio, _invertirAnchuraYAlturaEnHuecos));
                }
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public long? PosiciónDeMemoria
        {
            // A value set on this object overrides the native model's. Setting null, as
            // CambiarEstado does for EliminadoDelVisualizador, makes reads fall back to the native
            // model's position. With neither present the result is null.
            get => _posiciónDeMemoria ?? _modeloBim?.PosiciónDeMemoria;
            set => _posiciónDeMemoria = value;
        }
        /// <summary>
        /// Null while no native model is attached; otherwise the native model supplies the groups
        /// on each read.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public ICollection<IGrupoDeParámetroBim> GruposDeParámetros => _modeloBim?.ObtenerGruposDeParámetros();

        /// <summary>
        /// The viewer centre coordinates are not persisted and have no undo, notification or event.
        /// They change only through AsignarCentroVisualizador.
        /// </summary>
        private decimal _centroX = 0;
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroXTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroXDescripción")]
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_GeorreferenciaciónCategoría")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal CentroX
        {
            get => _centroX;
            private set
            {
                _centroX = value;
            }
        }

        private decimal _centroY = 0;
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroYTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroYDescripción")]
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_GeorreferenciaciónCategoría")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal CentroY
        {
            get => _centroY;
            private set
            {
                _centroY = value;
            }
        }

        private decimal _centroZ = 0;
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroZTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroZDescripción")]
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_GeorreferenciaciónCategoría")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal CentroZ
        {
            get => _centroZ;
            private set
            {
                _centroZ = value;
            }
        }

        [JsonProperty("traslaciónX")]
        private decimal _traslaciónX = 0;
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónXTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónXDescripción")]
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_GeorreferenciaciónCategoría")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal TraslaciónX
        {
            get => _traslaciónX;
            set
            {
                if (value != _traslaciónX)
                {
                    var cambioPrevio = _traslaciónX;
                    // The undo message formats the new value with "F" plus the document's
                    // DecimalesDeMagnitudes in the current culture: with 2 decimals, 1.5 becomes
                    // 1.50.
                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => TraslaciónX,
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_TraslaciónXCambiada, NombreDeArchivo, value.ToString(string.Format("F{0}", Documento.DatosGenerales.DecimalesDeMagnitudes)))
                    );

                    _traslaciónX = value;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(TraslaciónX)
                    );

                    EventoDeModeloBimModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(TraslaciónX), typeof(decimal), cambioPrevio, _traslaciónX));
                }
            }
        }

        [JsonProperty("traslaciónY")]
        private decimal _traslaciónY = 0;
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónYTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónYDescripción")]
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_GeorreferenciaciónCategoría")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal TraslaciónY
        {
            get => _traslaciónY;
            set
            {
                if (value != _traslaciónY)
                {
                    var cambioPrevio = _traslaciónY;
                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => TraslaciónY,
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_TraslaciónYCambiada, NombreDeArchivo, value.ToString(string.Format("F{0}", Documento.DatosGenerales.DecimalesDeMagnitudes)))
                    );

                    _traslaciónY = value;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(TraslaciónY)
                    );

                    EventoDeModeloBimModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(TraslaciónY), typeof(decimal), cambioPrevio, _traslaciónY));
                }
            }
        }

        [JsonProperty("traslaciónZ")]
        private decimal _traslaciónZ = 0;
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónZTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónZDescripción")]
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_GeorreferenciaciónCategoría")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal TraslaciónZ
        {
            get => _traslaciónZ;
            set
            {
                if (value != _traslaciónZ)
                {
                    var cambioPrevio = _traslaciónZ;
                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => TraslaciónZ,
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_TraslaciónZCambiada, NombreDeArchivo, value.ToString(string.Format("F{0}", Documento.DatosGenerales.DecimalesDeMagnitudes)))
                    );

                    _traslaciónZ = value;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(TraslaciónZ)
                    );

                    EventoDeModeloBimModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(TraslaciónZ), typeof(decimal), cambioPrevio, _traslaciónZ));
                }
            }
        }

        [JsonProperty("rotación")]
        private decimal _rotación = 0;
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RotaciónTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RotaciónDescripción")]
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_MetadatosDeModeloBim_GeorreferenciaciónCategoría")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal Rotación
        {
            get => _rotación;
            set
            {
                if (value != _rotación)
                {
                    var cambioPrevio = _rotación;
                    // Formatted like the translations; the stored decimal itself is not rounded,
                    // only its text in the undo message.
                    Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => Rotación,
                        string.Format(Resources.MAMBAlibrary_Mementor_MetadatosDeModeloBim_RotaciónCambiada, NombreDeArchivo, value.ToString(string.Format("F{0}", Documento.DatosGenerales.DecimalesDeMagnitudes)))
                    );

                    _rotación = value;

                    NotificarAVistaCambioEnLaPropiedad(
                        nameof(Rotación)
                    );

                    EventoDeModeloBimModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Rotación), typeof(decimal), cambioPrevio, _rotación));
                }
            }
        }
        #endregion Propiedades

        #region Constructores
        /// <summary>
        /// Used by Json.NET. It sets only defaults and leaves Documento, _ruta and NombreDeArchivo
        /// to be filled from the JSON and completed by OnDeserializedMethod before the object is
        /// used.
        /// </summary>
        [JsonConstructor]
        public MetadatosDeModeloBim()
        {
            _cargadoComoReferencia = false;
            _nombreDeParámetroDeComentarioDeEjemplar = string.Empty;
            _nombreDeParámetroDeComentarioDeTipo = string.Empty;
            _nombreDeParámetroDeFase = string.Empty;
            _nombreDeParámetroDeOpciónDeDiseño = string.Empty;
            _nombreDeParámetroDeUnidadRegistral = string.Empty;
            _sobreescribirMedicionesAutomáticasCongeladas = false;
            _rutaDeBancoDePrecios = null;
            _multiplicador = 1;
            _estado = EstadoDeModeloBim.Creado;
        }

        public MetadatosDeModeloBim(Documento documento, string ruta, bool cargadoComoReferencia, string nombreDeParámetroDeComentarioDeEjemplar = "", string nombreDeParámetroDeComentarioDeTipo = "", string nombreDeParámetroDeFase = "", string nombreDeParámetroDeOpciónDeDiseño = "", string nombreDeParámetroDeUnidadRegistral = "", string rutaDeBancoDePrecios = null)
        {
            Documento = documento;
            _cargadoComoReferencia = cargadoComoReferencia;
            _nombreDeParámetroDeComentarioDeEjemplar = nombreDeParámetroDeComentarioDeEjemplar;
            _nombreDeParámetroDeComentarioDeTipo = nombreDeParámetroDeComentarioDeTipo;
            _nombreDeParámetroDeFase = nombreDeParámetroDeFase;
            _nombreDeParámetroDeOpciónDeDiseño = nombreDeParámetroDeOpciónDeDiseño;
            _nombreDeParámetroDeUnidadRegistral = nombreDeParámetroDeUnidadRegistral;
            _sobreescribirMedicionesAutomáticasCongeladas = false;
            _rutaDeBancoDePrecios = rutaDeBancoDePrecios;
            _multiplicador = 1;
            _estado = EstadoDeModeloBim.Creado;

            // Order matters: Documento is assigned first because AsignarRutaRelativa needs the
            // document's folder. NombreDeArchivo must be computed before
            // ObtenerOCalcularValorComparación reads it.
            AsignarRutaRelativa(ruta);
            NombreDeArchivo = CalcularNombreDeArchivo();
            ObtenerOCalcularValorComparación();
            // The subscription keeps ValorComparación current as models are added to or removed
            // from the document. documento must not be null, since its ModelosBim is read here
            // unconditionally.
            if (Documento.ModelosBim != null)
                Documento.ModelosBim.CollectionChanged += OnDocumentoModelosBimChanged;
        }
        #endregion Constructores

        #region Static

        #region Campos
        /// <summary>
        /// Shared by all instances; used by the static IFC unit reader to record exceptions.
        /// </summary>
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        #endregion Campos

        #region Métodos
        #region Privados
        /// <summary>
        /// Any change to the document's model list can turn a unique file name into a duplicate or
        /// back again, so the comparison value is recomputed. This includes this model being added
        /// to the list.
        /// </summary>
        private void OnDocumentoModelosBimChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            ObtenerOCalcularValorComparación();
        }

        private string CalcularNombreDeArchivo()
        {
            // A relative path in an unsaved document is split on the directory separator, so
            // ifc\casa.ifc gives casa.ifc. Otherwise the absolute form is parsed as a Uri: a local
            // file yields its FileInfo name, a web address its last URI segment, and an empty path
            // an empty name.
            if (!_rutaEsAbsoluta)
            {
                if (Documento?.RutaDeDocumento == null)
                    return _ruta.Split(Path.DirectorySeparatorChar).LastOrDefault();
            }

            var rutaAbsoluta = ObtenerRutaAbsoluta();
            if (string.IsNullOrEmpty(rutaAbsoluta))
                return string.Empty;

            var uri = new Uri(rutaAbsoluta);
            return uri.IsFile ? new FileInfo(ObtenerRutaAbsoluta()).Name : uri.Segments.Last();
        }

        private void ObtenerOCalcularValorComparación()
        {
            if (Documento == null)
            {
                ValorComparación = ObtenerRutaAbsoluta();
                return;
            }

            // The lambda parameter named Documento is a model from the list, not the owning
            // document. The count includes this model once it is in the list.
            var documentos = Documento.ModelosBim?.Where(Documento => NombreDeArchivo.Equals(Documento.NombreDeArchivo));
            // A document without a model list is treated as having no duplicates, so the file name
            // is used.
            if (documentos == null)
                documentos = new List<MetadatosDeModeloBim>();

            // Example: casa.ifc linked from both C:\a and C:\b gives a count of 2, so each model
            // uses its absolute path. A single casa.ifc uses the name alone.
            ValorComparación = documentos.Count() > 1 ? ObtenerRutaAbsoluta() : NombreDeArchivo;
        }

        private void AsignarRutaRelativa(string dirección)
        {
            // Only absolute paths and URIs are accepted; a relative string makes the Uri
            // constructor throw.
            var direccionAbsoluta = new Uri(dirección);
            if (direccionAbsoluta.IsFile)
            {
                var directorioDelNuevoArchivo = new FileInfo(dirección).Directory.FullName;

                // Without a document path there is no folder to be relative to, so the full path
                // is stored as given.
                if (String.IsNullOrEmpty(Documento?.RutaDeDocumento))
                {
                    _rutaEsAbsoluta = false;
                    _ruta = dirección;
                    return;
                }

                var directorioDelDocumento = new FileInfo(Documento.RutaDeDocumento).Directory.FullName;

                // Si el modelo se encuentra en el mismo directorio o en un directorio anidado, sólo se
                // guarda la ruta relativa. De lo contrario, es necesaria la ruta absoluta.
                _rutaEsAbsoluta = !directorioDelNuevoArchivo.StartsWith(directorioDelDocumento) || direccionAbsoluta.Segments.Length <= 3;
                // Example: with document folder C:\obra, the model C:\obra\ifc\casa.ifc is stored
                // as ifc\casa.ifc. With the document at C:\p.x, the model C:\casa.ifc passes the
                // StartsWith test, but its URI has three segments ('/', 'C:/', 'casa.ifc'), so it
                // is kept absolute.
                _ruta = dirección.Replace(directorioDelDocumento + Path.DirectorySeparatorChar, string.Empty);
            }
            else
            {
                // Non-file addresses, such as web URIs, are stored unchanged and marked absolute.
                _rutaEsAbsoluta = true;
                _ruta = dirección;
            }
        }
        #endregion Privados

        #region Públicos
        /// <summary>
        /// If the position comes from this object's own field, a native model must also be
        /// attached, since _modeloBim is dereferenced without a check.
        /// </summary>
        public void Procesar(ITareaAsíncrona tareaDeProcesamientoDeModeloBim, ITareaAsíncrona tareaDeProcesamientoDeParámetrosBim)
        {
            // Processing only starts when a memory position is known.
            if (PosiciónDeMemoria != null)
                _modeloBim.Procesar(tareaDeProcesamientoDeModeloBim, tareaDeProcesamientoDeParámetrosBim, PosiciónDeMemoria.Value);
        }

        /// <summary>
        /// The clone is built from the absolute path, so with a different documentoAsociado the
        /// relative form is recalculated against that document's folder. Only the path, the
        /// reference flag, the parameter names and the price-bank path are copied. Multiplier,
        /// translations, rotation, route flags and override flags take their defaults, and no
        /// native model or memory position is carried over. The clone subscribes to its own
        /// document's model list.
        /// </summary>
        public MetadatosDeModeloBim Clonar(Documento documentoAsociado = null)
        {
            return new MetadatosDeModeloBim(
                documentoAsociado ?? Documento,
                ObtenerRutaAbsoluta(),
                CargadoComoReferencia,
                this.NombreDeParámetroDeComentarioDeEjemplar,
                this.NombreDeParámetroDeComentarioDeTipo,
                this.NombreDeParámetroDeFase,
                this.NombreDeParámetroDeOpciónDeDiseño,
                this.NombreDeParámetroDeUnidadRegistral,
                this.RutaDeBancoDePrecios);
        }

        /// <summary>
        /// Lists and views that show this object therefore display the cached file name.
        /// </summary>
        public override string ToString()
        {
            return NombreDeArchivo;
        }

        /// <summary>
        /// Completes what the JSON constructor leaves out: the migrated path, the file name, the
        /// comparison value and the subscription. Documento must have been read from the JSON,
        /// because its ModelosBim is dereferenced here.
        /// </summary>
        [OnDeserialized()]
        private void OnDeserializedMethod(StreamingContext context)
        {
            // Migrar datos de versiones anteriores a 23.35.0
#pragma warning disable CS0618 // El tipo o el miembro están obsoletos
            if (_uri != null)
            {
                // An old relative Uri becomes a relative _ruta and an absolute one an absolute
                // path. The text is kept exactly as it was written.
                _rutaEsAbsoluta = _uri.IsAbsoluteUri;
                _ruta = _uri.OriginalString;
                _uri = null;
            }
#pragma warning restore CS0618 // El tipo o el miembro están obsoletos

            // Recomputed here because NombreDeArchivo is excluded from JSON and depends on the
            // path just restored.
            NombreDeArchivo = CalcularNombreDeArchivo();
            ObtenerOCalcularValorComparación();
            if (Documento.ModelosBim != null)
                Documento.ModelosBim.CollectionChanged += OnDocumentoModelosBimChanged;
        }

        /// <summary>
        /// Never returns null: a missing _ruta gives an empty string, which EstáDisponible and
        /// CalcularNombreDeArchivo test for. Otherwise it resolves the path like the RutaDeArchivo
        /// getter.
        /// </summary>
        public string ObtenerRutaAbsoluta()
        {
            if (_rutaEsAbsoluta || Documento?.RutaDeDocumento == null || _ruta == null)
                return _ruta ?? String.Empty;

            return Path.Combine(new FileInfo(Documento.RutaDeDocumento).Directory.FullName, _ruta);
        }

        public IRutaDeBancoDePrecios ObtenerÚltimoAncestroConPropiedadActivada(string nombreDePropiedad, object valor)
        {
            // Builds the chain from this model outward through AncestroParaRutaDeBancoDePrecios
            // until an ancestor returns null.
            var ancestros = new List<IRutaDeBancoDePrecios>();
            IRutaDeBancoDePrecios ancestro = this;

            do
            {
                ancestros.Add(ancestro);
                ancestro = ancestro.AncestroParaRutaDeBancoDePrecios;
            } while (ancestro != null);

            // The chain is checked from its far end back toward this object, so the outermost
            // match wins. Example: if the document and this model both hold true in a bool
            // property of the given name, the document is returned. If nothing matches, the result
            // is null.
            for (int i = ancestros.Count - 1; i >= 0; i--)
            {
                // The property must match by name and by the runtime type of valor. A boxed true
                // looks only for a bool property, and valor must not be null.
                var propiedad = ancestros[i].GetType().GetProperty(nombreDePropiedad, valor.GetType());
                if (propiedad != null && Object.Equals(propiedad.GetValue(ancestros[i]), valor))
                    return ancestros[i];
            }

            return null;
        }

        public string ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente(
            ElementoBim elementoBim = null)
        {
            // A non-empty path on this model takes precedence over anything set on the document.
            if (!string.IsNullOrEmpty(RutaDeBancoDePrecios))
                return RutaDeBancoDePrecios;

            // Otherwise the request goes up one level to the document, with no element passed.
            return AncestroParaRutaDeBancoDePrecios.ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente(null);
        }

        /// <summary>
        /// Reads the IFC file as plain text in two passes on one reader. The first pass finds the
        /// line matching Comunes.CadenaBuscada and decides the units from it. The second pass
        /// continues after that line to read three origin coordinates into x, y and z.
        /// </summary>
        public static bool ModeloIfcConUnidadesEnMetros(string rutaArchivoIfc, out float x, out float y, out float z)
        {
            // Defaults returned when the units line is missing or anything fails: not in meters,
            // with all three coordinates at zero.
            var enMetros = false;

            x = y = z = 0f;

            // Si el modelo está en un servidor web, hay que descargarlo localmente
            if (rutaArchivoIfc.ToLower().StartsWith(Comunes.http))
            {
                try
                {
                    var tarea = OperacionesWeb.DescargarArchivoYCopiarARutaTemporal(
                        new Uri(rutaArchivoIfc),
                        65536,
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ActualizarProgreso,
                        string.Format(
                            Resources.MAMBAlibrary_BarraDeEstado_MetadatosDeModeloBim_LeyendoArchivo,
                            rutaArchivoIfc));

                    // Result waits for the download, and any failure arrives as an exception
                    // caught below. The path then remains the web address, which the FileStream
                    // below cannot open as a local file, so that failure is logged too and the
                    // defaults are returned.
                    rutaArchivoIfc = tarea.Result;
                }
                catch (Exception err)
                {
                    _logger.Error(new LogEventInfo()
                    {
                        Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo,
                        (nameof(ModeloIfcConUnidadesEnMetros))),
                        Properties =
                        {
                            {Comunes.Excepción, err}
                        }
                    });
                }
            }

            try
            {
                // The file is opened read-only. A missing or locked file throws into the catch
                // below.
                using (FileStream reader = new FileStream(rutaArchivoIfc, FileMode.Open, FileAccess.Read))
                {
                    using (var textReader = new StreamReader(reader))
                    {
                        var contadorDeLíneasLeídas = 0;
                        string línea = null;

                        do
                        {
                            línea = textReader.ReadLine();
                            if (línea != null && Regex.IsMatch(línea, Comunes.CadenaBuscada))
                            {
                                // The units are decided on the first matching line only, and the
                                // pass stops there.
                                enMetros = Regex.IsMatch(línea, Comunes.MetrosVerdadero);
                                break;
                            }
                        } while (línea != null);

                        // If the first pass reached the end of the file, ReadLine returns null at
                        // once, this pass ends, and the coordinates stay zero.
                        do
                        {
                            línea = textReader.ReadLine();
                            if (línea != null && Regex.IsMatch(línea, Comunes.MAMBA_ExpresiónRegularOrigenDeModelo))
                            {
                                contadorDeLíneasLeídas++;

                                // Only matching lines are counted. The first ten lines that match
                                // the origin pattern are passed over and the eleventh is parsed,
                                // after which the pass ends whatever the outcome.
                                if (contadorDeLíneasLeídas > 10)
                                {
                                    // Takes the first parenthesised match, removes characters
                                    // matching Comunes.ExpresiónRegularCaracteresNoPermitidos and
                                    // splits on commas. Anything other than three parts ends the
                                    // pass and leaves the coordinates at zero.
                                    var valoresDeOrigen = Regex.Replace(Regex.Match(línea, Comunes.ExpresiónRegularValoresEntreParéntesis).Value, Comunes.ExpresiónRegularCaracteresNoPermitidos, string.Empty).Split(',');

                                    if (valoresDeOrigen.Length != 3)
                                        break;

                                    // Invariant culture makes a dot the decimal separator on any
                                    // locale, so "1.5", "2" and "-3" give 1.5, 2 and -3. Parsing
                                    // stops at the first failure. A failing TryParse sets its own
                                    // output to 0, values parsed before it remain, and later ones
                                    // stay at zero.
                                    if (!float.TryParse(valoresDeOrigen[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) ||
                                        !float.TryParse(valoresDeOrigen[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y) ||
                                        !float.TryParse(valoresDeOrigen[2], NumberStyles.Float, CultureInfo.InvariantCulture, out z))
                                    {
                                        break;
                                    }

                                    break;
                                }
                            }
                        } while (línea != null);
                    }
                }
            }
            catch (Exception err)
            {
                // The units flag keeps whatever the first pass found before the exception.
                _logger.Error(new LogEventInfo()
                {
                    Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo,
                    (nameof(ModeloIfcConUnidadesEnMetros))),
                    Properties =
                        {
                            {Comunes.Excepción, err}
                        }
                });
            }

            // Only the unit check is returned; the coordinates reach the caller through the out
            // parameters.
            return enMetros;
        }

        /// <summary>
        /// Replaces the native model reference without notification. An own memory position set
        /// earlier still takes precedence over the new model's.
        /// </summary>
        public void AsignarModeloBim(IModeloBim modeloBim)
        {
            _modeloBim = modeloBim;
        }

        public IModeloBim ObtenerModeloNativo()
        {
            return _modeloBim;
        }

        /// <summary>
        /// Vuelve a abrir el archivo del modelo con el motor IFC y le asigna un modelo nativo nuevo,
        /// listo para procesarse en la posición de memoria abierta. Devuelve null si el archivo no
        /// es un modelo IFC. Un modelo en un servidor web se abre desde su copia en la carpeta temporal, la que lee
        /// <see cref="BrivaTo.MAMBA.Ifc.Clases.Modelos.Ifc.ModeloIfc"/>, y se descarga allí si aún no está.
        /// </summary>
        public IModeloBim Recargar()
        {
            // The absolute path is kept for the new ModeloIfc, while a local copy is used for
            // opening.
            string rutaAbsoluta = ObtenerRutaAbsoluta();
            string rutaLocal;
            try
            {
                rutaLocal = rutaAbsoluta.ToLower().StartsWith(Comunes.http) ? OperacionesWeb.DescargarArchivoYCopiarARutaTemporal(new Uri(rutaAbsoluta), 65536, InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ActualizarProgreso, string.Format(Resources.MAMBAlibrary_BarraDeEstado_MetadatosDeModeloBim_LeyendoArchivo, rutaAbsoluta)).Result : rutaAbsoluta;
            }
            catch (AggregateException)
            {
                // A download that fails (the server does not have the file) leaves no model to
                // open, as a file the engine cannot open.
                return null;
            }
            // The IFC engine opens the local file and returns a memory position for the opened
            // model.
            long posiciónDeMemoria = IfcEngine.IfcEngine.OpenModel(rutaLocal);

            // A zero position is treated as failure. The memory position and native model then
            // keep their earlier values.
            if (posiciónDeMemoria == 0)
                return null;

            PosiciónDeMemoria = posiciónDeMemoria;
            // The position is stored before the new native model is attached. The model receives
            // the original absolute URI, not the local copy, and replaces any previous native
            // model.
            AsignarModeloBim(new BrivaTo.MAMBA.Ifc.Clases.Modelos.Ifc.ModeloIfc(new Uri(rutaAbsoluta), null));
            return _modeloBim;
        }

        /// <summary>
        /// Indica si el modelo tiene elementos, o null mientras su modelo nativo no se ha procesado.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool? TieneElementos => _modeloBim != null && _modeloBim.SeHaProcesadoElModelo ? _modeloBim.NúmeroDeElementos > 0 : null;

        public int CompareTo(object otroObjeto)
        {
            // A null or a non-model object gives 1, so this instance sorts after it.
            if (!(otroObjeto is MetadatosDeModeloBim otroModeloBim))
                return 1;
            // Models are ordered by absolute path using culture-sensitive String.CompareTo, not by
            // ValorComparación, so ordering and Equals use different keys.
            return this.ObtenerRutaAbsoluta().CompareTo(otroModeloBim.ObtenerRutaAbsoluta());
        }

        /// <summary>
        /// Each query method below forwards directly to the native model and throws if none is
        /// attached.
        /// </summary>
        public ICollection<IElementoBim> ObtenerElementos()
        {
            return _modeloBim.ObtenerElementos();
        }

        public bool ObtenerElemento(string identificadorDeElemento, out IList<IElementoBim> elemento)
        {
            return _modeloBim.ObtenerElementos(identificadorDeElemento, out elemento);
        }

        public ICollection<IElementoBim> ObtenerHuecos()
        {
            return _modeloBim.ObtenerHuecos();
        }

        /// <summary>
        /// The lookup by identifier goes through the same ObtenerElementos used by ObtenerElemento.
        /// The result depends only on the identifier, not on which kind of object was asked for.
        /// </summary>
        public bool ObtenerHuecos(string identificadorDeHueco, out IList<IElementoBim> huecos)
        {
            return _modeloBim.ObtenerElementos(identificadorDeHueco, out huecos);
        }

        public ICollection<IElementoBim> ObtenerNiveles()
        {
            return _modeloBim.ObtenerNiveles();
        }

        /// <summary>
        /// Same identifier lookup as ObtenerHuecos by identifier; the same holds for spaces and
        /// materials below.
        /// </summary>
        public bool ObtenerNiveles(string identificadorDeNivel, out IList<IElementoBim> niveles)
        {
            return _modeloBim.ObtenerElementos(identificadorDeNivel, out niveles);
        }

        public ICollection<IElementoBim> ObtenerEspacios()
        {
            return _modeloBim.ObtenerEspacios();
        }

        public bool ObtenerEspacio(string identificadorDeEspacio, out IList<IElementoBim> espacios)
        {
            return _modeloBim.ObtenerElementos(identificadorDeEspacio, out espacios);
        }

        public ICollection<IElementoBim> ObtenerMateriales()
        {
            return _modeloBim.ObtenerMateriales();
        }

        public bool ObtenerMaterial(string identificadorDeMaterial, out IList<IElementoBim> material)
        {
            return _modeloBim.ObtenerElementos(identificadorDeMaterial, out material);
        }

        public ICollection<ICategoríaBim> ObtenerCategorías()
        {
            return _modeloBim.ObtenerCategorías();
        }

        public ICategoríaBim ObtenerOAñadirCategoría(string nombreDeLaCategoría)
        {
            return _modeloBim.ObtenerOAñadirCategoría(nombreDeLaCategoría);
        }

        /// <summary>
        /// The new state is stored first, then only two states carry side effects; any other state
        /// is just recorded.
        /// </summary>
        public void CambiarEstado(EstadoDeModeloBim nuevoEstado)
        {
            Estado = nuevoEstado;

            if (Estado == EstadoDeModeloBim.Eliminado)
            {
                // The native model's database is deleted only while its BIM parameters have not
                // yet been processed.
                if (_modeloBim != null && false == _modeloBim.SeHanProcesadoLosParámetrosBim)
                    _modeloBim.EliminarBaseDeDatos();
            }
            else if(Estado == EstadoDeModeloBim.EliminadoDelVisualizador)
            {
                // Clearing the own position makes PosiciónDeMemoria fall back to the native
                // model's position, or null if none is attached.
                PosiciónDeMemoria = null;
            }
        }

        /// <summary>
        /// Only translation and rotation count; the multiplier and the viewer centre are ignored.
        /// Example: Rotación 90 with zero translations gives true, and all four at zero give false.
        /// </summary>
        public bool SeAplicaTransformación()
        {
            return (this.TraslaciónX != 0 || this.TraslaciónY != 0 || this.TraslaciónZ != 0 || this.Rotación != 0);
        }

        /// <summary>
        /// Sets the three centre values without undo, notification or event; they are not
        /// persisted.
        /// </summary>
        public void AsignarCentroVisualizador(decimal x, decimal y, decimal z)
        {
            this.CentroX = x;
            this.CentroY = y;
            this.CentroZ = z;
        }

        /// <summary>
        /// Compares the ValorComparación strings exactly. Two models named casa.ifc in different
        /// folders of one document each hold their absolute path, so they differ. Two models in one
        /// document with the same absolute path are equal.
        /// </summary>
        public bool Equals(MetadatosDeModeloBim otro)
        {
            return ValorComparación == otro.ValorComparación;
        }

        public override int GetHashCode()
        {
            // Uses the same key as Equals, so equal instances produce the same hash.
            return ValorComparación.GetHashCode();
        }
        #endregion Públicos
        #endregion Métodos
        #endregion Static
    }
}
