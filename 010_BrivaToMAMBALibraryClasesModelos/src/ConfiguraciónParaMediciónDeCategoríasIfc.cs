/*
 * Holds a named set of IFC category measurement entries, serialized with Newtonsoft.Json and
 * persisted through the model configuration singleton. Categories are identified by their
 * CategoríaIfc text. Lookups, duplicate checks and removals by name skip entries whose name is
 * null or empty, and compare with string.Equals, which is case-sensitive. Each add, removal or
 * clear that goes ahead, and each real change of the name, then calls GuardarConfiguración on
 * ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración, so callers need no separate save.
 */
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class ConfiguraciónParaMediciónDeCategoríasIfc : NotificaciónAVistas
    {
        
        /// <summary>
        /// The name is serialized through this field under "nombre" while the Nombre property is
        /// ignored, so deserialization sets it without saving the configuration.
        /// </summary>
        [JsonProperty("nombre")]
        private string _nombre;

        
        private ColecciónObservableConcurrente<MediciónDeCategoríaIfc> _categorías;
        /// <summary>
        /// Json.NET calls this constructor, which starts with an empty name and an empty
        /// collection.
        /// </summary>
        [JsonConstructor]
        public ConfiguraciónParaMediciónDeCategoríasIfc()
        {
            _nombre = string.Empty;
            Categorías = new ColecciónObservableConcurrente<MediciónDeCategoríaIfc>();
        }

        public ConfiguraciónParaMediciónDeCategoríasIfc(string nombre)
        {
            _nombre = nombre;
            Categorías = new ColecciónObservableConcurrente<MediciónDeCategoríaIfc>();
        }
        [JsonIgnore]
        public string Nombre
        {
            get => _nombre;
            set
            {
                // Saving and notifying happen only on a real change; assigning the same name does
                // neither.
                if (value != _nombre)
                {
                    _nombre = value;
                    // The configuration is saved before views are notified.
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad("Nombre");
                }
            }
        }
        [JsonProperty("Categorías")]
        public ColecciónObservableConcurrente<MediciónDeCategoríaIfc> Categorías { get => _categorías; private set => _categorías = value; }

        public bool ExisteCategoría(string nombre)
        {
            // Entries with a null or empty CategoríaIfc never match, so a null or empty nombre
            // always yields false.
            return Categorías.Any(cualquierCategoría => !string.IsNullOrEmpty(cualquierCategoría.CategoríaIfc) &&  cualquierCategoría.CategoríaIfc.Equals(nombre));
        }

        public MediciónDeCategoríaIfc ObtenerCategoría(string nombre)
        {
            // Returns the first matching entry, or null when none matches.
            return Categorías.FirstOrDefault(cualquierCategoría =>
                !string.IsNullOrEmpty(cualquierCategoría.CategoríaIfc) && cualquierCategoría.CategoríaIfc.Equals(nombre));
        }

        public bool AñadirCategoría(MediciónDeCategoríaIfc categoríaIfc)
        {
            // Duplicates are rejected by name, not by instance. Since empty names never match, an
            // entry with an empty CategoríaIfc is always added: two calls with all defaults add
            // two entries.
            if(!Categorías.Any(cualquierCategoría => !string.IsNullOrEmpty(cualquierCategoría.CategoríaIfc) && cualquierCategoría.CategoríaIfc.Equals(categoríaIfc.CategoríaIfc)))
            {
                Categorías.Add(categoríaIfc);
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.GuardarConfiguración();
                return true;
            }
            return false;
        }

        public bool AñadirCategoría(string? nombreDeCategoría = null, 
            string? longitud = null,
            string? latitud = null,
            string? altura = null,
            string? expresión = null)
        {
            // Null arguments become empty strings, and the entry goes through the overload above,
            // which runs the duplicate check and the save.
            MediciónDeCategoríaIfc nuevaCategoria = new MediciónDeCategoríaIfc(nombreDeCategoría ?? string.Empty,
                longitud ?? string.Empty,
                latitud ?? string.Empty,
                altura ?? string.Empty,
                expresión ?? string.Empty);
            return AñadirCategoría(nuevaCategoria);
        }

        public bool EliminarCategoría(MediciónDeCategoríaIfc categoríaIfc)
        {
            // Existence is checked by the entry's name, but Remove is then given the passed
            // instance itself.
            if (ExisteCategoría(categoríaIfc.CategoríaIfc))
            {
                Categorías.Remove(categoríaIfc);
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.GuardarConfiguración();
                return true;
            }

            return false;
        }

        public bool EliminarCategoría(string nombreDeCategoríaIfc)
        {
            if (ExisteCategoría(nombreDeCategoríaIfc))
            {
                // Uses the same predicate as ExisteCategoría; only the first entry with that name
                // is removed.
                Categorías.Remove(Categorías.First(cualquierCategoría =>
                    !string.IsNullOrEmpty(cualquierCategoría.CategoríaIfc) &&
                    cualquierCategoría.CategoríaIfc.Equals(nombreDeCategoríaIfc)));
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.GuardarConfiguración();
                return true;
            }

            return false;
        }

        public void VaciarCategorías()
        {
            Categorías.Clear();
            // Saves even when the collection was already empty.
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.GuardarConfiguración();
        }

        /// <summary>
        /// Same lookup as ObtenerCategoría: null when no entry has that name.
        /// </summary>
        public MediciónDeCategoríaIfc this[string nombreDeCategoría]
        {
            get => Categorías.FirstOrDefault(cualquierCategoría =>
                !string.IsNullOrEmpty(cualquierCategoría.CategoríaIfc) &&
                cualquierCategoría.CategoríaIfc.Equals(nombreDeCategoría));
        }
    }
}
