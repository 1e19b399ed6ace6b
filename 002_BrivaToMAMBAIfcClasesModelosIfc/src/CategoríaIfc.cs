/*
 * Keeps the elements of one IFC class, grouped by each element's Identificador in a concurrent
 * dictionary whose values are lists, so several distinct elements may share one identifier.
 * AñadirElemento fills those lists, and the two ObtenerElementos overloads read them back, either
 * flattened or per identifier.
 */
using BrivaTo.MAMBA.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace BrivaTo.MAMBA.Ifc.Clases.Modelos.Ifc
{
    /// <summary>
    /// Categoría (clase IFC) de los elementos de un modelo IFC.
    /// </summary>
    public class CategoríaIfc : ICategoríaBim
    {
        private readonly ConcurrentDictionary<string, IList<IElementoBim>> _elementos = new();

        public string Nombre { get; }

        public IModeloBim Modelo { get; }

        public bool AñadirElemento(IElementoBim elementoAAñadir)
        {
            IList<IElementoBim> elementos = _elementos.GetOrAdd(elementoAAñadir.Identificador, _ => new List<IElementoBim>());

            // List<T> is not thread-safe, so adds under one identifier are serialized on that
            // list; adding the same element twice returns true and then false.
            lock (elementos)
            {
                if (elementos.Contains(elementoAAñadir))
                {
                    return false;
                }

                elementos.Add(elementoAAñadir);
                return true;
            }
        }

        /// <summary>
        /// Builds a new list on every call.
        /// </summary>
        public ICollection<IElementoBim> ObtenerElementos()
            => _elementos.SelectMany(keyValue => keyValue.Value).ToList();

        public bool ObtenerElementos(string identificador, out IList<IElementoBim> elementosEncontrados)
            => _elementos.TryGetValue(identificador, out elementosEncontrados);

        /// <summary>
        /// Ordinal comparison, so "IfcWall" does not match "IFCWALL".
        /// </summary>
        public bool Equals(string nombre) => string.Equals(Nombre, nombre, StringComparison.Ordinal);

        public bool Equals(ICategoríaBim categoría) => categoría is not null && Equals(categoría.Nombre);

        public override string ToString() => Nombre;

        public CategoríaIfc(IModeloBim modelo, string nombre)
        {
            Modelo = modelo;
            Nombre = nombre;
        }
    }
}
