using System;
using System.Windows.Input;

namespace BrivaTo.MAMBA.Shared.Clases.Modelos
{
    /// <summary>
    /// Comando que delega su ejecución en una acción que recibe el parámetro del comando.
    /// </summary>
    public class ComandoDelegado : ICommand
    {
        private readonly Action<object> acciónAEjecutar;

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parámetroDelComando) => true;

        public void Execute(object parámetroDelComando) => acciónAEjecutar?.Invoke(parámetroDelComando);

        public ComandoDelegado(Action<object> acciónAEjecutar)
        {
            this.acciónAEjecutar = acciónAEjecutar;
        }
    }
}
