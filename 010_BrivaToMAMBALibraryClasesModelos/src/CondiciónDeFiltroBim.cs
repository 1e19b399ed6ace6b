/*
 * Models one condition of a BIM filter: a parameter identifier, an optional parameter group name
 * and an ordered, observable list of ValorDeParámetro entries to compare against. Edits reach the
 * owning FiltroBim's document. Each one opens a batch through DeshacerRehacer, records the change
 * for undo and applies it. It then marks a measured result as Desactualizado, flags the document
 * as modified and closes the batch only when ComenzarLote returned true. The bulk remove and move
 * methods call the single-value ones inside their own batch. Equality and hashing rest on
 * IdentificadorDeParámetro alone, compared with another condition, a parameter definition or a
 * plain string.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using Newtonsoft.Json;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System;
using System.Linq.Expressions;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_CondiciónDeFiltroBim_NombreDeClaseTexto))]
    public class CondiciónDeFiltroBim : NotificaciónAVistas, IEquatable<CondiciónDeFiltroBim>, IEquatable<DefiniciónDeParámetroBim>, IEquatable<string>
    {
        #region Propiedades

        /// <summary>
        /// Owning filter. Every mutator reaches the document through FiltroBim.Ancestro.Documento,
        /// so it must be set before any setter or value method runs.
        /// </summary>
        private FiltroBim filtroDeCategoria;
        /// <summary>
        /// Serialized under this name with a plain get/set, so assigning it records no undo entry
        /// and raises no notification, unlike the other properties.
        /// </summary>
        [JsonProperty("FiltroBim")]
        [DisponibilidadEnExportación(TipoDeValorMamba.ReglaDeMedición, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public FiltroBim FiltroBim
        {
            get { return filtroDeCategoria; }
            set { filtroDeCategoria = value; }
        }

        /// <summary>
        /// The JSON name sits on the private field rather than on the property, so deserialization
        /// writes straight into the field and skips the setter's undo, refresh and modified-flag
        /// side effects.
        /// </summary>
        [JsonProperty("identificadorDeParámetro")]
        private string identificadorDeParámetro;
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public string IdentificadorDeParámetro
        {
            get { return identificadorDeParámetro; }
            set
            {
                // Assigning the value already held does nothing: no undo entry, no refresh and no
                // modified flag.
                if (!identificadorDeParámetro.Equals(value))
                {
                    // cambiosEnLote keeps the result of ComenzarLote and decides whether
                    // FinalizarLote runs at the end; with no document the ?? makes it false.
                    bool cambiosEnLote = FiltroBim.Ancestro.Documento?.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_IdentificadorDeParámetroCambiado, identificadorDeParámetro, value)) ?? false;
                    // Recorded while the field still holds the old value, so the undo entry is
                    // taken before the overwrite; the message embeds both old and new values.
                    FiltroBim.Ancestro.Documento?.DeshacerRehacer.PropiedadModificada(this, () => IdentificadorDeParámetro, String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_IdentificadorDeParámetroCambiado, identificadorDeParámetro, value));
                    identificadorDeParámetro = value;
                    // A result that was measured is moved to Desactualizado; a filter never
                    // measured stays NoMedido.
                    if(FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                    {
                        FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    }
                    // The property setters refresh elements on every change, while the value-list
                    // methods refresh only when they themselves opened the batch.
                    FiltroBim.InvocarEventoDeRefrescoDeElementosBim();
                    if (FiltroBim.Ancestro.Documento != null)
                    {
                        FiltroBim.Ancestro.Documento.SeHaModificado = true;
                    }
                    // Raised after the field and filter state are updated, so views that react
                    // read the new value.
                    NotificarAVistaCambioEnLaPropiedad(nameof(IdentificadorDeParámetro));
                    // Closing the batch last keeps every step above inside the same undo entry.
                    if(cambiosEnLote)
                    {
                        FiltroBim.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                    }
                }
            }
        }

        /// <summary>
        /// Same arrangement as identificadorDeParámetro: JSON writes the field directly, bypassing
        /// the setter's side effects.
        /// </summary>
        [JsonProperty("nombreDeGrupoDeParámetro")]
        private string nombreDeGrupoDeParámetro;
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public string NombreDeGrupoDeParámetro
        {
            get { return nombreDeGrupoDeParámetro; }
            set
            {
                // Follows the same sequence as the IdentificadorDeParámetro setter, applied to the
                // group name.
                if (nombreDeGrupoDeParámetro != value)
                {
                    bool cambiosEnLote = FiltroBim.Ancestro.Documento?.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_NombreDeGrupoDeParámetroCambiado, nombreDeGrupoDeParámetro, value)) ?? false;
                    FiltroBim.Ancestro.Documento?.DeshacerRehacer.PropiedadModificada(this, () => NombreDeGrupoDeParámetro, String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_NombreDeGrupoDeParámetroCambiado, nombreDeGrupoDeParámetro, value));
                    nombreDeGrupoDeParámetro = value;
                    if (FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                    {
                        FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    }
                    FiltroBim.InvocarEventoDeRefrescoDeElementosBim();
                    if (FiltroBim.Ancestro.Documento != null)
                    {
                        FiltroBim.Ancestro.Documento.SeHaModificado = true;
                    }
                    NotificarAVistaCambioEnLaPropiedad(nameof(NombreDeGrupoDeParámetro));
                    if (cambiosEnLote)
                    {
                        FiltroBim.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                    }
                }
            }
        }

        /// <summary>
        /// Indica si la condición selecciona valores, es decir, si tiene algún valor con el que comparar.
        /// </summary>
        [JsonIgnore]
        public bool SeleccionarValores => ValoresPosibles != null && ValoresPosibles.Any();

        /// <summary>
        /// Ordered list of comparison values; its order is set by InsertarValor and MoverValor. The
        /// constructor with arguments always fills it, while the parameterless one leaves it to
        /// JSON.
        /// </summary>
        private ColecciónObservableConcurrente<ValorDeParámetro> valoresPosibles;
        [JsonProperty("ValoresPosibles")]
        public ColecciónObservableConcurrente<ValorDeParámetro> ValoresPosibles
        {
            get { return valoresPosibles; }
            internal set { valoresPosibles = value; }
        }

        #endregion

        #region Funcionalidad

        /// <summary>
        /// Returns the identifier unchanged, which may be null.
        /// </summary>
        public override string ToString()
        {
            return IdentificadorDeParámetro;
        }

        /// <summary>
        /// Builds a new condition owned by the given filter or, by default, by this one's filter,
        /// copying identifier and group name. Each value is cloned with the new condition as its
        /// owner, so the copies belong to the copy. The constructor writes fields directly, so
        /// cloning records no undo entries.
        /// </summary>
        public CondiciónDeFiltroBim Clonar(FiltroBim ancestro = null)
        {
            CondiciónDeFiltroBim nuevaVinculaciónDeModelo = new CondiciónDeFiltroBim(ancestro ?? FiltroBim, IdentificadorDeParámetro?.ToString(), NombreDeGrupoDeParámetro?.ToString());
            nuevaVinculaciónDeModelo.ValoresPosibles.AddRange(ValoresPosibles.Select(cualquierValor => cualquierValor.Clonar(nuevaVinculaciónDeModelo)));
            return nuevaVinculaciónDeModelo;
        }

        #region Gestor de valores posibles

        /// <summary>
        /// Appends a new value at the end of the list. Without a filter or document nothing is
        /// added and null is returned.
        /// </summary>
        public ValorDeParámetro AñadirValor(string cadena, Comparador comparador)
        {
            if (FiltroBim?.Ancestro.Documento != null)
            {
                bool cambiosEnLote = FiltroBim.Ancestro.Documento.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValorPosibleAñadido, IdentificadorDeParámetro));
                ValorDeParámetro nuevoValorDeParámetro = new ValorDeParámetro(this, cadena, comparador);

                ValoresPosibles.Add(nuevoValorDeParámetro);
                FiltroBim.Ancestro.Documento.DeshacerRehacer.AñadirElemento(ValoresPosibles, nuevoValorDeParámetro, String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValorPosibleAñadido, IdentificadorDeParámetro));
                if (FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                {
                    FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                }
                FiltroBim.Ancestro.Documento.SeHaModificado = true;

                // Refresh fires only when this call opened the batch, so a caller that wraps
                // several edits in its own batch refreshes once at its end.
                if (cambiosEnLote)
                {
                    FiltroBim.InvocarEventoDeRefrescoDeElementosBim();
                    FiltroBim.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                }
                return nuevoValorDeParámetro;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Inserts an existing value only when its Condición is already this condition; otherwise
        /// returns false and changes nothing. When it proceeds it always returns true.
        /// </summary>
        public bool InsertarValor(ValorDeParámetro valorAAñadir, int posición)
        {
            if (valorAAñadir.Condición == this)
            {
                bool cambiosEnLote = FiltroBim.Ancestro.Documento.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValorPosibleAñadido, IdentificadorDeParámetro));

                bool añadido = true;

                // A position past the end is clamped to Count: 7 in a list of 3 inserts at 3.
                // posición must be zero or more, since only the upper bound is clamped.
                ValoresPosibles.Insert(posición > ValoresPosibles.Count ? ValoresPosibles.Count : posición, valorAAñadir);
                FiltroBim.Ancestro.Documento.DeshacerRehacer.AñadirElemento(ValoresPosibles, valorAAñadir, String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValorPosibleAñadido, IdentificadorDeParámetro));
                if (FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                {
                    FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                }
                FiltroBim.Ancestro.Documento.SeHaModificado = true;

                if (cambiosEnLote)
                {
                    FiltroBim.InvocarEventoDeRefrescoDeElementosBim();
                    FiltroBim.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                }
                return añadido;
            }
            return false;
        }

        /// <summary>
        /// Creates a value owned by this condition and inserts it at posición. Returns null and
        /// adds nothing when there is no filter or document.
        /// </summary>
        public ValorDeParámetro InsertarValor(string cadena, Comparador comparador, int posición)
        {
            if (FiltroBim?.Ancestro.Documento != null)
            {
                bool cambiosEnLote = FiltroBim.Ancestro.Documento.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValorPosibleAñadido, IdentificadorDeParámetro));
                ValorDeParámetro nuevoValorDeParámetro = new ValorDeParámetro(this, cadena, comparador);

                // An empty list always inserts at 0. Otherwise a negative or past-end position
                // appends: with 3 values, -1 or 9 becomes 3, while 1 stays 1.
                posición = !ValoresPosibles.Any() ? 0 : (posición < 0 || posición > ValoresPosibles.Count ? ValoresPosibles.Count : posición);
                ValoresPosibles.Insert(posición, nuevoValorDeParámetro);
                FiltroBim.Ancestro.Documento.DeshacerRehacer.AñadirElemento(ValoresPosibles, nuevoValorDeParámetro, String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValorPosibleAñadido, IdentificadorDeParámetro));
                if (FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                {
                    FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                }
                FiltroBim.Ancestro.Documento.SeHaModificado = true;

                if (cambiosEnLote)
                {
                    FiltroBim.InvocarEventoDeRefrescoDeElementosBim();
                    FiltroBim.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                }
                return nuevoValorDeParámetro;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Removes one value only when a document exists and the list contains it. Returns whether
        /// it was removed.
        /// </summary>
        public bool EliminarValor(ValorDeParámetro valorAEliminar)
        {
            if (FiltroBim?.Ancestro.Documento != null && ValoresPosibles.Contains(valorAEliminar))
            {
                bool cambiosEnLote = FiltroBim.Ancestro.Documento.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValorPosibleEliminado, valorAEliminar, IdentificadorDeParámetro));
                // Recorded while the value is still in the list, before Remove changes its
                // position.
                FiltroBim.Ancestro.Documento.DeshacerRehacer.EliminarElemento(ValoresPosibles, valorAEliminar, String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValorPosibleEliminado, valorAEliminar, IdentificadorDeParámetro));

                ValoresPosibles.Remove(valorAEliminar);
                if (FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                {
                    FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                }
                FiltroBim.Ancestro.Documento.SeHaModificado = true;

                if (cambiosEnLote)
                {
                    FiltroBim.InvocarEventoDeRefrescoDeElementosBim();
                    FiltroBim.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Accepts an untyped list and keeps only its ValorDeParámetro items, ignoring the rest.
        /// Each one goes through the single-value EliminarValor, so entries absent from
        /// ValoresPosibles are skipped. The result is true if at least one was removed.
        /// </summary>
        public bool EliminarValor(IList valoresAEliminar)
        {
            // The batch message counts every item of valoresAEliminar, including any that are not
            // ValorDeParámetro.
            bool cambiosEnLote = FiltroBim.Ancestro.Documento.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValoresPosibleEliminados, valoresAEliminar.Count, IdentificadorDeParámetro));
            bool evaluar = false;
            // Copied into a new list first, so valoresAEliminar may be ValoresPosibles itself
            // without changing under the loop.
            List<ValorDeParámetro> valoresFiltrados = valoresAEliminar.OfType<ValorDeParámetro>().ToList();
            for (int i = valoresFiltrados.Count - 1; i >= 0; i--)
            {
                // Each inner call sees the batch already open, so it leaves refresh and
                // FinalizarLote to this method.
                evaluar |= EliminarValor(valoresFiltrados[i]);
            }
            if (cambiosEnLote)
            {
                FiltroBim.InvocarEventoDeRefrescoDeElementosBim();
                FiltroBim.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
            }
            return evaluar;
        }

        /// <summary>
        /// Removes every value one at a time through EliminarValor, so each removal gets its own
        /// undo record inside one batch. Returns true whenever a document exists, even when the
        /// list was already empty.
        /// </summary>
        public bool VaciarValores()
        {
            if (FiltroBim?.Ancestro.Documento != null)
            {
                bool cambiosEnLote = FiltroBim.Ancestro.Documento.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValoresPosibleVaciados, IdentificadorDeParámetro));
                // Walking from the last index down means removing index i never shifts the indices
                // still to be visited.
                for (int i = ValoresPosibles.Count - 1; i >= 0; i--)
                {
                    ValorDeParámetro valorAEliminar = ValoresPosibles[i];
                    EliminarValor(valorAEliminar);
                }

                if (cambiosEnLote)
                {
                    FiltroBim.InvocarEventoDeRefrescoDeElementosBim();
                    FiltroBim.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Moves one value to índice; nothing happens without a document or when the value already
        /// sits there. Unlike the add and remove methods, it leaves the measurement state and the
        /// element refresh untouched.
        /// </summary>
        public void MoverValor(ValorDeParámetro valorAMover, int índice)
        {
            if (FiltroBim?.Ancestro.Documento != null && ValoresPosibles.IndexOf(valorAMover) != índice)
            {
                bool cambiosEnLote = FiltroBim.Ancestro.Documento.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValorPosibleMovido, valorAMover.Valor, IdentificadorDeParámetro, índice));

                // Recorded before Move, while the value is still at its old index.
                FiltroBim.Ancestro.Documento.DeshacerRehacer.CambiarÍndiceDeElemento(ValoresPosibles, valorAMover, String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValorPosibleMovido, valorAMover.Valor, IdentificadorDeParámetro, índice));

                ValoresPosibles.Move(ValoresPosibles.IndexOf(valorAMover), índice);
                FiltroBim.Ancestro.Documento.SeHaModificado = true;

                if (cambiosEnLote)
                {
                    FiltroBim.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                }
            }
        }

        /// <summary>
        /// Moves several values to one index inside a single batch, delegating each step to the
        /// single-value MoverValor.
        /// </summary>
        public void MoverValor(IEnumerable<ValorDeParámetro> valoresAMover, int índice)
        {
            if (FiltroBim?.Ancestro.Documento != null)
            {
                bool cambiosEnLote = FiltroBim.Ancestro.Documento.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValoresPosiblesMovidos, valoresAMover.Count(), IdentificadorDeParámetro, índice));

                // Going backwards keeps the order: moving [a, b] to 0 first puts b at 0, then a at
                // 0 pushes b to 1, giving a, b. A group that lies before índice goes forwards instead,
                // so it ends at índice in the same order.
                if (valoresAMover.Any() && ValoresPosibles.IndexOf(valoresAMover.First()) < índice)
                    for (int i = 0; i < valoresAMover.Count(); i++)
                    {
                        MoverValor(valoresAMover.ElementAt(i), índice);
                    }
                else
                    for (int i = valoresAMover.Count() - 1; i >= 0; i--)
                    {
                        MoverValor(valoresAMover.ElementAt(i), índice);
                    }

                if (cambiosEnLote)
                {
                    FiltroBim.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                }
            }
        }

        #endregion

        #region IEquatable

        /// <summary>
        /// Dispatches on the runtime type to the matching typed Equals; any other type, including
        /// null, is unequal.
        /// </summary>
        public override bool Equals(object otroObjeto)
        {
            if (otroObjeto is CondiciónDeFiltroBim filtroCondiciónDeParámetro)
            {
                return Equals(filtroCondiciónDeParámetro);
            }
            else if (otroObjeto is DefiniciónDeParámetroBim definiciónDeParámetro)
            {
                return Equals(definiciónDeParámetro);
            }
            else if (otroObjeto is string cadena)
            {
                return Equals(cadena);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Two conditions are equal when their identifiers match; group name and values are
        /// ignored.
        /// </summary>
        public bool Equals(CondiciónDeFiltroBim otraCondición)
        {
            if (otraCondición is null) return false;
            return IdentificadorDeParámetro.Equals(otraCondición.IdentificadorDeParámetro);
        }

        /// <summary>
        /// The identifier is compared with the definition's Nombre, Guid and Id in turn, and any
        /// match counts.
        /// </summary>
        public bool Equals(DefiniciónDeParámetroBim definiciónDeParámetro)
        {
            if (definiciónDeParámetro is null) return false;
            return IdentificadorDeParámetro.Equals(definiciónDeParámetro.Nombre) || IdentificadorDeParámetro.Equals(definiciónDeParámetro.Guid) || IdentificadorDeParámetro.Equals(definiciónDeParámetro.Id);
        }

        public bool Equals(string cadena)
        {
            // A null or empty string never equals a condition.
            if (string.IsNullOrEmpty(cadena)) return false;
            return IdentificadorDeParámetro.Equals(cadena);
        }

        public override int GetHashCode()
        {
            // Hashes the identifier only, in line with Equals(CondiciónDeFiltroBim); a null
            // identifier hashes to 0.
            return IdentificadorDeParámetro?.GetHashCode() ?? 0;
        }

        #endregion

        #endregion

        #region Inicialización

        /// <summary>
        /// Leaves every field at its default for JSON to fill; SeleccionarValores tolerates the
        /// null list this leaves before deserialization.
        /// </summary>
        [JsonConstructor]
        public CondiciónDeFiltroBim()
        {

        }

        /// <summary>
        /// Writes the fields directly instead of going through the setters, so construction records
        /// no undo entries and sends no notifications. A missing list becomes a new empty one, and
        /// a given list is kept as passed.
        /// </summary>
        public CondiciónDeFiltroBim(FiltroBim ancestro, string identificadorDeParámetro, string nombreDeGrupoDeParámetro, ColecciónObservableConcurrente<ValorDeParámetro> valoresPosibles = null)
        {
            FiltroBim = ancestro;
            this.identificadorDeParámetro = identificadorDeParámetro;
            this.nombreDeGrupoDeParámetro = nombreDeGrupoDeParámetro;
            ValoresPosibles = valoresPosibles ?? new ColecciónObservableConcurrente<ValorDeParámetro>();
        }

        #endregion
    }
}
