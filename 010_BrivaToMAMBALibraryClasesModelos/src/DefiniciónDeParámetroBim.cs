/*
 * Holds a BIM parameter definition made of a name, an integer id and a guid string, serialized to
 * JSON through the private fields while the public properties are ignored. Setters raise a view
 * change notification only when the value actually changes, whereas the constructors write the
 * fields directly and raise none. Identity rests on Guid alone: both Equals overloads compare it
 * and ignore Nombre and Id.
 */
using System;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class DefiniciónDeParámetroBim : NotificaciónAVistas, IEquatable<string>, IEquatable<MAMBA.Interfaces.IDefiniciónDeParámetroBim>, MAMBA.Interfaces.IDefiniciónDeParámetroBim
    {
        [JsonProperty("nombre")]
        private string _nombre;
        [JsonIgnore]
        public string Nombre
        {
            get
            {
                // A null name reads as an empty string, so callers of this getter and ToString
                // never get null here.
                return _nombre ?? string.Empty;
            }
            set
            {
                if (_nombre != value)
                {
                    _nombre = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Nombre));
                }
            }
        }

        [JsonProperty("id")]
        private int _id;
        [JsonIgnore]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Id));
                }
            }
        }

        [JsonProperty("guid")]
        private string _guid;
        [JsonIgnore]
        public string Guid
        {
            get
            {
                return _guid;
            }
            set
            {
                if (_guid != value)
                {
                    _guid = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Guid));
                }
            }
        }

        public override string ToString()
        {
            // For example, name "Área", id 7 and a null guid give "Área, 7, " with an empty last
            // part.
            return $"{Nombre}, {Id}, {Guid ?? String.Empty}";
        }

        public bool Equals(string identificador)
        {
            // String equality on Guid only, so a null Guid matches a null identifier.
            return Guid == identificador;
        }

        public bool Equals(MAMBA.Interfaces.IDefiniciónDeParámetroBim definición)
        {
            // Definitions with different Nombre or Id but the same Guid count as equal.
            return Guid == definición.Guid;
        }

        public DefiniciónDeParámetroBim Clonar()
        {
            // Goes through the field-setting constructor, so building the copy raises no change
            // notifications.
            return new DefiniciónDeParámetroBim(Nombre, Id, Guid);
        }

        /// <summary>
        /// Json.NET uses this constructor and then fills the JsonProperty fields directly.
        /// </summary>
        [JsonConstructor]
        public DefiniciónDeParámetroBim()
        {
        }

        public DefiniciónDeParámetroBim(MAMBA.Interfaces.IDefiniciónDeParámetroBim definiciónOriginal)
        {
            _nombre = definiciónOriginal.Nombre;
            _id = definiciónOriginal.Id;
            _guid = definiciónOriginal.Guid;
        }

        public DefiniciónDeParámetroBim(string nombre, int id, string guid)
        {
            _nombre = nombre;
            _id = id;
            _guid = guid;
        }
    }
}
