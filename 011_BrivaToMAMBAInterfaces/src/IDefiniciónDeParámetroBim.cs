/*
 * Identifies a parameter definition by name, numeric id and GUID string, with equality against a
 * string or another definition.
 */
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Eventos;
using System;

namespace BrivaTo.MAMBA.Interfaces
{
    public interface IDefiniciónDeParámetroBim: IEquatable< string >, IEquatable< IDefiniciónDeParámetroBim >
    {
        String    Nombre { get; }

        Int32     Id { get; }

        String    Guid { get; }


        /// <summary>
        /// The new modifier re-declares the IEquatable members, so one public method in an
        /// implementation satisfies both this and the inherited declaration.
        /// </summary>
        new Boolean Equals(String identificador);

        new Boolean Equals(IDefiniciónDeParámetroBim definición);
    }
}
