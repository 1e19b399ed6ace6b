/*
 * Wraps delegates as an ICommand: Execute passes the command parameter to the action, and
 * CanExecute asks the optional predicate.
 */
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

        private readonly Predicate<object> condiciónDeEjecución;

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Without a predicate the command is always executable.
        /// </summary>
        public bool CanExecute(object parámetroDelComando) => condiciónDeEjecución?.Invoke(parámetroDelComando) ?? true;

        /// <summary>
        /// A null action makes execution a no-op.
        /// </summary>
        public void Execute(object parámetroDelComando) => acciónAEjecutar?.Invoke(parámetroDelComando);

        public ComandoDelegado(Action<object> acciónAEjecutar)
        {
            this.acciónAEjecutar = acciónAEjecutar;
        }

        /// <summary>
        /// The chained constructor stores the action first.
        /// </summary>
        public ComandoDelegado(Action<object> acciónAEjecutar, Predicate<object> condiciónDeEjecución) : this(acciónAEjecutar)
        {
            this.condiciónDeEjecución = condiciónDeEjecución;
        }
    }
}
