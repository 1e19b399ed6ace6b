using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using BrivaTo.MAMBA.Parser;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Descompone un concepto hijo. Es decir, es el objeto que contiene las referencias
    /// al concepto hijo, mediciones, rendimiento, etc., para un contexto determinado (concepto padre).
    /// </summary>
    public partial class Descomposición :
        NotificaciónAVistas,
        ILíneasParamétricas,
        IAncestroDeClasificaciónDeLíneasDeMedición,
        ICertificable,
        IAncestroDeImagen
    {
        #region Métodos

        #region Públicos

        #region Manuales

        /// <summary>
        /// Añade una medición generada manualmente y confirma los cambios,
        /// siempre y cuando el concepto hijo no se halle bloqueado.
        /// </summary>
        /// <param name="comentarioDeEjemplar">Comentario de la medición.</param>
        /// <param name="notas">Notas de la medición.</param>
        /// <param name="expresión">Expresión con la que se creó la medición.</param>
        /// <param name="unidades">Unidades resultantes de la medición.</param>
        /// <param name="magnitudes">Magnitudes de la unidad de medición.</param>
        /// <param name="nivel">Elemento al que pertenece.</param>
        /// <param name="fase">Valor del campo de clasificación "Fase".</param>
        /// <param name="opción">Valor del campo de clasificación "Opción".</param>
        /// <param name="unidadRegistral">Valor del campo de clasificación "Unidad Registral".</param>
        /// <param name="códigoDeHabitación">Valor del campo de clasificación "Código de Habitación".</param>
        /// <param name="Guids">Guids de elementos relacionados con la medición.</param>
        public Medición AñadirMediciónManual(
                TipoDeMedición tipo,
                string comentarioDeEjemplar,
                string comentarioDeTipo,
                string notas,
                string expresión,
                decimal? unidades,
                ColecciónObservableConcurrente<decimal?> magnitudes,
                ElementoBim? nivel,
                string? fase,
                string? opción,
                string? unidadRegistral,
                string? códigoDeHabitación,
                ColecciónObservableConcurrente<string> Guids,
                MetadatosDeModeloBim? modeloBim = null)
        {
            // A locked child concept takes no new measurements, and the method returns null.
            if (ConceptoHijo.Desbloqueado)
            {
                Medición mediciónAAñadir = new Medición(this, tipo, "", comentarioDeEjemplar, comentarioDeTipo, notas, expresión, 1, unidades, magnitudes, nivel, fase, opción, unidadRegistral, códigoDeHabitación, Guids, modeloBim, true);

                // The measurement is added to the collection first and then registered with undo
                // and redo, so undo has something to remove.
                MedicionesManuales.Add(mediciónAAñadir);
                Documento.DeshacerRehacer.AñadirElemento(MedicionesManuales, mediciónAAñadir, string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MediciónManualAñadida, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));
                Documento.SeHaModificado = true;
                Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                return mediciónAAñadir;
            }
            return null;
        }

        /// <summary>
        /// Adds an existing manual measurement. If an equivalent one already exists, it is merged
        /// into that one instead of adding a duplicate. Returns null when the child concept is
        /// locked.
        /// </summary>
        public Medición AñadirMediciónManual(Medición nuevaMedición)
        {
            if (ConceptoHijo.Desbloqueado)
            {
                if (!ExisteMedición(nuevaMedición, out var medición_repetida))
                {
                    MedicionesManuales.Add(nuevaMedición);
                    Documento.DeshacerRehacer.AñadirElemento(MedicionesManuales, nuevaMedición, string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MediciónManualAñadida, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));
                }
                else
                {
                    // A repeated measurement is merged unless it is frozen and already shares BIM
                    // element identifiers with the new one. A frozen duplicate over the same
                    // elements is left untouched so its units are not counted twice.
                    if(!medición_repetida.Congelada || !medición_repetida.IdentificadoresDeElementosBim.Intersect(nuevaMedición.IdentificadoresDeElementosBim).Any())
                    {
                        // Positive units merge element identifiers, while zero or negative units
                        // merge hole identifiers. The flag passed in the second call marks them as
                        // holes.
                        if(medición_repetida.Unidades > 0)
                        medición_repetida.AñadirElementoOHuecoBim(nuevaMedición.IdentificadoresDeElementosBim, false);
                        else
                        medición_repetida.AñadirElementoOHuecoBim(nuevaMedición.IdentificadoresDeHuecosBim, true);
                        // Units are added to the existing measurement, not replaced. For example,
                        // 3 plus 2 gives 5. This merge is not registered with undo and redo here.
                        medición_repetida.Unidades += nuevaMedición.Unidades;

                    }

                }
                Documento.SeHaModificado = true;
                Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                // The new measurement is returned even when it was merged into an existing one and
                // never added to the collection. A caller cannot tell the two cases apart from
                // this value.
                return nuevaMedición;
            }
            return null;
        }

        /// <summary>
        /// Inserta una medición generada manualmente y confirma los cambios,
        /// siempre y cuando la medición pertenezca a esta descomposición.
        /// </summary>
        /// <param name="mediciónAAñadir">Medición generada manualmente a añadir.</param>
        /// <param name="posición">Posición en la que insertar la medición.</param>
        /// <returns>De ser <see langword="true" />, se ha podido insertar la medición;
        /// <see langword="false" />, en caso contrario</returns>
        public bool InsertarMediciónManual(
                        Medición mediciónAAñadir,
                        int posición)
        {
            if (mediciónAAñadir.DescomposiciónAsociada == this)
            {
                // Opens a batch only when none is already open. Only the caller that opened the
                // batch closes it and refreshes the views, so nested calls are undone as a single
                // step.
                bool código_de_deshacer_rehacer_propio = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MediciónManualInsertada, mediciónAAñadir.MediciónParcial, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));
                bool código_de_respuesta = true;
                // Clamps the position to the range [0, Count], so out-of-range values insert at
                // either end instead of throwing.
                MedicionesManuales.Insert(posición > MedicionesManuales.Count ? MedicionesManuales.Count : posición < 0 ? 0 : posición,
                                          mediciónAAñadir);
                Documento.DeshacerRehacer.AñadirElemento(MedicionesManuales, mediciónAAñadir, string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MediciónManualInsertada, mediciónAAñadir.MediciónParcial, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));
                Documento.SeHaModificado = true;

                if (código_de_deshacer_rehacer_propio)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                    Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                }

                return código_de_respuesta;
            }
            return false;
        }

        /// <summary>
        /// Inserta mediciones generadas manualmente a partir de una posición y confirma los cambios.
        /// </summary>
        /// <param name="medicionesAAñadir">Mediciones generadas manualmente a añadir.</param>
        /// <param name="posición">Posición en la que insertar las mediciones.</param>
        /// <returns>Mediciones insertadas.</returns>
        public IEnumerable<Medición> InsertarMediciónManual(
                IEnumerable<Medición> medicionesAAñadir,
                int posición)
        {
            // Unlike the single-item overload, this one neither checks ownership nor clamps the
            // position. Each item goes right after the previous one, which keeps the input order.
            bool código_de_deshacer_rehacer_propio = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MedicionesManualesInsertadas, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));

            List<Medición> mediciones = new List<Medición>();

            foreach (Medición mediciónAAñadir in medicionesAAñadir)
            {
                MedicionesManuales.Insert(posición++,
                                          mediciónAAñadir);
                Documento.DeshacerRehacer.AñadirElemento(MedicionesManuales, mediciónAAñadir, string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MediciónManualInsertada, mediciónAAñadir.MediciónParcial, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));
                mediciones.Add(mediciónAAñadir);
            }
            // The document is marked modified even when the input sequence was empty.
            Documento.SeHaModificado = true;

            if (código_de_deshacer_rehacer_propio)
            {
                Documento.DeshacerRehacer.FinalizarLote();
                Documento.ControladorDeRefresco.RefrescarControlesVisuales();
            }

            return mediciones;
        }


        /// <summary>
        /// Elimina una medición generada manualmente, siempre y cuando el concepto
        /// hijo no se halle bloqueado.
        /// </summary>
        /// <param name="mediciónAEliminar">Medición manual a eliminar.</param>
        /// <returns>De ser <see langword="true" />, se ha eliminado la medición;
        /// <see langword="false" />, en caso contrario</returns>
        public bool EliminarMediciónManual(Medición mediciónAEliminar)
        {
            if (ConceptoHijo.Desbloqueado &&
                mediciónAEliminar != null &&
                mediciónAEliminar.GeneradaManualmente &&
                MedicionesManuales.Contains(mediciónAEliminar))
            {
                Documento.DeshacerRehacer.EliminarElemento(MedicionesManuales, mediciónAEliminar, string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MediciónManualEliminada, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));
                MedicionesManuales.Remove(mediciónAEliminar);
                Documento.SeHaModificado = true;
                Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Elimina las mediciones generadas manualmente de entre las indicadas.
        /// </summary>
        /// <param name="medicionesAEliminar">Mediciones manuales a eliminar.</param>
        /// <returns>De ser <see langword="true" />, se ha eliminado al menos una medición;
        /// <see langword="false" />, en caso contrario</returns>
        public bool EliminarMediciónManual(IList<Medición> medicionesAEliminar)
        {
            // Only manually generated measurements are considered. This overload does not check
            // the lock state or whether the collection actually contains each measurement.
            List<Medición> mediciones_válidas = medicionesAEliminar.Where(m => m.GeneradaManualmente).ToList();

            if (mediciones_válidas.Any())
            {
                // The description takes a plural prefix only when more than one measurement is
                // removed.
                bool código_de_deshacer_rehacer_propio = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MedicionesManualesEliminadas, mediciones_válidas.Count > 1 ? Resources.MAMBAlibrary_Mementor_Descomposición_NPrefijo : string.Empty, mediciones_válidas.Count, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));

                // Removal runs from the last index to the first. Each removal is registered before
                // it happens, so undo can restore the element.
                for (int índice = mediciones_válidas.Count - 1; índice >= 0; índice--)
                {
                    Medición medición = mediciones_válidas[índice];
                    Documento.DeshacerRehacer.EliminarElemento(MedicionesManuales, medición, string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MediciónManualAñadida, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));
                    MedicionesManuales.Remove(medición);
                }

                if (código_de_deshacer_rehacer_propio)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                    Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                }

                if (mediciones_válidas.Any())
                {
                    Documento.SeHaModificado = true;
                }
            }

            return mediciones_válidas.Any();
        }

        /// <summary>
        /// Procede, si las condiciones lo permiten, a vaciar la colección de mediciones manuales.
        /// </summary>
        /// <returns>De ser <see langword="true" />, se puede realizar el vaciado de la colección de mediciones manuales;
        /// <see langword="false" />, en caso contrario.</returns>
        public bool VaciarMedicionesManuales()
        {
            // Returns true whenever the document exists and the child is unlocked, even if there
            // was nothing to remove.
            if (Documento != null &&
                ConceptoHijo.Desbloqueado)
            {
                bool código_de_deshacer_rehacer_propio = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MedicionesManualesVaciadas, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));

                // The yield is reset only for decomposed concepts and for simple concepts measured
                // by units (TipoDeConcepto.Unitario). Other types keep their yield when emptied.
                if (ConceptoHijo.EsDescompuesto || (ConceptoHijo.EsSimple && ConceptoHijo.Tipo == TipoDeConcepto.Unitario))
                {
                    Rendimiento = 0;
                }

                // Iterates backwards so removing items does not shift the indices still to be
                // visited.
                for (int índice = MedicionesManuales.Count - 1; índice >= 0; índice--)
                {
                    Medición medición = MedicionesManuales[índice];
                    Documento.DeshacerRehacer.EliminarElemento(MedicionesManuales, medición, string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MedicionesManualesVaciadas, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));
                    MedicionesManuales.Remove(medición);
                }

                Documento.SeHaModificado = true;

                if (código_de_deshacer_rehacer_propio)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                    Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                }
                return true;
            }
            return false;
        }

        #endregion
        #region Automáticas

        /// <summary>
        /// Adds an automatic measurement and records its generating rule. Returns true only when it
        /// was added as a new one. A merge into an existing measurement, or a rejection, returns
        /// false.
        /// </summary>
        public bool AñadirMediciónAutomática(
                        Medición mediciónAAñadir,
                        ReglaDeMedición reglaGeneradora)
        {
            if (Documento != null &&
                ConceptoHijo.Desbloqueado)
            {
                bool código_de_respuesta = true;
                if (!ExisteMedición(mediciónAAñadir, out var medición_repetida))
                {
                    mediciónAAñadir.AñadirReglaDeMedición(reglaGeneradora);
                    MedicionesAutomáticas.Add(mediciónAAñadir);
                    Documento.DeshacerRehacer.AñadirElemento(MedicionesAutomáticas, mediciónAAñadir, string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MediciónAutomáticaAñadida, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));
                    Documento.SeHaModificado = true;
                    Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                }
                else
                {
                    código_de_respuesta = false;
                    // Merging is blocked when the existing measurement is frozen and overlaps the
                    // new one either in BIM elements or in BIM holes. Both checks must pass for
                    // the merge to happen.
                    if ((!medición_repetida.Congelada || !medición_repetida.IdentificadoresDeElementosBim.Intersect(mediciónAAñadir.IdentificadoresDeElementosBim).Any())
                         && (!medición_repetida.Congelada || !medición_repetida.IdentificadoresDeHuecosBim.Intersect(mediciónAAñadir.IdentificadoresDeHuecosBim).Any()))
                    {
                        // The generating rule is also added to the existing measurement, so it
                        // knows every rule that contributed units.
                        medición_repetida.AñadirReglaDeMedición(reglaGeneradora);
                        if (medición_repetida.Unidades > 0)
                            medición_repetida.AñadirElementoOHuecoBim(mediciónAAñadir.IdentificadoresDeElementosBim, false);
                        else
                            medición_repetida.AñadirElementoOHuecoBim(mediciónAAñadir.IdentificadoresDeHuecosBim, true);
                        medición_repetida.Unidades += mediciónAAñadir.Unidades;

                        Documento.SeHaModificado = true;
                        Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                    }
                }

                return código_de_respuesta;
            }
            return false;
        }

        /// <summary>
        /// Inserta una medición generada automáticamente y confirma los cambios,
        /// siempre y cuando la medición pertenezca a esta descomposición.
        /// </summary>
        /// <param name="mediciónAAñadir">Medición generada automáticamente a añadir.</param>
        /// <param name="posición">Posición en la que insertar la medición.</param>
        /// <returns>De ser <see langword="true" />, se ha podido insertar la medición;
        /// <see langword="false" />, en caso contrario</returns>
        public bool InsertarMediciónAutomática(
                        Medición mediciónAAñadir,
                        int posición)
        {
            if (mediciónAAñadir.DescomposiciónAsociada == this)
            {
                bool código_de_deshacer_rehacer_propio = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MediciónAutomáticaInsertada, mediciónAAñadir.MediciónParcial, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));
                bool código_de_respuesta = true;
                MedicionesAutomáticas.Insert(posición > MedicionesAutomáticas.Count ? MedicionesAutomáticas.Count : posición < 0 ? 0 : posición,
                                          mediciónAAñadir);
                Documento.DeshacerRehacer.AñadirElemento(MedicionesAutomáticas, mediciónAAñadir, string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MediciónAutomáticaInsertada, mediciónAAñadir.MediciónParcial, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));
                Documento.SeHaModificado = true;

                if (código_de_deshacer_rehacer_propio)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                    Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                }

                return código_de_respuesta;
            }
            return false;
        }


        /// <summary>
        /// Elimina una medición generada automáticamente, siempre y cuando el concepto
        /// hijo no se halle bloqueado.
        /// </summary>
        /// <param name="mediciónAEliminar">Medición automática a eliminar.</param>
        /// <returns>De ser <see langword="true" />, se ha eliminado la medición;
        /// <see langword="false" />, en caso contrario</returns>
        public bool EliminarMediciónAutomática(Medición mediciónAEliminar)
        {
            if (ConceptoHijo.Desbloqueado &&
                mediciónAEliminar != null &&
                !mediciónAEliminar.GeneradaManualmente &&
                MedicionesAutomáticas.Contains(mediciónAEliminar))
            {
                Documento.DeshacerRehacer.EliminarElemento(MedicionesAutomáticas, mediciónAEliminar, string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MediciónAutomáticaEliminada, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));
                MedicionesAutomáticas.Remove(mediciónAEliminar);
                Documento.SeHaModificado = true;
                Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Obtiene las mediciones de la descomposición y todas sus descendientes de forma recursiva.
        /// </summary>
        /// <param name="mediciones">Mediciones a las que se le añadirá las de la descomposición y sus descendientes.</param>
        public void ObtenerMedicionesRecursivamente(ref List<Medición> mediciones)
        {
            // The list is filled in depth-first pre-order: this decomposition's measurements come
            // first, then each child's in turn.
            mediciones.AddRange(Mediciones);

            foreach (Descomposición descomposición in ConceptoHijo.Descomposición)
            {
                descomposición.ObtenerMedicionesRecursivamente(ref mediciones);
            }
        }

        /// <summary>
        /// Removes automatic measurements from this decomposition and every descendant, adding the
        /// totals to the counters passed by reference.
        /// </summary>
        public void VaciarMedicionesAutomáticasRecursivamente(ref int descomposicionesAfectadas, ref int medicionesEliminadas)
        {
            if (ConceptoHijo.Desbloqueado)
            {
                bool código_de_deshacer_rehacer_propio = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MedicionesAutomáticasVaciadas, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));

                int auxiliarMedicionesEliminadas = 0;
                for (int índice = MedicionesAutomáticas.Count - 1; índice >= 0; índice--)
                {
                    Medición medición = MedicionesAutomáticas[índice];
                    // Frozen measurements survive unless their BIM model allows frozen automatic
                    // measurements to be overwritten.
                    if (!medición.Congelada || medición.ModeloBim.SobreescribirMedicionesAutomáticasCongeladas)
                    {
                        Documento.DeshacerRehacer.EliminarElemento(MedicionesAutomáticas, medición, string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MedicionesAutomáticasVaciadas, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));
                        MedicionesAutomáticas.Remove(medición);
                        auxiliarMedicionesEliminadas += 1;
                    }
                }

                // A decomposition counts as affected only if at least one measurement was removed
                // from it.
                if(auxiliarMedicionesEliminadas > 0)
                {
                    medicionesEliminadas += auxiliarMedicionesEliminadas;
                    descomposicionesAfectadas++;
                    Documento.SeHaModificado = true;
                }

                // Recursion happens inside the outer batch, so the whole subtree is undone in one
                // step. Descendants of a locked concept are never visited.
                foreach (Descomposición descomposición_descendiente in ConceptoHijo.Descomposición)
                {
                    descomposición_descendiente.VaciarMedicionesAutomáticasRecursivamente(ref descomposicionesAfectadas, ref medicionesEliminadas);
                }

                if (código_de_deshacer_rehacer_propio)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                    Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                }
            }
        }

        #endregion



        #region Mixtas

        /// <summary>
        /// Empties manual measurements over the whole subtree. The counters receive the number
        /// removed and the decompositions that had any.
        /// </summary>
        public void VaciarMedicionesManualesRecursivamente(ref int descomposicionesAfectadas, ref int medicionesEliminadas)
        {
            if (ConceptoHijo.Desbloqueado)
            {
                bool código_de_deshacer_rehacer_propio = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MedicionesManualesVaciadas, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));

                if (MedicionesManuales.Any())
                {
                    // The count is taken before emptying, because VaciarMedicionesManuales clears
                    // the collection.
                    medicionesEliminadas += MedicionesManuales.Count;
                    descomposicionesAfectadas++;

                    VaciarMedicionesManuales();
                }
                else if (FactorDeRendimiento != 1 || Rendimiento != 0)
                {
                    // Limpiamos los factores y los rendimientos de las partidas para que cambie
                    // el precio unitario de la partida (sin importar que no tenga mediciones manuales)
                    if (ConceptoHijo.EsDescompuesto || (ConceptoHijo.EsSimple && ConceptoHijo.Tipo == TipoDeConcepto.Unitario))
                    {
                        // Factor and yield are reset only when the parent is a chapter.
                        if (ConceptoPadre.EsCapítulo)
                        {
                            FactorDeRendimiento = 1;
                            Rendimiento = 0;
                        }
                    }
                }

                foreach (Descomposición descomposición_descendiente in ConceptoHijo.Descomposición)
                {
                    descomposición_descendiente.VaciarMedicionesManualesRecursivamente(ref descomposicionesAfectadas, ref medicionesEliminadas);
                }

                if (código_de_deshacer_rehacer_propio)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                    Documento.SeHaModificado = true;
                    // Only the outermost call refreshes, and this call passes true to the refresh.
                    Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                }
            }
        }


        #endregion
        #region Líneas paramétricas

        /// <summary>
        /// Método que se ejecuta cuando se modifica la colección de líneas paramétricas.
        /// </summary>
        /// <param name="remitente">Colección de la que se añaden los elementos.</param>
        /// <param name="argumentosDelEventoDeNotificaciónDeColecciónModificada">Información del evento disparado.</param>
        public void LíneasParamétricas_CollectionChanged(
            object remitente,
            NotifyCollectionChangedEventArgs
            argumentosDelEventoDeNotificaciónDeColecciónModificada)
        {

        }

        /// <summary>
        /// Método genérico, implementado por el 'LíneasParamétricasBase'.
        /// </summary>
        /// <param name="remitente"></param>
        /// <param name="argumentosDelEventoDeObjetoModificado"></param>
        public void LíneaParamétrica_EventoDeCambioDeValor(
                        object remitente,
                        ArgumentosDelEventoDeObjetoModificado argumentosDelEventoDeObjetoModificado)
        {

        }

        /// <summary>
        /// Método genérico, implementado por el 'LíneasParamétricasBase'.
        /// </summary>
        public void GenerarSentenciasParamétricas()
        {

        }

        /// <summary>
        /// Método genérico, implementado por el 'LíneasParamétricasBase',
        /// donde se añaden elemento-línea a una posición específica.
        /// </summary>
        /// <param name="elementoAInsertar">Elemento que se añade a la posición.</param>
        /// <param name="posición">Posición en la que se añade el elemento.</param>
        public void InsertarLíneaParamétrica(LíneaParamétrica elementoAInsertar, int posición)
        {
            // Parametric lines belong to the child concept, so every parametric operation here is
            // delegated to it.
            conceptoHijo.InsertarLíneaParamétrica(elementoAInsertar, posición);
        }

        /// <summary>
        /// Método genérico, implementado por las líneas paramétricas y donde se
        /// añaden elementos-línea a una posición específica.
        /// </summary>
        /// <param name="colecciónDeCadenas">
        /// Colección de cadenas de las que partir para añadir los elementos-línea.
        /// </param>
        /// <param name="posición">Posición en la que se añaden los elementos.</param>
        /// <returns>
        /// Devuelve los elementos añadidos.
        /// </returns>
        public IList<LíneaParamétrica> InsertarLíneasParamétricas(System.Collections.Generic.IEnumerable<string> colecciónDeCadenas, int posición)
        {
            return conceptoHijo.InsertarLíneasParamétricas(colecciónDeCadenas, posición);
        }

        /// <summary>
        /// Método genérico, implementado por el 'LíneasParamétricasBase', donde se
        /// crea una línea paramétrica que se inserta en la posición deseada.
        /// </summary>
        /// <param name="posición">Posición en la que se inserta.</param>
        /// <param name="contenido">Contenido que tendrá por defecto la línea paramétrica.</param>
        public void AñadirLíneaParamétrica(int? posición = null,
                                           string contenido = "")
        {
            conceptoHijo.AñadirLíneaParamétrica(posición, contenido);
        }

        /// <summary>
        /// Método genérico, implementado por el 'LíneasParamétricasBase', donde se
        /// determina si se elimina una línea paramétrica determinada.
        /// </summary>
        /// <param name="líneaParamétricaAEliminar">
        /// Línea paramétrica que se desea eliminar.
        /// </param>
        public void EliminarLíneaParamétrica(
                        LíneaParamétrica líneaParamétricaAEliminar)
        {
            conceptoHijo.EliminarLíneaParamétrica(líneaParamétricaAEliminar);
        }

        /// <summary>
        /// Método genérico, implementado por el 'LíneasParamétricasBase', donde se
        /// determina si se eliminan líneas paramétricas determinadas.
        /// </summary>
        /// <param name="líneasAEliminar">
        /// Líneas paramétricas que se desean eliminar.
        /// </param>
        public void EliminarLíneaParamétrica(IList líneasAEliminar)
        {
            conceptoHijo.EliminarLíneaParamétrica(líneasAEliminar);
        }

        /// <summary>
        /// Método genérico, implementado por el "LíneasParamétricasBase".
        /// Permite la elección de varios elementos genéricos para moverlos a una
        /// posición específica.
        /// </summary>
        /// <param name="líneasAMover">Líneas de la colección a mover.</param>
        /// <param name="posición">Posición en la que se moverán los elementos
        /// genéricos.</param>
        /// <returns>Colección de líneas paramétricas nueva.</returns>
        public IList MoverLíneasParamétricas(IList líneasAMover, int posición)
        {
            return conceptoHijo.MoverLíneasParamétricas(líneasAMover, posición);
        }

        /// <summary>
        /// Método genérico, implementado por el "LíneasParamétricasBase".
        /// Determina si una serie de líneas paramétricas contiene algún
        /// elemento de una variable concreta.
        /// </summary>
        /// <param name="código">Código con la posible variable.</param>
        /// <returns>De ser <see langword="true" />, en alguna de las líneas se contiene una
        /// variable con ese código; <see langword="false" />, en caso contrario.</returns>
        public bool ContieneVariable(char código)
        {
            return conceptoHijo.ContieneVariable(código);
        }

        public bool ProcesarDefiniciónParamétrica(System.Collections.Generic.IList<char>? estados = null)
        {
            // Always returns false without processing anything.
            return false;
        }

        #endregion
        #region Ruta y posición

        /// <summary>
        /// Builds the path of child codes from the root down to this decomposition's child concept.
        /// It starts with the first configured separator and puts one after every code.
        /// </summary>
        public string ObtenerRuta()
        {
            HashSet<Concepto> conceptos_ascendientes = new HashSet<Concepto>();

            // Collects every ancestor concept of the child, so the descent below only steps into
            // decompositions whose child lies on a path to this one.
            this.conceptoHijo.ObtenerAscendientesRecursivamente(ref conceptos_ascendientes);

            Descomposición descomposición = Documento.DescomposiciónRaiz.First();

            StringBuilder builder = new StringBuilder(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CaracteresDeSeparaciónParaRutas.First());

            // At each level the first child decomposition whose concept is an ancestor is taken.
            // The loop ends when no child qualifies, so with several parents only one branch is
            // followed. Only the first code of each concept is written.
            while ((descomposición = descomposición.ConceptoHijo.Descomposición.FirstOrDefault(d => conceptos_ascendientes.Contains(d.ConceptoHijo))) != null)
                builder.Append($"{descomposición.ConceptoHijo.Códigos.First().Valor}{ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CaracteresDeSeparaciónParaRutas.First()}");

            return builder.ToString();
        }

        public string ObtenerPosición()
        {
            Descomposición descomposición = this;
            // The first entry is this decomposition's one-based index under its own parent.
            // IndexOf returns -1 when it is not found, which would give 0 here.
            List<int> secuencia = new List<int> { descomposición.ConceptoPadre.Descomposición.IndexOf(descomposición) + 1 };

            if (descomposición.ConceptoPadre != Documento.DescomposiciónRaiz[0].ConceptoHijo)
            do
            {
                // Walks up the tree by finding which parent concept of the current parent holds a
                // decomposition whose child is that parent. Only the first match is followed, so a
                // concept used under several parents yields the position along the first parent
                // that contains it.
                foreach (Concepto concepto_padre in descomposición.ConceptoPadre.ConceptosPadre)
                {
                    descomposición = concepto_padre.Descomposición.FirstOrDefault(d => d.ConceptoHijo == descomposición.ConceptoPadre);

                    if (descomposición != null)
                        break;
                }

                // Each level adds its one-based index within its own parent. For a root child at
                // index 2 whose parent sits at index 0 under the root, the sequence is built as
                // [3, 1] before reversal.
                secuencia.Add(descomposición.ConceptoPadre.Descomposición.IndexOf(descomposición) + 1);
            }
            while (descomposición.ConceptoPadre != Documento.DescomposiciónRaiz[0].ConceptoHijo);

            // The sequence is built from the leaf upwards, so reversing it gives the outermost
            // index first. For example, [3, 1] becomes "1" + separator + "3".
            secuencia.Reverse();

            return string.Join(Resources.MAMBAlibrary_Modelos_Descomposición_SeparadorPosición, secuencia);
        }
        #endregion
        #endregion
        #endregion
    }
}
