/*
 * Runs the BIM measurement. It marks the store as processing and starts one filter task for each
 * measurement rule of _ancestro. It then waits on a thread-pool task until no filter task is still
 * EnCurso, applies the requested selection, and recomputes the processing flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class AlmacénDeElementosBim : NotificaciónAVistas
    {
        public async void RealizarMediciónSobreBimSiCorresponde(IEnumerable<IContenedorDeFiltroBim> conjuntosOReglasASeleccionarAlFinalizar)
        {
            ProcesandoAlmacénDeElementosBim = true;
            var tareasDeFiltro = new List<TareaAsíncrona>();
            foreach (var reglaDeMedición in _ancestro.ReglasDeMedición) tareasDeFiltro.Add(ProcesarFiltro(reglaDeMedición.FiltroBim));

            await Task.Run(
                () =>
                {
                    // Polls the task states repeatedly without sleeping. With no measurement rules
                    // the count starts at zero and the wait ends at once.
                    var cantidadDeTareasEnCurso = tareasDeFiltro.Count(elemento => elemento.EstadoDeLaTarea == EstadoDeLaTarea.EnCurso);
                    while (cantidadDeTareasEnCurso > 0)
                    {
                        cantidadDeTareasEnCurso = tareasDeFiltro.Count(elemento => elemento.EstadoDeLaTarea == EstadoDeLaTarea.EnCurso);
                    }
                }
            );

            // Runs only once no filter task is still EnCurso.
            _ancestro.AlmacénDeElementosBim.Selección.ModificarSelección(conjuntosOReglasASeleccionarAlFinalizar, true, false, true);
            ProcesandoAlmacénDeElementosBim = _ancestro.AlmacénDeElementosBim.DebeDesactivarseElBotónMedir();

        }
    }
}
