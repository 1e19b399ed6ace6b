/*
 * Models one condition of an iteration order and provides a Json.NET converter for export orders.
 * A condition pairs a property path with the matching property object and a list of possible
 * values. The path is resolved against the properties of the order's underlying object. Setting
 * the path re-resolves the property and empties the values, while setting the property rewrites
 * the path. Cloning rebinds the copy to an order and gives it its own cloned values. The converter
 * writes an iteration order or paragraph-insertion order as a JSON string holding a nested
 * document, then rebuilds it from the `$type` inside that string.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using Newtonsoft.Json;
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Each setter that changes state raises change notifications for both linked properties
    /// through the base class's NotificarAVistaCambioEnLaPropiedad.
    /// </summary>
    public class CondiciónDeIteración : Utilities.Clases.Modelos.Base.NotificaciónAVistas
    {
        #region Campos
        private OrdenDeIteración _ordenDeIteración;
        [JsonIgnore]
        private string _rutaDePropiedad;
        [JsonIgnore]
        private PropiedadDeObjetoDeExportación _propiedad;
        private ColecciónObservableConcurrente<ValorDePropiedad> _valoresPosibles;
        #endregion
        #region Exportadas
        [JsonProperty(nameof(OrdenDeIteración))]
        public OrdenDeIteración OrdenDeIteración
        {
            get { return _ordenDeIteración; }
            set { _ordenDeIteración = value; }
        }
        [JsonProperty(nameof(RutaDePropiedad))]
        public string RutaDePropiedad
        {
            get { return _rutaDePropiedad; }
            set
            {
                if (value != _rutaDePropiedad)
                {
                    _rutaDePropiedad = value;
                    // Takes the first property whose ObtenerRuta equals the new path. If nothing
                    // matches, or the order has no underlying object, Propiedad becomes null.
                    _propiedad = OrdenDeIteración.ObjetoSubyacenteDeIteración?.Propiedades.FirstOrDefault(p => p.ObtenerRuta().Equals(_rutaDePropiedad));
                    NotificarAVistaCambioEnLaPropiedad(nameof(RutaDePropiedad), nameof(Propiedad));
                    // Any change of path empties ValoresPosibles, so values added under one path
                    // do not carry over to another.
                    VaciarValores();
                }
            }
        }
        [JsonIgnore]
        public PropiedadDeObjetoDeExportación Propiedad
        {
            get { return _propiedad; }
            set
            {
                // The comparison is by reference, so assigning a distinct but equal instance still
                // rewrites the path and notifies.
                if (!ReferenceEquals(value, _propiedad))
                {
                    _propiedad = value;
                    // Unlike the path setter, this one does not clear ValoresPosibles, and
                    // assigning null also sets the path to null.
                    _rutaDePropiedad = _propiedad?.ObtenerRuta();
                    NotificarAVistaCambioEnLaPropiedad(nameof(Propiedad), nameof(RutaDePropiedad));
                }
            }
        }
        [JsonProperty(nameof(ValoresPosibles))]
        public ColecciónObservableConcurrente<ValorDePropiedad> ValoresPosibles
        {
            get { return _valoresPosibles; }
            set { _valoresPosibles = value; }
        }
        #endregion
        #region Métodos
        public CondiciónDeIteración Clonar(OrdenDeIteración ordenDeIteración = null)
        {
            CondiciónDeIteración condiciónClonada =
                new CondiciónDeIteración(ordenDeIteración ?? OrdenDeIteración, RutaDePropiedad?.ToString());
            // Each value is cloned with the new condition as its owner, so the copy's values refer
            // to the copy and not to the original. This collection replaces the empty one the
            // constructor created.
            condiciónClonada.ValoresPosibles = new ColecciónObservableConcurrente<ValorDePropiedad>(ValoresPosibles.Select(cualquierValor => cualquierValor.Clonar(condiciónClonada)));
            return condiciónClonada;
        }
        public ValorDePropiedad AñadirValor(string cadena, Comparador comparador)
        {
            // The new value is created with this condition as its owner.
            ValorDePropiedad valor = new ValorDePropiedad(this, cadena, comparador);
            ValoresPosibles.Add(valor);
            return valor;
        }
        public bool EliminarValor(ValorDePropiedad valorAEliminar)
        {
            bool salida = false;
            // Returns false and changes nothing when the value is not in the collection.
            if (ValoresPosibles.Contains(valorAEliminar))
            {
                ValoresPosibles.Remove(valorAEliminar);
                salida = true;
            }
            return salida;
        }
        public void VaciarValores()
        {
            // The null check covers instances built with the parameterless constructor, whose
            // collection stays null until something assigns it.
            ValoresPosibles?.Clear();
        }
        #endregion
        #region Constructores
        /// <summary>
        /// Leaves every field unset; Json.NET fills the members through their JsonProperty setters
        /// afterwards.
        /// </summary>
        [JsonConstructor]
        public CondiciónDeIteración() : base()
        {
        }
        public CondiciónDeIteración(OrdenDeIteración ordenDeIteración, string rutaDePropiedad = null, ColecciónObservableConcurrente<ValorDePropiedad> valoresPosibles = null) : base()
        {
            OrdenDeIteración = ordenDeIteración;
            // With no path given, the first property of the underlying object supplies the default
            // path.
            _rutaDePropiedad = rutaDePropiedad ?? OrdenDeIteración.ObjetoSubyacenteDeIteración.Propiedades.FirstOrDefault().ObtenerRuta();
            ValoresPosibles = valoresPosibles ?? new ColecciónObservableConcurrente<ValorDePropiedad>();
        }
        #endregion
    }
    public class ConversorJsonColecciónDeOrdenDeExportaciónBase : JsonConverter
    {
        private readonly Type[] tiposDeObjetoAdmitidos;
        public override bool CanRead => true;
        public override void WriteJson(JsonWriter escritorJson, object valor, JsonSerializer serializadorJson)
        {
            if (valor is OrdenDeIteración)
            {
                // Serializes with its own settings, which include type names and reference ids,
                // independent of the outer serializer. The result is written as a single string
                // value, so the order appears escaped inside the outer JSON.
                string serializado = JsonConvert.SerializeObject(valor as OrdenDeIteración, new JsonSerializerSettings()
                {
                    MaxDepth = null,
                    PreserveReferencesHandling = PreserveReferencesHandling.All,
                    ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                    ObjectCreationHandling = ObjectCreationHandling.Auto,
                    TypeNameHandling = TypeNameHandling.All
                });
                escritorJson.WriteValue(serializado);
            }
            else if (valor is OrdenDeInserciónDePárrafo)
            {
                string serializado = JsonConvert.SerializeObject(valor as OrdenDeInserciónDePárrafo, new JsonSerializerSettings()
                {
                    MaxDepth = null,
                    PreserveReferencesHandling = PreserveReferencesHandling.All,
                    ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                    ObjectCreationHandling = ObjectCreationHandling.Auto,
                    TypeNameHandling = TypeNameHandling.All
                });
                escritorJson.WriteValue(serializado);
            }
        }
        public override object ReadJson(JsonReader lectorJson, Type tipoDeObjeto, object valorExistente, JsonSerializer serializadorJson)
        {
            // Parses the stored string and keeps the text of `$type` before the first comma. For
            // example, `"Ns.OrdenDeIteración, Ensamblado"` gives `"Ns.OrdenDeIteración"`, which is
            // compared with the type's FullName.
            string tipoSubyacente = JObject.Parse(lectorJson.Value as string)["$type"]?.ToString().Split(new char[] { ',' })[0];
            if (tipoSubyacente.Equals(typeof(OrdenDeIteración).FullName))
            {
                // Reads the nested string with default settings, not the settings used when
                // writing it.
                return JsonConvert.DeserializeObject<OrdenDeIteración>(lectorJson.Value as string);
            }
            else if (tipoSubyacente.Equals(typeof(OrdenDeInserciónDePárrafo).FullName))
            {
                return JsonConvert.DeserializeObject<OrdenDeInserciónDePárrafo>(lectorJson.Value as string);
            }
            else
            {
                // A type other than the two known orders yields null.
                return null;
            }
        }
        public override bool CanConvert(Type objectType)
        {
            // Matches exact types only, so a derived type is handled only if it is listed itself.
            return tiposDeObjetoAdmitidos.Any(t => t == objectType);
        }
        public ConversorJsonColecciónDeOrdenDeExportaciónBase(params Type[] tiposDeObjetoAdmitidos) : base()
        {
            this.tiposDeObjetoAdmitidos = tiposDeObjetoAdmitidos;
        }
    }
}
