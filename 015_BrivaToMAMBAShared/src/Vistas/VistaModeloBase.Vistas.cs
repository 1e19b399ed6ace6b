using System;
using System.Linq;
using System.Windows;
using Syncfusion.Windows.Tools.Controls;

namespace BrivaTo.MAMBA.Shared.Clases.VistasModelo
{
	/// <summary>
	/// Lo que la vista modelo base hace con las ventanas flotantes de los gestores de ventanas
	/// acoplables.
	/// </summary>
	public partial class VistaModeloBase
	{
		/// <summary>
		/// Tamaño mínimo, en unidades de WPF, de una ventana flotante.
		/// </summary>
		private const double TamañoMínimoDeVentanaFlotante = 150;

		/// <summary>
		/// Hace de la ventana principal la propietaria de toda ventana flotante que no tenga una, para
		/// que se minimice, se restaure y quede por encima con ella.
		/// </summary>
		public static void ReasignaciónDePropietariosAVentanasFlotantes()
		{
			if (Application.Current == null)
			{
				return;
			}
			Window ventanaPrincipal = Application.Current.MainWindow;
			foreach (NativeFloatWindow ventanaFlotante in Application.Current.Windows.OfType<NativeFloatWindow>().Where(ventana => ventana.Owner == null && ventana != ventanaPrincipal).ToList())
			{
				ventanaFlotante.Owner = ventanaPrincipal;
			}
		}

		/// <summary>
		/// Al pasar a flotar, la ventana del elemento toma al menos el tamaño mínimo y se devuelve
		/// dentro de la pantalla virtual si quedó fuera de ella.
		/// </summary>
		public static void ComprobarTamañoYPosiciónDeVentanasFlotantes(FrameworkElement elemento, DockState nuevoEstado, DockState estadoAnterior)
		{
			if (nuevoEstado != DockState.Float || !(Window.GetWindow(elemento) is NativeFloatWindow ventanaFlotante))
			{
				return;
			}
			ventanaFlotante.Width = Math.Max(ventanaFlotante.ActualWidth, TamañoMínimoDeVentanaFlotante);
			ventanaFlotante.Height = Math.Max(ventanaFlotante.ActualHeight, TamañoMínimoDeVentanaFlotante);
			ventanaFlotante.Left = Math.Min(Math.Max(ventanaFlotante.Left, SystemParameters.VirtualScreenLeft), SystemParameters.VirtualScreenLeft + SystemParameters.VirtualScreenWidth - ventanaFlotante.Width);
			ventanaFlotante.Top = Math.Min(Math.Max(ventanaFlotante.Top, SystemParameters.VirtualScreenTop), SystemParameters.VirtualScreenTop + SystemParameters.VirtualScreenHeight - ventanaFlotante.Height);
		}
	}
}
