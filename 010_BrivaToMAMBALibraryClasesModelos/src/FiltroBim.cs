/*
 * Keeps an ordered, observable list of filter conditions for an owning container (Ancestro),
 * together with a measurement state. Every add, insert, remove, move and clear goes through
 * methods that log an undo/redo entry on Ancestro.Documento.DeshacerRehacer, often inside a batch
 * opened with ComenzarLote and closed with FinalizarLote, and mark the document modified. Any
 * change to the list reaches CondicionesCollectionChanged, which marks a measured filter as
 * outdated and raises the refresh event unless it is suspended. Conditions can be copied from
 * another container's filter or built from the parameter values that a set of BIM elements share.
 * Most methods read Ancestro without a null check, so it must be set first.
 */
#region Declaraciones de uso

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using Newtonsoft.Json;

#endregion

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// The display name is given as a resource key, resolved through the NombreAMostrar attribute.
    /// </summary>
    [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_FiltroBim_NombreDeClaseTexto))]
    public class FiltroBim : NotificaciónAVistas
    {
        #region Eventos

        /// <summary>
        /// Raised only through InvocarEventoDeRefrescoDeElementosBim, after list changes or after
        /// regeneration from BIM elements, and never while m_suspenderEventosDeNotificación is
        /// true.
        /// </summary>
        public event EventHandler EventoDeRefrescoDeElementosBIM;

        #endregion Eventos

        #region Propiedades

        /// <summary>
        /// Owning container. Its Documento (may be null) supplies undo/redo and the modified flag,
        /// and its Código appears in every undo description. Only the constructors and
        /// EstablecerAncestro assign it.
        /// </summary>
        [JsonProperty("Ancestro")]
        public IContenedorDeFiltroBim Ancestro { get; private set; }

        /// <summary>
        /// The order is significant, because insert and move work by index.
        /// CondicionesCollectionChanged is attached to this instance in OnDeserialized, which the
        /// two ancestor constructors call directly.
        /// </summary>
        [JsonProperty("Condiciones")]
        public ColecciónObservableConcurrente<CondiciónDeFiltroBim> Condiciones { get; private set; }

        /// <summary>
        /// Ignored by JSON; the backing field is serialized instead, so loading restores the state
        /// without running the setter's undo logging and propagation.
        /// </summary>
        [JsonIgnore]
        public EstadoDeMedición ResultadoDeMedición
        {
            get => m_resultadoDeMedición;
            set
            {
                // Nothing happens if the value is unchanged or the current value is NoMedido, so
                // this setter can never move a filter out of NoMedido.
                // NotificarResultadoDeMedición is the path that writes the field without that
                // guard.
                if (m_resultadoDeMedición != value && m_resultadoDeMedición != EstadoDeMedición.NoMedido)
                {
                    // The entry is logged before the field is written, so the lambda still reads
                    // the old value when the memento is taken.
                    Ancestro.Documento?.DeshacerRehacer.PropiedadModificada(this, () => ResultadoDeMedición,
                        string.Format(Resources.MAMBAlibrary_Mementor_ReglaDeMedición_ResultadoDeMediciónCambiado,
                            m_resultadoDeMedición, value));

                    m_resultadoDeMedición = value;

                    // Only Desactualizado and Omitido spread to related filters. Each target
                    // filter runs this same setter, so the change can cascade further and stops
                    // wherever a filter already holds the value or is NoMedido.
                    if (m_resultadoDeMedición == EstadoDeMedición.Desactualizado ||
                        m_resultadoDeMedición == EstadoDeMedición.Omitido)
                    {
                        if (Ancestro is DeducciónDeHuecos deducciónDeHuecos)
                            deducciónDeHuecos.MediciónDeConceptoVinculado.ConceptoVinculado.FiltroBim.ResultadoDeMedición = m_resultadoDeMedición;
                        else if (Ancestro is ConceptoVinculado conceptoVinculado)
                            conceptoVinculado.ReglaDeMedición.FiltroBim.ResultadoDeMedición = m_resultadoDeMedición;
                        else if (Ancestro is ReglaDeMedición reglaDeMedición)
                            reglaDeMedición.AsignarEstadoDeMediciónAConceptosVinculados(m_resultadoDeMedición);
                    }

                    if (null != Ancestro.Documento)
                        Ancestro.Documento.SeHaModificado = true;

                    // Runs only when the guard above let the change through, so the view is never
                    // told of an ignored assignment.
                    NotificarAVistaCambioEnLaPropiedad(nameof(ResultadoDeMedición));
                }
            }
        }

        #endregion Propiedades

        #region Miembros privados

        /// <summary>
        /// Serialized under this name so that the measurement state survives a save and load.
        /// </summary>
        [JsonProperty("resultadoDeMedición")]
        private EstadoDeMedición m_resultadoDeMedición;

        /// <summary>
        /// When true, refresh events are swallowed. List changes still mark the filter outdated
        /// while this is set.
        /// </summary>
        private bool m_suspenderEventosDeNotificación;

        #endregion Miembros privados

        #region Métodos de serialización

        /// <summary>
        /// Must run after Condiciones holds its final instance, because the handler is attached to
        /// that object. The JSON path calls it after deserialization, and the ancestor constructors
        /// call it directly.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext contexto)
        {
            Condiciones.CollectionChanged += CondicionesCollectionChanged;
        }

        #endregion Métodos de serialización

        #region Métodos

        /// <summary>
        /// A null argument reuses this filter's container. The copy starts at NoMedido and holds
        /// clones of every condition, each bound to the new filter.
        /// </summary>
        public FiltroBim Clonar(IContenedorDeFiltroBim ancestro = default(IContenedorDeFiltroBim)) => new FiltroBim(ancestro ??
                                                                      Ancestro, this);

        #region Condiciones

        #region Añadir

        /// <summary>
        /// Appends a blank condition (empty identifier, null group, no values) with no duplicate
        /// check. Unlike the overload below, it does not set SeHaModificado itself.
        /// </summary>
        public CondiciónDeFiltroBim AñadirCondición()
        {
            CondiciónDeFiltroBim condiciónAAñadir = new CondiciónDeFiltroBim(this, string.Empty, null,
                new ColecciónObservableConcurrente<ValorDeParámetro>());
            Condiciones.Add(condiciónAAñadir);

            Ancestro.Documento?.DeshacerRehacer.AñadirElemento(Condiciones, condiciónAAñadir,
                string.Format(Resources.MAMBAlibrary_Mementor_FiltroBim_CondiciónAñadida,
                    Ancestro.Código));

            return condiciónAAñadir;
        }

        /// <summary>
        /// A duplicate means the identifier matches by string.Equals and the group by ==, so a null
        /// group matches only a null group. On a duplicate, null is returned and nothing is logged.
        /// </summary>
        public CondiciónDeFiltroBim AñadirCondición(string identificadorDeParámetro, string nombreDeGrupoDeParámetro = null,
            IEnumerable<string> colecciónDeCadenas = null, Comparador comparador = Comparador.Contiene)
        {
            // Comprobamos que no existe ya esta condición; en ese caso no la añadimos
            if (Condiciones.Any(cualquierCondición =>
                cualquierCondición.IdentificadorDeParámetro.Equals(identificadorDeParámetro) &&
                cualquierCondición.NombreDeGrupoDeParámetro == nombreDeGrupoDeParámetro))
                return null;

            // The condition is created without values first, because each ValorDeParámetro needs
            // the condition as its owner. For example, {"A","B"} with Contiene yields two Contiene
            // values owned by nuevaCondición.
            CondiciónDeFiltroBim nuevaCondición = new CondiciónDeFiltroBim(this,
                identificadorDeParámetro, nombreDeGrupoDeParámetro, (ColecciónObservableConcurrente<ValorDeParámetro>)null);

            // Generamos los valores de la nueva condición
            nuevaCondición.ValoresPosibles = null != colecciónDeCadenas ?
                new ColecciónObservableConcurrente<ValorDeParámetro>(colecciónDeCadenas.Select(cualquierCadena =>
                    new ValorDeParámetro(nuevaCondición, cualquierCadena, comparador)
                )) :
                new ColecciónObservableConcurrente<ValorDeParámetro>();

            // Añadimos la condición al final de la lista de condiciones
            Condiciones.Add(nuevaCondición);

            Ancestro.Documento?.DeshacerRehacer.AñadirElemento(Condiciones, nuevaCondición,
                string.Format(
                    Resources.MAMBAlibrary_Mementor_FiltroBim_CondiciónAñadida,
                    Ancestro.Código));

            if (null != Ancestro.Documento)
                Ancestro.Documento.SeHaModificado = true;

            return nuevaCondición;
        }

        /// <summary>
        /// Walks the list from last to first and appends each item at Count, so [a,b,c] is added as
        /// c,b,a. Returns true if any InsertarCondición call inserted a new item. Items must be
        /// CondiciónDeFiltroBim (the cast throws otherwise), and Documento must not be null.
        /// </summary>
        public bool AñadirCondición(IList condiciones)
        {
            bool refrescarVistasAlGuardar =
                Ancestro.Documento.DeshacerRehacer.ComenzarLote(string.Format(
                    Resources.MAMBAlibrary_Mementor_FiltroBim_CondiciónAñadida, Ancestro.Código));

            bool falloAlAñadir = false;

            for (int i = condiciones.Count - 1; i >= 0; i--)
                falloAlAñadir |= InsertarCondición((CondiciónDeFiltroBim)condiciones[i], Condiciones.Count);

            if (refrescarVistasAlGuardar)
                Ancestro.Documento.DeshacerRehacer.FinalizarLote();

            return falloAlAñadir;
        }

        #endregion Añadir

        #region Insertar

        /// <summary>
        /// Only conditions whose filter is this one are handled; any other returns false. If a
        /// condition with the same identifier and group already exists, that existing condition is
        /// moved to the position and false is returned. Otherwise the given condition is inserted
        /// and true is returned.
        /// </summary>
        public bool InsertarCondición(CondiciónDeFiltroBim condiciónAAñadir, int posición)
        {
            if (condiciónAAñadir.FiltroBim == this)
            {
                // A batch is opened only when a document exists. FinalizarLote is called only if
                // ComenzarLote returned true, so each batch this method opens is closed by this
                // method.
                bool refrescarVistasAlGuardar =
                    Ancestro.Documento != null && Ancestro.Documento.DeshacerRehacer.ComenzarLote(string.Format(
                        Resources.MAMBAlibrary_Mementor_FiltroBim_CondiciónAñadida,
                        Ancestro.Código));

                // Looks for an existing condition with the same identifier and group, using the
                // same rule as the string overloads.
                CondiciónDeFiltroBim cualquierCondición = Condiciones.FirstOrDefault(cualquierCondición => 
                    cualquierCondición.IdentificadorDeParámetro.Equals(condiciónAAñadir.IdentificadorDeParámetro) &&
                    cualquierCondición.NombreDeGrupoDeParámetro == condiciónAAñadir.NombreDeGrupoDeParámetro);

                bool fallo = true;

                if (null != cualquierCondición)
                {
                    Ancestro.Documento?.DeshacerRehacer.CambiarÍndiceDeElemento(Condiciones, condiciónAAñadir,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_FiltroBim_CondiciónAñadida,
                            Ancestro.Código));

                    // The existing condition, not the argument, is moved. Move needs posición in
                    // 0..Count-1.
                    Condiciones.Move(Condiciones.IndexOf(cualquierCondición), posición);

                    fallo = false;
                }
                else
                {
                    // Insert accepts 0..Count; unlike the string overload, no clamping is done
                    // here.
                    Condiciones.Insert(posición, condiciónAAñadir);
                    Ancestro.Documento?.DeshacerRehacer.AñadirElemento(Condiciones, condiciónAAñadir,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_FiltroBim_CondiciónAñadida,
                            Ancestro.Código));
                }

                if (null != Ancestro.Documento) Ancestro.Documento.SeHaModificado = true;

                if (refrescarVistasAlGuardar)
                    Ancestro.Documento.DeshacerRehacer.FinalizarLote();

                // True only when a new condition was actually inserted.
                return fallo;
            }

            return false;
        }

        /// <summary>
        /// Each item goes to the same posición in enumeration order, so later items end up before
        /// earlier ones. For example, inserting [a,b] at 0 into [x] gives a,x and then b,a,x. The
        /// sequence is enumerated twice, once by Count() and once by foreach.
        /// </summary>
        public void InsertarCondición(IEnumerable<CondiciónDeFiltroBim> condicionesAAñadir, int posición)
        {
            bool refrescarVistasAlGuardar =
                Ancestro.Documento.DeshacerRehacer.ComenzarLote(string.Format(
                    Resources.MAMBAlibrary_Mementor_FiltroBim_CondicionesAñadidas,
                    condicionesAAñadir.Count(), Ancestro.Código));

            foreach (CondiciónDeFiltroBim condiciónAAñadir in condicionesAAñadir)
                InsertarCondición(condiciónAAñadir, posición);

            // Set whether or not anything was inserted, and requires a document.
            Ancestro.Documento.SeHaModificado = true;

            if (refrescarVistasAlGuardar)
                Ancestro.Documento.DeshacerRehacer.FinalizarLote();
        }

        /// <summary>
        /// Returns null when a matching condition exists. With 3 conditions, posición 7 or -1
        /// becomes 3 (append) and 2 stays 2. With no conditions, any posición becomes 0.
        /// </summary>
        public CondiciónDeFiltroBim InsertarCondición(string identificadorDeParámetro,int posición, string nombreDeGrupoDeParámetro,
            ColecciónObservableConcurrente<string> colecciónDeCadenas =null, Comparador comparador = Comparador.Contiene)
        {
            #region Validaciones

            // Comprobamos que no existimos ya esta condición
            if (Condiciones.Any(cualquierCondición =>
                cualquierCondición.IdentificadorDeParámetro.Equals(identificadorDeParámetro) &&
                cualquierCondición.NombreDeGrupoDeParámetro == nombreDeGrupoDeParámetro) == false)
            {
                #region Insertamos la condición

                // Nos aseguramos de que si el filtro tiene condiciones, la nueva condición no se inserta en una posición
                // más alta de la que el filtro admite (el número de condiciones)
                posición = Condiciones.Any() ?
                    (posición < 0 || posición > Condiciones.Count ?
                        Condiciones.Count :
                        posición) : 0;

                CondiciónDeFiltroBim nuevaCondicion = new CondiciónDeFiltroBim(this,
                    identificadorDeParámetro, nombreDeGrupoDeParámetro, (ColecciónObservableConcurrente<ValorDeParámetro>)null);

                // Generamos los valores de la nueva condición
                nuevaCondicion.ValoresPosibles = null != colecciónDeCadenas ?
                    new ColecciónObservableConcurrente<ValorDeParámetro>(colecciónDeCadenas.Select(cualquierCadena =>
                        new ValorDeParámetro(nuevaCondicion, cualquierCadena, comparador)
                    )) :
                    new ColecciónObservableConcurrente<ValorDeParámetro>();

                // Añadimos la condición a la lista de condiciones
                Condiciones.Insert(posición, nuevaCondicion);

                // Supervisamos el nuevo elemento añadido
                Ancestro.Documento?.DeshacerRehacer.AñadirElemento(Condiciones, nuevaCondicion,
                    string.Format(
                        Resources.MAMBAlibrary_Mementor_FiltroBim_CondiciónAñadida,
                        Ancestro.Código));

                if (null != Ancestro.Documento)
                    Ancestro.Documento.SeHaModificado = true;

                #endregion

                return nuevaCondicion;
            }

            #endregion

            return null;
        }

        #endregion Insertar

        #region Eliminar

        /// <summary>
        /// The removal is logged while the condition is still in the list. If the condition is not
        /// present, nothing changes and the method returns false.
        /// </summary>
        public bool EliminarCondición(CondiciónDeFiltroBim condiciónAEliminar)
        {
            if (Condiciones.Contains(condiciónAEliminar))
            {
                Ancestro.Documento?.DeshacerRehacer.EliminarElemento(Condiciones, condiciónAEliminar,
                    string.Format(
                        Resources.MAMBAlibrary_Mementor_FiltroBim_CondiciónEliminada,
                        condiciónAEliminar.IdentificadorDeParámetro, Ancestro.Código));

                Condiciones.Remove(condiciónAEliminar);

                if (null != Ancestro.Documento)
                    Ancestro.Documento.SeHaModificado = true;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Removal is by reference, so the order of the loop does not change which items go.
        /// Returns true if at least one item was removed. Requires a document.
        /// </summary>
        public bool EliminarCondición(IList condicionesAEliminar)
        {
            bool refrescarVistasAlGuardar = Ancestro.Documento.DeshacerRehacer.ComenzarLote(string.Format(
                Resources.MAMBAlibrary_Mementor_FiltroBim_CondicionesEliminadas, condicionesAEliminar.Count,
                Ancestro.Código));

            bool falloAlAñadir = false;

            // La iteración empieza por el final ya que si así se mantienen los índices correctos en las sucesivas iteraciones
            for (int i = condicionesAEliminar.Count - 1; i >= 0; i--)
                falloAlAñadir |= EliminarCondición((CondiciónDeFiltroBim) condicionesAEliminar[i]);

            if (refrescarVistasAlGuardar)
                Ancestro.Documento.DeshacerRehacer.FinalizarLote();

            return falloAlAñadir;
        }

        /// <summary>
        /// A batch opens only with a document. The modified flag is set only when that batch opened
        /// and there was something to clear.
        /// </summary>
        public void VaciarCondiciones()
        {
            bool refrescarVistasAlGuardar = null != Ancestro.Documento &&
                                            Ancestro.Documento.DeshacerRehacer.ComenzarLote(string.Format(

                                                Resources.MAMBAlibrary_Mementor_FiltroBim_CondicionesVaciadas,
                                                Ancestro.Código));

            #region Registrar la actualización del documento

            if (refrescarVistasAlGuardar)
            {
                if (Condiciones.Any())
                    Ancestro.Documento.SeHaModificado = true;
                // No se refresca las BIM porque con ver los elementos BIM que quedan no cambia nada
            }

            #endregion

            // Iterar de esta manera garantiza un funcionamiento en el que el documento actualiza la UI
            for (int i = Condiciones.Count - 1; i >= 0; i--)
            {
                CondiciónDeFiltroBim condición = Condiciones[i];
                Ancestro.Documento?.DeshacerRehacer.EliminarElemento(Condiciones, condición, string.Empty, string.Empty);
            }

            Condiciones.Clear();

            if (refrescarVistasAlGuardar)
                Ancestro.Documento.DeshacerRehacer.FinalizarLote();
        }

        #endregion Eliminar

        #region Mover

        /// <summary>
        /// Does nothing unless the condition is present and índice is in 0..Count-1 and differs
        /// from the current index. When a move happens, Documento must exist. For example, moving a
        /// to 2 in [a,b,c] gives b,c,a.
        /// </summary>
        public void MoverCondición(CondiciónDeFiltroBim condiciónAMover, int índice)
        {
            int indexActual = Condiciones.IndexOf(condiciónAMover);

            if (indexActual >= 0 &&
                índice >= 0 &&
                índice < Condiciones.Count &&
                índice != indexActual)
            {
                Ancestro.Documento.DeshacerRehacer.CambiarÍndiceDeElemento(
                    Condiciones, condiciónAMover, Resources.MAMBAlibrary_Mementor_DatosGenerales_LíneasParamétricasMovidas);

                Condiciones.Move(indexActual, índice);

                Ancestro.Documento.SeHaModificado = true;
            }
        }

        /// <summary>
        /// Every item goes to the same índice, starting with the last one, which keeps their order
        /// at the target. For example, moving [a,b] to 0 in [x,a,b] gives b,x,a and then a,b,x.
        /// </summary>
        public void MoverCondición(IEnumerable<CondiciónDeFiltroBim> condicionesAMover, int índice)
        {
            bool refrescarVistasAlGuardar = null != Ancestro.Documento &&
                                            Ancestro.Documento.DeshacerRehacer.ComenzarLote(string.Format(

                                                Resources.MAMBAlibrary_Mementor_FiltroBim_CondicionesVaciadas,
                                                Ancestro.Código));

            // La iteración empieza por el final ya que si así se mantienen los índices correctos en las sucesivas iteraciones
            for (int i = condicionesAMover.Count() - 1; i >= 0; i--)
                MoverCondición(condicionesAMover.ElementAt(i), índice);

            if (refrescarVistasAlGuardar)
                Ancestro.Documento.DeshacerRehacer.FinalizarLote();
        }

        #endregion Mover

        #endregion Condiciones

        /// <summary>
        /// Returns an empty list when the source is this filter's own container or its filter has
        /// no conditions. Otherwise each source condition is cloned against this filter and passed
        /// to InsertarCondición at índice.
        /// </summary>
        public IEnumerable<CondiciónDeFiltroBim> GenerarCondicionesDesdeContenedorDeFiltroBim(IContenedorDeFiltroBim contenedorDeFiltroBim, int índice, 
            bool vaciarCondicionesExistentes)
        {
            List<CondiciónDeFiltroBim> condicionesGeneradas = new List<CondiciónDeFiltroBim>();

            if (contenedorDeFiltroBim != Ancestro && contenedorDeFiltroBim.FiltroBim.Condiciones.Any())
            {
                // Without a document, no batch is opened and the ?? makes the flag false.
                bool refrescarVistasAlGuardar =
                    Ancestro.Documento?.DeshacerRehacer.ComenzarLote(
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_FiltroBim_CondicionesCreadasDesdeOtroFiltroBim,
                            Ancestro.Código, contenedorDeFiltroBim.Código)) ?? false;

                // Clearing first leaves an empty list, so the first insertion succeeds only at
                // índice 0.
                if (vaciarCondicionesExistentes) 
                    VaciarCondiciones();
                
                foreach (CondiciónDeFiltroBim condiciónDeFiltroBim in contenedorDeFiltroBim.FiltroBim.Condiciones)
                {
                    CondiciónDeFiltroBim condiciónNueva = condiciónDeFiltroBim.Clonar(this);

                    // If a condition with the same identifier and group already exists, that one
                    // is moved and the clone is not inserted. The clone is still added to the
                    // returned list.
                    InsertarCondición(condiciónNueva, índice);

                    condicionesGeneradas.Add(condiciónNueva);
                }

                if (refrescarVistasAlGuardar) 
                    Ancestro.Documento.DeshacerRehacer.FinalizarLote();
            }

            return condicionesGeneradas;
        }

        /// <summary>
        /// Replaces the conditions with one IgualA condition for each parameter that every given
        /// element has with the same value. Requires a document.
        /// </summary>
        public void GenerarCondicionesDesdeElementosBim(IEnumerable<ElementoBim> elementosBim)
        {
            bool refrescarVistasAlGuardar =
                Ancestro.Documento.DeshacerRehacer.ComenzarLote(
                    string.Format(Resources.MAMBAlibrary_Mementor_FiltroBim_CondicionesCreadasDesdeElementosBim,
                        Ancestro.Código));

            #region Normalización y depuración de elementos BIM

            // Nos quedamos con los elementos BIM indicados cuyas categorías no son Revit
            elementosBim = elementosBim.Where(cualquierElementoBim => 
                    !cualquierElementoBim.Categoría.Equals(CategoríaBim.Revit)).ToList();

            // Nos quedamos con los parámetros cuyos grupos no son genéricos y cuyo valor es numérico o un texto definido y no vacío
            List<IGrouping<string, IParámetroBim>> parámetrosBimAgrupados = elementosBim
                .SelectMany(cualquierElementoBim => cualquierElementoBim.ParámetrosBim)
                .Where(cualquierParámetro =>
                    cualquierParámetro.GrupoDeParámetrosBim.Nombre != BiMAuthorAtributos.M4B &&
                    cualquierParámetro.GrupoDeParámetrosBim.Nombre !=
                    NombresPredefinidosDeParámetrosBim.CódigoGrupoAltrenativo
                    &&
                    (cualquierParámetro.ValorComoNúmero.HasValue ||
                     (cualquierParámetro.Valor is string valor &&
                      !string.IsNullOrEmpty(valor) &&
                      !valor.Equals(Resources.MAMBAshared_General_CualquierClase_SinDefinir))))
                .ToList()
                .GroupBy(cualquierParámetroBim => cualquierParámetroBim.Definición.Nombre).ToList();

            List<IParámetroBim> parámetrosBimÚnicosPorIdentificador = new List<IParámetroBim>();

            // Nos quedamos con los parámetros comunes
            foreach (IGrouping<string, IParámetroBim> cualquierGruposParámetrosBim in parámetrosBimAgrupados)
            {
                // Un parámetro es común si todos sus valores son iguales condicionalmente al stringify
                if (cualquierGruposParámetrosBim.Count() == elementosBim.Count())
                {
                    bool iguales = true;
                    for (int i = 1; i < cualquierGruposParámetrosBim.Count(); i++)
                    {
                        iguales &= cualquierGruposParámetrosBim.First().Valor.ToString() == cualquierGruposParámetrosBim.ElementAt(i).Valor.ToString();

                        if (!iguales) break;
                    }

                    if (iguales) 
                        parámetrosBimÚnicosPorIdentificador.Add(cualquierGruposParámetrosBim.First());
                }
            }

            #endregion

            #region Creamos y añadimos condiciones para los parámetros comunes depurados

            // If nothing is shared, the existing conditions are left untouched and no event is
            // raised.
            if (parámetrosBimÚnicosPorIdentificador.Any())
            {
                // Suspended so the clear and each addition do not raise a refresh event one by
                // one; a single event is raised afterwards.
                AlternarSuspensiónDeEventosDeNotificación(true);

                VaciarCondiciones();

                // Creamos la condición los datos reales de los parámetros comunes
                foreach (IParámetroBim cualquierParámetroBim in parámetrosBimÚnicosPorIdentificador)
                    AñadirCondición(
                        cualquierParámetroBim.Definición.Nombre,
                        cualquierParámetroBim.GrupoDeParámetrosBim.Nombre == BiMAuthorAtributos.Parámetros ||
                        cualquierParámetroBim.GrupoDeParámetrosBim.Nombre ==
                        BiMAuthorAtributos.Dynamo
                            ? cualquierParámetroBim.GrupoDeParámetrosBim.Nombre
                            : null,
                        new ColecciónObservableConcurrente<string>
                            {cualquierParámetroBim.Valor.ToString()},
                        Comparador.IgualA);

                // Passing false rather than toggling always leaves events enabled, whatever the
                // state was before.
                AlternarSuspensiónDeEventosDeNotificación(false);

                InvocarEventoDeRefrescoDeElementosBim();
            }

            #endregion

            #region Finalizamos lote de deshacer/rehacer

            if (refrescarVistasAlGuardar)
                Ancestro.Documento.DeshacerRehacer.FinalizarLote();

            #endregion
        }

        #region EventoDeRefrescoDeElementosBIM

        /// <summary>
        /// Handles every change to the list. A measured filter goes through the setter to
        /// Desactualizado, which logs undo and propagates; a NoMedido filter stays as it is.
        /// </summary>
        private void CondicionesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if(ResultadoDeMedición != EstadoDeMedición.NoMedido) ResultadoDeMedición = EstadoDeMedición.Desactualizado;

            InvocarEventoDeRefrescoDeElementosBim();
        }

        public void InvocarEventoDeRefrescoDeElementosBim()
        {
            if (!m_suspenderEventosDeNotificación)
                EventoDeRefrescoDeElementosBIM?.Invoke(this, EventArgs.Empty);
        }

        #endregion EventoDeRefrescoDeElementosBIM

        #region SuspenderEventos

        /// <summary>
        /// Null toggles the flag, and any other value sets it. Returns the new value.
        /// </summary>
        public bool AlternarSuspensiónDeEventosDeNotificación(bool? valor = null) => m_suspenderEventosDeNotificación = valor ?? !m_suspenderEventosDeNotificación;

        #endregion SuspenderEventos

        #region Mementos

        /// <summary>
        /// Used by mementos; it logs no undo entry and sends no notification.
        /// </summary>
        internal void EstablecerAncestro(IContenedorDeFiltroBim ancestro) => Ancestro = ancestro;

        /// <summary>
        /// Unlike the setter, this writes the field even when the old or new value is NoMedido, and
        /// it does not propagate to related filters.
        /// </summary>
        internal void NotificarResultadoDeMedición(EstadoDeMedición resultadoDeMedición)
        {
            // Registrar los cambios en deshacer/rehacer primero
            Ancestro.Documento?.DeshacerRehacer.PropiedadModificada(this, () => ResultadoDeMedición,
                string.Format(Resources.MAMBAlibrary_Mementor_ReglaDeMedición_ResultadoDeMediciónCambiado,
                    m_resultadoDeMedición, resultadoDeMedición));

            m_resultadoDeMedición = resultadoDeMedición;

            // Garantizar el refresco de la UI en el registro de deshacer/rehacer
            NotificarAVistaCambioEnLaPropiedad(nameof(ResultadoDeMedición));

            // Marcar documento como modificado
            if (null != Ancestro.Documento)
                Ancestro.Documento.SeHaModificado = true;
        }

        #endregion Mementos

        #region Constructores

        /// <summary>
        /// Used by JSON. No handler is attached here, and it relies on OnDeserialized running after
        /// deserialization; a filter built directly with this constructor has no list subscription.
        /// </summary>
        [JsonConstructor]
        public FiltroBim()
        {
            Ancestro = null;
            m_resultadoDeMedición = EstadoDeMedición.NoMedido;
            Condiciones = new ColecciónObservableConcurrente<CondiciónDeFiltroBim>();
        }

        public FiltroBim(IContenedorDeFiltroBim ancestro)
        {
            Ancestro = ancestro;
            m_resultadoDeMedición = EstadoDeMedición.NoMedido;
            Condiciones = new ColecciónObservableConcurrente<CondiciónDeFiltroBim>();

            // Subscribes to the list created just above.
            OnDeserialized(default(StreamingContext));
        }

        public FiltroBim(IContenedorDeFiltroBim ancestro, FiltroBim otroFiltro)
        {
            Ancestro = ancestro;
            m_resultadoDeMedición = EstadoDeMedición.NoMedido;
            // The clones are bound to this filter. The list is filled before the subscription, so
            // copying raises no refresh event and does not mark anything outdated.
            Condiciones = new ColecciónObservableConcurrente<CondiciónDeFiltroBim>(otroFiltro.Condiciones.Select(cualquierCondición => cualquierCondición.Clonar(this)));

            OnDeserialized(default(StreamingContext));
        }

        #endregion Constructores

        #endregion Métodos
    }
}
