/*
 * Models one technical-information entry of a document, tied to a DatosGenerales object whose
 * Documento holds the undo/redo history, the modified flag and the refresh controller. Each
 * editable setter does the same steps in order: it checks the new value, registers the change with
 * DeshacerRehacer while the old value is still in place, assigns the backing field, sets
 * SeHaModificado and notifies the views. The code is cleaned and must be unique among
 * DatosGenerales.InformacionesTécnicas, and so must the name. Changing the unit of measure or the
 * recursive flag also refreshes views outside this object. DatosGenerales and its Documento must
 * be set before any setter runs, since every accepted change goes through them.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Representa una Información Técnica en MAMBA.
    /// </summary>
    [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_NombreDeClaseTexto))]
    public class InformaciónTécnica : NotificaciónAVistas
    {
        #region EVENTOS

        /// <summary>
        /// Evento ejecutado cuando cambia el código de la Información Técnica.
        /// </summary>
        public event EventoDeObjetoModificado? EventoDeCódigoCambiado;

        #endregion EVENTOS

        #region PROPIEDADES

        /// <summary>
        /// Obtiene los Datos Generales de Documento de la Información Técnica.
        /// </summary>
        [JsonProperty("DatosGenerales"), Browsable(false)]
        public DatosGenerales DatosGenerales { get; set; }
        /// <summary>
        /// Obtiene o establece el código de la Información Técnica.
        /// </summary>
        [JsonProperty("códigoIT")]
        private string códigoIT;
        /// <summary>
        /// The property itself is JsonIgnore because the private field above it is the value that
        /// gets serialized, and the export attribute lists it as a text value.
        /// </summary>
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_CódigoITCategoría)), DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_CódigoITDescripción)), NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_CódigoITTexto)), RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore, Browsable(true), DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public string CódigoIT
        {
            get => códigoIT;
            set
            {
                // Drops every character that \w does not match, so in .NET only letters, digits
                // and underscores stay; "Área 1-b" becomes "Área1b". A null value makes
                // Regex.Replace throw before any check runs.
                var codigo = Regex.Replace(value, @"[^\w]", string.Empty);
                // A code that starts with a digit gets an underscore prefix, so "12ab" is stored
                // as "_12ab".
                if(Regex.IsMatch(codigo, @"^[\d]"))
                {
                    codigo = "_" + codigo;
                }
                // The cleaned code is applied only if it is non-empty, differs from the current
                // one and no entry in the collection already has exactly that code (the comparison
                // is case-sensitive). Otherwise the field keeps its old value.
                if(!string.IsNullOrEmpty(codigo) && códigoIT != codigo && !DatosGenerales.InformacionesTécnicas.Any(cualquierInformaciónTécnica => cualquierInformaciónTécnica.códigoIT == codigo))
                {
                    // Kept so the event below can report the code as it was before the change.
                    var códigoAnterior = códigoIT;
                    // Called before the field is assigned, so at this point CódigoIT still returns
                    // the old code.
                    DatosGenerales.Documento.DeshacerRehacer.PropiedadModificada(this, () => CódigoIT, string.Format(Resources.MAMBAlibrary_Mementor_InformaciónTécnica_CódigoITCambiado, this.códigoIT, codigo));
                    códigoIT = codigo;
                    DatosGenerales.Documento.SeHaModificado = true;
                    EventoDeCódigoCambiado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(null, typeof(string), códigoAnterior, códigoIT));
                }
                // Outside the if, so a rejected or rewritten input still repaints the view with
                // the code that is actually stored.
                NotificarAVistaCambioEnLaPropiedad(nameof(CódigoIT));
            }
        }
        /// <summary>
        /// Obtiene o establece el nombre de la Información Técnica.
        /// </summary>
        [JsonProperty("nombre")]
        private string nombre;
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_NombreITDescripción)), CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_NombreITCategoría)), NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_NombreITTexto)), RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore, Browsable(true), DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public string Nombre
        {
            get => nombre;
            set
            {
                // Unlike the code, the name is not cleaned, and an empty string is accepted; only
                // an exact duplicate of another entry's name is refused.
                if(this.nombre != value && !DatosGenerales.InformacionesTécnicas.Any(cualquierInformaciónTécnica => cualquierInformaciónTécnica.nombre == value))
                {
                    DatosGenerales.Documento.DeshacerRehacer.PropiedadModificada(this, () => Nombre, string.Format(Resources.MAMBAlibrary_Mementor_InformaciónTécnica_NombreITCambiado, códigoIT, value));
                    nombre = value;
                    DatosGenerales.Documento.SeHaModificado = true;
                }
                // Notifies even when the name was refused, so the view shows the stored name
                // again.
                NotificarAVistaCambioEnLaPropiedad(nameof(Nombre));
            }
        }
        /// <summary>
        /// Obtiene o establece la descripción de la Información Técnica.
        /// </summary>
        [JsonProperty("descripción")]
        private string descripción;
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_DescripciónDescripción)), CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_DescripciónCategoría)), NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_DescripciónTexto)), RefreshProperties(RefreshProperties.Repaint), AlturaVariable(true)]
        [JsonIgnore, Browsable(true), DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public string Descripción
        {
            get => descripción;
            set
            {
                // Descripción has no uniqueness rule, and the view is notified only when the value
                // really changes.
                if(this.descripción != value)
                {
                    // This undo message is formatted with the previous description only.
                    DatosGenerales.Documento.DeshacerRehacer.PropiedadModificada(this, () => Descripción, string.Format(Resources.MAMBAlibrary_Mementor_InformaciónTécnica_DescripciónCambiada, descripción));
                    descripción = value;
                    DatosGenerales.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Descripción));
                }
            }
        }
        /// <summary>
        /// Obtiene o establece la unidad de medida de la Información Técnica.
        /// </summary>
        [JsonProperty("unidadDeMedida")]
        private string unidadDeMedida;
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_UnidadDeMedidaDescripción)), CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_UnidadDeMedidaCategoría)), NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_UnidadDeMedidaTexto)), RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore, Browsable(true), DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public string UnidadDeMedida
        {
            get => unidadDeMedida;
            set
            {
                // Changes here also affect lists held by DatosGenerales and the document, so more
                // than this property is notified below.
                if(this.unidadDeMedida != value)
                {
                    DatosGenerales.Documento.DeshacerRehacer.PropiedadModificada(this, () => UnidadDeMedida, string.Format(Resources.MAMBAlibrary_Mementor_InformaciónTécnica_UnidadDeMedidaCambiada, códigoIT, this.unidadDeMedida, value));
                    unidadDeMedida = value;
                    DatosGenerales.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(UnidadDeMedida));
                    // Passes the keys of UnidadesDeInformacionesTécnicas as the property names
                    // that DatosGenerales tells its views to refresh.
                    DatosGenerales.NotificarAVistaCambioEnLaPropiedad(DatosGenerales.UnidadesDeInformacionesTécnicas.Keys.ToArray());
                    DatosGenerales.Documento.NotificarAVistaCambioEnLaPropiedad("InformacionesTécnicasExistentes");
                }
            }
        }
        /// <summary>
        /// Obtiene o establece si la Información Técnica se debe calcular recursivamente usando los parámetros globales.
        /// </summary>
        [JsonProperty("calcularRecursivamente")]
        private bool calcularRecursivamente;
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_CalcularRecursivamenteDescripción)), CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_CalcularRecursivamenteCategoría)), NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_InformaciónTécnica_CalcularRecursivamenteTexto)), RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore, Browsable(true), DisponibilidadEnExportación(TipoDeValorMamba.Booleano, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public bool CalcularRecursivamente
        {
            get => calcularRecursivamente;
            set
            {
                if(this.calcularRecursivamente != value)
                {
                    DatosGenerales.Documento.DeshacerRehacer.PropiedadModificada(this, () => CalcularRecursivamente, string.Format(Resources.MAMBAlibrary_Mementor_InformaciónTécnica_CalcularRecursivamenteCambiada, códigoIT));
                    calcularRecursivamente = value;
                    // A full visual refresh runs only when the flag is turned on and the code is
                    // not one of the five built-in codes; for those codes the constructor already
                    // sets the flag to true.
                    if(códigoIT is not ConstantesMAMBA.INFORMACIÓN_TÉCNICA_MUNICIPIOS and not ConstantesMAMBA.INFORMACIÓN_TÉCNICA_POBLACIONES and not ConstantesMAMBA.INFORMACIÓN_TÉCNICA_POBLACIONES_ABREVIADAS and not ConstantesMAMBA.INFORMACIÓN_TÉCNICA_PROVINCIAS and not ConstantesMAMBA.INFORMACIÓN_TÉCNICA_PROVINCIAS_EN_TITULAR && calcularRecursivamente)
                    {
                        DatosGenerales.Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                    }
                    if(!calcularRecursivamente)
                    {
                        unidadDeMedida = string.Empty;
                    }
                    DatosGenerales.Documento.SeHaModificado = true;
                }
                // Called even when the value did not change, so both properties are always
                // repainted.
                NotificarAVistaCambioEnLaPropiedad(nameof(CalcularRecursivamente), nameof(UnidadDeMedida));
            }
        }

        /// <summary>
        /// Obtiene o establece el valor general de la información técnica en el documento, que leen los conceptos que no la tienen propia.
        /// </summary>
        [JsonProperty("valor"), Browsable(false)]
        public string Valor { get; set; }

        /// <summary>
        /// Obtiene o establece el tipo con el que el documento busca esta información técnica entre las de sus datos generales.
        /// </summary>
        [JsonProperty("tipoDeInformaciónTécnica"), Browsable(false)]
        public TipoDeInformaciónTécnica TipoDeInformaciónTécnica { get; set; }

        /// <summary>
        /// Obtiene o establece el modelo de información técnica con el que se calcula la fianza de residuos.
        /// </summary>
        [JsonProperty("modeloInformaciónTécnicaApertura"), Browsable(false)]
        public EIdaInformaciónTécnica ModeloInformaciónTécnicaApertura { get; set; }

        #endregion PROPIEDADES

        #region METODOS NO PERSONALIZABLES

        /// <summary>
        /// Retorna una copia de <see cref="InformaciónTécnica"/> existentes.
        /// </summary>
        /// <param name="datosGeneralesAsociados">Datos generales a los que clonar la información técnica, por defecto sus datos generales.</param>
        public InformaciónTécnica Clonar(DatosGenerales? datosGeneralesAsociados = null)
        {
            // Copies the code, name, description and unit; the constructor works out
            // calcularRecursivamente again from the code, and Valor, TipoDeInformaciónTécnica and
            // ModeloInformaciónTécnicaApertura keep their default values. The copy is not added to
            // any collection here.
            return new InformaciónTécnica(datosGeneralesAsociados ?? DatosGenerales, códigoIT, nombre, descripción, unidadDeMedida);
        }

        /// <summary>
        /// The code is the text shown wherever the entry is turned into a string.
        /// </summary>
        public override string ToString()
        {
            return CódigoIT;
        }

        #endregion METODOS NO PERSONALIZABLES

        #region METODOS AUXILIARES

        /// <summary>
        /// Retorna los conceptos que pertenecen a esta información técnica.
        /// </summary>
        public ConcurrentCollections.ConcurrentHashSet<Concepto> Conceptos()
        {
            // Returns the set found by the document's concept lookup, or a new empty set when the
            // lookup fails, so callers never get null.
            return !DatosGenerales.Documento.Conceptos.IntentarObtenerConceptosDeInformaciónTécnica(this, out var conceptos) ? new ConcurrentCollections.ConcurrentHashSet<Concepto>() : conceptos;
        }

        #endregion METODOS AUXILIARES

        #region CONSTRUCTOR

        /// <summary>
        /// Crea una nueva instancia de <see cref="Library.Clases.Modelos.InformaciónTécnica"/> para el ejecutable MAMBA.
        /// </summary>
        /// <param name="datosGenerales">Datos generales de documento que pertenecen a la Información Técnica.</param>
        public InformaciónTécnica(DatosGenerales datosGenerales, string códigoIT, string nombre, string descripción, string unidadDeMedida)
        {
            // The constructor writes the backing fields directly, skipping the setters' cleaning,
            // uniqueness checks, undo records and notifications, so it works before the entry
            // belongs to any collection.
            DatosGenerales = datosGenerales;
            this.códigoIT = códigoIT;
            this.nombre = nombre;
            this.descripción = descripción;
            this.unidadDeMedida = unidadDeMedida;
            // The flag starts true only for the five built-in codes and false for every other
            // code.
            calcularRecursivamente = códigoIT is ConstantesMAMBA.INFORMACIÓN_TÉCNICA_MUNICIPIOS or ConstantesMAMBA.INFORMACIÓN_TÉCNICA_POBLACIONES or ConstantesMAMBA.INFORMACIÓN_TÉCNICA_POBLACIONES_ABREVIADAS or ConstantesMAMBA.INFORMACIÓN_TÉCNICA_PROVINCIAS or ConstantesMAMBA.INFORMACIÓN_TÉCNICA_PROVINCIAS_EN_TITULAR;
        }

        #endregion CONSTRUCTOR
    }
}
