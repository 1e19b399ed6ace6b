using System.Windows;
using System.Xml;
using Syncfusion.Windows.Tools.Controls;

namespace BrivaTo.MAMBA.Shared.Clases.Modelos.Ayudantes
{
	/// <summary>
	/// Métodos de extensión del gestor de ventanas acoplables.
	/// </summary>
	public static class ExtensionesDeGestorDeVentanasAcoplables
	{
		/// <summary>
		/// El estado de las ventanas del gestor como documento XML: un elemento por ventana, con su
		/// nombre (Name) y su estado (State).
		/// </summary>
		public static XmlDocument ObtenerDocumentoXml(this DockingManager gestorDeVentanasAcoplables)
		{
			var documentoXml = new XmlDocument();
			XmlElement raíz = documentoXml.CreateElement(nameof(DockingManager));
			documentoXml.AppendChild(raíz);
			foreach (UIElement ventana in gestorDeVentanasAcoplables.Children)
			{
				XmlElement elemento = documentoXml.CreateElement("Window");
				elemento.AppendChild(documentoXml.CreateElement("Name")).InnerText = (ventana as FrameworkElement)?.Name ?? string.Empty;
				elemento.AppendChild(documentoXml.CreateElement("State")).InnerText = DockingManager.GetState(ventana).ToString();
				raíz.AppendChild(elemento);
			}
			return documentoXml;
		}
	}
}
