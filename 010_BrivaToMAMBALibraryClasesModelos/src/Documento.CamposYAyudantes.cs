using BrivaTo.MAMBA.Library.Clases.Modelos.Eventos;
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Campos del documento que sus piezas leen y ninguna declara.
    /// </summary>
    public sealed partial class Documento
    {
        /// <summary>
        /// Datos para la propiedad <see cref="ResiduosDeConstrucciónYDemolición"/>
        /// </summary>
        private ResiduoDeExportación residuosDeConstrucciónYDemolición;

        /// <summary>
        /// Datos para la propiedad <see cref="ResiduosDeConstrucciónYDemoliciónPorNaturaleza"/>
        /// </summary>
        private IList<ResiduoDeExportación> residuosDeConstrucciónYDemoliciónPorNaturaleza;

        /// <summary>
        /// Datos para la propiedad <see cref="Actividades"/>
        /// </summary>
        private AlmacénDeActividades actividades;

        /// <summary>
        /// Datos para la propiedad <see cref="Incidencias"/>
        /// </summary>
        private AlmacénDeIncidencias incidencias;

        /// <summary>
        /// Ruta de la propiedad que cambia <see cref="CambiarValoresDePropiedadesEnObjetos"/>, con sus niveles separados por puntos.
        /// </summary>
        private string PropiedadModificada;

        /// <summary>
        /// Objetos cuya propiedad cambia <see cref="CambiarValoresDePropiedadesEnObjetos"/>.
        /// </summary>
        private IEnumerable<object> OrigenesDeModificacion;

        /// <summary>
        /// Tarea cuyo progreso avanza <see cref="CambiarValoresDePropiedadesEnObjetos"/> por cada objeto.
        /// </summary>
        private TareaAsíncrona BarraDeProgreso;

        /// <summary>
        /// Borra una copia de seguridad del directorio del documento.
        /// </summary>
        private static void BorrarFichero(string directorio, string rutaDelFichero)
        {
            System.IO.File.Delete(System.IO.Path.Combine(directorio, rutaDelFichero));
        }

        /// <summary>
        /// Publica en la barra de estado el avance de la lectura de un archivo .mba.
        /// </summary>
        private static void AlLeerBytesDelFlujo(object remitente, ArgumentosDelEventoDeInformeDeProgresoDelFlujo argumentosDelEvento)
        {
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ActualizarProgreso(
                BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_BarraDeEstado_Documento_LeyendoArchivo,
                argumentosDelEvento.PosiciónDelFlujo, argumentosDelEvento.LongitudDelFlujo, false);
        }
    }
}
