// Stand-in: Syncfusion.Data.Extensions.EnumerableExtensions, the helpers over non-generic sequences that the
// desktop calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Data.Extensions
{
    public static class EnumerableExtensions
    {
        public static List<T> ToList<T>(this IEnumerable origen) => origen.Cast<T>().ToList();

        /// <summary>Posición del elemento en la secuencia, o -1.</summary>
        public static int IndexOf<T>(this IEnumerable origen, T elemento)
        {
            int índice = 0;
            foreach (object cualquierElemento in origen)
            {
                if (Equals(cualquierElemento, elemento))
                {
                    return índice;
                }
                índice++;
            }
            return -1;
        }

        /// <summary>Tipo de los elementos de la secuencia, por su interfaz genérica o por su primer elemento.</summary>
        public static Type GetItemType(this IEnumerable origen, bool devolverNuloSiVacía)
        {
            Type genérica = origen.GetType().GetInterfaces().FirstOrDefault(cualquierInterfaz => cualquierInterfaz.IsGenericType && cualquierInterfaz.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            if (genérica != null)
            {
                return genérica.GetGenericArguments()[0];
            }
            object primero = origen.Cast<object>().FirstOrDefault();
            return primero?.GetType() ?? (devolverNuloSiVacía ? null : typeof(object));
        }
    }
}
