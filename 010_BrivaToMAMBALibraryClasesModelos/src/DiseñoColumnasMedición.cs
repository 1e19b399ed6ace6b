/*
 * Holds two ordered lists for laying out measurement columns: sort properties, each a name with a
 * descending flag, and grouping property names. Callers add entries and read them back by index,
 * using the count methods to bound the index. An index outside the list makes the getters return
 * false with default out values.
 */
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class DiseñoColumnasMedición
    {
        #region Propiedades privadas, campos privados y enumeraciones privadas
        /// <summary>
        /// Entries keep insertion order, so index 0 is the first one added; duplicate names are
        /// kept.
        /// </summary>
        private readonly IList<PropiedadDeOrdenación> listaDePropiedadesDeOrdenación;
        private readonly IList<string> listaDePropiedadesDeAgrupación;

        private struct PropiedadDeOrdenación
        {
            public string Nombre { get; set; }
            public bool SentidoDescendente { get; set; }

            public PropiedadDeOrdenación(string nombre, bool sentidoDescendente)
            {
                Nombre = nombre;
                SentidoDescendente = sentidoDescendente;
            }
        }
        #endregion

        #region Métodos privados, métodos de extensión y manejadores de eventos
        #endregion

        #region Propiedades públicas y campos públicas
        #endregion

        #region Métodos Públicos

        public void AñadirPropiedadDeOrdenación(string nombreDePropiedad, bool sentidoDescendente)
        {
            listaDePropiedadesDeOrdenación.Add(new PropiedadDeOrdenación(nombreDePropiedad, sentidoDescendente));
        }
        /// <summary>
        /// On success the nullable flag always carries a value. For an index outside the list, for
        /// example 2 with two entries, the method returns false with a null name and a null flag.
        /// </summary>
        public bool ObtenerPropiedadDeOrdenación(int índice, out string nombreDePropiedad, out bool? sentidoDesdencende)
        {
            if (índice >= 0 && índice < listaDePropiedadesDeOrdenación.Count)
            {
                nombreDePropiedad = listaDePropiedadesDeOrdenación[índice].Nombre;
                sentidoDesdencende = listaDePropiedadesDeOrdenación[índice].SentidoDescendente;
                return true;
            }
            nombreDePropiedad = default;
            sentidoDesdencende = default;
            return false;
        }
        public int ObtenerNúmeroDePropiedadesDeOrdenación()
        {
            return listaDePropiedadesDeOrdenación.Count;
        }

        /// <summary>
        /// Only the name is stored, appended after any earlier grouping names.
        /// </summary>
        public void AñadirPropiedadDeAgrupación(string nombreDePropiedad, bool sentidoDescendente)
        {
            listaDePropiedadesDeAgrupación.Add(nombreDePropiedad);
        }
        /// <summary>
        /// Uses the same bounds rule as the sort getter; a negative index also returns false with a
        /// null name.
        /// </summary>
        public bool ObtenerPropiedadDeAgrupación(int índice, out string nombreDePropiedad)
        {
            if (índice >= 0 && índice < listaDePropiedadesDeAgrupación.Count)
            {
                nombreDePropiedad = listaDePropiedadesDeAgrupación[índice];
                return true;
            }
            nombreDePropiedad = default;
            return false;
        }
        public int ObtenerNúmeroDePropiedadesDeAgrupación()
        {
            return listaDePropiedadesDeAgrupación.Count;
        }

        #endregion

        #region Constructores y destructores
        /// <summary>
        /// Both lists start empty, so the count methods return 0 until something is added.
        /// </summary>
        public DiseñoColumnasMedición()
        {
            listaDePropiedadesDeOrdenación = new List<PropiedadDeOrdenación>();
            listaDePropiedadesDeAgrupación = new List<string>();
        }
        #endregion
    }
}
