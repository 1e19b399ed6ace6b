using BrivaTo.MAMBA.Memento.Clases.Base;
using System.ComponentModel;

namespace BrivaTo.MAMBA.Memento.Clases.Modelos {
    /// <summary>
    /// Consecuencia de anular un registro de cambio mientras una operación iterativa trabaja dentro de un lote.
    /// </summary>
    public enum ConsecuenciaTrasOperacionRehacerDeshacer {
        /// <summary>
        /// No había registro de cambio en elemento que anular.
        /// </summary>
        Ninguna,
        /// <summary>
        /// Se anuló el último registro de cambio en elemento del lote.
        /// </summary>
        RegistroAnulado,
        /// <summary>
        /// El lote de la operación ya no está en curso (se cerró o se deshizo/rehízo): la tarea asíncrona debe abortarse.
        /// </summary>
        TareaAsíncronaAbortada
    }

    /// <summary>
    /// Registro al que queda asociado un cambio que no se registra por sí mismo.
    /// </summary>
    public enum TipoDeRegistroDeCambio {
        /// <summary>
        /// El cambio queda asociado al registro de creación del elemento.
        /// </summary>
        Creación
    }

    public sealed partial class Mementor {
        /// <summary>
        /// Lote en curso cuyos registros de cambios en elementos se están anulando.
        /// </summary>
        private LoteDeEventos loteConRegistrosAnulados;

        /// <summary>
        /// Eventos que tenía ese lote al comenzar a anular: los anteriores no se anulan.
        /// </summary>
        private int eventosPreviosDelLote;

        /// <summary>
        /// Comienza a anular los registros de cambios en elementos que se hagan desde ahora en el lote en curso: cada iteración de una operación puede anular el registro de la anterior.
        /// </summary>
        public void AnularRegistrosDeCambiosEnElementos() {
            lock (this.siHayUnLoteEnCursoObjeto) {
                this.loteConRegistrosAnulados = this.loteEnCurso;
                this.eventosPreviosDelLote = this.loteEnCurso?.Contar ?? 0;
            }
        }

        /// <summary>
        /// Anula el último registro de cambio en elemento hecho en el lote en curso desde <see cref="AnularRegistrosDeCambiosEnElementos"/>.
        /// </summary>
        /// <returns>La consecuencia de la anulación.</returns>
        public ConsecuenciaTrasOperacionRehacerDeshacer AnularÚltimoRegistroDeCambioEnElemento() {
            lock (this.siHayUnLoteEnCursoObjeto) {
                if (this.loteConRegistrosAnulados == null || this.loteConRegistrosAnulados != this.loteEnCurso) {
                    this.loteConRegistrosAnulados = null;
                    return ConsecuenciaTrasOperacionRehacerDeshacer.TareaAsíncronaAbortada;
                }
                if (this.loteEnCurso.Contar > this.eventosPreviosDelLote && this.loteEnCurso.Peek() is OperaciónDeCambioDePropiedad) {
                    this.loteEnCurso.Pop();
                    return ConsecuenciaTrasOperacionRehacerDeshacer.RegistroAnulado;
                }
                return ConsecuenciaTrasOperacionRehacerDeshacer.Ninguna;
            }
        }

        /// <summary>
        /// Cambia la propiedad dada del objeto sin registrar el cambio como registro propio: queda asociado al registro del tipo dado.
        /// </summary>
        /// <param name="tipo">Registro al que queda asociado el cambio.</param>
        /// <param name="nombreDeLaPropiedad">Nombre de la propiedad.</param>
        /// <param name="objetivo">Objeto cuya propiedad cambia.</param>
        /// <param name="valor">Nuevo valor.</param>
        public void CambiarPropiedadAsociadaARegistroSinSerEste(TipoDeRegistroDeCambio tipo, string nombreDeLaPropiedad, object objetivo, object valor) {
            this.EjecutarSinRegistrar(() => {
                var propiedad = objetivo.GetType().GetProperty(nombreDeLaPropiedad);
                if (propiedad != null) {
                    propiedad.SetValue(objetivo, valor);
                } else {
                    TypeDescriptor.GetProperties(objetivo).Find(nombreDeLaPropiedad, false).SetValue(objetivo, valor);
                }
            });
        }
    }
}
