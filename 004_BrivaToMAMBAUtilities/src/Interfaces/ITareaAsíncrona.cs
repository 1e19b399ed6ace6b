/*
 * Describes a long-running task that reports progress as current and total iteration counts and
 * can be cancelled; implementers expose the underlying Task, its state text and its finished and
 * cancellation-requested flags.
 */
using System.Threading.Tasks;

namespace BrivaTo.MAMBA.Utilities.Interfaces
{
    public interface ITareaAsíncrona
    {
        Task Tarea { get; set; }
        long IteracionesTotales { get; set; }
        long IteraciónActual { get; set; }
        bool Finalizada { get; }
        bool SeHaSolicitadoCancelación { get; }
        string Estado { get; }

        void IncrementarIteraciónActual(string nuevaDescripción = null);

        void IniciarTarea();

        void LimpiarTarea();

        void CancelarTarea();

        void ColocarEnColaDeTareas();
    }
}
