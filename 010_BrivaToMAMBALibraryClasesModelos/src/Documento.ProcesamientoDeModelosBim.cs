/*
 * These two private Documento members do two jobs: one turns a parsed BIM model into background
 * tasks that build its element dictionary and fill its parameters, the other merges prices from a
 * bc3 or mba file into this document's simple concepts. Both report through the shared
 * InformaciónDeProgreso singleton. Task order comes from prerequisite lists, not direct calls.
 * Whenever a model is cancelled or its native model was not processed, the model is removed while
 * ModelosBim is locked. ImportarPrecios turns off concept-tree editing while it runs and restores
 * the saved value before it returns.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using NLog;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	/// <summary>
	/// Clase que representa un documento guardado por el usuario.
	/// </summary>
	/// <seealso cref="BrivaTo.MAMBA.Utilities.Clases.Modelos.Base.NotificaciónAVistas" />
	/// <seealso cref="IReglasDeMedición" />
	/// <seealso cref="IRutaDeBancoDePrecios" />
	public sealed partial class Documento : NotificaciónAVistas, IReglasDeMedición, IRutaDeBancoDePrecios
	{
		/// <summary>
		/// Procesa un modelo BIM del documento y encola las tareas que crean su diccionario de elementos
		/// y rellenan sus parámetros.
		/// </summary>
		/// <param name="modelo">El modelo BIM a procesar.</param>
		/// <param name="tareaParsearArchivo">La tarea de lectura del archivo del modelo.</param>
		/// <param name="tareaSecundaria">La tarea que debe terminar antes de rellenar los parámetros.</param>
		private void ProcesarModeloBim(
			MetadatosDeModeloBim modelo,
			TareaAsíncrona tareaParsearArchivo,
			TareaAsíncrona tareaSecundaria)
		{
			// Both tasks are handed to the model first; the SeHaProcesadoElModelo check below
			// reads the state that results.
			modelo.Procesar(tareaParsearArchivo, tareaSecundaria);

			// A continuation is attached only when the secondary task already has a Task; it
			// removes the model if that task was cancelled and clears the progress list in either
			// case.
			tareaSecundaria.Tarea?.ContinueWith(
				_ =>
				{
					if (tareaSecundaria.SeHaSolicitadoCancelación)
					{
						// The continuation runs after the task rather than in this call, so the
						// lock keeps the removal from overlapping other code that locks the same
						// collection.
						lock (this.ModelosBim)
						{
							this.EliminarModeloBim(modelo);
						}
					}

					InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
				});
			// If the native model was not processed, no task is queued and the model is dropped in
			// the else branch.
			if (modelo.ObtenerModeloNativo().SeHaProcesadoElModelo)
			{
				// Parameters are filled in blocks of this many elements, and the parameter task
				// counts one iteration per block.
				var tamañoDeHitosParametros =
					100;
				// The dictionary task counts one iteration per native element and can be cancelled
				// by the user.
				var tareaDiccionarioIfcExistentes = new TareaAsíncrona(
					documento: this,
					tipoDeTarea: TipoDeTareaAsíncrona.ModelosBim,
					descripción: string.Format(
						Resources.MAMBAshared_Tareas_VistaModeloBase_CearDiccionarioDeElementosBim,
						modelo.NombreDeArchivo),
					mostrarBotónDeCancelación: true,
					iteracionesTotales: modelo.ObtenerModeloNativo().NúmeroDeElementos);
				tareaDiccionarioIfcExistentes.Tarea = new Task(
					action: () =>
					{
						AlmacénDeElementosBim.Procesar(modelo, tareaDiccionarioIfcExistentes);
						AlmacénDeElementosBim.OcutarCategoríasPredefinidas(modelo);
					});
				// The dictionary task does not start until the file-parsing task has finished.
				tareaDiccionarioIfcExistentes
					.TareasQueDebenHaberTerminadoParaIniciarse = new[] { tareaParsearArchivo };
				InformaciónDeProgreso
					.InstanciaÚnicaDeInformaciónDeProgreso
					.AñadirTareaAsíncrona(tareaAsíncrona: tareaDiccionarioIfcExistentes);

				// This is checked right after queuing, so the parameter task is skipped only if
				// cancellation was already requested by then.
				if (!tareaDiccionarioIfcExistentes.SeHaSolicitadoCancelación)
				{
					// Worked example: 250 elements gives floor(2.5) + 1 = 3 iterations, 200 gives
					// 2 + 1 = 3, and 0 gives 1.
					var tarea =
						new TareaAsíncrona(
							documento: this,
							tipoDeTarea: TipoDeTareaAsíncrona.ModelosBim,
							descripción: string.Format(
								Resources.MAMBAshared_Tareas_Documento_AñadirParámetrosBim,
								modelo.NombreDeArchivo),
							mostrarBotónDeCancelación: true,
							iteracionesTotales: ((int) Math.Floor(
								d: (double) modelo.ObtenerModeloNativo().NúmeroDeElementos /
								  (double) tamañoDeHitosParametros) + 1));
					tarea.Tarea = new Task(
						action: () =>
						{
							AlmacénDeElementosBim.RellenarParámetros(
								modelo,
								tarea,
								tamañoDeHitosParametros);
							// If the fill is cancelled, the model is removed from the document
							// instead of being kept.
							if (tarea.SeHaSolicitadoCancelación)
							{
								lock (this.ModelosBim)
								{
									this.EliminarModeloBim(modelo);
								}
							}
						});

					// Parameter filling waits for both the secondary task and the dictionary,
					// because it needs the dictionary built from the parsed file.
					tarea
						.TareasQueDebenHaberTerminadoParaIniciarse =
						new[]
						{
							tareaSecundaria,
							tareaDiccionarioIfcExistentes
						};

					InformaciónDeProgreso
						.InstanciaÚnicaDeInformaciónDeProgreso
						.AñadirTareaAsíncrona(tareaAsíncrona: tarea);
				}
			}
			else
			{
				lock (this.ModelosBim)
				{
					this.EliminarModeloBim(modelo);
				}
			}

			InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
		}

		/// <summary>
		/// Importa al documento los precios de un archivo bc3 o mba.
		/// </summary>
		/// <param name="rutaDeArchivo">La ruta del archivo del que se importan los precios.</param>
		/// <param name="tareaAsíncrona">La tarea asíncrona que informa del progreso.</param>
		/// <param name="contextoDeSincronización">El contexto en el que se añaden los rótulos de identificación.</param>
		private void ImportarPrecios(
			string rutaDeArchivo,
			TareaAsíncrona tareaAsíncrona,
			SynchronizationContext contextoDeSincronización)
		{
			// The whole import is one undo/redo batch named after the text that follows the last
			// backslash of the path; FinalizarLote is called only if this call started the batch.
			bool deshacerRehacer = DeshacerRehacer.ComenzarLote(
				string.Format(
					Resources.MAMBAlibrary_Mementor_Documento_PreciosImportados,
					rutaDeArchivo.Split('\\').Last()),
				CadenasProtegidas.Obtener(1407032618 ^ 1407034274));
			Documento documentoImportado = null;
			// The previous setting is saved here and written back on both exits, at the early
			// return and at the end.
			bool sePermitíaEdición = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;
			ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;

			try
			{
				// The extension decides which loader runs; any other extension leaves
				// documentoImportado null, and the failure path below handles it.
				if (rutaDeArchivo.ToLower().EndsWith(CadenasProtegidas.Obtener(1004749358 ^ 1312927814 ^ 1973574088)))
				{
					CargarFormatoBC3(rutaDeArchivo, out documentoImportado, true, tareaAsíncrona, true);
				}
				else if (rutaDeArchivo.ToLower().EndsWith(CadenasProtegidas.Obtener(594108119 ^ 594146685)))
				{
					CargarFormatoMBA(rutaDeArchivo, out documentoImportado);
				}
			}
			catch (Exception excepción)
			{
				Logger.Error(
					new LogEventInfo
					{
						Message = string.Format(
							Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo,
							CadenasProtegidas.Obtener(unchecked(394313232 - -1750157689) ^ 2144513085)),
						Properties = { { CadenasProtegidas.Obtener(-65021655 ^ -65027025), excepción } }
					});
				InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(
					Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorLeyendoArchivo,
					3000);
			}

			// With nothing loaded, the editing setting is restored, the batch is closed, and the
			// method returns without changing the document.
			if (documentoImportado == null)
			{
				Logger.Error(
					new LogEventInfo
					{
						Message = string.Format(
							Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo,
							CadenasProtegidas.Obtener(1675446852 ^ 1675485680)),
						Properties = { { CadenasProtegidas.Obtener(2074558830 ^ 2074602168), rutaDeArchivo } }
					});
				InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(
					Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorLeyendoArchivo,
					3000);
				ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = sePermitíaEdición;
				if (deshacerRehacer)
				{
					DeshacerRehacer.FinalizarLote();
				}

				return;
			}

			// An imported document with no labels gets one named after itself, so that its prices
			// map to that name later; Send runs the delegate synchronously on the given context.
			if (!documentoImportado.DatosGenerales.RótulosDeIdentificación.Any())
			{
				contextoDeSincronización.Send(
					c => c = documentoImportado.DatosGenerales.AñadirRótuloDeIdentificación(
						documentoImportado.NombreDeDocumento, out _),
					null);
			}

			int cuentaDeRótulosEnArchivo = documentoImportado.DatosGenerales.RótulosDeIdentificación.Count;
			// Only labels whose Valor is not already in this document count as imported; for
			// example, file labels A and B against existing label B give 1 of 2.
			int cuentaDeRótulosImportados =
				documentoImportado.DatosGenerales.RótulosDeIdentificación
				                  .Where(
					                  cualquierRótulo =>
						                  !DatosGenerales.RótulosDeIdentificación.Any(
							                  cualquierOtroRótulo =>
								                  cualquierOtroRótulo.Valor == cualquierRótulo.Valor))
				                  .Count();

			if (cuentaDeRótulosImportados > 0)
			{
				// If this document had no labels yet, one with the original-state text is added
				// before the imported ones.
				if (!DatosGenerales.RótulosDeIdentificación.Any())
				{
					contextoDeSincronización.Send(
						c => c = DatosGenerales.AñadirRótuloDeIdentificación(
							Resources.MAMBAlibrary_General_Documento_EstadoOriginal, out _),
						null);
				}

				contextoDeSincronización.Send(
					c =>
					{
						// Every label from the file is passed here, including ones whose value
						// already exists in this document.
						foreach (RótuloDeIdentificación cualquierRótulo in
							documentoImportado.DatosGenerales.RótulosDeIdentificación)
						{
							c = DatosGenerales.AñadirRótuloDeIdentificación(cualquierRótulo.Valor, out _);
						}
					},
					null);

				// Progress is reset to one iteration per concept in this document, and compound
				// concepts that are skipped still count.
				tareaAsíncrona.IteracionesTotales = Conceptos.ColecciónObservable.Count;
				tareaAsíncrona.IteraciónActual = 0L;
				foreach (Concepto concepto in Conceptos.ColecciónObservable)
				{
					// Cancelling stops the loop but keeps prices already added; the status message
					// and batch close still run.
					if (tareaAsíncrona.SeHaSolicitadoCancelación)
					{
						break;
					}

					tareaAsíncrona.IncrementarIteraciónActual(
						string.Format(
							Resources.MAMBAlibrary_BarraDeEstado_TareaAsíncrona_ActualizaciónDeIteración,
							tareaAsíncrona.IteraciónActual,
							tareaAsíncrona.IteracionesTotales));

					// Only simple concepts receive prices.
					if (!concepto.EsSimple)
					{
						continue;
					}

					// For a matching concept, each imported price is copied unless the concept
					// already has a price under that label's value.
					if (documentoImportado.Conceptos.IntentarObtenerConcepto(concepto, out Concepto conceptoImportado))
					{
						foreach (Precio precio in conceptoImportado.Precios)
						{
							if (precio.RótuloDeIdentificación != null &&
							    concepto.TienePrecioAsociadoARótulo(precio.RótuloDeIdentificación.Valor))
							{
								continue;
							}

							// The target label is the one in this document with the same Valor, or
							// else the one named after the imported document; a price with no
							// label takes that second label, and the result is null if neither
							// exists.
							RótuloDeIdentificación rótulo =
								DatosGenerales.RótulosDeIdentificación.FirstOrDefault(
									cualquierRótulo => cualquierRótulo.Valor == precio.RótuloDeIdentificación?.Valor) ??
								DatosGenerales.RótulosDeIdentificación.FirstOrDefault(
									cualquierRótulo => cualquierRótulo.Valor == documentoImportado.NombreDeDocumento);
							concepto.AñadirPrecio(rótulo, precio.ValorDePrecio, precio.Fecha, false);
						}

						continue;
					}

					// A concept missing from the file gets a zero price dated today under each
					// imported label.
					if (documentoImportado.DatosGenerales.RótulosDeIdentificación.Any())
					{
						foreach (RótuloDeIdentificación rótuloImportado in
							documentoImportado.DatosGenerales.RótulosDeIdentificación)
						{
							concepto.AñadirPrecio(
								DatosGenerales.RótulosDeIdentificación.FirstOrDefault(
									cualquierRótulo => cualquierRótulo.Valor == rótuloImportado.Valor),
								decimal.Zero,
								DateTime.Today,
								false);
						}

						continue;
					}

					concepto.AñadirPrecio(
						DatosGenerales.RótulosDeIdentificación.FirstOrDefault(
							cualquierRótulo => cualquierRótulo.Valor == documentoImportado.NombreDeDocumento),
						decimal.Zero,
						DateTime.Today,
						false);
				}

				// The message reports new labels against the total number of labels in the file.
				InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(
					string.Format(
						Resources.MAMBAlibrary_BarraDeEstado_Documento_PreciosImportados,
						cuentaDeRótulosImportados,
						cuentaDeRótulosEnArchivo,
						rutaDeArchivo),
					3000);
			}
			else
			{
				InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(
					string.Format(Resources.MAMBAlibrary_BarraDeEstado_Documento_PreciosNoImportados, rutaDeArchivo),
					3000);
				Logger.Warn(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Documento_PreciosNoImportados, rutaDeArchivo));
			}

			ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = sePermitíaEdición;
			// The views refresh only when labels were imported and this call started the undo
			// batch.
			if (deshacerRehacer)
			{
				DeshacerRehacer.FinalizarLote();
				if (cuentaDeRótulosImportados > 0)
				{
					ControladorDeRefresco.RefrescarControlesVisuales(true);
				}
			}
		}
	}
}
