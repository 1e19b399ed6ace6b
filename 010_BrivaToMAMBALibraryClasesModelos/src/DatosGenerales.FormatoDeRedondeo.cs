/*
 * Converts the general-data settings of a DatosGenerales to and from text fields. The readers
 * split a pipe-delimited string, parse the backslash-separated records of one block and add them
 * to the InformacionesTécnicas, TiposDePliego or Documento model collections. The generators go
 * the other way: they build quoted, backslash-separated text, or a bracketed list of decimal
 * counts and percentages, and the layout depends on the Versión passed in. The two collection
 * handlers keep UnidadesDeInformacionesTécnicas keyed by the current code of each
 * InformaciónTécnica, through collection-change and code-change events.
 */
namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
#pragma warning disable CA1303
	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Xml.Linq;
	using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
	using BrivaTo.MAMBA.Library.Interfaces;
	using BrivaTo.MAMBA.Utilities;
	using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
	using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
	using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
	using Newtonsoft.Json;

	public partial class DatosGenerales : NotificaciónAVistas, ILíneasParamétricas
	{
		private string GenerarJsonDeFormatoRedondeo(Versión versión)
		{
			var sbCaptura = new StringBuilder();
			// Uses a fixed invariant-style format with '.' as the decimal mark and no grouping, so
			// the output does not depend on the current culture.
			var nfiCaptura = new System.Globalization.NumberFormatInfo() { NumberDecimalSeparator = ".", CurrencyDecimalSeparator = ".", NumberGroupSeparator = string.Empty, CurrencyGroupSeparator = string.Empty };

			// Each pair of lines formats a decimal-count setting with that same count of decimals;
			// a negative count falls back to 9 decimals. For example, 2 gives "2.00" and -1 gives
			// "-1.000000000".
			var dpi = this.DecimalesDePartesIguales;
			var a = this.DecimalesDePartesIguales < 0 ? 9 : this.DecimalesDePartesIguales;
			var strNPI = dpi.ToString("F" + a.ToString(), nfiCaptura);

			dpi = this.DecimalesDeMagnitudes;
			a = this.DecimalesDeMagnitudes < 0 ? 9 : this.DecimalesDeMagnitudes;
			var strNMag = dpi.ToString("F" + a.ToString(), nfiCaptura);

			dpi = this.DecimalesDeMediciones;
			a = this.DecimalesDeMediciones < 0 ? 9 : this.DecimalesDeMediciones;
			var strNMed = dpi.ToString("F" + a.ToString(), nfiCaptura);

			dpi = this.DecimalesDeFactorDeRendimiento;
			a = this.DecimalesDeFactorDeRendimiento < 0 ? 9 : this.DecimalesDeFactorDeRendimiento;
			var strNRnd = dpi.ToString("F" + a.ToString(), nfiCaptura);

			dpi = this.DecimalesDePrecios;
			a = this.DecimalesDePrecios < 0 ? 9 : this.DecimalesDePrecios;
			var strNPre = dpi.ToString("F" + a.ToString(), nfiCaptura);

			dpi = this.DecimalesDePrecios;
			a = this.DecimalesDePrecios < 0 ? 9 : this.DecimalesDePrecios;
			var xNPre = dpi.ToString("F" + a.ToString(), nfiCaptura);

			dpi = this.DecimalesDePrecios;
			a = this.DecimalesDePrecios < 0 ? 9 : this.DecimalesDePrecios;
			var xIVA = dpi.ToString("F" + a.ToString(), nfiCaptura);

			dpi = this.DecimalesDePrecios;
			a = this.DecimalesDePrecios < 0 ? 9 : this.DecimalesDePrecios;
			var xTOT = dpi.ToString("F" + a.ToString(), nfiCaptura);

			// Casting to the TipoDeDivisa enum makes ToString write the member name, or the bare
			// number when the value is not a defined member.
			var strDiv = ((TipoDeDivisa)this.Divisa).ToString();

			// Rates are written as percentages, with DecimalesDeRendimiento decimals. For example,
			// 0.13 with 2 decimals gives "13.00".
			var strCIn = (this.CostesIndirectos * 100).ToString("F" + (this.DecimalesDeRendimiento < 0 ? 9 : this.DecimalesDeRendimiento).ToString(), nfiCaptura);
			var strGGe = (this.GastosGenerales * 100).ToString("F" + (this.DecimalesDeRendimiento < 0 ? 9 : this.DecimalesDeRendimiento).ToString(), nfiCaptura);
			var strBIn = (this.BeneficioIndustrial * 100).ToString("F" + (this.DecimalesDeRendimiento < 0 ? 9 : this.DecimalesDeRendimiento).ToString(), nfiCaptura);
			var strBaj = (this.Baja * 100).ToString("F" + (this.DecimalesDeRendimiento < 0 ? 9 : this.DecimalesDeRendimiento).ToString(), nfiCaptura);
			var strIva = (this.Iva * 100).ToString("F" + (this.DecimalesDeRendimiento < 0 ? 9 : this.DecimalesDeRendimiento).ToString(), nfiCaptura);

			dpi = this.DecimalesDeRendimiento;
			a = this.DecimalesDeRendimiento < 0 ? 9 : this.DecimalesDeRendimiento;
			var xCIn = dpi.ToString("F" + a.ToString(), nfiCaptura);

			dpi = this.DecimalesDeMediciones;
			a = this.DecimalesDeMediciones < 0 ? 9 : this.DecimalesDeMediciones;
			var xGGe = dpi.ToString("F" + a.ToString(), nfiCaptura);

			dpi = this.DecimalesDeFactorDeRendimiento;
			a = this.DecimalesDeFactorDeRendimiento < 0 ? 9 : this.DecimalesDeFactorDeRendimiento;
			var xBIn = dpi.ToString("F" + a.ToString(), nfiCaptura);

			dpi = this.DecimalesDeRendimiento;
			a = this.DecimalesDeRendimiento < 0 ? 9 : this.DecimalesDeRendimiento;
			var xBaj = dpi.ToString("F" + a.ToString(), nfiCaptura);

			dpi = this.DecimalesDeFactorDeRendimiento;
			a = this.DecimalesDeFactorDeRendimiento < 0 ? 9 : this.DecimalesDeFactorDeRendimiento;
			var xIva = dpi.ToString("F" + a.ToString(), nfiCaptura);

			dpi = this.DecimalesDePrecios;
			a = this.DecimalesDePrecios < 0 ? 9 : this.DecimalesDePrecios;
			var xMag = dpi.ToString("F" + a.ToString(), nfiCaptura);

			dpi = this.DecimalesDePrecios;
			a = this.DecimalesDePrecios < 0 ? 9 : this.DecimalesDePrecios;
			var xPI = dpi.ToString("F" + a.ToString(), nfiCaptura);

			dpi = this.DecimalesDeMediciones;
			a = this.DecimalesDeMediciones < 0 ? 9 : this.DecimalesDeMediciones;
			var xRnd = dpi.ToString("F" + a.ToString(), nfiCaptura);

			dpi = this.DecimalesDePrecios;
			a = this.DecimalesDePrecios < 0 ? 9 : this.DecimalesDePrecios;
			var xPre = dpi.ToString("F" + a.ToString(), nfiCaptura);

			sbCaptura.Append("[");
			// For Versión.FIEBDC3_98 and earlier, nine values are written inside a single pair of
			// brackets. Later versions get the longer list wrapped in a second pair of brackets,
			// so the result reads "[[...]]".
			if (versión <= Versión.FIEBDC3_98)
			{
				sbCaptura.Append(strNPI + ", ");
				sbCaptura.Append(strNMag + ", ");
				sbCaptura.Append(strNMed + ", ");
				sbCaptura.Append(strNRnd + ", ");
				sbCaptura.Append(strNPre + ", ");
				sbCaptura.Append(xNPre + ", ");
				sbCaptura.Append(xIVA + ", ");
				sbCaptura.Append(xTOT + ", ");
				sbCaptura.Append(strCIn + "]");
			}
			else
			{
				sbCaptura.Append("[");
				sbCaptura.Append(strCIn + ", ");
				sbCaptura.Append(strGGe + ", ");
				sbCaptura.Append(strBIn + ", ");
				sbCaptura.Append(strBaj + ", ");
				sbCaptura.Append(strIva + ", ");
				sbCaptura.Append(xCIn + ", ");
				sbCaptura.Append(xIVA + ", ");
				// Above FIEBDC3_2004, this slot is written as an empty field, giving ", , ", so
				// the positions of the later values stay unchanged.
				if (versión > Versión.FIEBDC3_2004)
				{
					sbCaptura.Append(", ");
				}
				else
				{
					sbCaptura.Append(xGGe + ", ");
				}

				sbCaptura.Append(xBIn + ", ");
				sbCaptura.Append(xBaj + ", ");
				if (versión > Versión.FIEBDC3_2004)
				{
					sbCaptura.Append(", ");
				}
				else
				{
					sbCaptura.Append(xIva + ", ");
				}

				sbCaptura.Append(xMag + ", ");
				sbCaptura.Append(strNPre + ", ");
				sbCaptura.Append(xPI + ", ");
				sbCaptura.Append(strNPI + ", ");
				sbCaptura.Append(strNMag + ", ");
				sbCaptura.Append(strNMed + ", ");
				// Up to FIEBDC3_2004 the list ends with the currency name. Later versions insert
				// the xRnd and xPre counts before it.
				if (versión <= Versión.FIEBDC3_2004)
				{
					sbCaptura.Append(strDiv + "]");
				}
				else
				{
					sbCaptura.Append(xRnd + ", ");
					sbCaptura.Append(xPre + ", ");
					sbCaptura.Append(strDiv + "]");
				}

				sbCaptura.Append("]");
			}

			return sbCaptura.ToString();
		}

		private void LeerInformacionesTécnicas(string strInformacionesTécnicasCompleto)
		{
			// Only the third '|' block is read, split on single backslashes into fields taken
			// three at a time as code, description and unit. With fewer than three blocks, nothing
			// is added.
			var arrBloques = strInformacionesTécnicasCompleto.Split('|');
			if (arrBloques.Length >= 3)
			{
				var arrRegistros = arrBloques[2].Split('\\');
				// Rounds the field count down to a multiple of 3, so an incomplete last record is
				// ignored. For example, 7 fields give 6, which is two records.
				var i1max = Math.Truncate(arrRegistros.Length / 3.0) * 3;
				for (var i1 = 0; i1 < i1max; i1 += 3)
				{
					// Leading zeros are stripped, and a "0" is put back when the result starts
					// with '.'. For example, "00.5" becomes "0.5", while "000" becomes empty and
					// the record is skipped.
					var strCódigo = Regex.Replace(arrRegistros[i1], "^0*", string.Empty);
					if (Regex.IsMatch(strCódigo, "^[.]"))
					{
						strCódigo = "0" + strCódigo;
					}

					if (!string.IsNullOrEmpty(strCódigo))
					{
						this.InformacionesTécnicas.Add(new InformaciónTécnica(this, strCódigo, strCódigo, arrRegistros[i1 + 1], arrRegistros[i1 + 2]));
					}
				}
			}
		}

		private string GenerarTextoInformacionesTécnicas(Versión versión)
		{
			// Versions older than FIEBDC3_98 get an empty string. Otherwise each field is followed
			// by one backslash, which matches the separator LeerInformacionesTécnicas splits on.
			if (versión >= Versión.FIEBDC3_98)
			{
				var sbITs = new StringBuilder();
				sbITs.Append("\"");
				foreach (var it in this.InformacionesTécnicas)
				{
					// Backslashes and pipes inside values are replaced with '?' so they cannot be
					// mistaken for field or block separators.
					sbITs.Append(it.CódigoIT.Replace('\\', '?').Replace('|', '?') + "\\");
					sbITs.Append(it.Descripción.Replace('\\', '?').Replace('|', '?') + "\\");
					sbITs.Append(it.UnidadDeMedida.Replace('\\', '?').Replace('|', '?') + "\\");
				}

				sbITs.Append("\"");
				return sbITs.ToString();
			}

			return string.Empty;
		}

		private string GenerarTextoLíneasParamétricas(Versión versión)
		{
			// Returns an empty string, not a pair of quotes, when there are no lines. The loop
			// stops one line early so that the last line is closed by the quote instead of a
			// trailing newline.
			if (this.LíneasParamétricas.Any())
			{
				var sbCaptura = new StringBuilder();
				sbCaptura.Append("\"");
				for (var i1 = 0; i1 < this.LíneasParamétricas.Count - 1; i1++)
				{
					sbCaptura.Append(this.LíneasParamétricas[i1].ToString() + Environment.NewLine);
				}

				sbCaptura.Append(this.LíneasParamétricas.Last().ToString() + "\"");
				return sbCaptura.ToString();
			}

			return string.Empty;
		}

		private void LeerTiposDePliego(string stringTiposDePliego)
		{
			var arrBloques = stringTiposDePliego.Split('|');
			if (arrBloques.Length >= 3 && !string.IsNullOrEmpty(arrBloques[2]))
			{
				// Records are separated by a double backslash, and empty entries are dropped. An
				// odd or zero count means the block is not read at all; otherwise the entries pair
				// up as code and description.
				var arrRegistros = arrBloques[2].Split(new string[] { "\\\\" }, StringSplitOptions.RemoveEmptyEntries);
				if (arrRegistros.Length != 0 && (arrRegistros.Length % 2) == 0)
				{
					for (var i1 = 0; i1 < arrRegistros.Length; i1 += 2)
					{
						var strCódigo = arrRegistros[i1];
						var strDescripción = arrRegistros[i1 + 1];
						// Duplicate codes are skipped, so the first occurrence of a code wins.
						if (!this.TiposDePliego.Any(tp => tp.Código == strCódigo))
						{
							var tp = new TipoDePliego(this, strCódigo, strDescripción);
							this.TiposDePliego.Add(tp);
						}
					}
				}
			}
		}

		private string GenerarTextoTiposDePliego(Versión versión)
		{
			if (this.TiposDePliego.Any())
			{
				var sbCaptura = new StringBuilder();
				sbCaptura.Append("\"");
				foreach (var tp in this.TiposDePliego)
				{
					// Writes the double-backslash separator that LeerTiposDePliego splits on. The
					// trailing separator becomes an empty entry there and is dropped by
					// RemoveEmptyEntries.
					sbCaptura.Append(tp.Código.Replace('\\', '?').Replace('|', '?') + "\\\\");
					sbCaptura.Append(tp.Descripción.Replace('\\', '?').Replace('|', '?') + "\\\\");
				}

				sbCaptura.Append("\"");
				return sbCaptura.ToString();
			}

			return string.Empty;
		}

		private void LeerModelosBim(string stringModelosBim)
		{
			if (!string.IsNullOrEmpty(stringModelosBim))
			{
				// Empty entries are removed before indexing, so index 1 is the second non-empty
				// '|' block. The other readers use the third raw block instead.
				var arrModelosBim = stringModelosBim.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
				if (arrModelosBim.Length >= 2 && !string.IsNullOrEmpty(arrModelosBim[1]))
				{
					var arrRutasAbsolutasDeModelosBim = arrModelosBim[1].Split(new[] { "\\\\" }, StringSplitOptions.RemoveEmptyEntries);
					if (arrRutasAbsolutasDeModelosBim.Length != 0)
					{
						for (var i1 = 0; i1 < arrRutasAbsolutasDeModelosBim.Length; i1++)
						{
							var rutaAbsoluta = arrRutasAbsolutasDeModelosBim[i1];
							// Takes the part after the last single backslash as a file name and
							// looks for it first in the folder of the document. A stored absolute
							// path is used only when no file with that name is found there. When
							// neither exists, the path is skipped without any notice.
							var strTeóricamentePathRelativo = rutaAbsoluta.Split('\\').Last();
							var fi = new FileInfo(this.Documento.RutaDeDocumento);
							if (fi.Directory.Exists && fi.Directory.GetFiles(strTeóricamentePathRelativo).Any())
							{
								this.Documento.AñadirModeloBim(new Uri(fi.Directory.GetFiles(strTeóricamentePathRelativo).First().FullName), false);
							}
							else if (System.IO.File.Exists(rutaAbsoluta))
							{
								this.Documento.AñadirModeloBim(new Uri(rutaAbsoluta), false);
							}
						}
					}
				}
			}
		}

		private string GenerarTextoModelosBim(Versión versión)
		{
			// Written only for FIEBDC3_2020 and later, and only when there are models. Only file
			// names are written, joined by double backslashes, which LeerModelosBim resolves
			// against the folder of the document.
			if (this.Documento.ModelosBim.Any() && versión >= Versión.FIEBDC3_2020)
			{
				var sbModelosBim = new StringBuilder();
				sbModelosBim.Append("\"");
				foreach (var modelo in this.Documento.ModelosBim)
				{
					sbModelosBim.Append(modelo.NombreDeArchivo);
					sbModelosBim.Append("\\\\");
				}

				// Drops the last two-character separator. At least one model is present here, so
				// the builder always has enough length.
				sbModelosBim.Remove(sbModelosBim.Length - 2, 2);
				sbModelosBim.Append("\"");
				return sbModelosBim.ToString();
			}

			return string.Empty;
		}

		private async void ConvertirDivisa(TipoDeDivisa divisaActual, TipoDeDivisa nuevaDivisa)
		{
			// Undefined enum values leave Divisa untouched. Otherwise the new value is stored and
			// both the Divisa and PropiedadesFiltradas views are notified.
			if (Enum.IsDefined(typeof(TipoDeDivisa), nuevaDivisa))
			{
				this.Divisa = nuevaDivisa;
				this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Divisa));
				this.NotificarAVistaCambioEnLaPropiedad(nameof(this.PropiedadesFiltradas));
			}
		}

		private void ColeccionDeInformacionesTécnicas_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// On Add, an item is subscribed and given an entry only if its code is not yet a key,
			// so a second item with the same code gets neither. The ValorDinámico closes over the
			// item, so reading or writing it goes straight to that item's UnidadDeMedida.
			if (e.Action == NotifyCollectionChangedAction.Add)
			{
				foreach (InformaciónTécnica item in e.NewItems)
				{
					if (!this.UnidadesDeInformacionesTécnicas.ContainsKey(item.CódigoIT))
					{
						item.EventoDeCódigoCambiado += this.InformacionesTécnicas_EventoDeCódigoCambiado;
						this.UnidadesDeInformacionesTécnicas.Add(item.CódigoIT, new ValorDinámico(() => item.UnidadDeMedida, info => item.UnidadDeMedida = (string)info));
					}
				}
			}
			else if (e.Action == NotifyCollectionChangedAction.Remove)
			{
				foreach (InformaciónTécnica item in e.OldItems)
				{
					if (this.UnidadesDeInformacionesTécnicas.ContainsKey(item.CódigoIT))
					{
						item.EventoDeCódigoCambiado -= this.InformacionesTécnicas_EventoDeCódigoCambiado;
						this.UnidadesDeInformacionesTécnicas.Remove(item.CódigoIT);
					}
				}
			}
			else
			{
				// For Replace, Move and Reset, the dictionary is rebuilt from the current
				// collection. Each item is unsubscribed before it is subscribed again, so the
				// handler is attached at most once per item.
				if (e.OldItems != null)
				{
					foreach (InformaciónTécnica item in e.OldItems)
					{
						item.EventoDeCódigoCambiado -= this.InformacionesTécnicas_EventoDeCódigoCambiado;
					}
				}

				this.UnidadesDeInformacionesTécnicas.Clear();
				foreach (InformaciónTécnica item in this.InformacionesTécnicas)
				{
					item.EventoDeCódigoCambiado -= this.InformacionesTécnicas_EventoDeCódigoCambiado;
					if (!this.UnidadesDeInformacionesTécnicas.ContainsKey(item.CódigoIT))
					{
						item.EventoDeCódigoCambiado += this.InformacionesTécnicas_EventoDeCódigoCambiado;
						this.UnidadesDeInformacionesTécnicas.Add(item.CódigoIT, new ValorDinámico(() => item.UnidadDeMedida, info => item.UnidadDeMedida = (string)info));
					}
				}
			}

			this.NotificarAVistaCambioEnLaPropiedad(nameof(this.InformacionesTécnicas));
		}

		private void InformacionesTécnicas_EventoDeCódigoCambiado(object sender, ArgumentosDelEventoDeObjetoModificado e)
		{
			// Passes the old and new code from the event to UpdateKey so the entry stays under the
			// item's current code, then raises NotificarCambios for the new code.
			this.UnidadesDeInformacionesTécnicas.UpdateKey(e.ValorAnterior as string, e.NuevoValor as string);
			this.UnidadesDeInformacionesTécnicas.NotificarCambios(e.NuevoValor as string);
		}
	}
}
