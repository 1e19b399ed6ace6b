using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Syncfusion.UI.Xaml.Grid;

namespace BrivaTo.MAMBA.Shared.Clases.Modelos
{
	/// <summary>
	/// Rejilla de datos genérica: una SfDataGrid que admite soltar los tipos que se le definan, con
	/// una comprobación y una restricción particulares de cada listado al arrastrar por encima.
	/// </summary>
	public class RejillaDeDatos : SfDataGrid
	{
		private object[] tiposAdmitidosEnArrastre = new object[0];

		/// <summary>Decide si lo arrastrado puede soltarse; sin ella, basta con que el formato sea admitido.</summary>
		public Func<RejillaDeDatos, ArgumentosDeArrastreSobreRejilla, bool> ComprobaciónParticularEnDragOver { get; set; }

		/// <summary>Ajusta los efectos permitidos una vez aceptado el arrastre.</summary>
		public Action<RejillaDeDatos, ArgumentosDeArrastreSobreRejilla> RestricciónParticularEnDragOver { get; set; }

		public ControladorDeArrastre ControladorDeArrastre { get; } = new ControladorDeArrastre();

		/// <summary>Efectos del último arrastre aceptado sobre la rejilla.</summary>
		public DragDropEffects EfectosAdoptados { get; private set; }

		public bool SePermiteSoltarDentro
		{
			get => AllowDrop;
			set => AllowDrop = value;
		}

		public void DefinirTiposAdmitidosEnArrastre(IEnumerable<object> tiposAdmitidos) => tiposAdmitidosEnArrastre = tiposAdmitidos.ToArray();

		/// <summary>Los formatos de datos admitidos: el nombre completo de cada tipo, o el formato tal cual.</summary>
		public IEnumerable<string> ObtenerTiposAdmitidosEnArrastre() => tiposAdmitidosEnArrastre.Select(cualquierTipo => cualquierTipo is Type tipo ? tipo.FullName : cualquierTipo.ToString());

		/// <summary>El índice del registro de destino de una fila soltada, o -1 si no lo hay.</summary>
		public static int ObtenerÍndiceDeArrastre(object remitente, GridRowDropEventArgs argumentosDelEvento) => argumentosDelEvento.TargetRecord is int índice ? índice : -1;

		/// <summary>Menú contextual con la orden de exportar a Excel, con el título dado.</summary>
		public static System.Windows.Controls.ContextMenu CrearMenúDeExportación(string título, Action exportar)
		{
			var ordenDeExportar = new System.Windows.Controls.MenuItem { Header = título };
			ordenDeExportar.Click += (remitente, argumentosDelEvento) => exportar();
			return new System.Windows.Controls.ContextMenu { Items = { ordenDeExportar } };
		}

		protected override void OnDragOver(DragEventArgs argumentosDelEvento)
		{
			base.OnDragOver(argumentosDelEvento);
			string formato = ObtenerTiposAdmitidosEnArrastre().Intersect(argumentosDelEvento.Data.GetFormats()).FirstOrDefault();
			var registros = View.Records.Select(cualquierRegistro => cualquierRegistro.Data).ToList();
			var elementos = formato == null ? null : argumentosDelEvento.Data.GetData(formato) as IEnumerable<object>;
			var argumentos = new ArgumentosDeArrastreSobreRejilla
			{
				Data = argumentosDelEvento.Data,
				TargetRecord = (argumentosDelEvento.OriginalSource as FrameworkElement)?.DataContext is object destino && registros.Contains(destino) ? registros.IndexOf(destino) : registros.Count,
				IsFromOutSideSource = !(elementos != null && elementos.Any() && elementos.All(registros.Contains))
			};
			ControladorDeArrastre.EfectosPermitidos = DragDropEffects.Move | DragDropEffects.Copy;
			if (formato != null && (ComprobaciónParticularEnDragOver?.Invoke(this, argumentos) ?? true))
			{
				RestricciónParticularEnDragOver?.Invoke(this, argumentos);
				EfectosAdoptados = ControladorDeArrastre.EfectosPermitidos;
			}
			else
			{
				EfectosAdoptados = DragDropEffects.None;
			}
			argumentosDelEvento.Effects = EfectosAdoptados;
			argumentosDelEvento.Handled = true;
		}
	}

	/// <summary>Efectos que la rejilla permite en el arrastre en curso.</summary>
	public class ControladorDeArrastre
	{
		public DragDropEffects EfectosPermitidos { get; set; }
	}

	/// <summary>Lo arrastrado sobre una rejilla: los datos, el índice del registro de destino y si viene de fuera de ella.</summary>
	public class ArgumentosDeArrastreSobreRejilla : EventArgs
	{
		public IDataObject Data { get; set; }
		public object TargetRecord { get; set; }
		public bool IsFromOutSideSource { get; set; }
	}
}
