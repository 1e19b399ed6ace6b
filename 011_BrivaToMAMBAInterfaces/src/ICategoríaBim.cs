/*
 * A named category that groups elements of one model and can be compared either with a name or
 * with another category.
 */
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Eventos;
using System;
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Interfaces
{
    public interface ICategoríaBim: IEquatable<string>, IEquatable<ICategoríaBim>
    {
        string Nombre { get; }

        IModeloBim Modelo { get; }

        /// <summary>
        /// Returns a Boolean, so the implementation decides whether an element is accepted, for
        /// example when it is already present.
        /// </summary>
        bool AñadirElemento(IElementoBim elementoAAñadir);

        ICollection< IElementoBim > ObtenerElementos();

        /// <summary>
        /// Try-style lookup: the result is a list, so one identifier can yield several elements,
        /// and the Boolean reports whether any were found.
        /// </summary>
        bool ObtenerElementos(string identificador, out IList< IElementoBim > elementosEncontrados);
    }
}
