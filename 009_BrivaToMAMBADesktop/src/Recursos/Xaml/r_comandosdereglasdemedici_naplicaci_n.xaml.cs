/*
 * Code-behind for a control that lists measurement rules. Its constructor creates a concurrent
 * master-slave collection and, before InitializeComponent, points it at the
 * RepositorioDeReglasDeMedición of the single configuration instance. The master list is set only
 * here.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos;
using IX.Observable;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
	public partial class ComandosDeReglasDeMediciónDeAplicación
	{
		#region Constructor

		public ComandosDeReglasDeMediciónDeAplicación()
		{
			ColecciónVirtualizadaDeDatos = new ConcurrentObservableMasterSlaveCollection<ReglaDeMedición>();
			ColecciónVirtualizadaDeDatos.SetMasterList(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RepositorioDeReglasDeMedición);

			InitializeComponent();
		}

		#endregion

		#region Propiedades

		public ConcurrentObservableMasterSlaveCollection<ReglaDeMedición> ColecciónVirtualizadaDeDatos { get; private set; }

		#endregion Propiedades
	}
}
