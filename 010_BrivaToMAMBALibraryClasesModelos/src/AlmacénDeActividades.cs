using BrivaTo.MAMBA.Collections.Clases.Modelos;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Esta clase representa a la colección de actividades en el documento <see cref="MAMBA"/>
    /// </summary>
    public class AlmacénDeActividades
    {
        /// <summary>
        /// Documento <see cref="MAMBA"/> al que pertenece este almacén
        /// </summary>
        [JsonProperty("Documento"), Browsable(false)]
        public Documento Documento { get; private set; }

        /// <summary>
        /// Lista de actividades que no se encuentran anidadas en ninguna otra
        /// </summary>
        [JsonProperty("ActividadesPrincipales")]
        public ColecciónObservableConcurrente<Actividad> ActividadesPrincipales { get; private set; }

        /// <summary>
        /// Activities are indexed by code. This index is serialized under its own name alongside
        /// ActividadesPrincipales.
        /// </summary>
        [JsonProperty("diccionarioDeActividades")]
        readonly ConcurrentDictionary<string, Actividad> diccionarioDeActividades;

        /// <summary>
        /// Constructor por defecto
        /// </summary>
        [JsonConstructor]
        public AlmacénDeActividades()
        {
        }

        /// <summary>
        /// Constructor parametrizado
        /// </summary>
        /// <param name="documento">Documento <see cref="MAMBA"/> al que pertenece este almacén</param>
        public AlmacénDeActividades(Documento documento)
        {
            // A new store starts empty and is bound to its document, which is how each Actividad
            // reaches the document through its Almacén.
            Documento = documento;
            ActividadesPrincipales = new ColecciónObservableConcurrente<Actividad>();
            diccionarioDeActividades = new ConcurrentDictionary<string, Actividad>();
        }

        /// <summary>
        /// Verifica si la <see cref="Actividad"/> existe dentro de este almacén
        /// </summary>
        /// <param name="código">Código de la <see cref="Actividad"/> a verificar</param>
        /// <returns><c>true</c> o <c>false</c></returns>
        public bool Existe(string código)
        {
            // The lookup uses the dictionary's default comparer, so matching is exact and
            // case-sensitive. A null code makes ContainsKey throw ArgumentNullException.
            return diccionarioDeActividades.ContainsKey(código);
        }
    }
}
