/*
 * Models a tree of path metadata in which each node holds a code, a summary, a link to its
 * ancestor and an observable concurrent list of nested nodes. The setters and the add and remove
 * methods record changes in a document's undo/redo history, mark that document as modified and
 * notify views. The setters act on the document returned by ObtenerDocumento. The add and remove
 * methods use the document passed in by the caller. Recursive helpers walk the tree down (search,
 * collect, fill a dictionary by code) or up (find the root, compare structure).
 * ObtenerOCrearDescomposición maps a node's ancestor chain onto nested chapter decompositions. The
 * fields código, resumen and ancestro carry JsonProperty while their public wrappers are
 * JsonIgnore, so JSON loading writes the fields directly and bypasses every setter side effect.
 */
namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using BrivaTo.MAMBA.Collections.Clases.Modelos;
    using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
    using BrivaTo.MAMBA.Utilities.Recursos;
    using Newtonsoft.Json;

    /// <summary>
    /// Clase de metadatos que contiene los metadatos de cualquier nivel anidado en la ruta de un documento
    /// </summary>
    public class MetadatosDeRuta : NotificaciónAVistas
    {
        /// <summary>
        /// El evento que se emite cuando el código de un concepto cambia
        /// </summary>
        public event EventoDeObjetoModificado EventoDeCambioDeCódigo;

        /// <summary>
        /// Código de texto de los metadatos
        /// </summary>
        [JsonProperty("código")]
        private string código;

        /// <summary>
        /// Resumen del concepto
        /// </summary>
        [JsonProperty("resumen")]
        private string resumen;

        /// <summary>
        /// Ancestro de los concepto
        /// </summary>
        [JsonProperty("ancestro")]
        private MetadatosDeRuta ancestro;

        /// <summary>
        /// Metadatos anidados
        /// </summary>
        private ColecciónObservableConcurrente<MetadatosDeRuta> metadatosAnidados;

        /// <summary>
        /// Obtiene el código de texto de los metadatos
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public string Código
        {
            get => this.código;

            set
            {
                // Assigning the same code again does nothing at all: no undo entry, no modified
                // flag and no event.
                if (código != value)
                {
                    // The lookup runs while the old code is still stored, because ObtenerDocumento
                    // finds this node in the chapter structure by its current code.
                    Documento documento = this.ObtenerDocumento();
                    // The new code is stored only when the node belongs to the current document
                    // and no metadata in that structure already uses the new code. Otherwise,
                    // including when the node is detached, the assignment is silently ignored.
                    if (documento != null && !documento.EstructuraDeCapítulos.IntentarObtenerMetadato(value, out _))
                    {
                        // Keeps the old code so the undo description and the event can report both
                        // values after the field is overwritten.
                        var códigoCopia = this.código;

                        // The undo entry is registered before the field changes, so it is created
                        // while the old value is still in place.
                        documento?.DeshacerRehacer.PropiedadModificada(
                            this,
                            () => this.Código,
                            string.Format(
                                Resources.MAMBAlibrary_Mementor_MetadatosDeRuta_CódigoCambiado,
                                códigoCopia,
                                value),
                            nameof(MetadatosDeRuta));

                        this.código = value;

                        if (documento != null)
                        {
                            documento.SeHaModificado = true;
                        }

                        // Views are notified first, then EventoDeCambioDeCódigo is raised with the
                        // old and new code. Listeners therefore see the updated property.
                        this.NotificarAVistaCambioEnLaPropiedad(nameof(Código));

                        this.EventoDeCambioDeCódigo?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(
                            nameof(Código),
                            typeof(string),
                            códigoCopia,
                            value));
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene el resumen del concepto
        /// </summary>
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public string Resumen
        {
            get => this.resumen;

            set
            {
                // Unlike Código, this setter does not depend on a document: when ObtenerDocumento
                // returns null the summary still changes and views are notified, but no undo entry
                // is made and nothing is marked modified.
                if (this.resumen != value)
                {
                    var documento = this.ObtenerDocumento();

                    // The description passes the node's code and the new summary, not the old
                    // summary.
                    documento?.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.Resumen,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_MetadatosDeRuta_ResumenCambiado,
                            this.Código,
                            value),
                        nameof(MetadatosDeRuta));

                    this.resumen = value;
                    if (documento != null)
                    {
                        documento.SeHaModificado = true;
                    }

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(Resumen));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece el ancestro (clase superior)
        /// </summary>
        [JsonIgnore]
        public MetadatosDeRuta Ancestro
        {
            get => this.ancestro;

            set
            {
                // Setting the same ancestor again is a no-op. A detached node still takes the new
                // ancestor without an undo entry.
                if (this.ancestro != value)
                {
                    var documento = this.ObtenerDocumento();

                    // value may be null, for a node that becomes a root, so its code is read with
                    // ?. and the description then receives null.
                    documento?.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.Ancestro,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_MetadatosDeRuta_AncestroCambiado,
                            this.Código,
                            value?.Código),
                        nameof(MetadatosDeRuta));

                    this.ancestro = value;
                    if (documento != null)
                    {
                        documento.SeHaModificado = true;
                    }

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(Ancestro));
                }
            }
        }

        /// <summary>
        /// Obtiene los metadatos anidados
        /// </summary>
        [JsonProperty("MetadatosAnidados")]
        public ColecciónObservableConcurrente<MetadatosDeRuta> MetadatosAnidados
        {
            get => this.metadatosAnidados;

            // Private setter so that only the cloning constructor, and the JSON deserializer
            // through JsonProperty, can replace the list.
            private set => this.metadatosAnidados = value;
        }

        /// <summary>
        /// Obtiene el documento
        /// </summary>
        /// <returns>El documento relacionado con esta instancia</returns>
        private Documento ObtenerDocumento()
        {
            // Returns the current document only when its chapter structure maps this node's code
            // back to this very object. A copy with the same code, or a node outside that
            // structure, yields null. Callers then skip undo recording and the modified flag.
            return this == PropiedadesDeDocumento.InstanciaÚnica.Documento?.EstructuraDeCapítulos.ObtenerMetadato(this.Código)
                       ? PropiedadesDeDocumento.InstanciaÚnica.Documento
                       : null;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Shows just one level, the parent's code and this code joined by a dot, or the root
            // resource text when there is no ancestor. For example, a parent "A" and a code "B"
            // give "A.B".
            return $"{this.Ancestro?.Código ?? Resources.MAMBAlibrary_General_Documento_Raíz}.{this.Código}";
        }

        /// <summary>
        /// Clona la definición de metadatos
        /// </summary>
        /// <param name="nuevoAncestro">Un valor opcional que define el nuevo ancestro</param>
        /// <returns>La definición de metadatos</returns>
        public MetadatosDeRuta Clonar(MetadatosDeRuta nuevoAncestro = null)
        {
            // The copy is deep: every nested node is cloned too and re-parented under the copy.
            // With no argument the copy becomes a root.
            return new MetadatosDeRuta(nuevoAncestro, this);
        }

        /// <summary>
        /// Añade los metadatos
        /// </summary>
        /// <param name="código">El código en el que añadirlo</param>
        /// <param name="resumen">El resumen</param>
        /// <param name="documentoDondeRegistrarLosCambios">El documento donde colgar los cambios</param>
        /// <returns>La definición de metadatos</returns>
        public MetadatosDeRuta AñadirMetadato(string código, string resumen, Documento documentoDondeRegistrarLosCambios)
        {
            // The lookup uses this node's own document. The undo entry, by contrast, goes to the
            // document the caller passes in.
            var documento = this.ObtenerDocumento();

            // A code that already exists anywhere in the document's structure makes the call
            // return null and add nothing.
            if (documento != null && documento.EstructuraDeCapítulos.Existe(código))
            {
                return null;
            }

            // When a direct child already has the code, that child is returned unchanged. No undo
            // entry is made and the given summary is ignored.
            var nuevosMetadatos = this.MetadatosAnidados.FirstOrDefault(
                cualquierMetadato => cualquierMetadato.Código.Equals(código));

            if (nuevosMetadatos == null)
            {
                // A null summary is stored as an empty string.
                nuevosMetadatos = new MetadatosDeRuta(this, código, resumen ?? string.Empty);
                this.MetadatosAnidados.Add(nuevosMetadatos);

                // The child is added to the list before the undo entry is registered. If no
                // document is given, the child is still added but nothing is recorded or flagged.
                documentoDondeRegistrarLosCambios?.DeshacerRehacer.AñadirElemento(
                    this.MetadatosAnidados,
                    nuevosMetadatos,
                    string.Format(
                        Resources.MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatoAñadido,
                        código, 
                        this.Código),
                    nameof(MetadatosDeRuta));

                if (documentoDondeRegistrarLosCambios != null)
                {
                    documentoDondeRegistrarLosCambios.SeHaModificado = true;
                }
            }

            return nuevosMetadatos;
        }

        /// <summary>
        /// Elimina metadatos de la estructura
        /// </summary>
        /// <param name="metadatoAEliminar">El metadato a eliminar</param>
        /// <param name="documentoDondeRegistrarLosCambios">El documento donde colgar los cambios</param>
        public void EliminarMetadato(MetadatosDeRuta metadatoAEliminar, Documento documentoDondeRegistrarLosCambios)
        {
            // A node that is not a direct child of this one is ignored.
            if (this.MetadatosAnidados.Contains(metadatoAEliminar))
            {
                // FinalizarLote is called only when ComenzarLote returned true, so each close is
                // paired with a batch opened by this call.
                bool teníaQueFinalizarLote = documentoDondeRegistrarLosCambios != null
                    && documentoDondeRegistrarLosCambios.DeshacerRehacer.ComenzarLote(
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatoEliminado,
                            metadatoAEliminar.Código,
                            this.Código),
                        nameof(MetadatosDeRuta));

                // The removal is registered for undo before the element leaves the list.
                documentoDondeRegistrarLosCambios?.DeshacerRehacer.EliminarElemento(
                    this.MetadatosAnidados,
                    metadatoAEliminar,
                    string.Format(
                        Resources.MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatoEliminado,
                        metadatoAEliminar.Código,
                        this.Código),
                    nameof(MetadatosDeRuta));

                this.MetadatosAnidados.Remove(metadatoAEliminar);

                if (documentoDondeRegistrarLosCambios != null)
                {
                    // After removal, every measurement rule of the given document is told about
                    // the removed node so it can update the concept paths linked to it.
                    foreach (var reglaDeMedición in documentoDondeRegistrarLosCambios.ReglasDeMedición)
                    {
                        reglaDeMedición.ActualizarRutaDeConceptosVinculadosPorEliminaciónDeMetadatos(metadatoAEliminar);
                    }

                    documentoDondeRegistrarLosCambios.SeHaModificado = true;
                }

                if (teníaQueFinalizarLote)
                {
                    documentoDondeRegistrarLosCambios.DeshacerRehacer.FinalizarLote();
                }
            }
        }

        /// <summary>
        /// Vacía los metadatos
        /// </summary>
        /// <param name="documentoDondeRegistrarLosCambios">El documento donde colgar los cambios</param>
        public void VaciarMetadatos(Documento documentoDondeRegistrarLosCambios)
        {
            // An empty list returns at once, without opening a batch.
            if (this.MetadatosAnidados.Any())
            {
                bool teníaQueFinalizarLote = documentoDondeRegistrarLosCambios != null
                    && documentoDondeRegistrarLosCambios.DeshacerRehacer.ComenzarLote(
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatosEliminados,
                            this.Código),
                        nameof(MetadatosDeRuta));

                // Walks backwards so each removal only shifts indices that have already been
                // visited. For example, with 3 children it removes indices 2, 1 and 0 in that
                // order.
                for (int i = this.MetadatosAnidados.Count - 1; i >= 0; i--)
                {
                    // Each child removal is recorded inside the batch opened above. It also
                    // updates the measurement rules.
                    this.EliminarMetadato(this.MetadatosAnidados[i], documentoDondeRegistrarLosCambios);
                }

                if (teníaQueFinalizarLote)
                {
                    documentoDondeRegistrarLosCambios.DeshacerRehacer.FinalizarLote();
                }
            }
        }

        /// <summary>
        /// Obtiene la descomposición adecuada para la ruta de estos meta datos. Crea la ruta de conceptos padre si es necesario.
        /// </summary>
        /// <param name="conceptoAMedir">El concepto de medición.</param>
        /// <returns>La descomposición creada</returns>
        public Descomposición ObtenerOCrearDescomposición(Concepto conceptoAMedir)
        {
            // Builds the chain from this node up to, but not including, the root node, the one
            // with no ancestor. The root level matches the document's first root decomposition.
            var metadatosAscendentesOrdenados = new List<MetadatosDeRuta>();
            var metadatosDeActual = this;
            var descomposiciónDelcapítuloActual = conceptoAMedir.Documento.DescomposiciónRaiz.FirstOrDefault();

            // For example, with root R > A > B and this = B, the loop collects [B, A]. Reverse
            // then gives [A, B], so chapters are resolved top-down.
            while (metadatosDeActual.Ancestro != null)
            {
                metadatosAscendentesOrdenados.Add(metadatosDeActual);
                metadatosDeActual = metadatosDeActual.Ancestro;
            }

            metadatosAscendentesOrdenados.Reverse();

            foreach (var cualquierMetadato in metadatosAscendentesOrdenados)
            {
                // First looks for a direct child decomposition whose concept is a chapter and
                // carries the metadata's code among its codes.
                var descomposiciónBuscada =
                    descomposiciónDelcapítuloActual.ConceptoHijo.Descomposición.FirstOrDefault(
                        cualquierDescomposiciónAnidada => cualquierDescomposiciónAnidada.ConceptoHijo.EsCapítulo
                                                          && cualquierDescomposiciónAnidada.ConceptoHijo.Códigos.Any(
                                                              cualquierOtroCódigo => cualquierOtroCódigo.Valor.Equals(
                                                                  cualquierMetadato.Código)));

                if (descomposiciónBuscada == null)
                {
                    // When no concept with this code exists, a chapter concept is created under
                    // the current chapter. It is then found again by code alone, without the
                    // chapter check.
                    if (!conceptoAMedir.Documento.Conceptos.Existe(cualquierMetadato.Código, false))
                    {
                        conceptoAMedir.Documento.AñadirConcepto(
                            descomposiciónDelcapítuloActual,
                            cualquierMetadato.Código,
                            true,
                            cualquierMetadato.Resumen,
                            nameof(MetadatosDeRuta),
                            Resources.MAMBAlibrary_General_MetadatosDeRuta_CapítuloCreadoPorMediciónAutomática);

                        descomposiciónBuscada =
                            descomposiciónDelcapítuloActual.ConceptoHijo.Descomposición.FirstOrDefault(
                                cualquierDescomposiciónAnidada => cualquierDescomposiciónAnidada.ConceptoHijo.Códigos
                                                                      .Any(
                                                                          cualquierOtroCódigo => cualquierOtroCódigo
                                                                              .Valor.Equals(
                                                                                  cualquierMetadato.Código)));
                    }
                    else if (conceptoAMedir.Documento.Conceptos.IntentarObtenerConcepto(
                                 cualquierMetadato.Código,
                                 out var conceptoBuscado) && conceptoBuscado.EsCapítulo)
                    {
                        // When a chapter with this code exists elsewhere, the decomposition is
                        // taken from its first parent, so the path can jump to wherever that
                        // chapter already sits.
                        descomposiciónBuscada =
                            conceptoBuscado.ConceptosPadre.FirstOrDefault()?.Descomposición
                                .FirstOrDefault(
                                    cualquierDescomposiciónAnidada => cualquierDescomposiciónAnidada.ConceptoHijo
                                                                      == conceptoBuscado);
                    }

                    // When no chapter can be found or created, the walk stops at the deepest level
                    // reached. Deeper metadata levels are then skipped and the concept goes under
                    // that level.
                    if (descomposiciónBuscada == null)
                    {
                        descomposiciónBuscada = descomposiciónDelcapítuloActual;
                        break;
                    }
                }

                descomposiciónDelcapítuloActual = descomposiciónBuscada;
            }

            // A concept that shares any code with a child of the final chapter reuses that
            // decomposition, so repeated calls do not add duplicates.
            var descomposición =
                descomposiciónDelcapítuloActual.ConceptoHijo.Descomposición.FirstOrDefault(
                    cualquierDescomposiciónAnidada => cualquierDescomposiciónAnidada.ConceptoHijo.Códigos.Any(
                        cualquierCódigo => conceptoAMedir.Códigos.Any(
                            cualquierOtroCódigo => cualquierCódigo.Valor.Equals(cualquierOtroCódigo.Valor))));

            if (descomposición == null)
            {
                // Otherwise a new decomposition is created with the literal arguments shown and
                // inserted into the final chapter.
                descomposición = new Descomposición(
                    descomposiciónDelcapítuloActual.ConceptoHijo,
                    conceptoAMedir,
                    1m,
                    0m,
                    string.Empty,
                    false);

                descomposiciónDelcapítuloActual.ConceptoHijo.InsertarDescomposición(descomposición);
            }

            return descomposición;
        }

        /// <summary>
        /// Obtiene recursivamente el primer metadato que coincide con el código dado. Queda una búsqueda en profundidad.
        /// </summary>
        /// <param name="código">El código a buscar</param>
        /// <returns>El metadato que coincide con el código dado</returns>
        public MetadatosDeRuta ObtenerMetadatoRecursivamenteHaciaAbajo(string código)
        {
            // A null or empty code always gives null.
            if (string.IsNullOrEmpty(código))
            {
                return null;
            }

            // The search is depth-first and pre-order: this node first, then each child subtree in
            // list order. The first match wins. For example, in R > [A > [X], X], a search for "X"
            // returns A's X.
            if (this.Código.Equals(código))
            {
                return this;
            }

            MetadatosDeRuta metadatoEncontrado = null;
            foreach (var hijoActual in this.MetadatosAnidados)
            {
                metadatoEncontrado = hijoActual.ObtenerMetadatoRecursivamenteHaciaAbajo(código);
                if (metadatoEncontrado != null)
                {
                    break;
                }
            }

            return metadatoEncontrado;
        }

        /// <summary>
        /// Obtiene recursivamente todos los metadatos anidados
        /// </summary>
        /// <param name="colecciónDeMetadatosAnidados">La colección donde rellenar los metadatos anidados</param>
        public void ObtenerMetadatoRecursivamenteHaciaAbajo(ref HashSet<MetadatosDeRuta> colecciónDeMetadatosAnidados)
        {
            // Collects this node and all its descendants in pre-order. The HashSet ignores a node
            // that is already present.
            colecciónDeMetadatosAnidados.Add(this);

            foreach (var hijoActual in this.MetadatosAnidados)
            {
                hijoActual.ObtenerMetadatoRecursivamenteHaciaAbajo(ref colecciónDeMetadatosAnidados);
            }
        }

        /// <summary>
        /// Obtiene recursivamente el metadato raíz
        /// </summary>
        /// <returns>el metadato anidado</returns>
        public MetadatosDeRuta ObtenerMetadatoRecursivamenteHaciaArriba()
        {
            // Follows ancestors until one has none and returns that root. A node without an
            // ancestor returns itself.
            return this.Ancestro == null ? this : this.Ancestro.ObtenerMetadatoRecursivamenteHaciaArriba();
        }

        /// <summary>
        /// Rellena un diccionario de metadatos con metadatos recursivos
        /// </summary>
        /// <param name="diccionarioARellenar">El diccionario a rellenar con los metadatos</param>
        public void RellenarDiccionarioRecursivamente(ref ConcurrentDictionary<string, MetadatosDeRuta> diccionarioARellenar)
        {
            // When codes repeat, the first node visited keeps the key. Since the walk is
            // pre-order, ancestors win over their descendants.
            if (!diccionarioARellenar.ContainsKey(this.Código))
            {
                diccionarioARellenar.TryAdd(this.Código, this);
            }

            // Recurses into each child with the same dictionary, so the whole subtree ends up
            // indexed by code.
            foreach (var hijoActual in this.MetadatosAnidados)
            {
                hijoActual.RellenarDiccionarioRecursivamente(ref diccionarioARellenar);
            }
        }

        /// <summary>
        /// Comprueba que los metadatos y sus ancestros son iguales que los metadatos y ancestros de la comparación
        /// </summary>
        /// <param name="metadatosAComparar">Los metadatos a comparar</param>
        /// <returns>Si su estructura de dependencia es igual</returns>
        public bool ComprobarEstructuraRecursivamenteHaciaArriba(MetadatosDeRuta metadatosAComparar)
        {
            // Requires equal codes at every level and chains of the same length. If only this node
            // has an ancestor, the recursion receives null and returns false. If only the other
            // has one, this.Ancestro?. yields null and ?? gives false. If neither has one, the
            // result is true.
            return metadatosAComparar != null && this.Código.Equals(metadatosAComparar.Código)
        ? ((this.Ancestro != null || metadatosAComparar.Ancestro != null)
               ? this.Ancestro?.ComprobarEstructuraRecursivamenteHaciaArriba(metadatosAComparar.Ancestro) ?? false
               : true)
        : false;
        }

        /// <summary>
        /// Constructor para serialización JSON
        /// </summary>
        [JsonConstructor]
        public MetadatosDeRuta()
        {
        }

        /// <summary>
        /// Constructor con parámetros
        /// </summary>
        /// <param name="ancestro">El ancestro</param>
        /// <param name="códigoDeConcepto">El código</param>
        /// <param name="resumenDeConcepto">El resumen</param>
        public MetadatosDeRuta(MetadatosDeRuta ancestro, string códigoDeConcepto, string resumenDeConcepto)
        {
            this.ancestro = ancestro;
            this.código = códigoDeConcepto;
            this.resumen = resumenDeConcepto;
            // Starts with an empty nested list. The parameterless JSON constructor leaves the list
            // null until the deserializer fills MetadatosAnidados.
            this.metadatosAnidados = new ColecciónObservableConcurrente<MetadatosDeRuta>();
        }

        /// <summary>
        /// Constructor de clonación
        /// </summary>
        /// <param name="ancestro">El ancestro</param>
        /// <param name="otroMetadato">El metadato a clonar</param>
        public MetadatosDeRuta(MetadatosDeRuta ancestro, MetadatosDeRuta otroMetadato)
        {
            // The new ancestor comes from the caller, not from the cloned node, which lets a
            // cloned subtree hang under a different parent.
            this.ancestro = ancestro;
            this.código = otroMetadato.Código;
            this.resumen = otroMetadato.Resumen;
            // Each nested node is cloned with this new instance as its ancestor, and the recursion
            // repeats this through the whole subtree.
            this.MetadatosAnidados = new ColecciónObservableConcurrente<MetadatosDeRuta>(
                otroMetadato.MetadatosAnidados.Select(metadatoAnidado => metadatoAnidado.Clonar(this)));
        }
    }
}
