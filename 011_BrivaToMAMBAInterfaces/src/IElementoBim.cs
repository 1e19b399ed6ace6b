/*
 * A single element of a BIM model, linked to its model, category, level, generating element,
 * ancestors, nested elements and spaces, with dimensions, parameters, classifications and material
 * layers. Its relation collections are ConcurrentBag instances, which permit adds from several
 * threads at once.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Eventos;

namespace BrivaTo.MAMBA.Interfaces
{
    public interface IElementoBim : IEquatable< IElementoBim >, IEquatable< String >
    {
        IModeloBim Modelo { get; }

        String Identificador { get; }

        String Tag { get; }

        String Nombre { get; }

        String Descripción { get; }

        IElementoBim ElementoGenerador { get; }

    	IElementoBim Nivel { get; }

        /// <summary>
        /// Nullable dimensions let an element report that a measurement has no value, as opposed to
        /// a value of zero.
        /// </summary>
        Decimal? Elevación { get; }

        ICategoríaBim Categoría { get; }

        TipoDeJerarquíaBim Jerarquía { get; }

        String Tipo { get; }

        Boolean TieneHuecosHospedados { get; }

        Decimal? Superficie { get; }

        Decimal? Volumen { get; }

        Decimal? Anchura { get; }

        Decimal? Altura { get; }

        Decimal? Profundidad { get; }

        /// <summary>
        /// A ConcurrentBag does not reject duplicates, so any check for repeated entries rests with
        /// AñadirAncestro and AñadirElementoAnidado.
        /// </summary>
        ConcurrentBag< IElementoBim > Ancestros { get; }

        ConcurrentBag< IElementoBim > ElementosAnidados { get; }

        ConcurrentBag< IElementoBim > Espacios { get; }

        IList< IParámetroBim > Parámetros { get; }

        new Boolean Equals(IElementoBim elementoAComparar);

        new Boolean Equals(String identificador);

        /// <summary>
        /// Elements that Equals reports as equal must return the same hash code, or they will
        /// misbehave as dictionary or set keys.
        /// </summary>
        new int GetHashCode();

        Boolean AñadirAncestro(IElementoBim ancestro);

        Boolean AñadirElementoAnidado(IElementoBim elementoAAñadir);

        IEnumerable< ICapaDeMaterialBim > ObtenerCapasDeMaterial(String identificador);

        IEnumerable< ICapaDeMaterialBim > ObtenerCapasDeMaterial();

        IEnumerable< IClasificación > ObtenerClasificaciones();

        /// <summary>
        /// When omitted, orden is -1 and espesor is NaN; because NaN never equals itself, test it
        /// with Double.IsNaN.
        /// </summary>
        Boolean AñadirMaterial(IElementoBim materialAAñadir, Int32 orden = -1, Double espesor = Double.NaN);
    }
}
