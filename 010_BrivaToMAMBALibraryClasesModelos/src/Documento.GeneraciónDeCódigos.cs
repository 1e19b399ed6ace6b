/*
 * Builds key-note text from the budget's breakdown tree, generates free codes for concepts,
 * metadata and entities, and adds, removes or drags breakdowns within or between documents. The
 * code generators take a seed and bump its last character until the code is not in use;
 * AñadirConcepto uses GenerarCódigoDeConcepto to give each new concept a unique code. Each editing
 * method opens a batch on a document's DeshacerRehacer, records removals there before making them,
 * and sets SeHaModificado. It closes the batch and refreshes the views only when its own
 * ComenzarLote call returned true.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Recursos;
using ConcurrentCollections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	/// <summary>
	/// Carga, guarda y aporta funcionalidad de gestión de un documento de presupuesto moderno
	/// </summary>
	public sealed partial class Documento : NotificaciónAVistas, IReglasDeMedición, IRutaDeBancoDePrecios
	{
		#region Métodos

		#region Semipúblicos

		#region Con Acceso Normal

		/// <summary>
		/// Genera texto sujeto al rótulo de códigos seleccionado
		/// </summary>
		public string GenerarTextoDeNotasClave(IEnumerable<Descomposición> descomposiciones)
		{
			// A null or empty selection falls back to the first root breakdown, so the text starts
			// from the top of the tree.
			if ((descomposiciones == null) || (!descomposiciones.Any()))
			{
				descomposiciones = new List<Descomposición> { DescomposiciónRaiz.First() };
			}

			var builder = new StringBuilder();
			// The dictionary and the builder are passed by reference to the recursive note
			// generator. The set removes duplicate breakdowns collected from different starting
			// points.
			var hashDescomposicionesNoClaveConcCod = new Dictionary<string, Concepto>();
			var listaDescomposicionesAuxiliares = new ConcurrentHashSet<Descomposición>();

			// Only selected breakdowns whose child concept is auxiliary write their own recursive
			// key-note text. That text goes into the builder before either section header below.
			foreach (var descomposiciónNoClave in descomposiciones.Where(d => d.ConceptoHijo.EsAuxiliar))
			{
				descomposiciónNoClave.GenerarTextoDeNotaClaveRecursivamente(ref builder, ref hashDescomposicionesNoClaveConcCod);
			}

			foreach (var descomposición in descomposiciones)
			{
				// Collects every nested breakdown of these concept types (units, chapters and items are all unclassified) into a set, so a concept
				// reached from several parents yields a single entry.
				descomposición.ObtenerDescomposicionesAnidadasRecursivamente(ref listaDescomposicionesAuxiliares, new List<String>() { TiposDeConcepto.SinClasificar, TiposDeConcepto.ManoDeObra, TiposDeConcepto.Maquinaria, TiposDeConcepto.Materiales }, true, false, false);
			}

			// Each section is a header line made of "###", a resource title and ":", followed by
			// one line per concept. Each concept line is its code for the selected label, a tab,
			// its description or summary (set by configuration), and ":". For example, a concept
			// coded "M01" with summary "Peón" gives "M01\tPeón:".
			if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarNotasClaveDeConceptosAuxiliares)
			{
				builder.Append("#");
				builder.Append("##");
				builder.Append(Resources.MAMBAlibrary_General_Documento_ConceptosAuxiliares);
				builder.Append(":");
				builder.Append(string.Empty);
				builder.Append(Environment.NewLine);
				// The two filters split the same collected set on EsSimple, so each collected
				// concept can appear in at most one section. No sorting is applied to the entries.
				foreach (var descomposicionAuxiliar in listaDescomposicionesAuxiliares.Where(descomposicion => !descomposicion.ConceptoHijo.EsSimple))
				{
					builder.Append(descomposicionAuxiliar.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado);
					builder.Append("\t");
					builder.Append(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.UsarDescripciónAlExportarNotasClave ? descomposicionAuxiliar.ConceptoHijo.Descripción : descomposicionAuxiliar.ConceptoHijo.Resumen);
					builder.Append(":");
					builder.Append(string.Empty);
					builder.Append(Environment.NewLine);
				}

			}

			if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarNotasClaveDeConceptosSimples)
			{
				builder.Append("#");
				builder.Append("##");
				builder.Append(Resources.MAMBAlibrary_General_Documento_ConceptosSimples);
				builder.Append(":");
				builder.Append(string.Empty);
				builder.Append(Environment.NewLine);
				foreach (var descomposicionSimple in listaDescomposicionesAuxiliares.Where(descomposicion => descomposicion.ConceptoHijo.EsSimple))
				{
					builder.Append(descomposicionSimple.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado);
					builder.Append("\t");
					builder.Append(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.UsarDescripciónAlExportarNotasClave ? descomposicionSimple.ConceptoHijo.Descripción : descomposicionSimple.ConceptoHijo.Resumen);
					builder.Append(":");
					builder.Append(string.Empty);
					builder.Append(Environment.NewLine);
				}

			}

			return builder.ToString();
		}

		/// <summary>
		/// Returns the seed unchanged when no concept uses it. Otherwise it keeps changing the last
		/// character until Conceptos.Existe reports the code as free.
		/// </summary>
		public string GenerarCódigoDeConcepto(string semilla = null)
		{
			if(string.IsNullOrEmpty(semilla))
			{
				// With no seed given, the search starts from the first code of the root chapter.
				semilla = Conceptos.CapítuloRaiz.Códigos.First().Valor;
			}

			while (Conceptos.Existe(semilla, false))
			{
				// A seven-character seed ending in '$' has its sixth character stepped and "12"
				// put in place of the '$'. For example, "ABCDE3$" becomes "ABCDE412". A step past
				// '9' becomes 'A'. The new code is eight characters long, so any later rounds go
				// through the general branch.
				if ((semilla.Length == 7) && (semilla[6] == '$'))
				{
					char comodín = (char)(semilla[5] + 1);
					if (comodín < 48)
					{
						comodín = (char)48;
					}
					else if (comodín > 57)
					{
						comodín = (char)65;
					}
					else
					{
						if (comodín > 90)
						{
							comodín = (char)97;
						}
						else
						{
							if (comodín > 122)
							{
								comodín = (char)48;
							}
						}
					}

					semilla = string.Concat(semilla.Substring(0, 5), comodín.ToString(), "12");
				}
				else
				{
					// The last character steps through digits, then uppercase, then lowercase,
					// jumping the gaps between them. For example, "C19" becomes "C1A" and "C1Z"
					// becomes "C1a". After 'z', the code grows: "C1z" becomes "C1z0".
					char letra = (char)(semilla.Last() + 1);
					if (letra < 48)
					{
						letra = (char)48;
					}
					else if (letra > 57 && letra < 65)
					{
						letra = (char)65;
					}
					else
					{
						if (letra > 90 && letra < 97)
						{
							letra = (char)97;
						}
						else
						{
							if (letra > 122)
							{
								semilla += "_";
								letra = (char)48;
							}
						}
					}
					// Dropping the last character and adding the new one replaces that character.
					// In the wrap case it drops the '_' just appended, so the 'z' is kept and '0'
					// is added after it.
					semilla = string.Concat(semilla.Reverse().Skip(1).Reverse()) + letra.ToString();
				}
			}

			return semilla;
		}

		/// <summary>
		/// A code must be free in both Conceptos and EstructuraDeCapítulos. The last character
		/// steps one code point at a time, with no gaps skipped.
		/// </summary>
		public string GenerarCódigoDeMetadatos(string semilla = null)
		{
			if (string.IsNullOrEmpty(semilla))
			{
				semilla = Conceptos.CapítuloRaiz.Códigos.First().Valor;
			}

			while (Conceptos.Existe(semilla, false) || EstructuraDeCapítulos.Existe(semilla))
			{
				char letra = (char)(semilla.Last() + 1);
				// Past 'z', the code grows by two characters. For example, "Az" becomes "Az00":
				// "00" is appended, then the last '0' is replaced by '0'.
				if (letra > 122)
				{
					semilla += "00";
					letra = (char)48;
				}

				semilla = string.Concat(semilla.Reverse().Skip(1).Reverse()) + letra.ToString();
			}

			return semilla;
		}

		/// <summary>
		/// The search starts from "0" when no seed is given. Each round only replaces the last
		/// character with the next code point, so the length never changes. For example, "0" moves
		/// to "1", "2", and so on.
		/// </summary>
		public string GenerarCódigoDeEntidad(string semilla = null)
		{
			if (string.IsNullOrEmpty(semilla))
			{
				semilla = "0";
			}

			while (Entidades.Any(e => e.Código == semilla))
			{
				semilla = string.Concat(semilla.Reverse().Skip(1).Reverse()) + ((char)(semilla.Last() + 1)).ToString();
			}

			return semilla;
		}

		#endregion
		#endregion
		#region Ejecutables
		#region Públicos



		/// <summary>
		/// Añade y devuelve un nuevo concepto bajo el concepto hijo de la descomposición indicada.
		/// </summary>
		/// <param name="descomposición">La descomposición padre que une al concepto nuevo con su capítulo.</param>
		/// <remarks>
		/// El método rellena el concepto con datos básicos, que pueden editarse a posteriori, y provoca la generación un código único para el mismo.
		/// </remarks>
		public Concepto AñadirConcepto(Descomposición descomposición, string código, bool esCapítulo, string resumen, string tipo, string descripción)
		{
			// A new concept is only added under an unlocked child concept. Otherwise nothing is
			// created and null is returned.
			if (descomposición.ConceptoHijo.Desbloqueado)
			{
				código = GenerarCódigoDeConcepto(código);
				// The given code is only a seed for the unique-code search. The unit is fixed to
				// "UD", missing texts become empty strings, and an unknown type falls back to
				// "Nd".
				var concepto = new Concepto(this, código, RótuloDeCódigosSeleccionado, esCapítulo, false, "UD", resumen ?? String.Empty, TiposDeConcepto.Tipos.ContainsKey(tipo) ? tipo : "Nd", descripción ?? String.Empty);

				// The new link hangs from the given breakdown's child concept. Its fourth argument
				// is 1 for chapters and 0 for other concepts.
				var descomposiciónRegresada = new Descomposición(descomposición.ConceptoHijo, concepto, 1, concepto.EsCapítulo ? 1 : 0, string.Empty, concepto.EsCapítulo);

				// Chapters open the batch under a different key than other concepts. The
				// description names the new code and the code of its parent.
				var üid = DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Documento_DescomposiciónAñadida, concepto.EsCapítulo ? Resources.MAMBAlibrary_General_Documento_Capítulo.ToLower() : Resources.MAMBAlibrary_General_Documento_Concepto.ToLower(), concepto.ValorDeCódigoAsociadoARótuloSeleccionado, descomposición.ConceptoHijo.EsCapítulo ? Resources.MAMBAlibrary_General_Documento_Capítulo.ToLower() : Resources.MAMBAlibrary_General_Documento_Concepto.ToLower(), descomposición.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado), esCapítulo ? "ForzarActualizaciónDePropiedadesDeMedición" : "AñadirConcepto");
				descomposición.ConceptoHijo.InsertarDescomposición(descomposiciónRegresada);
				SeHaModificado = true;
				if (üid)
				{
					DeshacerRehacer.FinalizarLote();
				}
				return concepto;
			}
			return null;
		}

		public int EliminarConcepto(Descomposición descomposiciónAEliminar, bool purgar = false)
		{
			// Returns 0 with nothing recorded for a null breakdown, a breakdown without a parent,
			// or a child concept its document does not list. Callers therefore cannot tell these
			// cases apart from a deletion that purged nothing.
			if ((descomposiciónAEliminar == null) || (descomposiciónAEliminar.ConceptoPadre == null) || (!descomposiciónAEliminar.ConceptoHijo.Documento.Conceptos.Existe(descomposiciónAEliminar.ConceptoHijo, false)))
			{
				return 0;
			}

			var üid2 = DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Documento_ConceptoEliminado, descomposiciónAEliminar.ConceptoHijo.EsCapítulo ? Resources.MAMBAlibrary_General_Documento_Capítulo.ToLower() : Resources.MAMBAlibrary_General_Documento_Concepto.ToLower(), descomposiciónAEliminar.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado), "EliminarConcepto");

			var numPurgados = 0;

			// The removal is recorded for undo before the link is taken out of the parent's list.
			// Only this one link goes. Other parents keep the concept unless purging later drops
			// it.
			DeshacerRehacer.EliminarElemento(descomposiciónAEliminar.ConceptoPadre.Descomposición, descomposiciónAEliminar, string.Format(Resources.MAMBAlibrary_Mementor_Documento_ConceptoEliminado, descomposiciónAEliminar.ConceptoHijo.EsCapítulo ? Resources.MAMBAlibrary_General_Documento_Capítulo.ToLower() : Resources.MAMBAlibrary_General_Documento_Concepto.ToLower(), descomposiciónAEliminar.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado), "EliminarDependencia2");
			descomposiciónAEliminar.ConceptoPadre.Descomposición.Remove(descomposiciónAEliminar);

			// The purge count is the method's result, so without purgar a successful deletion
			// still returns 0.
			if (purgar)
			{
				numPurgados = Conceptos.PurgarConceptosNoUtilizados();
			}
			SeHaModificado = true;
			// Views are refreshed only when this call opened the batch itself.
			if (üid2)
			{
				DeshacerRehacer.FinalizarLote();
				ControladorDeRefresco.RefrescarControlesVisuales();
			}
			return numPurgados;
		}

		public int EliminarConcepto(Concepto conceptoAEliminar, bool purgar = false)
		{
			// The concept must be listed by its own document's Conceptos. Otherwise the method
			// returns 0 and records nothing.
			if ((conceptoAEliminar == null) || (!conceptoAEliminar.Documento.Conceptos.Existe(conceptoAEliminar, false)))
			{
				return 0;
			}

			var üid2 = DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Documento_ConceptoEliminado, conceptoAEliminar.EsCapítulo ? Resources.MAMBAlibrary_General_Documento_Capítulo.ToLower() : Resources.MAMBAlibrary_General_Documento_Concepto.ToLower(), conceptoAEliminar.ValorDeCódigoAsociadoARótuloSeleccionado), "EliminarConcepto");

			var numPurgados = 0;

			// Walking the parents from the last index down keeps the remaining indices valid even
			// if removing links shrinks ConceptosPadre.
			for (var índice = conceptoAEliminar.ConceptosPadre.Count - 1; índice >= 0; índice--)
			{
				var descompPadre = conceptoAEliminar.ConceptosPadre.ElementAt(índice);
				// The matches are copied to a list first because Remove changes the collection
				// being filtered. A parent that holds the concept several times loses every one of
				// those links.
				foreach (var descomposición in descompPadre.Descomposición.Where(descomp => descomp.ConceptoHijo == conceptoAEliminar).ToList())
				{
					DeshacerRehacer.EliminarElemento(descompPadre.Descomposición, descomposición, string.Format(Resources.MAMBAlibrary_Mementor_Documento_ConceptoEliminado, conceptoAEliminar.EsCapítulo ? Resources.MAMBAlibrary_General_Documento_Capítulo.ToLower() : Resources.MAMBAlibrary_General_Documento_Concepto.ToLower(), conceptoAEliminar.ValorDeCódigoAsociadoARótuloSeleccionado), "EliminarDependencia2");
					descompPadre.Descomposición.Remove(descomposición);
				}
			}

			if (purgar)
			{
				numPurgados = Conceptos.PurgarConceptosNoUtilizados();
			}

			SeHaModificado = true;
			if (üid2)
			{
				DeshacerRehacer.FinalizarLote();
				ControladorDeRefresco.RefrescarControlesVisuales();
			}
			return numPurgados;
		}

		/// <summary>
		/// Within one document, the effect chooses between moving the original link and inserting a
		/// clone. Across documents, a clone is always made, and the batch, modified flag and
		/// refresh belong to the destination document. Positions past the end are clamped, so
		/// position 10 under a parent with 3 children inserts at index 3.
		/// </summary>
		public Descomposición ArrastrarDescomposición(Descomposición descomposiciónArrastrada, Concepto conceptoDestino, int posición, ModosDeArrastre efecto)
		{
			var conceptoPadreOriginal = descomposiciónArrastrada.ConceptoPadre;
			var documentoOriginal = conceptoPadreOriginal.Documento;
			var documentoDestino = conceptoDestino.Documento;
			var mismoDocumento = documentoOriginal == documentoDestino;
			// Undo messages name the original parent by its first code, captured before a move
			// changes ConceptoPadre.
			var códigoConceptoPadreSeleccionado = conceptoPadreOriginal.Códigos.First().Valor.ToString();
			// Across documents the message always says copied, matching the clone made in that
			// branch.
			var üid = (mismoDocumento ? this : conceptoDestino.Documento).DeshacerRehacer.ComenzarLote(
				string.Format(
					Resources.MAMBAlibrary_Mementor_Documento_DescomposiciónArrastrada,
					mismoDocumento ? (efecto == ModosDeArrastre.Copiar ? Resources.MAMBAlibrary_General_CualquierClase_Copiado : efecto == ModosDeArrastre.Mover ? Resources.MAMBAlibrary_General_CualquierClase_Movido : Resources.MAMBAlibrary_General_CualquierClase_Vinculado) : Resources.MAMBAlibrary_General_CualquierClase_Copiado,
					descomposiciónArrastrada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
					códigoConceptoPadreSeleccionado,
					conceptoDestino.ValorDeCódigoAsociadoARótuloSeleccionado));
			Descomposición descomposiciónRegresada;

			if (mismoDocumento)
			{
				if (efecto == ModosDeArrastre.Mover)
				{
					// The link's parent is switched to the destination before its removal from the
					// old parent is recorded and carried out. The same object is then inserted
					// under the destination.
					descomposiciónArrastrada.ConceptoPadre = conceptoDestino;
					DeshacerRehacer.EliminarElemento(conceptoPadreOriginal.Descomposición, descomposiciónArrastrada, string.Format(Resources.MAMBAlibrary_Mementor_Documento_DescomposiciónArrastrada, Resources.MAMBAlibrary_General_CualquierClase_Movido, descomposiciónArrastrada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, códigoConceptoPadreSeleccionado, conceptoDestino.ValorDeCódigoAsociadoARótuloSeleccionado), "EliminarDependencia3");
					conceptoPadreOriginal.Descomposición.Remove(descomposiciónArrastrada);
					conceptoDestino.InsertarDescomposición(descomposiciónArrastrada, posición > conceptoDestino.Descomposición.Count ? conceptoDestino.Descomposición.Count : posición);
					descomposiciónRegresada = descomposiciónArrastrada;
				}
				else
				{
					if (efecto == ModosDeArrastre.Copiar)
					{
						// The three same-document clone variants differ only in the first, third
						// and fourth flags passed to Clonar. Whether measurements are copied comes
						// from configuration in every branch.
						var descomposiciónClonadaDeLaSeleccionada = descomposiciónArrastrada.Clonar(conceptoDestino, true, true, false, true, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CopiarMedicionesEntreDocumentos);
						conceptoDestino.InsertarDescomposición(descomposiciónClonadaDeLaSeleccionada, posición > conceptoDestino.Descomposición.Count ? conceptoDestino.Descomposición.Count : posición);
						descomposiciónRegresada = descomposiciónClonadaDeLaSeleccionada;
					}
					else if (efecto == ModosDeArrastre.CopiarReferencia)
					{
						var descomposiciónClonadaDeLaSeleccionada = descomposiciónArrastrada.Clonar(conceptoDestino, true, true, false, false, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CopiarMedicionesEntreDocumentos);
						conceptoDestino.InsertarDescomposición(descomposiciónClonadaDeLaSeleccionada, posición > conceptoDestino.Descomposición.Count ? conceptoDestino.Descomposición.Count : posición);
						descomposiciónRegresada = descomposiciónClonadaDeLaSeleccionada;
					}
					else // ModosDeArrastre.VincularReferencia:
					{
						var descomposiciónClonadaDeLaSeleccionada = descomposiciónArrastrada.Clonar(conceptoDestino, false, true, true, true, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CopiarMedicionesEntreDocumentos);
						conceptoDestino.InsertarDescomposición(descomposiciónClonadaDeLaSeleccionada, posición > conceptoDestino.Descomposición.Count ? conceptoDestino.Descomposición.Count : posición);
						descomposiciónRegresada = descomposiciónClonadaDeLaSeleccionada;
					}
				}
			}
			else
			{
				// The cross-document copy passes true for all four flags.
				var descomposiciónClonadaDeLaSeleccionada = descomposiciónArrastrada.Clonar(conceptoDestino, true, true, true, true, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CopiarMedicionesEntreDocumentos);
				conceptoDestino.InsertarDescomposición(descomposiciónClonadaDeLaSeleccionada, posición > conceptoDestino.Descomposición.Count ? conceptoDestino.Descomposición.Count : posición);
				descomposiciónRegresada = descomposiciónClonadaDeLaSeleccionada;
			}

			(mismoDocumento ? this : conceptoDestino.Documento).SeHaModificado = true; // ya que el documento ha cambiado a causa de esta acción

			if (üid)
			{
				(mismoDocumento ? this : conceptoDestino.Documento).DeshacerRehacer.FinalizarLote();
				// The refresh runs on the document that owns the returned breakdown. After a
				// cross-document drag, that is the destination.
				descomposiciónRegresada.Documento.ControladorDeRefresco.RefrescarControlesVisuales(false);
			}

			// This runs for every drag, whether or not this call opened the batch.
			ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();

			// Both the destination and the original parent announce changes to their children and
			// root, since a move alters both lists.
			conceptoDestino.NotificarAVistaCambioEnLaPropiedad(new[] { "Anidados", "Descomposición", "Raíz" });
			conceptoPadreOriginal.NotificarAVistaCambioEnLaPropiedad(new[] { "Descomposición", "Anidados", "Raíz" });
			return descomposiciónRegresada;
		}

		#endregion
		#region Privados
		#endregion
		#endregion
		#endregion
	}

}
