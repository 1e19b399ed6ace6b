using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Parser;
using BrivaTo.MAMBA.Utilities;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;


namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// <para xml:lang="es_ES">Representa un coste básico, que puede ser simple o complejo, y puede tener varios precios alternativos.</para>
    /// <para xml:lang="en_US">Represents a basic cost, which may be simple or complex, and may have several alternative prices.</para>
    /// </summary>
    /// <seealso cref="NotificaciónAVistas" />
    /// <seealso cref="ILíneasParamétricas" />
    /// <seealso cref="INotifyPropertyChanged" />
    /// <seealso cref="IAncestroDeImagen" />
    public partial class Concepto : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeImagen
    {
        /// <summary>
        /// <para xml:lang="es_ES">Indica, si existe, el precio asociado al rótulo indicado o, si no, se devuelve el primero.</para>
        /// <para xml:lang="en_US">Indicates, if it exists, the price associated with the indicated rotula or, if not, it returns the first one.</para>
        /// </summary>
        /// <param name="rótuloAUtilizar">
        /// <para xml:lang="es_ES">Un rótulo que especifica lo que utilizar como identificación del precio deseado.</para>
        /// <para xml:lang="en_US">A rótulo that specifies what to use as identification of the desired price.</para>
        /// </param>
        /// <returns>
        /// <para xml:lang="es_ES">El valor del precio o cero si el concepto no lo tiene asignado.</para>
        /// <para xml:lang="en_US">The price value or zero if the concept does not have it assigned.</para>
        /// </returns>
        public decimal PrecioAsociadoARótulo(RótuloDeIdentificación rótuloAUtilizar)
        {
            // A null rótulo falls back to the first price, or zero when there are none. A rótulo
            // that matches no price gives zero, not the first price. ObtenerPrecio differs here:
            // with no match it returns null.
            return rótuloAUtilizar != null ? Precios.Any(precio => precio.RótuloDeIdentificación.Equals(rótuloAUtilizar)) ? Precios.First(precio => precio.RótuloDeIdentificación.Equals(rótuloAUtilizar)).ValorDePrecio : decimal.Zero : Precios.FirstOrDefault()?.ValorDePrecio ?? decimal.Zero;
        }

        /// <summary>
        /// <para xml:lang="es_ES">Obtiene el valor del precio según el rótulo especificado.</para>
        /// <para xml:lang="en_US">Gets the value of the price according to the specified rotula.</para>
        /// </summary>
        /// <param name="rótuloAUtilizar">
        /// <para xml:lang="es_ES">Un rótulo que especifica lo que utilizar como identificación del precio deseado.</para>
        /// <para xml:lang="en_US">A rótulo that specifies what to use as identification of the desired price.</para>
        /// </param>
        /// <returns>
        /// <para xml:lang="es_ES">Una instancia de la clase Precio con el valor (o <see langword="null" /> si no hay precios asociados).</para>
        /// <para xml:lang="en_US">An instance of the Precio class with the value (or <see langword="null" /> if there are no associated prices).</para>
        /// </returns>
        public Precio ObtenerPrecio(RótuloDeIdentificación rótuloAUtilizar)
        {
            // A rótulo that matches no price gives null rather than the first price. A null rótulo
            // gives the first price, or null when the list is empty.
            return rótuloAUtilizar != null ? Precios.FirstOrDefault(precio => precio.RótuloDeIdentificación.Equals(rótuloAUtilizar)) : Precios.FirstOrDefault();
        }

        /// <summary>
        /// <para xml:lang="es_ES">Inserta una descomposición al concepto.</para>
        /// <para xml:lang="en_US">Inserts a decomposition into the concept.</para>
        /// </summary>
        /// <param name="descomposición">
        /// <para xml:lang="es_ES">La nueva descomposición a añadir.</para>
        /// <para xml:lang="en_US">The new decomposition to add.</para>
        /// </param>
        /// <param name="posición">
        /// <para xml:lang="es_ES">Posición opcional en la que añadir la descomposición. Si es fuera de los límites, se colocará al final.</para>
        /// <para xml:lang="en_US">Optional position in which to add the decomposition. If it is out of bounds, it will be placed at the end.</para>
        /// </param>
        public void InsertarDescomposición(BrivaTo.MAMBA.Library.Clases.Modelos.Descomposición descomposición, int posición = -1)
        {
            // ComenzarLote reports whether this call opened the batch. Only the opener closes it
            // at the end. When this method runs inside a caller's batch, as from
            // DuplicarDescomposición, its steps join that caller's single undo step.
            bool iniciadoPorMi = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_DescomposiciónAñadida, descomposición.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, ValorDeCódigoAsociadoARótuloSeleccionado), EsCapítulo ? TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(14784) : TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(14722));

            // The child and all its descendants are gathered first. Any of them that the document
            // does not yet hold must be registered before the line that points to them is
            // inserted.
            HashSet<Concepto> estructura = [];
            descomposición.ConceptoHijo.ObtenerDescendientesRecursivamente(ref estructura);

            foreach (Concepto concepto in estructura)
            {
                if (!Documento.Conceptos.Existe(concepto, false))
                {
                    // Each concept added here is also recorded as its own undoable step, so
                    // undoing the batch removes it from the document again.
                    Documento.Conceptos.Añadir(concepto);
                    Documento.DeshacerRehacer.AñadirElemento(Documento.Conceptos.ColecciónObservable, concepto, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_DescomposiciónAñadida, descomposición.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, ValorDeCódigoAsociadoARótuloSeleccionado), EsCapítulo ? TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(14784) : TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(14722));
                }
            }

            // A negative position, including the default -1, or one past Count places the line at
            // the end. For example, with Count 3, positions 5 and -1 both insert at index 3, while
            // position 1 inserts before the current second line.
            Descomposición.Insert(posición > Descomposición.Count || posición < 0 ? Descomposición.Count : posición, descomposición);
            // The insertion is recorded after the list has changed, inside the same batch as the
            // concepts registered above.
            Documento.DeshacerRehacer.AñadirElemento(Descomposición, descomposición, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_DescomposiciónAñadida, descomposición.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, ValorDeCódigoAsociadoARótuloSeleccionado), EsCapítulo ? TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(14784) : TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(14722));
            Documento.SeHaModificado = true;

            if (iniciadoPorMi)
            {
                Documento.DeshacerRehacer.FinalizarLote();
            }
        }

        /// <summary>
        /// <para xml:lang="es_ES">Mueve la descomposición de este concepto a la nueva posición indicada.</para>
        /// <para xml:lang="en_US">Move the decomposition of this concept to the new specified position.</para>
        /// </summary>
        /// <param name="descomposición">
        /// <para xml:lang="es_ES">La descomposición a mover.</para>
        /// <para xml:lang="en_US">The decomposition to move.</para>
        /// </param>
        /// <param name="índiceNuevo">
        /// <para xml:lang="es_ES">La nueva posición de la descomposición. Si no está en índices válidos de la lista
        /// de descomposiciones, no se hará nada.</para>
        /// <para xml:lang="en_US">The new position of the decomposition. If it is not in valid indexes of the list of decompositions,
        /// nothing will be done.</para>
        /// </param>
        public void MoverDescomposición(BrivaTo.MAMBA.Library.Clases.Modelos.Descomposición descomposición, int índiceNuevo)
        {
            int índiceActual = Descomposición.IndexOf(descomposición);
            // Nothing happens, and no batch is opened, unless the line belongs to this concept and
            // the new index is a different valid index in 0..Count-1. For example, with Count 4,
            // índiceNuevo 4 is ignored.
            if (índiceActual >= 0 && índiceActual < Descomposición.Count && índiceNuevo >= 0 && índiceNuevo < Descomposición.Count && índiceNuevo != índiceActual)
            {
                bool iniciadoPorMi = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_DescomposiciónMovida, descomposición.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, ValorDeCódigoAsociadoARótuloSeleccionado, índiceNuevo), EsCapítulo ? TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(14784) : TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(14722));
                // The move is recorded before Move runs, while the line is still at índiceActual.
                Documento.DeshacerRehacer.CambiarÍndiceDeElemento(Descomposición, descomposición, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_DescomposiciónMovida, descomposición.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, ValorDeCódigoAsociadoARótuloSeleccionado, índiceNuevo), EsCapítulo ? TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(14784) : TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(14722), null);
                Descomposición.Move(índiceActual, Math.Max(0, Math.Min(índiceNuevo, Descomposición.Count - 1)));

                Documento.SeHaModificado = true;

                if (iniciadoPorMi)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                }
            }
        }

        /// <summary>
        /// <para xml:lang="es_ES">Elimina una descomposición si existe y el concepto está desbloqueado.</para>
        /// <para xml:lang="en_US">Removes a decomposition if it exists and the concept is unlocked.</para>
        /// </summary>
        /// <param name="descomposición">
        /// <para xml:lang="es_ES">La descomposición a eliminar.</para>
        /// <para xml:lang="en_US">The decomposition to remove.</para>
        /// </param>
        /// <param name="purgarConceptosHuérfanos">
        /// <para xml:lang="es_ES">Indica si se deben eliminar los conceptos que no se utilizan tras la eliminación o no.</para>
        /// <para xml:lang="en_US">Indicates whether the concepts that are not used after the removal should be removed or not.</para>
        /// </param>
        /// <returns>
        /// <c>true</c> si se ha eliminado; en caso contrario, <c>false</c>.
        /// </returns>
        public bool EliminarDescomposición(BrivaTo.MAMBA.Library.Clases.Modelos.Descomposición descomposición, bool purgarConceptosHuérfanos)
        {
            // A line that is absent, or a concept that is not Desbloqueado, returns false without
            // opening a batch or touching the document.
            if (Descomposición.Contains(descomposición) && Desbloqueado)
            {
                bool iniciadoPorMi = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_DescomposiciónEliminada, descomposición.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, ValorDeCódigoAsociadoARótuloSeleccionado), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(11702));
                // The removal is recorded before Remove, while the line is still in the list.
                Documento.DeshacerRehacer.EliminarElemento(Descomposición, descomposición, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_DescomposiciónEliminada, descomposición.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, ValorDeCódigoAsociadoARótuloSeleccionado), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(11702), null);
                Descomposición.Remove(descomposición);
                Documento.SeHaModificado = true;

                // The purge runs before the batch closes, so the concepts it drops belong to the
                // same undo step as the removal.
                if (purgarConceptosHuérfanos)
                {
                    Documento.Conceptos.PurgarConceptosNoUtilizados();
                }

                if (iniciadoPorMi)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// <para xml:lang="es_ES">Duplica una instancia de descomposición y la inserta a continuación.</para>
        /// <para xml:lang="en_US">Duplicates an instance of decomposition and inserts it below.</para>
        /// </summary>
        /// <param name="descomposiciónADuplicar">
        /// <para xml:lang="es_ES">La descomposición a duplicar.</para>
        /// <para xml:lang="en_US">The decomposition to duplicate.</para>
        /// </param>
        /// <param name="crearCopia">
        /// <para xml:lang="es_ES">Indica si crear una copia de la descomposición o vincular el mismo concepto hijo.</para>
        /// <para xml:lang="en_US">Indicates whether to create a copy of the decomposition or link the same child concept.</para>
        /// </param>
        /// <returns>
        /// <para xml:lang="es_ES">La nueva descomposición duplicada o <see langword="null" /> si no existe en este concepto.</para>
        /// <para xml:lang="en_US">The new duplicated decomposition or <see langword="null" /> if it does not exist in this concept.</para>
        /// </returns>
        public Descomposición DuplicarDescomposición(BrivaTo.MAMBA.Library.Clases.Modelos.Descomposición descomposiciónADuplicar, bool crearCopia)
        {
            if (Descomposición.Contains(descomposiciónADuplicar))
            {
                // The description and category depend on crearCopia: a copy and a link to the same
                // child are labelled differently.
                bool iniciadoPorMi = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_DescomposiciónDuplicada, crearCopia ? Resources.MAMBAlibrary_General_CualquierClase_Copiada :
                    Resources.MAMBAlibrary_General_CualquierClase_Vinculada, descomposiciónADuplicar.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, ValorDeCódigoAsociadoARótuloSeleccionado), crearCopia ? TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16186) : TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16126));
                // crearCopia decides whether the clone gets a copy of the child or shares the same
                // child concept. Whether measurements are carried over comes from the shared model
                // configuration.
                BrivaTo.MAMBA.Library.Clases.Modelos.Descomposición nuevaDescomposición = descomposiciónADuplicar.Clonar(null, crearCopia, true, false, true, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CopiarMedicionesEntreDocumentos);
                // IndexOf plus one is at most Count, so the clone always lands directly after the
                // original and is never moved to the end by clamping. For example, a line at index
                // 2 gets its duplicate at index 3. The nested InsertarDescomposición joins this
                // batch instead of closing its own.
                InsertarDescomposición(nuevaDescomposición, Descomposición.IndexOf(descomposiciónADuplicar) + 1);

                Documento.SeHaModificado = true;

                if (iniciadoPorMi)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                }

                return nuevaDescomposición;
            }

            return null;
        }

        /// <summary>
        /// <para xml:lang="es_ES">Elimina todas las descomposiciones del concepto.</para>
        /// <para xml:lang="en_US">Removes all decompositions from the concept.</para>
        /// </summary>
        /// <returns>
        /// <c>true</c> si tenía descomposiciones y se han eliminado todas; en caso contrario, <c>false</c>.
        /// </returns>
        public bool VaciarDescomposición()
        {
            if (Descomposición.Any() && Desbloqueado)
            {
                bool iniciadoPorMi = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_DescomposicionesVaciadas, ValorDeCódigoAsociadoARótuloSeleccionado), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(11746));

                // The loop walks backwards so that each removal leaves the indices still to be
                // visited unchanged. Purging is off for each line, and every removal joins this
                // one batch.
                for (int indice = Descomposición.Count - 1; indice >= 0; indice--)
                {
                    EliminarDescomposición(Descomposición[indice], false);
                }

                // Once the breakdown is emptied, Tipo is set to a fixed value and the views are
                // told about the affected properties.
                Tipo = TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(2370);
                NotificarAVistaCambioEnLaPropiedad(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16242), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16262), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16286));

                if (iniciadoPorMi)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Líneas de descomposición del documento cuyo concepto hijo es este concepto.
        /// </summary>
        private IList<Descomposición> ObtenerDecomposicionesDeEsteDocumentoYDocumentosSubordinados()
            => ConceptosPadre.SelectMany(conceptoPadre => conceptoPadre.Descomposición.Where(descomposición => descomposición.ConceptoHijo == this)).ToList();

        /// <summary>
        /// <para xml:lang="es_ES">Reemplaza el código actual en todos los conceptos del documento por el especificado.</para>
        /// <para xml:lang="en_US">Replaces the current code in all the concepts of the document with the specified one.</para>
        /// </summary>
        /// <param name="reemplazo">
        /// <para xml:lang="es_ES">El código de sustitución.</para>
        /// <para xml:lang="en_US">The replacement code.</para>
        /// </param>
        /// <returns>
        /// <para xml:lang="es_ES">El número de conceptos afectados por el reemplazo.</para>
        /// <para xml:lang="en_US">The number of concepts affected by the replacement.</para>
        /// </returns>
        public int ReemplazarPor(Concepto reemplazo)
        {
            HashSet<Concepto> conceptosAscendientes = [];
            int númeroDeConceptosAfectados = 0;

            // Every ancestor of this concept is gathered so the cycle check below can reject a
            // replacement that already sits above it.
            ObtenerAscendientesRecursivamente(ref conceptosAscendientes);

            // Only simple concepts can be replaced. Chapters and decomposed items return 0 after a
            // status bar message and a log entry.
            if (EsCapítulo || EsDescompuesto)
            {
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorTipo, reemplazo.ValorDeCódigoAsociadoARótuloSeleccionado, reemplazo.Tipo, ValorDeCódigoAsociadoARótuloSeleccionado, Tipo), 3000);
                InstanciaDeMonitorización.Info(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_ReemplazamientoDeConceptoErrorTipo, ValorDeCódigoAsociadoARótuloSeleccionado, Tipo, reemplazo.ValorDeCódigoAsociadoARótuloSeleccionado, reemplazo.Tipo));
                // No se reemplazan los descompuestos ni los capítulos.
                // Decomposed items and chapters are not replaced.
                return númeroDeConceptosAfectados;
            }

            // The root concept cannot be replaced, and nothing can be replaced by the root either.
            if (EsRaiz)
            {
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorRaíz, 3000);
                InstanciaDeMonitorización.Info(Resources.MAMBAlibrary_Mementor_Concepto_ReemplazamientoDeConceptoErrorRaíz);
                return númeroDeConceptosAfectados;
            }

            if (reemplazo.EsRaiz)
            {
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorPorRaíz, 3000);
                InstanciaDeMonitorización.Info(Resources.MAMBAlibrary_Mementor_Concepto_ReemplazamientoDeConceptoErrorPorRaíz);
                return númeroDeConceptosAfectados;
            }

            // If the replacement is an ancestor of this concept, it would end up inside its own
            // breakdown. That would make the recursive walks over descendants loop without end.
            if (conceptosAscendientes.Any(concepto => concepto.Equals(reemplazo)))
            {
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Concepto_ReemplazamientoDeConceptoErrorRecursividad, reemplazo.ValorDeCódigoAsociadoARótuloSeleccionado, ValorDeCódigoAsociadoARótuloSeleccionado), 3000);
                InstanciaDeMonitorización.Info(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_ReemplazamientoDeConceptoErrorRecursividad, reemplazo.ValorDeCódigoAsociadoARótuloSeleccionado, ValorDeCódigoAsociadoARótuloSeleccionado));
                // Recursividad en las descomposiciones. Bucle infinito. Se prohíbe la acción.
                // Decomposition recursion. Infinite loop. The action is prohibited.
                return númeroDeConceptosAfectados;
            }

            // The batch is opened only after the checks above pass. Its category depends on whether this
            // concept is a chapter, a decomposed item, or neither.
            bool iniciadoPorMi = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_ReemplazoPorOtroConcepto, ValorDeCódigoAsociadoARótuloSeleccionado, reemplazo.ValorDeCódigoAsociadoARótuloSeleccionado), EsCapítulo ? TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(14784) : EsDescompuesto ? TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(14722) : TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16318));

            try
            {
                // Each line that the enumeration yields, in this document and in its subordinate
                // documents, is repointed to the replacement. The returned count is the number of
                // lines rewritten, not the number of distinct parent concepts.
                foreach (BrivaTo.MAMBA.Library.Clases.Modelos.Descomposición descomposición in ObtenerDecomposicionesDeEsteDocumentoYDocumentosSubordinados())
                {
                    descomposición.ConceptoHijo = reemplazo;
                    númeroDeConceptosAfectados++;
                }
            }
            catch (Exception ex)
            {
                InstanciaDeMonitorización.Error(new LogEventInfo
                {
                    Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16366)),
                    Properties = { { TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(7430), ex } }
                });
            }
            finally
            {
                // Only the opener of the batch closes it, refreshes the views of the replacement's
                // document, and purges concepts left unused by the replacement. The purge runs
                // after the batch has closed.
                if (iniciadoPorMi)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                    reemplazo.Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                    Documento.Conceptos.PurgarConceptosNoUtilizados();
                }
            }

            return númeroDeConceptosAfectados;
        }

        /// <summary>
        /// <para xml:lang="es_ES">Añade un código asociado a un concepto.</para>
        /// <para xml:lang="en_US">Associates a code with a concept.</para>
        /// </summary>
        /// <param name="código">
        /// <para xml:lang="es_ES">El código a añadir. Debe respetar la longitud y máscara asociado al presupuesto y ser único. Por defecto,
        /// un código será generado automáticamente.</para>
        /// <para xml:lang="en_US">The code to be added. It must respect the length and mask associated with the budget and be unique. By default,
        /// a code will be generated automatically.</para>
        /// </param>
        /// <param name="rótulo">
        /// <para xml:lang="es_ES">El rotulo asociado con el código a utilizar. Por defecto, el primero.</para>
        /// <para xml:lang="en_US">The rotula associated with the code to be used. By default, the first one.</para>
        /// </param>
        /// <param name="notificarAVistas">
        /// <para xml:lang="es_ES">Indica si se deben notificar a la interfaz gráfica del cambio (en vez de a los objetos implicados en él).</para>
        /// <para xml:lang="en_US">Indicates whether to notify the graphical interface of the change (instead of the objects involved).</para>
        /// </param>
        /// <returns>
        /// <para xml:lang="es_ES">Una instancia de la clase Código asociado al concepto si se ha podido añadir; en caso contrario, <see langword="null" />.</para>
        /// <para xml:lang="en_US">An instance of the Code class associated with the concept if it could be added; otherwise, <see langword="null" />.</para>
        /// </returns>
        public Código AñadirCódigo(string? código = null, RótuloDeCódigo? rótulo = null, bool notificarAVistas = true)
        {
            // A null rótulo, or one that already has a code on this concept, is swapped for the
            // first document rótulo that this concept does not use yet.
            if (rótulo == null || Códigos.Any(código => código.RótuloDeCódigo.Equals(rótulo)))
            {
                rótulo = Documento.DatosGenerales.RótulosDeCódigos.FirstOrDefault(iteradorRótulo => !Códigos.Any(código => código.RótuloDeCódigo.Equals(iteradorRótulo)));
            }

            // Once every document rótulo already has a code here, nothing is added and null is
            // returned.
            if (rótulo == null)
            {
                return null;
            }

            // An empty or null value gets a generated code. A value that duplicates an existing
            // code of this concept gets a code generated from the value of the last code.
            if (string.IsNullOrEmpty(código))
            {
                código = Documento.GenerarCódigoDeConcepto(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16396));
            }
            else if (Códigos.Any(iteradorCódigo => iteradorCódigo.Valor.Equals(código)))
            {
                código = Documento.GenerarCódigoDeConcepto(Códigos.Last().Valor);
            }

            // rótulo is non-null here because of the check above.
            Código códigoNuevo = new(this, rótulo!, código);
            Códigos.Add(códigoNuevo);
            // No batch is opened, so the addition is a single undo step, or part of the caller's
            // batch if one is open.
            Documento.DeshacerRehacer.AñadirElemento(Códigos, códigoNuevo, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_CódigoAñadido, código, ValorDeCódigoAsociadoARótuloSeleccionado), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(13852));
            Documento.SeHaModificado = true;

            // Callers that add several codes can pass false and refresh the views once themselves.
            if (notificarAVistas)
            {
                NotificarAVistaCambioEnLaPropiedad(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16402), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16486));
                Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
            }

            return códigoNuevo;
        }

        /// <summary>
        /// <para xml:lang="es_ES">Elimina un código del concepto.</para>
        /// <para xml:lang="en_US">Removes a code from the concept.</para>
        /// </summary>
        /// <param name="código">
        /// <para xml:lang="es_ES">El código a eliminar.</para>
        /// <para xml:lang="en_US">The code to remove.</para>
        /// </param>
        /// <returns>
        /// <c>true</c> si ha sido eliminado; en caso contrario, <c>false</c>.
        /// </returns>
        public bool EliminarCódigo(Código código)
        {
            // A concept always keeps at least one code. Removing its only code, or a code it does
            // not hold, returns false.
            if (Códigos.Count > 1 && Códigos.Contains(código))
            {
                bool iniciadoPorMi = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_CódigoEliminado, código.Valor, ValorDeCódigoAsociadoARótuloSeleccionado), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(11702));
                Documento.DeshacerRehacer.EliminarElemento(Códigos, código, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_CódigoEliminado, código.Valor, ValorDeCódigoAsociadoARótuloSeleccionado), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(11702), null);
                Códigos.Remove(código);
                Documento.SeHaModificado = true;

                if (iniciadoPorMi)
                {
                    // The selection refresh runs only for the batch opener, so nested calls from
                    // VaciarCódigos do not refresh once per code. The property notification below
                    // still runs on every removal.
                    Documento.DeshacerRehacer.FinalizarLote();
                    Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                }

                NotificarAVistaCambioEnLaPropiedad(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16544), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16402), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16486));
                return true;
            }

            return false;
        }

        /// <summary>
        /// <para xml:lang="es_ES">Elimina el código que tiene el rótulo especificado del concepto.</para>
        /// <para xml:lang="en_US">Removes the code that has the specified rotula from the concept.</para>
        /// </summary>
        /// <param name="rótulo">
        /// <para xml:lang="es_ES">El rótulo a utilizar para localizar el código a eliminar.</para>
        /// <para xml:lang="en_US">The rotula to use to locate the code to remove.</para>
        /// </param>
        /// <returns>
        /// <c>true</c> si el código está asociado al rótulo y se ha eliminado; en caso contrario, <c>false</c>.
        /// </returns>
        public bool EliminarCódigo(RótuloDeCódigo rótulo)
        {
            if (rótulo != null)
            {
                // With several codes on the same rótulo, only the first one is removed.
                Código códigoAEliminar = Códigos.FirstOrDefault(código => código.RótuloDeCódigo.Equals(rótulo));
                // As with removal by instance, the last remaining code is never removed.
                if (Códigos.Count > 1 && códigoAEliminar != null)
                {
                    bool iniciadoPorMi = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_CódigoEliminado, códigoAEliminar.Valor, ValorDeCódigoAsociadoARótuloSeleccionado), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(11702));
                    Documento.DeshacerRehacer.EliminarElemento(Códigos, códigoAEliminar, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_CódigoEliminado, códigoAEliminar.Valor, ValorDeCódigoAsociadoARótuloSeleccionado), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(11702), null);
                    Códigos.Remove(códigoAEliminar);
                    Documento.SeHaModificado = true;

                    if (iniciadoPorMi)
                    {
                        Documento.DeshacerRehacer.FinalizarLote();
                        Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                    }

                    NotificarAVistaCambioEnLaPropiedad(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16544), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16402), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16486));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// <para xml:lang="es_ES">Vacía todos los códigos secundarios, dejando solo el primero para no dejar el concepto sin códigos.</para>
        /// <para xml:lang="en_US">It empties all the secondary codes, leaving only the first one so as not to leave the concept without codes.</para>
        /// </summary>
        /// <returns>
        /// <c>true</c> si tenía códigos secundarios y se han eliminado todos; en caso contrario, <c>false</c>.
        /// </returns>
        public bool VaciarCódigos()
        {
            if (Códigos.Count > 1)
            {
                bool iniciadoPorMi = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_CódigosVaciados, ValorDeCódigoAsociadoARótuloSeleccionado), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(11746));

                // The loop walks backwards down to index 1, so the first code always survives.
                // Each nested removal joins this batch.
                for (int indice = Códigos.Count - 1; indice >= 1; indice--)
                {
                    EliminarCódigo(Códigos[indice]);
                }

                Documento.SeHaModificado = true;
                NotificarAVistaCambioEnLaPropiedad(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16402), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(16486));

                if (iniciadoPorMi)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                    Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// <para xml:lang="es_ES">Comprueba si el concepto tiene un código asociado al rótulo especificado.</para>
        /// <para xml:lang="en_US">Checks if the concept has a code associated with the specified rotula.</para>
        /// </summary>
        /// <param name="rótuloAComprobar">
        /// <para xml:lang="es_ES">El rótulo a comprobar.</para>
        /// <para xml:lang="en_US">The rotula to check.</para>
        /// </param>
        /// <returns>
        /// <c>true</c> si el código está asociado al rótulo; en caso contrario, <c>false</c>.
        /// </returns>
        public bool TieneCódigoAsociadoARótulo(RótuloDeCódigo rótuloAComprobar)
        {
            // A null rótulo checks only that the concept has any code at all.
            return Códigos.Any(código => (rótuloAComprobar == null) || código.RótuloDeCódigo.Equals(rótuloAComprobar));
        }

        /// <summary>
        /// <para xml:lang="es_ES">Obtiene el código según el rótulo especificado.</para>
        /// <para xml:lang="en_US">Gets the code according to the specified rotula.</para>
        /// </summary>
        /// <param name="rótuloAUtilizar">
        /// <para xml:lang="es_ES">Un rótulo que especifica lo que utilizar como identificación del código deseado.
        /// El rótulo predeterminado será el primero.</para>
        /// <para xml:lang="en_US">A rótula that specifies what to use as identification of the desired code.
        /// The default rótula will be the first.</para>
        /// </param>
        /// <returns>
        /// <para xml:lang="es_ES">Una instancia de la clase Código con el valor (o <see langword="null" /> si no hay códigos asociados).</para>
        /// <para xml:lang="en_US">An instance of the Code class with the value (or <see langword="null" /> if there are no associated codes).</para>
        /// </returns>
        public Código ObtenerCódigo(RótuloDeCódigo rótuloAUtilizar)
        {
            // A null rótulo returns the first code, and First throws when the concept has no
            // codes. A rótulo with no matching code returns null; a code whose rótulo was removed
            // has none, so the comparison starts from the rótulo asked for.
            return rótuloAUtilizar != null ? Códigos.FirstOrDefault(código => rótuloAUtilizar.Equals(código.RótuloDeCódigo)) : Códigos.First();
        }
    }
}
