/*
 * Represents one price of a concept: a decimal value, a date and an optional identification label.
 * Its setters record each edit in the owning document's undo/redo history, mark the document as
 * modified and notify views. Binding handlers lets a price refresh its displayed values when
 * sibling prices in the same concept change value, when the concept's price collection gains or
 * loses members, or when the document's selected label changes. Derived properties compare this
 * price with the concept's price for the document's selected label. Setters and event binding read
 * Concepto and its Documento, so both must be set first.
 */
using Newtonsoft.Json;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	[NombreAMostrarAttribute("MAMBAlibrary_Atributos_Precio_NombreDeClaseTexto")]
	public class Precio : NotificaciónAVistas
	{
		#region Constructores.

		/// <summary>
		/// Used for JSON deserialization. It binds no event handlers and leaves Concepto to be
		/// filled through its JsonProperty attribute.
		/// </summary>
		[JsonConstructor]
		public Precio()
		{
		}

		/// <summary>
		/// Values are stored directly in the fields, so this constructor skips the label uniqueness
		/// check and writes no undo record.
		/// </summary>
		public Precio(Concepto concepto, RótuloDeIdentificación rótulo, decimal valor, DateTime fecha)
		{
			Concepto = concepto;
			_clsRótuloDeIdentificación = rótulo;
			_decValorDePrecio = valor;
			_dtmFechaDePrecio = fecha;

			// Concepto is assigned above because binding reads Concepto.Precios and
			// Concepto.Documento.
			__VincularEventosDeDocumentoAPrecio();
		}

		public Precio(Concepto concepto, RótuloDeIdentificación rótulo, string valor, string fecha)
		{
			Concepto = concepto;
			_clsRótuloDeIdentificación = rótulo;
			// Parsed with the invariant culture, so "12.50" gives 12.50, while text that cannot be
			// parsed gives 0.
			_decValorDePrecio = decimal.TryParse(valor, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal decTemporal) ? decTemporal : 0;
			// Only day-first patterns are accepted, among them FIEBDC-3's (ddMMyyyy, ddMMyy), which the BC3 ~C reader
			// passes. Unparsable text falls back to today's date.
			_dtmFechaDePrecio = (DateTime.TryParseExact(fecha, new[] { "dd/MM/yyyy", "dd-M-yyyy", "dd/M/yyyy", "d-M-yyyy", "d/M/yyyy", "ddMMyyyy", "ddMMyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dtmTemporal)) ? dtmTemporal : DateTime.Today;

			__VincularEventosDeDocumentoAPrecio();
		}

		#endregion

		#region Eventos.

		/// <summary>
		/// NonSerialized on the backing field keeps subscribed delegates out of serialization. The
		/// ValorDePrecio setter raises this event only when its change joins an undo batch that
		/// some other caller opened.
		/// </summary>
		[field: NonSerialized]
		[Browsable(false)]
		public event EventoDeObjetoModificado EventoDeModificaciónDePrecio;

		#endregion

		#region Campos y propiedades públicas.

		/// <summary>
		/// Serialized under this name while the public property is JsonIgnore, so deserialization
		/// writes the field and bypasses the setter.
		/// </summary>
		[JsonProperty("rótuloDeIdentificación")]
		private RótuloDeIdentificación _clsRótuloDeIdentificación;
		[Browsable(false)]
		[JsonProperty("Concepto")]
		public Concepto Concepto { get; private set; }
		[JsonIgnore]
		[NombreAMostrarAttribute("MAMBAlibrary_Atributos_Precio_RótuloDeIdentificaciónTexto")]
		[DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Precio_RótuloDeIdentificaciónDescripción")]
		[CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Precio_RótuloDeIdentificaciónCategoría")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		public RótuloDeIdentificación RótuloDeIdentificación
		{
			get { return _clsRótuloDeIdentificación; }
			set
			{
				// Accepts the new label only if it differs from the current one and no price of
				// the same concept already carries it, so each label, null included, appears at
				// most once per concept.
				if (_clsRótuloDeIdentificación != value && !Concepto.Precios.Any(cualquierPrecio => cualquierPrecio.RótuloDeIdentificación == value))
				{
					#region Establecimiento del valor mediante 'Undo' y 'Redo'.

					// ComenzarLote reports whether this call opened the batch. When a batch is
					// already open, closing it, notifying views and refreshing controls are left
					// to the code that opened it.
					var blnIniciado = Concepto.Documento.DeshacerRehacer.ComenzarLote
					(
						String.Format(Resources.MAMBAlibrary_Mementor_Precio_RótuloDeIdentificaciónCambiado, _decValorDePrecio, _clsRótuloDeIdentificación == null ? Resources.MAMBAlibrary_General_Código_Nulo : _clsRótuloDeIdentificación.Valor, value == null ? Resources.MAMBAlibrary_General_Código_Nulo : value.Valor)
					);

					// Recorded while the field still holds the old label, before the assignment
					// below.
					Concepto.Documento.DeshacerRehacer.PropiedadModificada(this, () => RótuloDeIdentificación, String.Format(Resources.MAMBAlibrary_Mementor_Precio_RótuloDeIdentificaciónCambiado, _decValorDePrecio, _clsRótuloDeIdentificación == null ? Resources.MAMBAlibrary_General_Código_Nulo : _clsRótuloDeIdentificación.Valor, value == null ? Resources.MAMBAlibrary_General_Código_Nulo : value.Valor), Concepto.EsCapítulo ? "Capítulos" : "Partidas");

					#endregion

					_clsRótuloDeIdentificación = value;

					Concepto.Documento.SeHaModificado = true;

					if (blnIniciado)
					{
						Concepto.Documento.DeshacerRehacer.FinalizarLote();

						// These properties depend on the label, so views must re-read them.
						NotificarAVistaCambioEnLaPropiedad(nameof(IdentificadorDePrecio), nameof(VariaciónPorcentualRespectoDeRótuloSeleccionado));
						Concepto.NotificarAVistaCambioEnLaPropiedad(nameof(Concepto.PrecioAsociadoARótulo));

						Concepto.Documento.ControladorDeRefresco.RefrescarControlesVisuales(false);
					}
				}
			}
		}
		[JsonIgnore]
		[Browsable(false)]
		public string IdentificadorDePrecio => RótuloDeIdentificación?.Valor ?? Fecha.ToString("dd/MM/yyyy");
		[JsonProperty("valorDePrecio")]
		private decimal _decValorDePrecio;
		[JsonIgnore]
		[NombreAMostrarAttribute("MAMBAlibrary_Atributos_Precio_ValorDePrecioTexto")]
		[DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Precio_ValorDePrecioDescripción")]
		[CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Precio_ValorDePrecioCategoría")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		public decimal ValorDePrecio
		{
			get { return _decValorDePrecio; }
			set
			{
				// Edits are ignored while the concept is locked.
				if (_decValorDePrecio != value && Concepto.Desbloqueado)
				{

					#region Establecimiento del valor mediante 'Undo and Redo'.

					var blnIniciado = Concepto.Documento.DeshacerRehacer.ComenzarLote
					(
						string.Format(Resources.MAMBAlibrary_Mementor_Precio_ValorDePrecioCambiado, Concepto.ValorDeCódigoAsociadoARótuloSeleccionado, ValorDePrecio, Concepto.Documento.DatosGenerales.Divisa, value, Concepto.Documento.DatosGenerales.Divisa),
						Concepto.EsCapítulo ? "Capítulos" : "Partidas"
					);


					// The old value is kept for the event arguments raised in the else branch
					// below.
					var decValorAntiguo = _decValorDePrecio;

					Concepto.Documento.DeshacerRehacer.PropiedadModificada(this, () => ValorDePrecio, String.Format(Resources.MAMBAlibrary_Mementor_Precio_ValorDePrecioCambiado, Concepto.ValorDeCódigoAsociadoARótuloSeleccionado, _decValorDePrecio, Concepto.Documento.DatosGenerales.Divisa, value, Concepto.Documento.DatosGenerales.Divisa), Concepto.EsCapítulo ? "Capítulos" : "Partidas");

					#endregion

					_decValorDePrecio = value;

					Concepto.Documento.SeHaModificado = true;

					if (blnIniciado)
					{
						Concepto.Documento.DeshacerRehacer.FinalizarLote();

						NotificarAVistaCambioEnLaPropiedad(nameof(ValorDePrecio), nameof(IdentificadorDePrecio), nameof(VariaciónPorcentualRespectoDeRótuloSeleccionado), nameof(Concepto.PrecioAsociadoARótulo));
						Concepto.NotificarAVistaCambioEnLaPropiedad(nameof(Concepto.PrecioAsociadoARótulo));

						Concepto.Documento.ControladorDeRefresco.RefrescarControlesVisuales(false);
					}
					else
					{
						// Inside a batch opened elsewhere, sibling prices are told through this
						// event instead, and their __AlModificarseValorDePrecio handlers refresh
						// their own views.
						EventoDeModificaciónDePrecio?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(ValorDePrecio), typeof(decimal), decValorAntiguo, _decValorDePrecio));
					}
				}
			}
		}
		[JsonIgnore]
		[NombreAMostrarAttribute("MAMBAlibrary_Atributos_Precio_VariaciónRespectoDeRótuloSeleccionadoTexto")]
		[DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Precio_VariaciónRespectoDeRótuloSeleccionadoDescripción")]
		[CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Precio_VariaciónRespectoDeRótuloSeleccionadoCategoría")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		public decimal VariaciónRespectoDeRótuloSeleccionado => ValorDePrecio - Concepto.PrecioAsociadoARótulo(Concepto.Documento.RótuloDeIdentificaciónSeleccionado);
		[JsonIgnore]
		[NombreAMostrarAttribute("MAMBAlibrary_Atributos_Precio_VariaciónPorcentualRespectoDeRótuloSeleccionadoTexto")]
		[DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Precio_VariaciónPorcentualRespectoDeRótuloSeleccionadoDescripción")]
		[CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Precio_VariaciónPorcentualRespectoDeRótuloSeleccionadoCategoría")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		public decimal VariaciónPorcentualRespectoDeRótuloSeleccionado
		{
			get
			{
				var decTemporal = Concepto.PrecioAsociadoARótulo(Concepto.Documento.RótuloDeIdentificaciónSeleccionado);

				// Returns a ratio, not a value times 100, so 20 / 100 gives 0.2. A zero reference
				// returns 0 and avoids division by zero.
				return (decTemporal != 0) ? VariaciónRespectoDeRótuloSeleccionado / decTemporal : 0;
			}
		}
		[JsonProperty("fecha")]
		private DateTime _dtmFechaDePrecio;
		[JsonIgnore]
		[NombreAMostrarAttribute("MAMBAlibrary_Atributos_Precio_FechaTexto")]
		[DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Precio_FechaDescripción")]
		[CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Precio_FechaCategoría")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		public DateTime Fecha
		{
			get { return _dtmFechaDePrecio; }
			set
			{
				if (_dtmFechaDePrecio != value && Concepto.Desbloqueado)
				{

					#region Establecimiento del valor mediante 'Undo and Redo'.

					// Unlike ValorDePrecio, this setter opens no batch, raises no event and does
					// not refresh the visual controls.
					Concepto.Documento.DeshacerRehacer.PropiedadModificada(this,
																		   () => Fecha,
																		   String.Format(Resources.MAMBAlibrary_Mementor_Precio_FechaDePrecioCambiada, ValorDePrecio, _dtmFechaDePrecio.ToString("dd/MM/yyyy"), value.ToString("dd/MM/yyyy")),
																		   Concepto.EsCapítulo ? "Capítulos" : "Partidas");

					#endregion

					_dtmFechaDePrecio = value;

					Concepto.Documento.SeHaModificado = true;

					NotificarAVistaCambioEnLaPropiedad(nameof(IdentificadorDePrecio));
				}
			}
		}

		#endregion

		#region Métodos de intercambio de eventos.

		internal void __VincularEventosDeDocumentoAPrecio()
		{
			// Hooks the collection so that prices added to the concept later also get subscribed.
			Concepto.Precios.CollectionChanged += __AlModificarseRótulosAsociados;

			// Subscribes to every existing sibling. It skips itself so its own event does not come
			// back to it.
			foreach (var cualquierPrecio in Concepto.Precios)
				if (cualquierPrecio != this)
					cualquierPrecio.EventoDeModificaciónDePrecio += __AlModificarseValorDePrecio;

			Concepto.Documento.EventoDeRótuloDeIdentificaciónSeleccionadoCambiado += __AlModificarseRótuloDeIdentificiaciónSeleccionado;
		}

		private void __AlModificarseRótulosAsociados(object s, NotifyCollectionChangedEventArgs e)
		{
			// Only Add and Remove change subscriptions. Any other collection action leaves them as
			// they are.
			if (e.Action == NotifyCollectionChangedAction.Add)
				foreach (Precio nuevoPrecioAsociado in e.NewItems)
					nuevoPrecioAsociado.EventoDeModificaciónDePrecio += __AlModificarseValorDePrecio;
			else if (e.Action == NotifyCollectionChangedAction.Remove)
				foreach (Precio antiguoPrecioAsociado in e.OldItems)
					antiguoPrecioAsociado.EventoDeModificaciónDePrecio -= __AlModificarseValorDePrecio;
		}

		private void __AlModificarseValorDePrecio(object sender, ArgumentosDelEventoDeObjetoModificado e)
		{
			// Refreshes only when the price that changed is the concept's price for the selected
			// label, because the variation properties use that price as their reference.
			if (Concepto.TienePrecioAsociadoARótulo(Concepto.Documento.RótuloDeIdentificaciónSeleccionado) && sender == Concepto.ObtenerPrecio(Concepto.Documento.RótuloDeIdentificaciónSeleccionado))
			{
				NotificarAVistaCambioEnLaPropiedad(nameof(ValorDePrecio), nameof(VariaciónRespectoDeRótuloSeleccionado));
			}
		}

		/// <summary>
		/// A new selected label changes the reference price, so the values that depend on it are
		/// re-read.
		/// </summary>
		private void __AlModificarseRótuloDeIdentificiaciónSeleccionado(object sender, ArgumentosDelEventoDeObjetoModificado e)
		{
			NotificarAVistaCambioEnLaPropiedad(nameof(ValorDePrecio), nameof(VariaciónPorcentualRespectoDeRótuloSeleccionado));
		}
		#endregion

		#region Métodos públicos.

		/// <summary>
		/// Builds the clone through the string constructor. The value goes through an
		/// invariant-culture string and back, and the date goes through "dd/MM/yyyy", one of that
		/// constructor's accepted patterns, so the time of day is dropped. The clone gets its own
		/// event bindings, and the label is not checked for uniqueness.
		/// </summary>
		public Precio Clonar(Concepto conceptoAsociado = null, RótuloDeIdentificación rótuloAsociado = null) => new Precio(conceptoAsociado ?? Concepto, rótuloAsociado ?? _clsRótuloDeIdentificación, _decValorDePrecio.ToString(CultureInfo.InvariantCulture), _dtmFechaDePrecio.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));

		#endregion
	}
}
