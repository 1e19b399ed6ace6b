using System;
using BrivaTo.MAMBA.Interfaces;

namespace BrivaTo.MAMBA.Ifc.Clases.Modelos.Ifc
{
	/// <summary>
	/// Especifica una definición de un parámetro en un modelo Ifc.
	/// </summary>
	public class DefiniciónDeParámetroIfc : IDefiniciónDeParámetroBim, IEquatable<string>, IEquatable<IDefiniciónDeParámetroBim>
    {
        //Propiedades 1	
        private string _nombre;

        /// <summary>
        /// Obtiene el nombre del parámetro.
        /// </summary>
        public string Nombre
        {
            // Nombre also serves as Guid, so changing it through the internal setter changes the
            // identity used by both Equals overloads.
            get => _nombre;
            // Only code in the same assembly can rename the definition.
            internal set => _nombre = value;

        }

        /// <summary>
        /// Obtiene el identificador del parámetro.
        /// </summary>
        public int Id => -1;

        /// <summary>
        /// Obtiene el identificador único del parámetro.
        /// </summary>
        public string Guid => Nombre;

        /// <summary>
        /// Obtiene el nombre del parámetro.
        /// </summary>
        /// <returns>Nombre del parámetro.</returns>
        public override string ToString() => Nombre;

        /// <summary>
        /// Obtiene si la definición es la misma definición del modelo BIM "IfcDefinición".
        /// </summary>
        /// <param name="identificador">GUID ÚNICO de IfcDefinición en el modelo BIM.</param>
        /// <returns>Verdadero si la definición es la misma definición del modelo BIM; falso en caso contrario.</returns>
        public bool Equals(string identificador) => Guid == identificador;

        /// <summary>
        /// Obtiene si el parámetro en la misma definición del modelo BIM "IfcParámetro".
        /// </summary>
        /// <param name="definición">Un IfcParámetro.</param>
        /// <returns>Verdadero si el parámetro en la misma definición del modelo BIM; falso en caso contrario.</returns>
        public bool Equals(IDefiniciónDeParámetroBim definición) => Guid == definición.Guid;
    }
}
