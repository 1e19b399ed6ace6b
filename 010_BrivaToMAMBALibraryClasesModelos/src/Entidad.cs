/*
 * Models one entity of a BC3 budget document and converts it to and from a "~E" record.
 * ProcesarRegistroTipoE reads code, names, branch offices and business data from the record text,
 * and GenerarRegistroTipoE writes them back in one of two layouts chosen by the format version.
 * The public property setters and the branch, location and concept methods all record undo steps
 * through Documento.DeshacerRehacer, and several of them also set Documento.SeHaModificado, notify
 * views and raise EventoDeEntidadModificada. Documento must therefore be set before any setter or
 * editing method runs. Multi-step operations wrap their steps in ComenzarLote/FinalizarLote or
 * Lote so that they undo together.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Geoutility.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Geoutility;
using BrivaTo.MAMBA.Utilities;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Utilities.Recursos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	/// <summary>
	/// Entidad de un documento BC3.
	/// </summary>
	[NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_NombreDeClaseTexto))]
	public class Entidad : NotificaciónAVistas
    {
        #region Campos
        /// <summary>
        /// JSON reads and writes the private fields, and the public properties are marked
        /// JsonIgnore. Deserialization therefore fills state directly, without setters, undo
        /// entries or events.
        /// </summary>
        [JsonProperty("logo")]
        private Uri logo;
        /// <summary>
        /// AlDeserializar subscribes to this instance's CollectionChanged, so adding or removing a
        /// location refreshes the view even though no setter runs.
        /// </summary>
        [JsonProperty("ubicacionesDeEntidad")]
        private ColecciónObservableConcurrente<Ubicación> ubicacionesDeEntidad;
        [JsonProperty("código")]
        private String codigo;
        [JsonProperty("nombreAbreviado")]
        private String nombreAbreviado;
        [JsonProperty("nombreCompleto")]
        private String nombreCompleto;
        [JsonProperty("cif")]
        private String cif;
        [JsonProperty("web")]
        private Uri web;
        [JsonProperty("email")]
        private String email;
        /// <summary>
        /// Nothing in this class adds to or removes from this collection. It is only read, by
        /// DesenlazarConcepto, TieneConceptosAsociados and AsignarUbicacionesAConceptos.
        /// </summary>
        [JsonProperty("conceptos")]
        private ColecciónObservableConcurrente<Concepto> conceptos;
        #endregion
        #region Eventos
        /// <summary>
        /// Raised only by the property setters, after the new value is stored. It carries the
        /// property name, its type and the old and new values. Parsing, the constructors and the
        /// collection methods never raise it.
        /// </summary>
        [Browsable(false)]
        public event EventoDeObjetoModificado EventoDeEntidadModificada;
        #endregion
        #region Miembros
        /// <summary>
        /// Required by every setter and editing method, because they call
        /// Documento.DeshacerRehacer. The two constructors that take a document set it, and the
        /// parameterless constructor leaves it for the deserializer.
        /// </summary>
        [JsonProperty("Documento")]
        [Browsable(false)]
        public Documento Documento { get; set; }

        #region Logo
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_LogoTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_LogoDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_LogoCategoría))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [System.ComponentModel.DataAnnotations.Display(Order = 1)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Uri, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        [AlturaVariable(true)]
        public Uri Logo
        {
            // Every editable property below follows the same order: compare values, keep the old
            // value, record the undo step, store the new value, mark the document modified, notify
            // views, then raise the event.
            get { return logo; }
            set
            {
                // Assigning a value equal to the current one does nothing: no undo entry, no
                // notification and no event.
                if (logo != value)
                {
                    Uri valorAnterior = logo;
                    // Runs before the field is overwritten, so anything PropiedadModificada reads
                    // through the () => this.Logo expression still sees the old value. The message
                    // is formatted with NombreAbreviado.
                    this.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.Logo, String.Format(Resources.MAMBAlibrary_Mementor_Entidad_LogoCambiado, NombreAbreviado), nameof(Logo));
                    logo = value;
                    this.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Logo));
                    // valorAnterior was saved before the assignment, so listeners get both the old
                    // and the new URI.
                    this.EventoDeEntidadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Logo), typeof(Uri), valorAnterior, value));
                }
            }
        }
        #endregion

        #region Ubicaciones
        [RefreshProperties(RefreshProperties.Repaint)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_UbicacionesTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_UbicacionesDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_UbicacionesCategoría))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Uri)]
        [Browsable(true)]
        [System.ComponentModel.DataAnnotations.Display(Order = 2)]
        [JsonIgnore]
        public ColecciónObservableConcurrente<Ubicación> UbicacionesDeEntidad
        {
            // The getter returns the live collection. Callers that add or remove items go through
            // CollectionChanged rather than this setter.
            get { return ubicacionesDeEntidad; }
            set
            {
                if (ubicacionesDeEntidad != value)
                {
                    ColecciónObservableConcurrente<Ubicación> valorAnterior = ubicacionesDeEntidad;
                    // Undo is recorded before the reference is replaced. This message is formatted
                    // with Código instead of the short name.
                    this.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.UbicacionesDeEntidad, String.Format(Resources.MAMBAlibrary_Mementor_Entidad_UbicacionesCambiada, Código), nameof(UbicacionesDeEntidad));
                    ubicacionesDeEntidad = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(UbicacionesDeEntidad));
                    // A replaced collection is reported as a whole: the old and new collection
                    // references are passed as the previous and new values.
                    this.EventoDeEntidadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(UbicacionesDeEntidad), typeof(ColecciónObservableConcurrente<Ubicación>), valorAnterior, value));
                }
            }
        }
        #endregion
        #region Código
        /// <summary>
        /// The undo message receives the short name, the old code and the new code. Codes read from
        /// BC3 have non-word characters stripped, but this setter stores any string.
        /// GenerarRegistroTipoE later turns '\' and '|' into '?'.
        /// </summary>
        [Browsable(true)]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_CódigoDescripción))]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_CódigoTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_CódigoCategoría))]
        [System.ComponentModel.DataAnnotations.Display(Order = 11)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public String Código { get => codigo; set { if (codigo != value) { string valorAnterior = codigo; this.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.Código, String.Format(Resources.MAMBAlibrary_Mementor_Entidad_CódigoCambiado, this.NombreAbreviado, codigo, value), nameof(Código)); codigo = value; this.Documento.SeHaModificado = true; NotificarAVistaCambioEnLaPropiedad(nameof(Código)); this.EventoDeEntidadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Código), typeof(string), valorAnterior, value)); } } }
        #endregion
        #region NombreAbreviado
        /// <summary>
        /// Other setters use this short name in their undo messages. This setter's own message gets
        /// the old and the new short name.
        /// </summary>
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_NombreAbreviadoTexto))]
        [JsonIgnore]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_NombreAbreviadoDescripción))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_NombreAbreviadoCategoría))]
        [System.ComponentModel.DataAnnotations.Display(Order = 12)]
        public String NombreAbreviado { get => nombreAbreviado; set { if (nombreAbreviado != value) { string valorAnterior = nombreAbreviado; this.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.NombreAbreviado, String.Format(Resources.MAMBAlibrary_Mementor_Entidad_NombreAbreviadoCambiado, nombreAbreviado, value), nameof(NombreAbreviado)); nombreAbreviado = value; this.Documento.SeHaModificado = true; NotificarAVistaCambioEnLaPropiedad(nameof(NombreAbreviado)); this.EventoDeEntidadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(NombreAbreviado), typeof(string), valorAnterior, value)); } } }
        #endregion
        #region NombreCompleto
        /// <summary>
        /// The undo message gets the short name, the old full name and the new full name, in that
        /// order.
        /// </summary>
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_NombreCompletoTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_NombreCompletoDescripción))]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_NombreCompletoCategoría))]
        [System.ComponentModel.DataAnnotations.Display(Order = 13)]
        public String NombreCompleto { get => nombreCompleto; set { if (nombreCompleto != value) { string valorAnterior = nombreCompleto; this.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.NombreCompleto, String.Format(Resources.MAMBAlibrary_Mementor_Entidad_NombreCompletoCambiado, nombreAbreviado, nombreCompleto, value), nameof(NombreCompleto)); nombreCompleto = value; this.Documento.SeHaModificado = true; NotificarAVistaCambioEnLaPropiedad(nameof(NombreCompleto)); this.EventoDeEntidadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(NombreCompleto), typeof(string), valorAnterior, value)); } } }
        #endregion
        #region CIF
        /// <summary>
        /// Same setter pattern as the other text properties. GenerarRegistroTipoE writes the tax ID
        /// as the first subfield of the business field.
        /// </summary>
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_CifTexto))]
        [JsonIgnore]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_CifDescripción))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_CifCategoría))]
        [System.ComponentModel.DataAnnotations.Display(Order = 14)]
        public String Cif { get => cif; set { if (cif != value) { string valorAnterior = cif; this.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.Cif, String.Format(Resources.MAMBAlibrary_Mementor_Entidad_CifCambiado, nombreAbreviado, cif, value), nameof(Cif)); cif = value; this.Documento.SeHaModificado = true; NotificarAVistaCambioEnLaPropiedad(nameof(Cif)); this.EventoDeEntidadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Cif), typeof(string), valorAnterior, value)); } } }
        #endregion

        #region Web
        /// <summary>
        /// Shown in the property grid with Display order 15, after the text fields. Parsing only
        /// accepts absolute http or https addresses, but this setter accepts any Uri, including
        /// null.
        /// </summary>
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_WebTexto))]
        [System.ComponentModel.DataAnnotations.Display(Order = 15)]
        [JsonIgnore]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Uri, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_WebDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_WebCategoría))]
        public Uri Web
        {
            get { return web; }
            set
            {
                if (web != value)
                {
                    Uri valorAnterior = web;
                    // The message gets the short name plus the old and new URI, which
                    // String.Format renders with their ToString output.
                    this.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.Web, String.Format(Resources.MAMBAlibrary_Mementor_Entidad_WebCambiada, nombreAbreviado, web, value), nameof(Web));
                    web = value;
                    this.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Web));
                    this.EventoDeEntidadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Web), typeof(Uri), valorAnterior, value));
                }
            }
        }
        #endregion
        #region Email
        /// <summary>
        /// The e-mail is written as the third business subfield. Its '\' and '|' characters become
        /// '?' on output.
        /// </summary>
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_EmailTexto))]
        [JsonIgnore]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_EmailDescripción))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_EmailCategoría))]
        [System.ComponentModel.DataAnnotations.Display(Order = 16)]
        public String Email { get => email; set { if (email != value) { string valorAnterior = email; this.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.Email, String.Format(Resources.MAMBAlibrary_Mementor_Entidad_EmailCambiado, nombreAbreviado, email, value), nameof(Email)); email = value; this.Documento.SeHaModificado = true; NotificarAVistaCambioEnLaPropiedad(nameof(Email)); 
                    // Raised last, after the field, the modified flag and the view notification
                    // have all been updated.
                    this.EventoDeEntidadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Email), typeof(string), valorAnterior, value)); 
                } } 
        }
        #endregion

        #region Filiales
        /// <summary>
        /// A plain auto-property that JSON serializes directly. Replacing it records no undo step
        /// and notifies nothing. Undoable edits go through AñadirFilial and EliminarFilial.
        /// </summary>
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_FilialesTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_FilialesDescripción))]
        [System.ComponentModel.DataAnnotations.Display(Order = 17)]
        [JsonProperty("Filiales")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_FilialesCategoría))]
        public ColecciónObservableConcurrente<Filial> Filiales { get; set; }
        #endregion

        #region Conceptos
        /// <summary>
        /// Only this class can replace the collection. Even then it only notifies views, and
        /// records no undo step and sets no modified flag.
        /// </summary>
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_ConceptosTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_ConceptosDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Entidad_ConceptosCategoría))]
        [JsonIgnore]
        [System.ComponentModel.DataAnnotations.Display(Order = 21)]
        public ColecciónObservableConcurrente<Concepto> Conceptos { get => conceptos; private set { if (value != conceptos) { conceptos = value; NotificarAVistaCambioEnLaPropiedad(nameof(Conceptos)); } } }

        /// <summary>
        /// True as soon as Conceptos holds at least one concept.
        /// </summary>
        [Browsable(false)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public Boolean TieneConceptosAsociados => this.Conceptos.Any();
        #endregion

        #endregion

        #region Miembros privados
        /// <summary>
        /// Primer paso de procesamiento del RegistroTipoE de una entidad BC3. Establece los miembros Código, NombreAbreviado, NombreCompleto, y las Filiales de la Entidad.
        /// </summary>
        /// <param name="registroTipoE">El string del registro BC3 tipo E.</param>
        private void ProcesarRegistroTipoE(string registroTipoE)
        {
            // The record is split on '|'. For "~E|C1|Short|Long|branches|B1\web\mail\|", index 0
            // is the "~E" tag, 1 the code, 2 and 3 the names, 4 the branch data and 5 the business
            // data.
            string[] campos = registroTipoE.Split('|');

            // A record with fewer than five fields is ignored entirely. The entity keeps the empty
            // defaults set by the constructor.
            if (campos.Length >= 5)
            {
                // Branch subfields are separated by '\'. Each branch takes ten consecutive
                // subfields: type, six address parts, phones, faxes and contacts.
                String[] datosDeFiliales = campos[4].Split('\\');

                // \W matches any character that is not a letter, digit or underscore. So "A-1 #"
                // becomes "A1", while accented letters such as "Á" are kept.
                codigo = Regex.Replace(campos[1], @"\W", "");
                nombreAbreviado = campos[2];
                nombreCompleto = campos[3];

                #region Parsear todas las filiales. Basta con una sola sede social.
                if (datosDeFiliales.Length >= 4)
				{
                    // The bound is rounded down to a multiple of ten, so leftover subfields are
                    // ignored. One branch written by GenerarRegistroTipoE with its closing '\'
                    // splits into 12 items, giving a bound of 10 and a single pass. Between 4 and
                    // 9 items give a bound of 0, so no branch is read.
                    for(int índice = 0; índice < Math.Truncate((double) datosDeFiliales.Length / 10) * 10; índice += 10)
                    {
                        // Used when the first character of the type subfield matches no key in
                        // Constantes.Filiales.Tipos.
                        TipoDeFilial tipoDeFilial = TipoDeFilial.C;
                        ColecciónObservableConcurrente<TeléfonoOFax> teléfonos = new ColecciónObservableConcurrente<TeléfonoOFax>();
                        ColecciónObservableConcurrente<TeléfonoOFax> faxes = new ColecciónObservableConcurrente<TeléfonoOFax>();
                        ColecciónObservableConcurrente<Persona> personasDeContacto = new ColecciónObservableConcurrente<Persona>();

                        // Hallar el tipo de filial:
                        if (Constantes.Filiales.Tipos.Any(cualquierTipo => cualquierTipo.Key.ToString().Equals(datosDeFiliales[índice].FirstOrDefault().ToString())))
                        {
                            // Only the first character of the subfield is compared with each key's
                            // string form. An empty subfield compares the '\0' character and so
                            // keeps the default.
                            tipoDeFilial = Constantes.Filiales.Tipos.FirstOrDefault(cualquierTipo => cualquierTipo.Key.ToString().Equals(datosDeFiliales[índice].FirstOrDefault().ToString())).Key;
                        }

                        // Subfields 1 to 6 are passed in the same order AñadirFilial uses:
                        // subname, address, postal code, locality, province and country.
                        Filial filial = new Filial(this, tipoDeFilial, datosDeFiliales[índice + 1], datosDeFiliales[índice + 2], datosDeFiliales[índice + 3], datosDeFiliales[índice + 4], datosDeFiliales[índice + 5], datosDeFiliales[índice + 6]);

                        #region Parsear la parte contacto de la filial:
                        // Parsear la parte teléfonos de la filial:
                        foreach (String teléfono in datosDeFiliales[índice + 7].Split(';'))
                        {
                            // String.Split always returns at least one element, so an empty phone
                            // subfield still adds one TeléfonoOFax holding an empty string. The
                            // same applies to faxes and contacts.
                            teléfonos.Add(new TeléfonoOFax(filial, teléfono));
                        }

                        // Parsear la parte fax de la filial:
                        foreach (String fax in datosDeFiliales[índice + 8].Split(';'))
                        {
                            faxes.Add(new TeléfonoOFax(filial, fax));
                        }

                        // Parsear la parte personas de contacto de la filial:
                        foreach (String personaDeContacto in datosDeFiliales[índice + 9].Split(';'))
                        {
                            personasDeContacto.Add(new Persona(filial, personaDeContacto));
                        }

                        // The three lists are assigned only after they have been filled, with the
                        // new Filial as the owner of each item.
                        filial.Teléfonos = teléfonos;
                        filial.Faxes = faxes;
                        filial.PersonasDeContacto = personasDeContacto;
                        #endregion

                        // Added directly, so no undo entry is recorded and AñadirFilial's
                        // duplicate-subname check is skipped.
                        this.Filiales.Add(filial);
                    }
				}
                #endregion

                #region Parsear la parte empresarial de la entidad:
                // The business field is optional. BC3-98 output, for example, never writes it.
                if (campos.Length >= 6)
                {
                    String[] datosEmpresariales = campos[5].Split('\\');

                    // An empty subfield leaves the empty default, so a missing tax ID never
                    // overwrites anything.
                    if (datosEmpresariales.Length >= 1 && !datosEmpresariales[0].Equals(String.Empty))
                    {
                        this.cif = datosEmpresariales[0];
                    }

                    if (datosEmpresariales.Length >= 2 && !datosEmpresariales[1].Equals(String.Empty) && Uri.TryCreate(datosEmpresariales[1], UriKind.Absolute, out Uri web) && (web.Scheme == Uri.UriSchemeHttp || web.Scheme == Uri.UriSchemeHttps))
                    {
                        // Written to the field directly, so no undo step, no modified flag and no
                        // event are produced while the record is loaded.
                        this.web = web;
                    }
                    
                    if(datosEmpresariales.Length >= 3 && !datosEmpresariales[2].Equals(String.Empty))
                    {
                        // The e-mail is stored as read, with no format check.
                        this.email = datosEmpresariales[2];
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Devuelve el registro BC3 de la entidad.
        /// </summary>
        /// <param name="versión">La versión del formato BC3 a generar.</param>
        /// <returns>El registro tipo E.</returns>
        private String GenerarRegistroTipoE(Versión versión)
        {
            StringBuilder builder = new StringBuilder();

            // '\' and '|' separate subfields and fields, so they become '?' in any written text.
            // The Replace calls need non-null values, which the constructors ensure by defaulting
            // to String.Empty.
            builder.Append("~E|" + Código.Replace('\\', '?').Replace('|', '?') + "|" + NombreAbreviado.Replace('\\', '?').Replace('|', '?') + "|" + NombreCompleto.Replace('\\', '?').Replace('|', '?') + "|");

            // The BC3-98 layout writes only the branch field, closed by an extra '\', and omits
            // the business field and the closing '|'.
            if (versión == Versión.FIEBDC3_98)
            {
                // With no branches only the closing '\' is written, so the branch field reads back
                // as two empty items and parses no branch.
                if (Filiales.Any())
                {
                    foreach (Filial cualquierFilial in this.Filiales)
                    {
                        // The enum name is written in full, and the parser reads back only its
                        // first character.
                        builder.Append(cualquierFilial.TipoDeFilial.ToString() + "\\");
                        builder.Append(cualquierFilial.Subnombre.Replace('\\', '?').Replace('|', '?') + "\\");
                        builder.Append(cualquierFilial.Dirección.Replace('\\', '?').Replace('|', '?') + "\\");
                        builder.Append(cualquierFilial.CódigoPostal + "\\");
                        builder.Append(cualquierFilial.Localidad.Replace('\\', '?').Replace('|', '?') + "\\");
                        builder.Append(cualquierFilial.Provincia.Replace('\\', '?').Replace('|', '?') + "\\");
                        builder.Append(cualquierFilial.País.Replace('\\', '?').Replace('|', '?') + "\\");
                        // Lists are joined with ';' to match the parser's split. An empty list
                        // still writes its '\', so every branch keeps exactly ten subfields.
                        if (cualquierFilial.Teléfonos.Any())
                        {
                            builder.Append(String.Join(";", cualquierFilial.Teléfonos.Select(cualquierTeléfonoOFax => cualquierTeléfonoOFax.NúmeroTelefónico)) + "\\");
                        }
                        else
                        {
                            builder.Append("\\");
                        }
                        if (cualquierFilial.Faxes.Any())
                        {
                            builder.Append(String.Join(";", cualquierFilial.Faxes.Select(cualquierTeléfonoOFax => cualquierTeléfonoOFax.NúmeroTelefónico)) + "\\");
                        }
                        else
                        {
                            builder.Append("\\");
                        }
                        if (cualquierFilial.PersonasDeContacto.Any())
                        {
                            builder.Append(String.Join(";", cualquierFilial.PersonasDeContacto.Select(cualquierPersona => cualquierPersona.NombreYApellidos.Replace('\\', '?').Replace('|', '?'))) + "\\");
                        }
                        else
                        {
                            builder.Append("\\");
                        }
                    }
                }
                // This extra '\' is why one branch splits into 12 items on reading, two of them
                // empty. Truncating to a multiple of ten drops them.
                builder.Append("\\");
            }
            else
            {
                // Other versions write the same ten subfields per branch and then add the business
                // field.
                if (Filiales.Any())
                {
                    foreach (Filial cualquierFilial in this.Filiales)
                    {
                        builder.Append(cualquierFilial.TipoDeFilial.ToString() + "\\");
                        // A null or empty text is written as an empty subfield instead of failing
                        // in Replace, so positions stay aligned for the parser.
                        builder.Append((String.IsNullOrEmpty(cualquierFilial.Subnombre) ? "" : cualquierFilial.Subnombre.Replace('\\', '?').Replace('|', '?')) + "\\");
                        builder.Append((String.IsNullOrEmpty(cualquierFilial.Dirección) ? "" : cualquierFilial.Dirección.Replace('\\', '?').Replace('|', '?')) + "\\");
                        builder.Append((String.IsNullOrEmpty(cualquierFilial.CódigoPostal) ? "" : cualquierFilial.CódigoPostal) + "\\");
                        builder.Append((String.IsNullOrEmpty(cualquierFilial.Localidad) ? "" : cualquierFilial.Localidad.Replace('\\', '?').Replace('|', '?')) + "\\");
                        builder.Append((String.IsNullOrEmpty(cualquierFilial.Provincia) ? "" : cualquierFilial.Provincia.Replace('\\', '?').Replace('|', '?')) + "\\");
                        builder.Append((String.IsNullOrEmpty(cualquierFilial.País) ? "" : cualquierFilial.País.Replace('\\', '?').Replace('|', '?')) + "\\");
                        if (cualquierFilial.Teléfonos.Any())
                        {
                            builder.Append(String.Join(";", cualquierFilial.Teléfonos.Select(cualquierTeléfonoOFax => cualquierTeléfonoOFax.NúmeroTelefónico)) + "\\");
                        }
                        else
                        {
                            builder.Append("\\");
                        }
                        if (cualquierFilial.Faxes.Any())
                        {
                            builder.Append(String.Join(";", cualquierFilial.Faxes.Select(cualquierTeléfonoOFax => cualquierTeléfonoOFax.NúmeroTelefónico)) + "\\");
                        }
                        else
                        {
                            builder.Append("\\");
                        }
                        if (cualquierFilial.PersonasDeContacto.Any())
                        {
                            builder.Append(String.Join(";", cualquierFilial.PersonasDeContacto.Select(cualquierPersona => cualquierPersona.NombreYApellidos.Replace('\\', '?').Replace('|', '?'))) + "\\");
                        }
                        else
                        {
                            builder.Append("\\");
                        }
                    }
                }
                // The branch field is closed and the business data (tax ID, web and e-mail) goes
                // in its own '|' field, as ProcesarRegistroTipoE reads it. A null Web or Email
                // writes nothing.
                builder.Append("|");
                // With Cif "B1", Web null and Email "a@b" this writes "B1\\a@b\|". On reading, the
                // split gives ["B1","","a@b",""], so the empty web subfield is skipped and the
                // e-mail is still found at index 2.
                builder.Append(Cif.Replace('\\', '?').Replace('|', '?') + "\\" + Web?.ToString() + "\\" + Email?.Replace('\\', '?').Replace('|', '?') + "\\|");
            }
            
            // Every record ends with the platform newline, in both layouts.
            builder.Append(Environment.NewLine);

            return builder.ToString();
        }

        #region Tareas de finalización de deserialización (Json)
        /// <summary>
        /// Tareas que se realizan tras el proceso de deserialización.
        /// </summary>
        [OnDeserialized]
        private void AlDeserializar(StreamingContext streamingContext)
        {
            // Newtonsoft invokes this after deserialization, and the two non-JSON constructors
            // call it themselves. An instance made with the parameterless constructor and never
            // deserialized stays unsubscribed.
            this.ubicacionesDeEntidad.CollectionChanged += this.UbicacionesDeEntidad_CollectionChanged;
        }

        /// <summary>
        /// Notifica a los suscritos de la vista de cambios en la colección de ubicaciones.
        /// Implementado por el evento <see cref="ColecciónObservable{T}.CollectionChanged"/>.
        /// </summary>
        /// <param name="sender">Origen.</param>
        /// <param name="e">Parámetros del evento</param>
        private void UbicacionesDeEntidad_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only refreshes the view. It records no undo step and raises no
            // EventoDeEntidadModificada.
            NotificarAVistaCambioEnLaPropiedad(nameof(this.UbicacionesDeEntidad));
        }
		#endregion
		#endregion

		#region Miembros públicos
		#region Miembros Heredados
		/// <summary>
		/// Clona esta entidad.
		/// El código se busca una combinación que no esté ya en uso, por eso es necesario especificar el documento asociado de la entidad a clonar.
		/// </summary>
		/// <param name="documentoAsociado">El documento al que se asociará la clonación de la entidad.</param>
		/// <returns>La clonación de esta entidad.</returns>
		public Entidad Clonar(Documento documentoAsociado = null)
		{
			// The target document defaults to this entity's document, and GenerarCódigoDeEntidad
			// on that document derives the code from the current one. Web is rebuilt from its
			// string. A null or empty Logo becomes the fixed URI written here instead of null.
			Entidad clon = new Entidad(documentoAsociado ?? this.Documento, (documentoAsociado ?? this.Documento).GenerarCódigoDeEntidad(this.Código), this.NombreAbreviado, this.NombreCompleto, this.Cif, this.Web == null ? null : new Uri(Web.ToString()), this.Email, string.IsNullOrEmpty(this.Logo?.OriginalString) ? new Uri("https://www.logotipo.example") : new Uri(this.Logo.OriginalString));

			foreach (Filial cualquierFilial in this.Filiales)
			{
				// Each branch is cloned with the new entity as owner and added directly, so no
				// undo step is recorded.
				clon.Filiales.Add(cualquierFilial.Clonar(clon));
			}

            foreach(Ubicación cualquierUbicación in this.UbicacionesDeEntidad)
            {
                // Adding to the clone's collection triggers its CollectionChanged handler, which
                // the constructor has already attached.
                clon.UbicacionesDeEntidad.Add(cualquierUbicación.Clonar());
            }

            return clon;
		}
        #endregion
        #region Miembros nuevos
        #region Generadoras de archivos BC3.
        /// <summary>
        /// Devuelve el registro BC3 de la entidad.
        /// </summary>
        /// <returns>El registro tipo E.</returns>
        public String GenerarRegistrosBC3(Library.Clases.Modelos.Constantes.Versión versión) => this.GenerarRegistroTipoE(versión);
        #endregion

        #region Métodos:
        /// <summary>
        /// Enlaza un concepto a la entidad.
        /// </summary>
        /// <param name="conceptoAEnlazar">El concepto a enlazar.</param>
        /// <returns><code>1</code> si la operación se realiza con éxito, <code>0</code> en caso contrario.</returns>
        public Int32 EnlazarConceptos(Concepto conceptoAEnlazar)
		{
			// Only simple concepts belonging to the same document are linked. The link is made by
			// assigning the concept's Entidad, and the method returns 1 or 0.
			if(conceptoAEnlazar.EsSimple && conceptoAEnlazar.Documento == this.Documento)
			{
				conceptoAEnlazar.Entidad = this;
				return 1;
			}
			return 0;
        }

        /// <summary>
        /// Enlaza un rango de conceptos a la entidad.
        /// </summary>
        /// <param name="conceptosAEnlazar">Los conceptos a enlazar.</param>
        /// <returns>La cantidad de conceptos enlazados.</returns>
        public Int32 EnlazarConceptos(IEnumerable<Concepto> conceptosAEnlazar)
		{
			// The filter matches the single-item overload's condition, so every concept kept here
			// is linked. AsParallel without AsOrdered may return the concepts in a different order
			// from the input.
			List<Concepto> conceptosConEnlaces = conceptosAEnlazar.AsParallel().Where(EsConceptoEnlazable).ToList();
			// The message adds "s" when more than one concept is linked, and also gets the count
			// and the entity code.
			bool loteComenzado = this.Documento.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_Entidad_ConceptosEnlazados, conceptosConEnlaces.Count > 1 ? "s" : string.Empty, conceptosConEnlaces.Count, this.Código));
			foreach (Concepto cualquierConcepto in conceptosConEnlaces)
			{
                // Each link goes through the single-item overload, so its undo steps fall inside
                // the open batch.
                this.EnlazarConceptos(cualquierConcepto);
			}

			// FinalizarLote runs only when ComenzarLote reported true.
			if (loteComenzado)
			{
				this.Documento.DeshacerRehacer.FinalizarLote();
			}

			// The count of concepts that passed the filter, which equals the number linked.
			return conceptosConEnlaces.Count;
		}

        /// <summary>
        /// Desenlaza un concepto de una entidad.
        /// </summary>
        /// <param name="conceptoADesenlazar">El concepto a desenlazar.</param>
        /// <returns><code>True</code> si se ha realizado la operación, <code>False</code> en caso contrario.</returns>
        public Boolean DesenlazarConcepto(Concepto conceptoADesenlazar)
		{
			// Fails for concepts not currently in Conceptos. Otherwise it clears the concept's
			// Entidad.
			if (!this.Conceptos.Contains(conceptoADesenlazar)) return false;

			conceptoADesenlazar.Entidad = null;
			return true;
		}

        /// <summary>
        /// Asigna todas las ubicaciones que pertenecen a una instancia de entidad a todos sus conceptos simples.
        /// </summary>
        /// <returns>La cantidad de conceptos con ubicaciones nuevas.</returns>
        public async Task<Int32> AsignarUbicacionesAConceptos()
		{
			// A snapshot of Conceptos taken on the calling thread, so concepts added later are not
			// processed.
			ConcurrentBag<Concepto> conceptosConcurrentes = new ConcurrentBag<Concepto>(this.Conceptos);
			// The loop and its undo batch both run on a thread-pool thread, and the method
			// finishes only after they complete.
			await Task.Run(() =>
			{
				Boolean batchComenzado = this.Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Entidad_UbicacionesAsignadas, this.UbicacionesDeEntidad.Count > 1 ? Resources.MAMBAlibrary_General_CajaDeTexto_BarraSpaceSpace + Resources.MAMBAlibrary_General_CajaDeTexto_Símbolos___Porcentaje : string.Empty, this.UbicacionesDeEntidad.Count, this.UbicacionesDeEntidad.Count > 1 ? Resources.MAMBAlibrary_General_CualquierClase_Ubicación : Resources.MAMBAlibrary_General_CualquierClase_Ubicaciones, conceptosConcurrentes.Count, this.Código));
				foreach (Concepto cualquierConcepto in conceptosConcurrentes)
				{
                    // When this global setting is on, each concept's existing geolocation is
                    // cleared first, so the entity's locations replace it instead of being added
                    // to it.
                    if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SobreescribirUbicacionesExistentesDeConcepto)
                    {
                        cualquierConcepto.VaciarGeolocalización();
                    }
					// The whole location collection is handed to each concept in one call.
					cualquierConcepto.AñadirUbicación(UbicacionesDeEntidad);
				}

				if (batchComenzado)
				{
					this.Documento.DeshacerRehacer.FinalizarLote();
				}
			});

			// The size of the snapshot, which counts every concept processed, not only those whose
			// locations changed.
			return conceptosConcurrentes.Count;
		}

		/// <summary>
		/// Añade una filial a la entidad.
		/// </summary>
		/// <param name="tipo">El tipo de filial.</param>
		/// <param name="subnombre">El subnombre de la filial.</param>
		/// <param name="dirección">La dirección de la filial.</param>
		/// <param name="códigoPostal">El código postal de la filial.</param>
		/// <param name="localidad">La localidad de la filial.</param>
		/// <param name="provincia">La provincia de la filial.</param>
		/// <param name="país">El país de la filial.</param>
		/// <returns>True si la operación se realiza con éxito, False en caso contrario (habitualmente por el subnombre que genera una combinación ya existente, pero siempre por uso erróneo).</returns>
		public Boolean AñadirFilial(TipoDeFilial tipo, String subnombre, String dirección, String códigoPostal, String localidad, String provincia, String país)
		{
			// Subnames are compared with case-sensitive ordinal Equals, so "Norte" and "norte" can
			// coexist.
			if (this.Filiales.Any(cualquierFilial => cualquierFilial.Subnombre.Equals(subnombre))) return false;

			Filial filialAñadida = new Filial(this, tipo, subnombre, dirección, códigoPostal, localidad, provincia, país);
			// The branch is added before AñadirElemento records the step.
			this.Filiales.Add(filialAñadida);
			this.Documento.DeshacerRehacer.AñadirElemento(this.Filiales, filialAñadida, String.Format(Resources.MAMBAlibrary_Mementor_Entidad_FilialAñadida, subnombre, Código), nameof(Filiales));
			this.Documento.SeHaModificado = true;

			return true;
		}

		/// <summary>
		/// Elimina una filial de la entidad indicada.
		/// </summary>
		/// <param name="filialAEliminar">La filial a eliminar. Ha de pertenecer a la instancia de entidad que se invoca.</param>
		/// <returns>True si la operación se realiza con éxito, False en caso contrario (habitualmente la filial no es de esta entidad).</returns>
		public Boolean EliminarFilial(Filial filialAEliminar)
		{
			if (!this.Filiales.Contains(filialAEliminar)) return false;

			// Here the undo step is recorded while the branch is still in the collection, before
			// Remove runs.
			this.Documento.DeshacerRehacer.EliminarElemento(this.Filiales, filialAEliminar, String.Format(Resources.MAMBAlibrary_Mementor_Entidad_FilialEliminada, filialAEliminar.Subnombre, this.Código));
			this.Filiales.Remove(filialAEliminar);
			this.Documento.SeHaModificado = true;
			return true;
		}

		/// <summary>
		/// Elimina todas las filiales de esta entidad.
		/// </summary>
		/// <returns>Cuántas filiales se han eliminado.</returns>
		public Int32 VaciarFiliales()
		{
			// The count is taken before any removal, because the collection shrinks as the loop
			// runs.
			Boolean batchComenzado = this.Documento.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_Entidad_FilialesVaciadas, this.Código));
			Int32 filialesAEliminar = this.Filiales.Count;
			// Walking from the last index down keeps the remaining indices valid. With three
			// branches the loop removes indices 2, 1 and 0.
			for(Int32 cualquierFilial = this.Filiales.Count - 1; cualquierFilial >= 0; cualquierFilial--)
			{
				// Each removal records its own undo step inside the batch opened above.
				this.EliminarFilial(this.Filiales[cualquierFilial]);
			}
			if (batchComenzado)
			{
				this.Documento.DeshacerRehacer.FinalizarLote();
			}
			return filialesAEliminar;
		}

		/// <summary>
		/// Añade una nueva ubicación a la entidad.
		/// </summary>
		public void AñadirUbicación()
		{
			// A new location at the fixed coordinates written here, with the WGS84 datum.
			Ubicación nuevasCoordenadas = new Ubicación(37.983639, -1.132415, NombresDeDatum.WGS84, true);
			// The add raises CollectionChanged, which notifies views through
			// UbicacionesDeEntidad_CollectionChanged.
			this.UbicacionesDeEntidad.Add(nuevasCoordenadas);
			this.Documento.DeshacerRehacer.AñadirElemento(UbicacionesDeEntidad, nuevasCoordenadas, String.Format(Resources.MAMBAlibrary_Mementor_Entidad_UbicaciónAñadida, this.Código), nameof(UbicacionesDeEntidad));
		}

        /// <summary>
        /// Añade una nueva ubicación a la entidad.
        /// </summary>
		public void AñadirUbicación(Ubicación nuevasCoordenadas)
		{
			// The location is added without any check, so duplicates and null are accepted as
			// given.
			this.UbicacionesDeEntidad.Add(nuevasCoordenadas);
			this.Documento.DeshacerRehacer.AñadirElemento(UbicacionesDeEntidad, nuevasCoordenadas, String.Format(Resources.MAMBAlibrary_Mementor_Entidad_UbicaciónAñadida, this.Código), nameof(UbicacionesDeEntidad));
		}

		/// <summary>
		/// Elimina una ubicación de esta entidad.
		/// </summary>
		/// <param name="ubicaciónAEliminar">La ubicación a eliminar.</param>
		/// <returns><code>True</code> si la ubicación ha sido eliminada con éxito, <code>False</code> si ha ocurrido un error.</returns>
		public Boolean EliminarUbicación(Ubicación ubicaciónAEliminar)
		{
			// Locations not in this entity's collection are rejected without recording anything.
			if (!ubicacionesDeEntidad.Contains(ubicaciónAEliminar)) return false;
			// Recorded before the removal, the same order EliminarFilial uses.
			this.Documento.DeshacerRehacer.EliminarElemento(this.UbicacionesDeEntidad, ubicaciónAEliminar, String.Format(Resources.MAMBAlibrary_Mementor_Entidad_UbicaciónEliminada, ubicaciónAEliminar.NombreCompleto, Código));
			UbicacionesDeEntidad.Remove(ubicaciónAEliminar);
			return true;
		}

		/// <summary>
		/// Elimina todas las ubicaciones de esta entidad.
		/// </summary>
		/// <returns>El número de ubicaciones eliminadas.</returns>
		public Int32 VaciarUbicaciones()
		{
			// Captured before the removals run inside Lote.
			Int32 cantidadOriginal = this.UbicacionesDeEntidad.Count;
			// The removals run as a delegate handed to Lote with a single message. Each removal
			// inside records its own step with an empty message.
			this.Documento.DeshacerRehacer.Lote(EliminarTodasLasUbicaciones
			, String.Format(Resources.MAMBAlibrary_Mementor_Entidad_UbicacionesVaciadas, Código));
			return cantidadOriginal;
		}
		#endregion
		#endregion

		#region Constructores:
		/// <summary>
		/// Constructor de serialización.
		/// </summary>
		[JsonConstructor]
		public Entidad()
		{
			// Documento is left unset here. The deserializer fills the JSON fields afterwards, and
			// the [OnDeserialized] method then attaches the location handler.
			this.logo = null;
			this.codigo = string.Empty;
			this.nombreAbreviado = string.Empty;
			this.nombreCompleto = string.Empty;
			this.cif = string.Empty;
			this.web = null;
			this.email = string.Empty;
			this.Filiales = new ColecciónObservableConcurrente<Filial>();
			this.ubicacionesDeEntidad = new ColecciónObservableConcurrente<Ubicación>();
			this.conceptos = new ColecciónObservableConcurrente<Concepto>();
		}

		/// <summary>
		/// Constructor de creación de nueva entidad.
		/// </summary>
		/// <param name="documento">El documento asociado.</param>
		/// <param name="código">El código de la entidad.</param>
		/// <param name="resumen">El nombre abreviado de esta entidad.</param>
		/// <param name="nombre">El nombre completo de la entidad.</param>
		/// <param name="cif">El CIF de la entidad.</param>
		/// <param name="web">La web.</param>
		/// <param name="email">El email.</param>
		/// <param name="logo">El logo.</param>
		public Entidad(Documento documento, String código, String resumen, String nombre, String cif, Uri web, String email, Uri logo)
		{
			this.Documento = documento;
			this.logo = logo;
			// Null text arguments become empty strings, so the Replace calls in
			// GenerarRegistroTipoE never see null. Web and logo may stay null.
			this.codigo = código ?? String.Empty;
			this.nombreAbreviado = resumen ?? String.Empty;
			this.nombreCompleto = nombre ?? String.Empty;
			this.cif = cif ?? String.Empty;
			this.web = web;
			this.email = email ?? String.Empty;

			this.Filiales = new ColecciónObservableConcurrente<Filial>();
			this.ubicacionesDeEntidad = new ColecciónObservableConcurrente<Ubicación>();
			this.conceptos = new ColecciónObservableConcurrente<Concepto>();
			// Attaches the location handler, just as deserialization would.
			AlDeserializar(default);
		}

		/// <summary>
		/// Contructor para la lectura de un documento BC³ y generación de entidad.
		/// </summary>
		/// <param name="registroTipoE">El registro tipo E del documento BC³.</param>
		public Entidad(Documento documento, String registroTipoE)
		{
			this.Documento = documento;
			// All fields start empty, so any field the record omits keeps this value after
			// parsing.
			this.logo = null;
			codigo = string.Empty;
			nombreAbreviado = string.Empty;
			nombreCompleto = string.Empty;
			cif = string.Empty;
			web = null;
			email = string.Empty;

			this.Filiales = new ColecciónObservableConcurrente<Filial>();
			this.ubicacionesDeEntidad = new ColecciónObservableConcurrente<Ubicación>();
			this.conceptos = new ColecciónObservableConcurrente<Concepto>();

			// A null or empty record skips parsing, leaving an entity with only empty values.
			if (registroTipoE != null && !registroTipoE.Equals(String.Empty))
			{
				//Aquí la analitzación del registro tipo E.
				this.ProcesarRegistroTipoE(registroTipoE);
			}
			AlDeserializar(default);
		}
		#endregion
		#endregion

		#region Miembros privados (métodos)
		/// <summary>
		/// The same test EnlazarConceptos(Concepto) applies, so the PLINQ filter and the
		/// single-item link agree.
		/// </summary>
		private Boolean EsConceptoEnlazable(Concepto concepto) => concepto.EsSimple && concepto.Documento == this.Documento;

		private void EliminarTodasLasUbicaciones()
		{
			// Iterates backwards so that removing by position never skips a location.
			for (Int32 índice = this.UbicacionesDeEntidad.Count - 1; índice >= 0; índice--)
			{
				Ubicación ubicaciónAEliminar = this.UbicacionesDeEntidad[índice];
				// Each removal is recorded with an empty message and name. The message passed to
				// Lote by VaciarUbicaciones describes the whole operation.
				this.Documento.DeshacerRehacer.EliminarElemento(this.UbicacionesDeEntidad, ubicaciónAEliminar, string.Empty, string.Empty);
				UbicacionesDeEntidad.Remove(ubicaciónAEliminar);
			}
		} 
		#endregion

	}
}
