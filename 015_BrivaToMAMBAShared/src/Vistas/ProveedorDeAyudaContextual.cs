using System.Diagnostics;

namespace BrivaTo.MAMBA.Shared.Clases.Modelos
{
	/// <summary>
	/// Abre la ayuda de la aplicación en el navegador del sistema.
	/// </summary>
	public static class ProveedorDeAyudaContextual
	{
		private const string DirecciónDeAyudaGeneral = "https://ayuda.example/documentation/docs/";

		public static void AbrirAyudaGeneral() => Process.Start(new ProcessStartInfo(DirecciónDeAyudaGeneral) { UseShellExecute = true });
	}
}
