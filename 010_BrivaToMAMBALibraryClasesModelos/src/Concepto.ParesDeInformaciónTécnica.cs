/*
 * Part of Concepto that edits a concept's technical-information pairs and geographic locations,
 * and reacts to changes in its key and decomposition collections. Each edit follows the same
 * steps: it changes the collection, records the change with the document's undo/redo manager,
 * marks the document as modified and notifies the views, in most cases followed by a visual
 * refresh. Bulk operations open an undo batch and then call the single-item methods in a loop, so
 * their per-item records are grouped under one batch. The decomposition handler keeps each child
 * concept's parent list in step with this concept's decomposition entries.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Geoutility.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	public partial class Concepto: NotificaciónAVistas, ILíneasParamétricas, IAncestroDeImagen
	{
		public ParDeInformaciónTécnica AñadirParDeInformaciónTécnica(string códigoIT, dynamic valor)
		{
			// Returns null without changing anything in four cases: an empty or null code, a code
			// not defined in the document's technical-information list, a code that already has a
			// pair on this concept (so a concept holds at most one pair per code), or a null
			// value.
			if (String.IsNullOrEmpty(códigoIT)
				|| !Documento.DatosGenerales.InformacionesTécnicas.Any(informaciónTécnica => informaciónTécnica.CódigoIT == códigoIT)
				|| ParesDeDatosDeInformaciónTécnica.Any(parIT => parIT.InformaciónTécnica.CódigoIT == códigoIT)
				|| valor == null)
			{
				return null;
			}

			// First cannot throw here, because the guard above has already confirmed that a
			// matching entry exists.
			var informaciónTécnica = Documento.DatosGenerales.InformacionesTécnicas.First(informaciónTécnico => informaciónTécnico.CódigoIT == códigoIT);
			var par = new ParDeInformaciónTécnica(this, informaciónTécnica, valor);
			ParesDeDatosDeInformaciónTécnica.Add(par);
			// The pair is recorded for undo only after it has been added to the collection, and
			// the description is built from the code and this concept's selected label value.
			Documento.DeshacerRehacer.AñadirElemento(ParesDeDatosDeInformaciónTécnica, par, String.Format(Resources.MAMBAlibrary_Mementor_Concepto_ParDeInformaciónTécnicaAñadido, códigoIT, ValorDeCódigoAsociadoARótuloSeleccionado), nameof(ParesDeDatosDeInformaciónTécnica));
			Documento.SeHaModificado = true;
			NotificarAVistaCambioEnLaPropiedad(nameof(ParesDeDatosDeInformaciónTécnica));
			InformacionesTécnicas.NotificarCambios(códigoIT);
			Documento.ControladorDeRefresco.RefrescarControlesVisuales(false);

			// A pair with this code also raises a change notification for a view property of the
			// same name.
			if (códigoIT == "ValoresGrafo")
			{
				NotificarAVistaCambioEnLaPropiedad("ValoresGrafo");
			}

			return par;
		}
		/// <summary>
		/// Works like the code-based overload but matches the technical information by reference,
		/// so an entry that is equal in value but is a different object from the one in the
		/// document's list is rejected.
		/// </summary>
		public ParDeInformaciónTécnica AñadirParDeInformaciónTécnica(InformaciónTécnica informaciónTécnica, dynamic valor)
		{
			if (informaciónTécnica == null
				|| !Documento.DatosGenerales.InformacionesTécnicas.Contains(informaciónTécnica)
				||  ParesDeDatosDeInformaciónTécnica.Any(parIT => parIT.InformaciónTécnica == informaciónTécnica)
				||  valor == null)
			{
				return null;
			}

			var par = new ParDeInformaciónTécnica(this, informaciónTécnica, valor);
			ParesDeDatosDeInformaciónTécnica.Add(par);
			Documento.DeshacerRehacer.AñadirElemento(ParesDeDatosDeInformaciónTécnica, par, String.Format(Resources.MAMBAlibrary_Mementor_Concepto_ParDeInformaciónTécnicaAñadido, informaciónTécnica.CódigoIT, ValorDeCódigoAsociadoARótuloSeleccionado), nameof(ParesDeDatosDeInformaciónTécnica));
			Documento.SeHaModificado = true;
			NotificarAVistaCambioEnLaPropiedad(nameof(ParesDeDatosDeInformaciónTécnica), nameof(InformacionesTécnicas));
			InformacionesTécnicas.NotificarCambios(informaciónTécnica.CódigoIT);
			Documento.ControladorDeRefresco.RefrescarControlesVisuales(false);

			if (informaciónTécnica.CódigoIT == "ValoresGrafo")
			{
				NotificarAVistaCambioEnLaPropiedad("ValoresGrafo");
			}

			return par;
		}
		/// <summary>
		/// Returns false and does nothing when the pair is not in this concept's collection.
		/// </summary>
		public bool EliminarParDeInformaciónTécnica(ParDeInformaciónTécnica parDeInformaciónTécnica)
		{
			if (ParesDeDatosDeInformaciónTécnica.Contains(parDeInformaciónTécnica))
			{
				// Unlike the add path, the removal is recorded for undo while the pair is still in
				// the collection, before Remove runs.
				Documento.DeshacerRehacer.EliminarElemento(ParesDeDatosDeInformaciónTécnica, parDeInformaciónTécnica, String.Format(Resources.MAMBAlibrary_Mementor_Concepto_ParDeInformaciónTécnicaEliminado, parDeInformaciónTécnica.InformaciónTécnica.CódigoIT, ValorDeCódigoAsociadoARótuloSeleccionado), nameof(ParesDeDatosDeInformaciónTécnica), null);
				ParesDeDatosDeInformaciónTécnica.Remove(parDeInformaciónTécnica);
				Documento.SeHaModificado = true;
				NotificarAVistaCambioEnLaPropiedad(nameof(ParesDeDatosDeInformaciónTécnica), nameof(InformacionesTécnicas));
				InformacionesTécnicas.NotificarCambios(parDeInformaciónTécnica.InformaciónTécnica.CódigoIT);
				Documento.ControladorDeRefresco.RefrescarControlesVisuales(false);

				if (parDeInformaciónTécnica.InformaciónTécnica.CódigoIT == "ValoresGrafo")
				{
					NotificarAVistaCambioEnLaPropiedad("ValoresGrafo");
				}

				return true;
			}

			return false;
		}
		/// <summary>
		/// When a pair with the code already exists it is removed and the value is not used, except
		/// that it must be non-null. When no pair exists, one is added with the value. If the code
		/// is invalid or the value is null, nothing happens.
		/// </summary>
		public void AlternarAñadirOEliminarParDeInformaciónTécnica(string códigoDeInformaciónTécnica, dynamic valor)
		{
			if (!String.IsNullOrEmpty(códigoDeInformaciónTécnica)
				&& Documento.DatosGenerales.InformacionesTécnicas.Any(informaciónTécnica => informaciónTécnica.CódigoIT == códigoDeInformaciónTécnica)
				&& valor != null)
			{
				if (ParesDeDatosDeInformaciónTécnica.Any(par => par.InformaciónTécnica.CódigoIT == códigoDeInformaciónTécnica))
				{
					EliminarParDeInformaciónTécnica(ParesDeDatosDeInformaciónTécnica.First(par => par.InformaciónTécnica.CódigoIT == códigoDeInformaciónTécnica));
				}
				else
				{
					AñadirParDeInformaciónTécnica(códigoDeInformaciónTécnica, valor);
				}
			}
		}
		/// <summary>
		/// Avisa a las vistas de que las ubicaciones del concepto han cambiado.
		/// </summary>
		private void NotificarCambiosEnUbicaciones() => NotificarAVistaCambioEnLaPropiedad(nameof(Ubicaciones));

		public Ubicación AñadirUbicación(double latitud, double longitud)
		{
			// The batch is closed at the end only if this call's ComenzarLote reported that it
			// started one. The list overload opens its own batch first and then calls this method
			// for each location.
			var loteIniciado = Documento.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_Concepto_UbicaciónAñadida, ValorDeCódigoAsociadoARótuloSeleccionado), nameof(Ubicaciones));
			var ubicación = new Ubicación(latitud, longitud);
			Ubicaciones.Add(ubicación);
			Documento.DeshacerRehacer.AñadirElemento(Ubicaciones, ubicación, String.Format(Resources.MAMBAlibrary_Mementor_Concepto_UbicaciónAñadida, ValorDeCódigoAsociadoARótuloSeleccionado), nameof(Ubicaciones));
			Documento.SeHaModificado = true;
			NotificarCambiosEnUbicaciones();

			if (loteIniciado)
			{
				Documento.DeshacerRehacer.FinalizarLote();
			}

			return ubicación;
		}
		public void AñadirUbicación(IList<Ubicación> ubicacionesAAñadir)
		{
			// Locations are filtered out when both coordinates exactly equal those of a stored
			// location. The list is materialized before any addition, so the check runs only
			// against locations already stored. For example, an input of [(1,2),(1,2)] with no
			// stored locations adds both.
			var ubicacionesSinRepetir = ubicacionesAAñadir
										.Where(ubicaciónAAñadir => Ubicaciones.Count(ubicación => ubicación.Latitud == ubicaciónAAñadir.Latitud && ubicación.Longitud == ubicaciónAAñadir.Longitud) == 0)
										.ToList();

			// Nothing is added unless the document defines the geolocation technical-information
			// entry. The single-location overload does not make this check.
			if  (ubicacionesSinRepetir.Any() && Documento.DatosGenerales.InformacionesTécnicas.Any(informaciónTécnica => informaciónTécnica.CódigoIT == TiposDeInformaciónTécnica.Geolocalización) ) 
			{
				var loteIniciado = Documento.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_Concepto_UbicacionesAñadidas, ubicacionesSinRepetir.Count, ValorDeCódigoAsociadoARótuloSeleccionado), nameof(Ubicaciones));

				foreach (var ubicaciónAAñadir in ubicacionesSinRepetir)
				{
					AñadirUbicación(ubicaciónAAñadir.Latitud, ubicaciónAAñadir.Longitud);
				}

				if (loteIniciado)
				{
					Documento.DeshacerRehacer.FinalizarLote();
				}
			}
		}
		/// <summary>
		/// Returns false when the location is not present.
		/// </summary>
		public bool EliminarGeolocalización(Ubicación ubicaciónAEliminar)
		{
			if (Ubicaciones.Contains(ubicaciónAEliminar))
			{
				var loteIniciado = Documento.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_Concepto_UbicaciónEliminada, ValorDeCódigoAsociadoARótuloSeleccionado), nameof(Ubicaciones));
				Documento.DeshacerRehacer.EliminarElemento(Ubicaciones, ubicaciónAEliminar, String.Format(Resources.MAMBAlibrary_Mementor_Concepto_UbicaciónEliminada, ValorDeCódigoAsociadoARótuloSeleccionado), nameof(Ubicaciones));
				Ubicaciones.Remove(ubicaciónAEliminar);
				Documento.SeHaModificado = true;

				// Views are notified only when this call opened the batch. When the call runs
				// inside VaciarGeolocalización, that caller sends a single notification after its
				// loop.
				if (loteIniciado)
				{
					Documento.DeshacerRehacer.FinalizarLote();
					NotificarCambiosEnUbicaciones();
				}

				return true;
			}

			return false;
		}
		public int VaciarGeolocalización()
		{
			var loteIniciado = Documento.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_Concepto_UbicacionesVaciadas, ValorDeCódigoAsociadoARótuloSeleccionado), nameof(Ubicaciones));
			// The count is taken before the loop, so emptying three locations returns 3.
			var númeroDeUbicacionesEliminadas = Ubicaciones.Count;

			// The loop iterates from the last index down to 0, so each removal leaves the indices
			// still to be visited valid.
			for (var indiceDeUbicación = Ubicaciones.Count-1; indiceDeUbicación >= 0; indiceDeUbicación--)
			{
				EliminarGeolocalización(Ubicaciones[indiceDeUbicación]);
			}

			NotificarCambiosEnUbicaciones();

			if (loteIniciado)
			{
				Documento.DeshacerRehacer.FinalizarLote();
			}
			
			return númeroDeUbicacionesEliminadas;
		}

		public bool VaciarParesDeInformaciónTécnica(SynchronizationContext contextoDeLaIU)
		{
			if (ParesDeDatosDeInformaciónTécnica.Any())
			{
				var loteIniciado = Documento.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_Concepto_ParesDeInformaciónTécnicaVaciados, ValorDeCódigoAsociadoARótuloSeleccionado), nameof(ParesDeDatosDeInformaciónTécnica));
				var indiceDePar = ParesDeDatosDeInformaciónTécnica.Count - 1;

				// Pairs are removed from the end for the same reason as in VaciarGeolocalización.
				// indiceDePar is decremented only after the removal returns.
				while (indiceDePar >= 0)
				{
					if (contextoDeLaIU != null)
					{
						// Send runs the removal synchronously on the UI context, so the captured
						// index still holds the intended value when the lambda reads it.
						contextoDeLaIU.Send(_ => EliminarParDeInformaciónTécnica(ParesDeDatosDeInformaciónTécnica[indiceDePar]), null);
					}
					else
					{
						EliminarParDeInformaciónTécnica(ParesDeDatosDeInformaciónTécnica[indiceDePar]);
					}
					
					indiceDePar--;
				}
				
				Documento.SeHaModificado = true;

				if (loteIniciado)
				{
					Documento.DeshacerRehacer.FinalizarLote();
				}

				// This final notification runs even though each removal has already sent its own
				// notification.
				NotificarAVistaCambioEnLaPropiedad(nameof(ParesDeDatosDeInformaciónTécnica), nameof(InformacionesTécnicas));
				return true;
			}

			return false;
		}

		public void Claves_CollectionChanged(object remitente, NotifyCollectionChangedEventArgs argumentosDelEventoDeColecciónModificada)
		{			
			NotificarAVistaCambioEnLaPropiedad(nameof(Claves));
		}
		/// <summary>
		/// Reset actions leave both flags false, and Move changes nothing about parent links, so in
		/// both cases only the trailing notification and refresh run.
		/// </summary>
		public void Descomposición_CollectionChanged(object remitente, NotifyCollectionChangedEventArgs argumentosDelEvento)
		{
			var añadidos = false;
            var eliminados = false;

            switch (argumentosDelEvento.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    añadidos = true;
					break;
                case NotifyCollectionChangedAction.Remove:
					eliminados = true;
					break;
				// A replacement both removes the old entries' parent link and adds the new
				// entries' link.
				case NotifyCollectionChangedAction.Replace:
					añadidos = true;
					eliminados = true;
					break;
                case NotifyCollectionChangedAction.Move:
					break;
            }

			if (añadidos)
			{
				// This test applies to the count after the event, so it holds when the collection
				// has exactly one entry, for example after a first child is added.
				if (Descomposición.Count == 1 && ConceptosPadre != null)
				{   // Es el caso del único hijo que ha pasado a tener más de uno, si tenía un TipoDeResiduo lo hacemos null
					foreach (var conceptoPadre in ConceptosPadre)
					{
						foreach (var descomposición in conceptoPadre.Descomposición)
						{
							if (descomposición.ConceptoHijo == this 
								&& descomposición.TipoDeResiduo != null)
							{
								descomposición.TipoDeResiduo = null;
							}
						}
					}
				}

				// Each added entry's child gains this concept as a parent, which keeps the parent
				// lists in step with the decomposition.
				foreach (var elementoAñadido in argumentosDelEvento.NewItems)
				{
					((Descomposición)elementoAñadido).ConceptoHijo.ConceptosPadre.Add(this);
				}
			}

            if (eliminados)
            {
				foreach (var elementoAEliminar in argumentosDelEvento.OldItems)
                {
					((Descomposición)elementoAEliminar).ConceptoHijo.ConceptosPadre.TryRemove(this);
                }
            }

			// The type notification and the type-changed event are raised only when the model
			// configuration allows editing in the concept tree.
			if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
			{
				NotificarAVistaCambioEnLaPropiedad(nameof(Tipo));
				EventoDeCambioDeTipo?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado("TipoDeConcepto", typeof(String), null, _Tipo));
			}

			Documento.ControladorDeRefresco.RefrescarControlesVisuales(false);
		}
	}
}
