/*
 * Models one branch (filial) of an Entidad: a subname, a branch type, a postal address and three
 * observable collections of phones, faxes and contact people. Each scalar property setter first
 * records the change with the owning document's DeshacerRehacer. It then writes the field, flags
 * the document as modified, notifies the view and raises EventoDeFilialModificada, so every setter
 * needs EntidadAQuePertenece and its Documento to be set. A static constructor loads one embedded
 * XML file of provinces and localities, shared by all instances, which feeds the cached Provincias
 * and Localidades lists and the candidate lists used by the full constructor. Changing País
 * cascades to Provincia and then Localidad, and changing Provincia cascades to Localidad, while
 * the Añadir, Eliminar and Vaciar methods pair each collection change with an undo entry.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Newtonsoft.Json writes the backing fields marked JsonProperty rather than the seven editable
    /// scalar properties, which are all JsonIgnore, so reading a stored filial fills fields
    /// directly and never runs the undo-recording setters.
    /// </summary>
    [Utilities.Clases.Modelos.Atributos.NombreAMostrarAttribute("MAMBAlibrary_Atributos_Filial_NombreDeClaseTexto")]
    public class Filial : NotificaciónAVistas, IAncestroDePersona
    {
        #region Eventos
        /// <summary>
        /// Se lanza un evento cuando se modifica cualquiera de las propiedades de filial.
        /// </summary>
        [Browsable(false)]
        public event EventoDeObjetoModificado EventoDeFilialModificada;
        #endregion

        #region Campos
        /// <summary>
        /// Parsed once by the static constructor and shared by every instance; its root holds the
        /// provincias, localidades and ubicaciones sections that the list queries below read.
        /// </summary>
        private static readonly XDocument docXML;
        /// <summary>
        /// Holds the name of every provincia element in the XML; the full constructor matches its
        /// provincia argument against this list.
        /// </summary>
        private static readonly IList<String> ncps;
        /// <summary>
        /// Holds the name of every localidad element in the XML, across all provinces, so the
        /// locality stored by the full constructor is not limited to the chosen province.
        /// </summary>
        private static readonly IList<String> localidades;
        /// <summary>
        /// Owning entity, and through it the Documento whose undo history and modified flag every
        /// setter and collection method uses; after the parameterless constructor it stays null
        /// until JSON fills it.
        /// </summary>
        private Entidad entidadAQuePertenece;
        [JsonProperty("subnombre")]
        private String subnombre;
        [JsonProperty("tipoDeFilial")]
        private TipoDeFilial tipoDeFilial;
        [JsonProperty("dirección")]
        private String dirección;
        [JsonProperty("códigoPostal")]
        private String códigoPostal;
        /// <summary>
        /// Cache behind Localidades; null means it is rebuilt from provincia on the next read. The
        /// Provincia and País setters clear it before reading Localidades again.
        /// </summary>
        private List<String> lLocalidades;
        [JsonProperty("localidad")]
        private String localidad;
        /// <summary>
        /// Cache behind Provincias, filled on first read and cleared only by the País setter.
        /// </summary>
        private List<String> lProvincias;
        [JsonProperty("provincia")]
        private String provincia;
        [JsonProperty("país")]
        private String país;
        #endregion

        #region Propiedades
        /// <summary>
        /// Serialized under this name although the setter is private, since Newtonsoft.Json can use
        /// a non-public setter on a member marked JsonProperty.
        /// </summary>
        [JsonProperty("EntidadAQuePertenece")]
        [Browsable(false)]
        public Entidad EntidadAQuePertenece
        {
            get => entidadAQuePertenece;
            private set => entidadAQuePertenece = value;
        }

        /// <summary>
        /// Shortcut to the owning entity's document; reading it throws NullReferenceException while
        /// EntidadAQuePertenece is null.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public Documento Documento => EntidadAQuePertenece.Documento;
        /// <summary>
        /// Identifies the filial by its subname, which is a plain editable value with no uniqueness
        /// check in this class.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public String Código => this.Subnombre;

        /// <summary>
        /// Same setter pattern as the other scalar properties: an unchanged value does nothing, so
        /// no empty undo entries, view notifications or events are produced.
        /// </summary>
        [NombreAMostrarAttribute("MAMBAlibrary_Atributos_Filial_SubnombreTexto")]
        [DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Filial_SubnombreDescripción")]
        [CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Filial_SubnombreCategoría")]
        [Display(Order= 1)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, MAMBA.Library.Clases.Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)]
        [Browsable(true)]
        public String Subnombre
        {
            get => this.subnombre;
            set
            {
                if (this.subnombre != value)
                {
                    var valorAnterior = this.subnombre;
                    // Recorded while the field still holds the old value, with a description
                    // formatted from the old and new subname, and added to the memento history.
                    EntidadAQuePertenece.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.Subnombre, string.Format(Resources.MAMBAlibrary_Mementor_Filial_SubnombreCambiado, this.subnombre, value), DeshacerRehacer.Comportamiento.AñadirAMemento);
                    this.subnombre = value;
                    // Marks the owning document as having unsaved changes.
                    EntidadAQuePertenece.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Subnombre));
                    // Handlers receive the property name, its type and both values; changing
                    // "Centro" to "Norte" passes ("Subnombre", String, "Centro", "Norte").
                    this.EventoDeFilialModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.Subnombre), typeof(System.String), valorAnterior, value));
                }
            }
        }
        [NombreAMostrarAttribute("MAMBAlibrary_Atributos_Filial_TipoDeFilialTexto")]
        [DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Filial_TipoDeFilialDescripción")]
        [CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Filial_TipoDeFilialCategoría")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 2)]
        [DisponibilidadEnExportación(TipoDeValorMamba.TipoDeFilial, MAMBA.Library.Clases.Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public TipoDeFilial TipoDeFilial
        {
            get => this.tipoDeFilial;
            set
            {
                if (this.tipoDeFilial != value)
                {
                    var valorAnterior = this.tipoDeFilial;
                    // The undo description takes the subname plus the old and new branch types.
                    EntidadAQuePertenece.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.TipoDeFilial, string.Format(Resources.MAMBAlibrary_Mementor_Filial_TipoDeFilialCambiado, this.subnombre, this.tipoDeFilial, value), DeshacerRehacer.Comportamiento.AñadirAMemento);
                    this.tipoDeFilial = value;

                    EntidadAQuePertenece.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.TipoDeFilial));
                    this.EventoDeFilialModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.TipoDeFilial), typeof(TipoDeFilial), valorAnterior, value));

                }
            }
        }
        [JsonIgnore]
        [NombreAMostrarAttribute("MAMBAlibrary_Atributos_Filial_DirecciónTexto")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, MAMBA.Library.Clases.Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)]
        [DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Filial_DirecciónDescripción")]
        [CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Filial_DirecciónCategoría")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 11)]
        public String Dirección
        {
            get => this.dirección;
            set
            {
                if (this.dirección != value)
                {
                    var valorAnterior = this.dirección;
                    // Unlike the other setters, this description is formatted from the subname
                    // only, without the old or new address.
                    EntidadAQuePertenece.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.Dirección, string.Format(Resources.MAMBAlibrary_Mementor_Filial_DirecciónCambiada, this.subnombre), DeshacerRehacer.Comportamiento.AñadirAMemento);
                    this.dirección = value;
                    EntidadAQuePertenece.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Dirección));
                    this.EventoDeFilialModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.Dirección), typeof(String), valorAnterior, value));
                }
            }
        }
        [NombreAMostrarAttribute("MAMBAlibrary_Atributos_Filial_CódigoPostalTexto")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, MAMBA.Library.Clases.Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)]
        [DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Filial_CódigoPostalDescripción")]
        [CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Filial_CódigoPostalCategoría")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 12)]
        [JsonIgnore]
        public String CódigoPostal
        {
            get => this.códigoPostal;
            set
            {
                if (this.códigoPostal != value)
                {
                    var valorAnterior = this.códigoPostal;
                    // The description carries the subname and the old and new postal code; the
                    // value itself is not validated against the XML data.
                    EntidadAQuePertenece.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.CódigoPostal, string.Format(Resources.MAMBAlibrary_Mementor_Filial_CódigoPostalCambiado, this.subnombre, this.códigoPostal, value), DeshacerRehacer.Comportamiento.AñadirAMemento);
                    this.códigoPostal = value;
                    EntidadAQuePertenece.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.CódigoPostal));
                    this.EventoDeFilialModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.CódigoPostal), typeof(String), valorAnterior, value));
                }
            }
        }
        /// <summary>
        /// Localities of the current provincia, built lazily and cached in lLocalidades; returns
        /// null when provincia is null.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public List<String> Localidades
        {
            get
            {
                if (this.lLocalidades == null)
                {
                    if (!(this.provincia is null))
                    {
                        var enumerableDeLocalidades = new List<String>();
                        // Finds the ubicaciones/ncp element whose provincia child equals the
                        // current provincia and takes the values of its localidades/localidad
                        // children, which are ids; First throws InvalidOperationException if no
                        // ncp matches, for example for a provincia absent from the XML.
                        foreach (var ncp in (from ncp in docXML.Root.Element("ubicaciones").Elements("ncp").AsParallel()
                                             where ncp.Element("provincia").Value.Equals(this.provincia)
                                             select ncp.Element("localidades").Elements("localidad").AsParallel()).First().Select(cualquierElementoXml => cualquierElementoXml.Value))
                        {
                            // Translates each id into a name by finding the localidades/localidad
                            // element with that id; an id with no matching element makes First
                            // throw.
                            enumerableDeLocalidades.Add(docXML.Root.Element("localidades").Elements("localidad").First(cualquierElementoXml => cualquierElementoXml.Element("id").Value.Equals(ncp)).Element("name").Value);
                        }
                        // Sorted by name, so ids 7 and 3 whose names are Beta and Alfa yield
                        // [Alfa, Beta] whatever order the ids arrive in.
                        this.lLocalidades = enumerableDeLocalidades.OrderBy(cualquierLocalidad => cualquierLocalidad).ToList();
                    }
                    else
                    {
                        // Leaves the cache null, so the next read tries again once a provincia is
                        // set.
                        this.lLocalidades = null;
                    }
                }
                return this.lLocalidades;
            }
        }
        /// <summary>
        /// The Localidad setter does not check the value against Localidades, so any text is
        /// accepted.
        /// </summary>
        [NombreAMostrarAttribute("MAMBAlibrary_Atributos_Filial_LocalidadTexto")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, MAMBA.Library.Clases.Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)]
        [DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Filial_LocalidadDescripción")]
        [CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Filial_LocalidadCategoría")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 13)]
        [JsonIgnore]
        public String Localidad
        {
            get => this.localidad;
            set
            {
                if (this.localidad != value)
                {
                    var valorAnterior = this.localidad;
                    EntidadAQuePertenece.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.Localidad, string.Format(Resources.MAMBAlibrary_Mementor_Filial_LocalidadCambiada, this.subnombre, this.localidad, value), DeshacerRehacer.Comportamiento.AñadirAMemento);
                    this.localidad = value;

                    EntidadAQuePertenece.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Localidad));
                    this.EventoDeFilialModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.Localidad), typeof(String), valorAnterior, value));
                }
            }
        }
        /// <summary>
        /// Names of every provincia in the XML sorted alphabetically, independent of país; built on
        /// first read and then served from the cache.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public List<String> Provincias
        {
            get
            {
                if (this.lProvincias == null)
                {
                    this.lProvincias = (from cualquierProvinciaXml in docXML.Root.Element("provincias").Elements("provincia").AsParallel()
                                        orderby cualquierProvinciaXml.Element("name").Value
                                        select cualquierProvinciaXml.Element("name").Value).ToList();
                }
                return this.lProvincias;
            }
        }
        /// <summary>
        /// Besides storing the province, this setter may pick a new locality, as described below.
        /// </summary>
        [NombreAMostrarAttribute("MAMBAlibrary_Atributos_Filial_ProvinciaTexto")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, MAMBA.Library.Clases.Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)]
        [DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Filial_ProvinciaDescripción")]
        [CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Filial_ProvinciaCategoría")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 14)]
        [JsonIgnore]
        public String Provincia
        {
            get => this.provincia;
            set
            {
                if (this.provincia != value)
                {
                    var valorAnterior = this.provincia;
                    EntidadAQuePertenece.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.Provincia, string.Format(Resources.MAMBAlibrary_Mementor_Filial_ProvinciaCambiada, this.subnombre, this.provincia, value), DeshacerRehacer.Comportamiento.AñadirAMemento);
                    this.provincia = value;
                    // Only a province found in the known list resets the locality; an unknown name
                    // is stored as is, leaving Localidad and the lLocalidades cache unchanged.
                    if (this.Provincias.Contains(this.provincia))
                    {
                        // Clearing the cache first makes Localidades rebuild for the new province,
                        // and Localidad is then set through its own setter, which adds its own
                        // undo entry and event; the alphabetically first locality is chosen, and a
                        // province with no localities makes First throw.
                        this.lLocalidades = null;
                        this.Localidad = this.Localidades.First();
                    }

                    EntidadAQuePertenece.Documento.SeHaModificado = true;
                    // Also tells the view that the locality list and the selected locality
                    // changed.
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Provincia), nameof(this.Localidades), nameof(this.Localidad));
                    this.EventoDeFilialModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.Provincia), typeof(String), valorAnterior, value));
                }
            }
        }
        /// <summary>
        /// Country choices as a new one-element list on each read; the full constructor matches its
        /// país argument against it.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public List<String> Paises => new List<string>(1) { "España" };
        /// <summary>
        /// Setting País resets the province and the locality as well, through their own setters.
        /// </summary>
        [NombreAMostrarAttribute("MAMBAlibrary_Atributos_Filial_PaísTexto")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, MAMBA.Library.Clases.Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)]
        [DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Filial_PaísDescripción")]
        [CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Filial_PaísCategoría")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 15)]
        [JsonIgnore]
        public String País
        {
            get => this.país;
            set
            {
                if (this.país != value)
                {
                    var valorAnterior = this.país;
                    EntidadAQuePertenece.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.País, string.Format(Resources.MAMBAlibrary_Mementor_Filial_PaísCambiado, this.subnombre, this.país, value), DeshacerRehacer.Comportamiento.AñadirAMemento);
                    this.país = value;

                    // Clears the province cache and selects the alphabetically first province
                    // through the Provincia setter, which itself resets the locality when the
                    // province really changes; each nested setter records its own undo entry and
                    // raises its own event.
                    this.lProvincias = null;
                    this.Provincia = this.Provincias.First();

                    // Repeated here because the Provincia setter does nothing when the first
                    // province is already the current one, and the locality must still be reset in
                    // that case.
                    this.lLocalidades = null;
                    this.Localidad = this.Localidades.First();

                    EntidadAQuePertenece.Documento.SeHaModificado = true;
                    // Notifies all five dependent names at once so the view refreshes both lists
                    // and both selections.
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.País), nameof(this.Provincias), nameof(this.Provincia), nameof(this.Localidades), nameof(this.Localidad));
                    this.EventoDeFilialModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.País), typeof(String), valorAnterior, value));
                }
            }
        }

        /// <summary>
        /// Serialized directly as JSON; the public setter lets a caller replace the whole
        /// collection without any undo entry.
        /// </summary>
        [JsonPropertyAttribute("Teléfonos")]
        [NombreAMostrarAttribute("MAMBAlibrary_Atributos_Filial_TeléfonosTexto")]
        [DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Filial_TeléfonosDescripción")]
        [CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Filial_TeléfonosCategoría")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 21)]
        public Collections.Clases.Modelos.ColecciónObservableConcurrente<TeléfonoOFax> Teléfonos { get; set; }

        [JsonPropertyAttribute("Faxes")]
        [NombreAMostrarAttribute("MAMBAlibrary_Atributos_Filial_FaxesTexto")]
        [DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Filial_FaxesDescripción")]
        [CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Filial_FaxesCategoría")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 22)]
        public Collections.Clases.Modelos.ColecciónObservableConcurrente<TeléfonoOFax> Faxes { get; set; }

        [JsonPropertyAttribute("PersonasDeContacto")]
        [NombreAMostrarAttribute("MAMBAlibrary_Atributos_Filial_PersonasDeContactoTexto")]
        [DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Filial_PersonasDeContactoDescripción")]
        [CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Filial_PersonasDeContactoCategoría")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 23)]
        public Collections.Clases.Modelos.ColecciónObservableConcurrente<Persona> PersonasDeContacto { get; set; }

        #endregion

        #region Métodos 3.1.1
        /// <summary>
        /// Crea un clon de la filial actual, asociándolo a la entidad indicada.
        /// </summary>
        /// <param name="entidadAsociada">Entidad a la que asociar el clon de la filial (si no se indica, toma el valor de la filial actual).</param>
        /// <returns>La filial clonada.</returns>
        public Filial Clonar(Entidad entidadAsociada = null)
        {
            // Children are cloned first, each with a null argument where a parent would go, since
            // the new filial does not exist yet.
            var teléfonosClonados = new List<TeléfonoOFax>();
            foreach (var teléfono in this.Teléfonos)
            {
                teléfonosClonados.Add(teléfono.Clonar(null));
            }

            var faxesClonados = new List<TeléfonoOFax>();
            foreach (var teléfono in this.Faxes)
            {
                faxesClonados.Add(teléfono.Clonar(null));
            }

            var contactosClonados = new List<Persona>();
            foreach (var persona in this.PersonasDeContacto)
            {
                contactosClonados.Add(persona.Clonar(null));
            }

            // Built through the full constructor, so the location values go through the matching
            // helper again; ToString is called on each text field, so a null subname, address,
            // code, locality, province or country throws NullReferenceException.
            var fClon = new Filial(entidadAsociada ?? EntidadAQuePertenece,
                this.tipoDeFilial,
                this.subnombre.ToString(),
                this.dirección.ToString(),
                this.códigoPostal.ToString(),
                this.localidad.ToString(),
                this.provincia.ToString(),
                this.país.ToString());

            // Clones are added straight to the new collections rather than through the Añadir
            // methods, so cloning leaves no undo entries.
            teléfonosClonados.ForEach(cualquierTeléfono => fClon.Teléfonos.Add(cualquierTeléfono));
            faxesClonados.ForEach(cualquierTeléfono => fClon.Faxes.Add(cualquierTeléfono));
            contactosClonados.ForEach(cualquierTeléfono => fClon.PersonasDeContacto.Add(cualquierTeléfono));
            return fClon;
        }
        /// <summary>
        /// The text is wrapped in a TeléfonoOFax owned by this filial, put into the collection and
        /// only then recorded as an added element.
        /// </summary>
        public void AñadirTeléfono(String valor)
        {
            var nuevoTeléfono = new TeléfonoOFax(this, valor); //Mandamos this, como el área de cara-del-padre hija.v 2.1.1
            this.Teléfonos.Add(nuevoTeléfono);
            //Para el tipo Padre-Hija no hace falta etiquetar el elemento. Aunque claro, da igual, porque podemos añadir elementos con el método convencional.
            EntidadAQuePertenece.Documento.DeshacerRehacer.AñadirElemento(this.Teléfonos, nuevoTeléfono, string.Format(Resources.MAMBAlibrary_Mementor_Filial_TeléfonoAñadido, valor, this.subnombre), DeshacerRehacer.Comportamiento.AñadirAMemento); ;
        }
        /// <summary>
        /// Elimina un teléfono de la lista de teléfonos.
        /// </summary>
        /// <param name="teléfonoAEliminar">Teléfono a eliminar.</param>
        /// <returns>true, si el teléfono indicado se ha eliminado. En caso de que no se haya eliminado (porque no exista), false.</returns>
        public bool EliminarTeléfono(TeléfonoOFax teléfonoAEliminar)
        {
            // Membership uses the collection's Contains; an absent item returns false without
            // touching the history.
            if (!this.Teléfonos.Contains(teléfonoAEliminar))
            {
                return false;
            }

            // The removal is recorded before Remove, while the item is still in the collection.
            EntidadAQuePertenece.Documento.DeshacerRehacer.EliminarElemento(this.Teléfonos, teléfonoAEliminar, string.Format(Resources.MAMBAlibrary_Mementor_Filial_TeléfonoEliminado, teléfonoAEliminar.NúmeroTelefónico, this.subnombre), DeshacerRehacer.Comportamiento.AñadirAMemento);
            this.Teléfonos.Remove(teléfonoAEliminar);
            return true;
        }
        /// <summary>
        /// Vacia la lista de teléfonos.
        /// </summary>
        /// <returns>Número de teléfonos eliminados.</returns>
        public int VaciarTeléfonos()
        {
            // The count taken before emptying is the return value; three phones give 3 and an
            // empty list gives 0.
            var cantidad = this.Teléfonos.Count;
            Action algoATratarko = () =>
            {
                // Walks from the last index down so that removing item i never shifts the items
                // still to be visited.
                for (int i = Teléfonos.Count - 1; i >= 0; i--)
                {
                    var t = Teléfonos[i];
                    // Single removals carry empty descriptions; the only description for the whole
                    // emptying is the one passed to Lote.
                    EntidadAQuePertenece.Documento.DeshacerRehacer.EliminarElemento(this.Teléfonos, t, "", "");
                    Teléfonos.Remove(t);
                }
            };
            // The removal loop is handed to Lote as one action with a single memento description
            // naming this filial.
            EntidadAQuePertenece.Documento.DeshacerRehacer.Lote(algoATratarko, string.Format(Resources.MAMBAlibrary_Mementor_Filial_TeléfonosVaciados, this.subnombre), DeshacerRehacer.Comportamiento.AñadirAMemento);
            return cantidad;
        }
        /// <summary>
        /// Same steps as AñadirTeléfono, applied to the Faxes collection with the fax description.
        /// </summary>
        public void AñadirFax(String valor)
        {
            var nuevoTeléfono = new TeléfonoOFax(this, valor); //Mandamos this, como el área de cara-del-padre hija.v 2.1.1
            this.Faxes.Add(nuevoTeléfono);
            //Para el tipo Padre-Hija no hace falta etiquetar el elemento. Aunque claro, da igual, porque podemos añadir elementos con el método convencional.
            EntidadAQuePertenece.Documento.DeshacerRehacer.AñadirElemento(this.Faxes, nuevoTeléfono, string.Format(Resources.MAMBAlibrary_Mementor_Filial_FaxAñadido, valor, this.subnombre), DeshacerRehacer.Comportamiento.AñadirAMemento); ;
        }
        /// <summary>
        /// Elimina un fax de la lista de fax.
        /// </summary>
        /// <param name="faxAEliminar">Fax a eliminar.</param>
        /// <returns>true, si el fax indicado se ha eliminado. En caso de que no se haya eliminado (porque no exista), false.</returns>
        public bool EliminarFax(TeléfonoOFax faxAEliminar)
        {
            // Membership uses the collection's Contains, so only the same fax object is found;
            // otherwise false is returned.
            if (!this.Faxes.Contains(faxAEliminar))
            {
                return false;
            }

            EntidadAQuePertenece.Documento.DeshacerRehacer.EliminarElemento(this.Faxes, faxAEliminar, string.Format(Resources.MAMBAlibrary_Mementor_Filial_FaxEliminado, faxAEliminar.NúmeroTelefónico, this.subnombre), DeshacerRehacer.Comportamiento.AñadirAMemento);
            this.Faxes.Remove(faxAEliminar);
            return true;
        }
        /// <summary>
        /// Vacia la lista de fax.
        /// </summary>
        /// <returns>Número de fax eliminados.</returns>
        public int VaciarFaxes()
        {
            // Same backward emptying as VaciarTeléfonos under one Lote entry, returning the count
            // before emptying.
            var cantidad = this.Faxes.Count;
            Action algoATratarko = () =>
            {
                for (int i = Faxes.Count - 1; i >= 0; i--)
                {
                    var t = Faxes[i];
                    EntidadAQuePertenece.Documento.DeshacerRehacer.EliminarElemento(this.Faxes, t, "", "");
                    Faxes.Remove(t);
                }
            };
            EntidadAQuePertenece.Documento.DeshacerRehacer.Lote(algoATratarko, string.Format(Resources.MAMBAlibrary_Mementor_Filial_FaxesVaciados, this.subnombre), DeshacerRehacer.Comportamiento.AñadirAMemento);
            return cantidad;
        }
        /// <summary>
        /// Creates a Persona owned by this filial from the full name, adds it, then records the
        /// addition.
        /// </summary>
        public void AñadirContacto(String nombreYApellidos)
        {
            var nuevaPersonaDeContacto = new Persona(this, nombreYApellidos); //Mandamos this, como el área de cara-del-padre hija.v 2.1.1
            this.PersonasDeContacto.Add(nuevaPersonaDeContacto);
            //Para el tipo Padre-Hija no hace falta etiquetar el elemento. Aunque claro, da igual, porque podemos añadir elementos con el método convencional.
            EntidadAQuePertenece.Documento.DeshacerRehacer.AñadirElemento(this.PersonasDeContacto, nuevaPersonaDeContacto, string.Format(Resources.MAMBAlibrary_Mementor_Filial_ContactoAñadido, nombreYApellidos, this.subnombre), DeshacerRehacer.Comportamiento.AñadirAMemento); ;
        }


        /// <summary>
        /// Elimina un contacto de la lista de contactos.
        /// </summary>
        /// <param name="contactoAEliminar">contacto a eliminar.</param>
        /// <returns>true, si el contacto indicado se ha eliminado. En caso de que no se haya eliminado (porque no exista), false.</returns>
        public bool EliminarContacto(Persona contactoAEliminar)
        {
            // Existence is checked by comparing NombreYApellidos, not by reference; with a null
            // argument an empty list returns false and a non-empty one throws
            // NullReferenceException.
            if (!this.PersonasDeContacto.Any(cualquierPersona => cualquierPersona.NombreYApellidos.Equals(contactoAEliminar.NombreYApellidos)))
            {
                return false;
            }

            // Recorded before Remove, while the contact is still in the collection, as in the
            // other removal methods.
            EntidadAQuePertenece.Documento.DeshacerRehacer.EliminarElemento(this.PersonasDeContacto, contactoAEliminar, string.Format(Resources.MAMBAlibrary_Mementor_Filial_ContactoEliminado, contactoAEliminar.NombreYApellidos, this.subnombre), DeshacerRehacer.Comportamiento.AñadirAMemento);
            this.PersonasDeContacto.Remove(contactoAEliminar);
            return true;
        }
        /// <summary>
        /// Vacia la lista de contacto.
        /// </summary>
        /// <returns>Número de contactos eliminados.</returns>
        public int VaciarContactos()
        {
            // Same backward emptying under one Lote entry, returning how many contacts there were.
            var cantidad = this.PersonasDeContacto.Count;
            Action algoATratarko = () =>
            {
                for (int i = PersonasDeContacto.Count - 1; i >= 0; i--)
                {
                    var t = PersonasDeContacto[i];
                    EntidadAQuePertenece.Documento.DeshacerRehacer.EliminarElemento(this.PersonasDeContacto, t, "", "");
                    PersonasDeContacto.Remove(t);
                }
            };
            EntidadAQuePertenece.Documento.DeshacerRehacer.Lote(algoATratarko, string.Format(Resources.MAMBAlibrary_Mementor_Filial_ContactosVaciados, this.subnombre), DeshacerRehacer.Comportamiento.AñadirAMemento);
            return cantidad;
        }
        /// <summary>
        /// Runs once before the type is first used and fills the three static fields that every
        /// instance shares.
        /// </summary>
        static Filial()
        {
            // Loads the embedded resource by its manifest name; if it is missing the stream is
            // null, XDocument.Load throws and the type fails to initialize with
            // TypeInitializationException.
            using (Stream streamResourceEspanha = Assembly.GetExecutingAssembly().GetManifestResourceStream("MAMBAedición365library.Recursos.datosmunicipios.xml"))
            {
                docXML = XDocument.Load(streamResourceEspanha);
                // Province names used only as match candidates by the full constructor; Provincias
                // builds its own sorted list instead.
                Filial.ncps = (from cualquierProvinciaXml in docXML.Root.Element("provincias").Elements("provincia").AsParallel()
                               select cualquierProvinciaXml.Element("name").Value).ToList();

                // Every locality name in the file, regardless of province, used as match
                // candidates by the full constructor.
                Filial.localidades = (from cualquierLocalidadXML in docXML.Root.Element("localidades").Elements("localidad").AsParallel()
                                      select cualquierLocalidadXML.Element("name").Value).ToList();
            }
        }

        /// <summary>
        /// Used by Newtonsoft.Json; creates only the empty collections and sets no owner, so
        /// setters and collection methods need EntidadAQuePertenece filled before use.
        /// </summary>
        [JsonConstructor]
        public Filial()
        {
            this.Teléfonos = new Collections.Clases.Modelos.ColecciónObservableConcurrente<TeléfonoOFax>();
            this.Faxes = new Collections.Clases.Modelos.ColecciónObservableConcurrente<TeléfonoOFax>();
            this.PersonasDeContacto = new Collections.Clases.Modelos.ColecciónObservableConcurrente<Persona>();
        }
        public Filial(Entidad entidad, TipoDeFilial tipo, String subnombre, String dirección, String códigoPostal, String localidad, String provincia, String país)
        {
            // Fields are written directly instead of through the setters, so construction records
            // no undo entries, raises no events and does not mark the document modified.
            this.EntidadAQuePertenece = entidad;
            this.tipoDeFilial = tipo;
            this.subnombre = subnombre;

            this.dirección = dirección;
            this.códigoPostal = códigoPostal;
            // The stored values are what Ayudantes.Levenshtein.ObtenerCadenaMásParecida returns
            // for each argument and candidate list: país against Paises, provincia against every
            // province name, localidad against every locality name.
            this.país = Ayudantes.Levenshtein.ObtenerCadenaMásParecida(país, this.Paises);
            this.provincia = Ayudantes.Levenshtein.ObtenerCadenaMásParecida(provincia, Filial.ncps);
            this.localidad = Ayudantes.Levenshtein.ObtenerCadenaMásParecida(localidad, Filial.localidades);

            // New empty collections, as in the parameterless constructor, ready for the Añadir
            // methods or for Clonar to fill.
            this.Teléfonos = new Collections.Clases.Modelos.ColecciónObservableConcurrente<TeléfonoOFax>();
            this.Faxes = new Collections.Clases.Modelos.ColecciónObservableConcurrente<TeléfonoOFax>();
            this.PersonasDeContacto = new Collections.Clases.Modelos.ColecciónObservableConcurrente<Persona>();
        }
        #endregion
    }
}
