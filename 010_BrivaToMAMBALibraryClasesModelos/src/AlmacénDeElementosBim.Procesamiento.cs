namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
    using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
    using BrivaTo.MAMBA.Library.Interfaces;
    using BrivaTo.MAMBA.Interfaces;
    using BrivaTo.MAMBA.Utilities.Interfaces;
    using ConcurrentCollections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System;
    /// <summary>
    /// Almacén de elementos BIM que permite obtener elementos de modelos BIM o reglas de cálculo.
    /// </summary>
    public partial class AlmacénDeElementosBim : NotificaciónAVistas
    {
        /// <summary>
        /// Procesa un elemento BIM.
        /// </summary>
        /// <param name="elementoOriginal">Elemento BIM original.</param>
        /// <param name="modeloBim">Metadatos del modelo BIM al que pertenece el elemento.</param>
        /// <param name="tareaQueInvocaElMétodo">Tarea asíncrona que invoca el método.</param>
        public void Procesar(IElementoBim elementoOriginal, MetadatosDeModeloBim modeloBim, TareaAsíncrona tareaQueInvocaElMétodo)
        {
            // Comprobar que la tarea asíncrona que ha invocado el método puede continuar
            if (tareaQueInvocaElMétodo?.TareasQueDebenHaberTerminadoParaIniciarse != null)
                if (tareaQueInvocaElMétodo.TareasQueDebenHaberTerminadoParaIniciarse.Any(x => !x.SeHaSolicitadoCancelación && x.EstadoDeLaTarea < EstadoDeLaTarea.HaTerminado))
                    // Si no está preparada cancelar la tarea
                    tareaQueInvocaElMétodo?.CancelarTarea();
            // Detener la ejecución del método
            if (tareaQueInvocaElMétodo?.SeHaSolicitadoCancelación == true)
                return;
            // Incrementar la iteración que está realizándose
            tareaQueInvocaElMétodo?.IncrementarIteraciónActual();

            // Crear nuevo elemento BIM
            var nuevoElementoBim = new ElementoBim(elementoOriginal, modeloBim);
            // The element is built with its model metadata before any collection is touched, so
            // every collection below holds the same instance for this call.
            ObtenerElementoUnificado(nuevoElementoBim);

            // The flag is only ever set to true in this file; nothing shown resets it.
            ProcesandoAlmacénDeElementosBim = true;
            // Añadir metadatos del modelo si no existe aún
            if (!this._MetadatosDeModelosBim.ContainsKey(modeloBim))
                this._MetadatosDeModelosBim.TryAdd(modeloBim, null);
            // Añadir o actualizar el elemento raíz del diccionario si es necesario
            if (elementoOriginal.Modelo.ElementoBimRaíz == elementoOriginal)
                this._MetadatosDeModelosBim.AddOrUpdate(modeloBim, nuevoElementoBim, (m, e) => nuevoElementoBim);
            // Añadir metadatos del modelo a la colección de elementos si no existe aún
            if (!this._ElementosPorModelo.ContainsKey(modeloBim))
                this._ElementosPorModelo.TryAdd(modeloBim, new ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>>());
            // Comprobar si el modelo BIM contiene el elemento
            if (this._ElementosPorModelo.TryGetValue(modeloBim, out ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>> elementosDeModelo))
                if (elementosDeModelo.TryGetValue(nuevoElementoBim.Identificador, out ConcurrentHashSet<ElementoBim> elementos))
                    elementos.Add(nuevoElementoBim);
                else
                    elementosDeModelo.TryAdd(nuevoElementoBim.Identificador, new ConcurrentHashSet<ElementoBim>() { nuevoElementoBim });
            // Si es un hueco añadirlo a la colección de huecos por modelo
            // Añadir metadatos del modelo a la colección de huecos si no existe aún
            if (!this._HuecosPorModelo.ContainsKey(modeloBim))
                this._HuecosPorModelo.TryAdd(modeloBim, new ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>>());
            // Every per-model collection is created before the related-element checks, so a model
            // gets empty opening, level, space and material entries even when none of its elements
            // qualify, and the queries below then report the model as existing.
            if (elementoOriginal.Modelo.ObtenerHuecos(elementoOriginal.Identificador, out IList<IElementoBim> elementosRelacionados))
                if (this._HuecosPorModelo.TryGetValue(modeloBim, out ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>> huecosDeModelo))
                    if (huecosDeModelo.TryGetValue(nuevoElementoBim.Identificador, out ConcurrentHashSet<ElementoBim> huecosPorCategoría))
                        huecosPorCategoría.Add(nuevoElementoBim);
                    else
                        huecosDeModelo.TryAdd(nuevoElementoBim.Identificador, new ConcurrentHashSet<ElementoBim>() { nuevoElementoBim });
            // Si es un nivel añadirlo a la colección de niveles por modelo
            // Añadir metadatos del modelo a la colección de niveles si no existe aún
            if (!this._NivelesPorModelo.ContainsKey(modeloBim))
                this._NivelesPorModelo.TryAdd(modeloBim, new ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>>());

            // The list filled by the openings lookup is reused as the out argument of the levels
            // and spaces lookups, so each call overwrites what the previous one left; only the
            // returned bool decides whether the element is stored here.
            if (elementoOriginal.Modelo.ObtenerNiveles(elementoOriginal.Identificador, out elementosRelacionados))
                if (this._NivelesPorModelo.TryGetValue(modeloBim, out ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>> nivelesDeModelo))
                    if (nivelesDeModelo.TryGetValue(nuevoElementoBim.Identificador, out ConcurrentHashSet<ElementoBim> nivelesPorCategoría))
                        nivelesPorCategoría.Add(nuevoElementoBim);
                    else
                        nivelesDeModelo.TryAdd(nuevoElementoBim.Identificador, new ConcurrentHashSet<ElementoBim>() { nuevoElementoBim });
            // Si es un espacio añadirlo a la colección de espacios por modelo
            // Añadir metadatos del modelo a la colección de espacios si no existe aún
            if (!this._EspaciosPorModelo.ContainsKey(modeloBim))
                this._EspaciosPorModelo.TryAdd(modeloBim, new ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>>());
            // Each of these collections is keyed by the element identifier, so an element is
            // stored under its own identifier and several elements sharing an identifier end up in
            // the same set.
            if (elementoOriginal.Modelo.ObtenerEspacios(elementoOriginal.Identificador, out elementosRelacionados))
                if (this._EspaciosPorModelo.TryGetValue(modeloBim, out ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>> espaciosDeModelo))
                    if (espaciosDeModelo.TryGetValue(nuevoElementoBim.Identificador, out ConcurrentHashSet<ElementoBim> espaciosDeCategoría))
                        espaciosDeCategoría.Add(nuevoElementoBim);
                    else
                        espaciosDeModelo.TryAdd(nuevoElementoBim.Identificador, new ConcurrentHashSet<ElementoBim> { nuevoElementoBim });
            // Si es un material añadirlo a la colección de materiales por modelo
            // Añadir metadatos del modelo a la colección de materiales si no existe aún
            if (!this._MaterialesPorModelo.ContainsKey(modeloBim))
                this._MaterialesPorModelo.TryAdd(modeloBim, new ConcurrentDictionary<string, ElementoBim>());
            // Materials keep a single element per identifier; TryAdd keeps the first one stored
            // and ignores later ones with the same identifier.
            if (elementoOriginal.Modelo.ObtenerMaterial(elementoOriginal.Identificador, out IElementoBim material))
                if (this._MaterialesPorModelo.TryGetValue(modeloBim, out ConcurrentDictionary<string, ElementoBim> materialesDeModelo))
                    materialesDeModelo.TryAdd(nuevoElementoBim.Identificador, nuevoElementoBim);
            // Añadir metadatos del modelo a la colección de categorías si no existe aún
            if (!this._CategoríasPorModelo.ContainsKey(modeloBim))
                this._CategoríasPorModelo.TryAdd(modeloBim, new ConcurrentDictionary<string, ICategoríaBim>());
            // Añadir el elemento a la colección de categorías del modelo, si no existe aún
            if (this._CategoríasPorModelo.TryGetValue(modeloBim, out ConcurrentDictionary<string, ICategoríaBim> categoríasDeModelo))
                categoríasDeModelo.TryAdd(elementoOriginal.Categoría.Nombre, elementoOriginal.Categoría);
            // Añadir metadatos del modelo a la colección de elementos por familia si no existe aún
            if (!this._ElementosPorRegla.ContainsKey(modeloBim))
                this._ElementosPorRegla.TryAdd(modeloBim, new ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>>());
            // Añadir el elemento a la colección de elementos por familia del modelo, si no existe aún
            if (this._ElementosPorRegla.TryGetValue(modeloBim, out ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>> elementosPorFamiliaDeModelo))
                if (elementosPorFamiliaDeModelo.TryGetValue(nuevoElementoBim.Identificador, out ConcurrentHashSet<ElementoBim> familiasDeCategorías))
                    familiasDeCategorías.Add(nuevoElementoBim);
                else
                    elementosPorFamiliaDeModelo.TryAdd(nuevoElementoBim.Identificador, new ConcurrentHashSet<ElementoBim>() { nuevoElementoBim });

            // Runs for every element that gets past the cancellation check, whether or not it was
            // stored as a level.
            Selección.ActualizarNivelesSeleccionados(elementoOriginal.Modelo, elementoOriginal.Identificador);
        }

        /// <summary>
        /// Devuelve el elemento ya almacenado en el mismo modelo con el mismo identificador, o el
        /// propio elemento si no hay ninguno.
        /// </summary>
        private ElementoBim ObtenerElementoUnificado(ElementoBim elemento) =>
            _ElementosPorModelo.TryGetValue(elemento.Modelo, out var elementosDeModelo) && elementosDeModelo.TryGetValue(elemento.Identificador, out var elementos) && elementos.FirstOrDefault() is ElementoBim existente ? existente : elemento;

        /// <summary>
        /// Procesa una categoría BIM.
        /// </summary>
        /// <param name="categoríaOriginal">Categoría BIM original.</param>
        /// <param name="modeloBim">Metadatos del modelo BIM al que pertenece la categoría.</param>
        /// <param name="tareaQueInvocaElMétodo">Tarea asíncrona que invoca este método.</param>
        public void Procesar(ICategoríaBim categoríaOriginal, MetadatosDeModeloBim modeloBim, TareaAsíncrona tareaQueInvocaElMétodo)
        {
            // Comprobar que la tarea asíncrona que ha invocado el método puede continuar
            if (tareaQueInvocaElMétodo?.TareasQueDebenHaberTerminadoParaIniciarse != null)
                if (tareaQueInvocaElMétodo.TareasQueDebenHaberTerminadoParaIniciarse.Any(x => !x.SeHaSolicitadoCancelación && x.EstadoDeLaTarea < EstadoDeLaTarea.HaTerminado))
                    // Si no está preparada cancelar la tarea
                    tareaQueInvocaElMétodo?.CancelarTarea();
            // Detener la ejecución del método
            if (tareaQueInvocaElMétodo?.SeHaSolicitadoCancelación == true)
                return;
            // Añadir metadatos del modelo a la colección de categorías si no existe aún
            if (!this._CategoríasPorModelo.ContainsKey(modeloBim))
                this._CategoríasPorModelo.TryAdd(modeloBim, new ConcurrentDictionary<string, ICategoríaBim>());
            // Añadir el elemento a la colección de categorías del modelo, si no existe aún
            if (this._CategoríasPorModelo.TryGetValue(modeloBim, out ConcurrentDictionary<string, ICategoríaBim> categoríasDeModelo))
                categoríasDeModelo.TryAdd(categoríaOriginal.Nombre, categoríaOriginal);
            // Comprobar la cantidad de recursos lógicos del sistema son los suficientes para procesar en paralelo
            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                // En bucle paralelo
                Parallel.ForEach(categoríaOriginal.ObtenerElementos(), (elementoOriginal, estadoDelBucle) =>
                {
                    // Comprobar que la tarea asíncrona que ha invocado el método puede continuar
                    if (tareaQueInvocaElMétodo?.TareasQueDebenHaberTerminadoParaIniciarse != null)
                        if (tareaQueInvocaElMétodo.TareasQueDebenHaberTerminadoParaIniciarse.Any(x => !x.SeHaSolicitadoCancelación && x.EstadoDeLaTarea < EstadoDeLaTarea.HaTerminado))
                            // Si no está preparada cancelar la tarea
                            tareaQueInvocaElMétodo?.CancelarTarea();
                    // Detener la ejecución del método
                    if (tareaQueInvocaElMétodo?.SeHaSolicitadoCancelación == true)
                        estadoDelBucle.Break();
                    // Procesar el elemento
                    this.Procesar(elementoOriginal, modeloBim, tareaQueInvocaElMétodo);
                });
            // Si no, realizar bucle secuencial
            else
                foreach (var elementoOriginal in categoríaOriginal.ObtenerElementos())
                {
                    // Comprobar que la tarea asíncrona que ha invocado el método puede continuar
                    if (tareaQueInvocaElMétodo?.TareasQueDebenHaberTerminadoParaIniciarse != null)
                        if (tareaQueInvocaElMétodo.TareasQueDebenHaberTerminadoParaIniciarse.Any(x => !x.SeHaSolicitadoCancelación && x.EstadoDeLaTarea < EstadoDeLaTarea.HaTerminado))
                            // Si no está preparada cancelar la tarea
                            tareaQueInvocaElMétodo?.CancelarTarea();
                    // Detener la ejecución del método
                    if (tareaQueInvocaElMétodo?.SeHaSolicitadoCancelación == true)
                        return;
                    // Procesar el elemento
                    this.Procesar(elementoOriginal, modeloBim, tareaQueInvocaElMétodo);
                }
        }

        /// <summary>
        /// Procesa un modelo BIM.
        /// </summary>
        /// <param name="modeloBim">Metadatos del modelo BIM.</param>
        /// <param name="tareaQueInvocaElMétodo">Tarea asíncrona que invoca el método.</param>
        public void Procesar(MetadatosDeModeloBim modeloBim, TareaAsíncrona tareaQueInvocaElMétodo)
        {
            // Empezar a procesar
            ProcesandoAlmacénDeElementosBim = true;
            // Comprobar la cantidad de recursos lógicos del sistema son los suficientes para procesar en paralelo
            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                // En bucle paralelo
                Parallel.ForEach(modeloBim.ObtenerCategorías(), (categoríaOriginal, estadoDelBucle) =>
                {
                    // Procesar la categoría
                    this.Procesar(categoríaOriginal, modeloBim, tareaQueInvocaElMétodo);
                });
            // Si no, realizar bucle secuencial
            else
                foreach (var categoríaOriginal in modeloBim.ObtenerCategorías())
                    // Procesar la categoría
                    this.Procesar(categoríaOriginal, modeloBim, tareaQueInvocaElMétodo);
            // Runs after every category loop has returned, so a cancellation raised by any element
            // or prerequisite check removes the whole model instead of leaving it half stored;
            // _ancestro is used as it stands.
            if (tareaQueInvocaElMétodo?.SeHaSolicitadoCancelación == true)
                this._ancestro.EliminarModeloBim(modeloBim);
            else
            {
                // Actualizar el estado del modelo y notificar que se ha añadido
                modeloBim.CambiarEstado(EstadoDeModeloBim.ProcesadoAlmacén);
                // Notification and the event happen only on the non-cancelled path, so views and
                // listeners never see a model that is about to be removed; the model state changes
                // first so handlers observe the processed state.
                this.NotificarAVistaCambioEnLaPropiedad(new string[] {
                    nameof(this._MetadatosDeModelosBim),
                    nameof(this._ElementosPorModelo),
                    nameof(this._HuecosPorModelo),
                    nameof(this._NivelesPorModelo),
                    nameof(this._EspaciosPorModelo),
                    nameof(this._ElementosPorRegla)
                });
                // Invocar al evento que se comporta como notificación de cambios del almacén
                this.EventoDeEstructuraJerárquicaCompletada?.Invoke(this, new ArgumentosDeEventoDeAlmacénBim(modeloBim, tareaQueInvocaElMétodo));
            }
            // Progress is cleared on both paths, cancelled or not, because this is the outermost
            // processing call for a model.
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
        }

        /// <summary>
        /// Elimina un modelo del almacén asociado al modelo del elemento a eliminar.
        /// </summary>
        /// <param name="modeloAEliminar">Modelo</param>
        public void EliminarModelo(MetadatosDeModeloBim modeloAEliminar)
        {
            // Comprueba que el modelo exista en la colección de elementos y obtenga la instancia
            //     https://docs.microsoft.com/es-es/dotnet/standard/collections/thread-safe/how-to-add-and-remove-items
            this._ElementosPorModelo.TryRemove(modeloAEliminar, out ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>> elementosDelModelo);
            // TryRemove leaves the out value null when the model was never stored, so removing an
            // unknown model skips the family cleanup and still clears the remaining collections
            // without throwing.
            if (elementosDelModelo != null)
            {
                // Comprobar la cantidad de recursos lógicos del sistema son los suficientes para procesar en paralelo
                if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                    // En bucle paralelo
                    Parallel.ForEach(elementosDelModelo.SelectMany(e => e.Value), (ElementoBim elemento) =>
                        EliminarElementoBimDeColecciones(elemento));
                else
                    // Recorrer cada uno de ellos
                    foreach (var elementosPorIdentificador in elementosDelModelo.Values)
                        // Eliminar elemento
                        foreach (var elemento in elementosPorIdentificador)
                            EliminarElementoBimDeColecciones(elemento);
            }
            // Eliminar los elementos por familia asociados al modelo
            this._ElementosPorRegla.TryRemove(modeloAEliminar, out ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>> colecciónEliminada);
            // Eliminar el elemento modelo raíz asociado al modelo
            this._MetadatosDeModelosBim.TryRemove(modeloAEliminar, out _);

            // Eliminar las colecciones de metadatos de modelos relacionados
            this._HuecosPorModelo.TryRemove(modeloAEliminar, out colecciónEliminada);
            // The openings collection is removed twice; the second call finds nothing and returns
            // false, so the outcome is the same.
            this._NivelesPorModelo.TryRemove(modeloAEliminar, out colecciónEliminada);
            this._HuecosPorModelo.TryRemove(modeloAEliminar, out colecciónEliminada);
            this._EspaciosPorModelo.TryRemove(modeloAEliminar, out colecciónEliminada);
            this._MaterialesPorModelo.TryRemove(modeloAEliminar, out _);
            this._CategoríasPorModelo.TryRemove(modeloAEliminar, out _);

            // Eliminar el modelo de la selección y notificar a la vista
            Selección.QuitarModeloCompletoDeLaSelección(modeloAEliminar);
            this.NotificarAVistaCambioEnLaPropiedad(new string[] {
                nameof(this._MetadatosDeModelosBim),
                nameof(this._ElementosPorModelo),
                nameof(this._HuecosPorModelo),
                nameof(this._NivelesPorModelo),
                nameof(this._EspaciosPorModelo),
                nameof(this._ElementosPorRegla)
            });
        }

        /// <summary>
        /// Obtiene todos los elementos raíz instanciados en el almacén de modelos.
        /// </summary>
        /// <returns>Devuelve los elementos raíz del almacén.</returns>
        public IEnumerable<IElementoBim> ObtenerElementosRaíz()
        {
            // Models whose root element has not been processed yet hold null here, so the result
            // can contain nulls until the root arrives.
            return this._MetadatosDeModelosBim.Values.Select(x => x as IElementoBim);
        }

        /// <summary>
        /// Obtiene el elemento raíz del elemento buscado.
        /// </summary>
        /// <param name="modelo">Metadato del Modelo.</param>
        /// <param name="elementoRaíz">Elemento raíz del almacén si lo hubiera.</param>
        /// <returns>Devuelve si se ha encontrado o no.</returns>
        public bool ObtenerElementoRaíz(MetadatosDeModeloBim modelo, out ElementoBim elementoRaíz)
        {
            // Returns true with a null root when the model is registered but its root element has
            // not been processed yet.
            return this._MetadatosDeModelosBim.TryGetValue(modelo, out elementoRaíz);
        }

        /// <summary>
        /// Obtiene los elementos del modelo.
        /// </summary>
        /// <param name="modelo">Metadato del modelo.</param>
        /// <param name="elementos">Elementos del almacén.</param>
        /// <param name="incluirMateriales">Si se incluyen los materiales.</param>
        /// <returns>Devuelve si existe o no el modelo.</returns>
        public bool ObtenerElementosDeModelo(MetadatosDeModeloBim modelo, out ICollection<ElementoBim> elementos, bool incluirMateriales = true)
        {
            // A model that is not stored yields an empty list rather than null, so callers can
            // enumerate without checking the result.
            bool existeModelo = this._ElementosPorModelo.TryGetValue(modelo, out var elementosPorIdentificador);
            if (!existeModelo)
            {
                elementos = new List<ElementoBim>();
                return false;
            }
            // When incluirMateriales is false, elements whose identifier is stored as a material
            // of the model are left out of the result.
            elementos = incluirMateriales ? (elementosPorIdentificador.SelectMany(x => x.Value).ToList()) : (elementosPorIdentificador.SelectMany(x => x.Value).Where(y => !(this._MaterialesPorModelo.TryGetValue(modelo, out var materialesDeModelo) && materialesDeModelo.ContainsKey(y.Identificador))).ToList());
            return existeModelo;
        }

        /// <summary>
        /// Obtiene todos los elementos IfcOpeningElement de todos los modelos
        /// </summary>
        /// <returns>Retorna lista de elementos IfcOpeningElement</returns>
        public IEnumerable<ElementoBim> ObtenerHuecos()
        {
            // Gathers the openings of every stored model; an element appears once per model set it
            // belongs to before Distinct.
            IList<ElementoBim> huecos = new List<ElementoBim>();
            foreach (var kvpModelo in this._HuecosPorModelo.Values)
                huecos.AddRange(kvpModelo.SelectMany(x => x.Value));
            // Distinct is deferred, so duplicates are removed each time the result is enumerated.
            return huecos.Distinct();
        }

        /// <summary>
        /// Obtiene un IfcOpeningElement de un modelo determinado.
        /// </summary>
        /// <param name="modelo">Metadatos del modelo.</param>
        /// <param name="huecos">Huecos del modelo.</param>
        /// <returns>Retorna un booleano en caso de que haya algún hueco.</returns>
        public bool ObtenerHuecosDeModelo(MetadatosDeModeloBim modelo, out IEnumerable<ElementoBim> huecos)
        {
            // An empty entry is created for each processed model, so true can come back with no
            // openings at all.
            var existeModelo = this._HuecosPorModelo.TryGetValue(modelo, out var huecosPorIdentificador);
            if (!existeModelo)
            {
                huecos = new List<ElementoBim>();
                return false;
            }
            // The result is deferred over the live concurrent sets, so enumerating it later
            // reflects elements added or removed after this call.
            huecos = huecosPorIdentificador.SelectMany(x => x.Value).Distinct();
            return existeModelo;
        }

        /// <summary>
        /// Obtiene las clases IfcBuildingStorey o IfcBuildingLevel.
        /// </summary>
        /// <param name="modelo">Metadato del modelo.</param>
        /// <param name="niveles">Niveles del modelo.</param>
        /// <returns>Devuelve si existe o no el modelo.</returns>
        public bool ObtenerNivelesDeModelo(MetadatosDeModeloBim modelo, out IEnumerable<ElementoBim> niveles)
        {
            // The same rules as for openings apply: empty on a missing model, true even when the
            // model has no levels.
            var existeModelo = this._NivelesPorModelo.TryGetValue(modelo, out var nivelesPorIdentificador);
            if (!existeModelo)
            {
                niveles = new List<ElementoBim>();
                return false;
            }
            // Deferred over the live sets; each enumeration reads the current content.
            niveles = nivelesPorIdentificador.SelectMany(x => x.Value).Distinct();
            return existeModelo;
        }

        /// <summary>
        /// Obtiene los espacios de un modelo determinado.
        /// </summary>
        /// <param name="modelo">Metadato del modelo.</param>
        /// <param name="espacios">IfcSpace</param>
        /// <returns>Retorna booleano en caso de que haya algún espacio.</returns>
        public bool ObtenerEspaciosDeModelo(MetadatosDeModeloBim modelo, out IEnumerable<ElementoBim> espacios)
        {
            // The same rules as for openings apply: empty on a missing model, true even when the
            // model has no spaces.
            var existeModelo = this._EspaciosPorModelo.TryGetValue(modelo, out var espaciosPorIdentificador);
            if (!existeModelo)
            {
                espacios = new List<ElementoBim>();
                return false;
            }
            // Deferred over the live sets; each enumeration reads the current content.
            espacios = espaciosPorIdentificador.SelectMany(x => x.Value).Distinct();
            return existeModelo;
        }

        /// <summary>
        /// Obtiene los materiales de un modelo determinado.
        /// </summary>
        /// <param name="modelo">Metadato del modelo.</param>
        /// <param name="materiales">Materiales del modelo.</param>
        /// <returns>Devuelve si existe o no el modelo.</returns>
        public bool ObtenerMaterialesDeModelo(MetadatosDeModeloBim modelo, out IEnumerable<ElementoBim> materiales)
        {
            // The same rules as for openings apply: empty on a missing model, true even when the
            // model has no materials.
            var existeModelo = this._MaterialesPorModelo.TryGetValue(modelo, out var materialesPorIdentificador);
            if (!existeModelo)
            {
                materiales = new List<ElementoBim>();
                return false;
            }
            // Values is a snapshot taken at this point, while Distinct is applied lazily when the
            // result is enumerated.
            materiales = materialesPorIdentificador.Values.Distinct();
            return existeModelo;
        }

        /// <summary>
        /// Obtiene las categorías de un modelo determinado.
        /// </summary>
        /// <param name="modelo">Metadato del modelo.</param>
        /// <param name="categorías">Categorías del modelo</param>
        /// <returns>Devuelve si existe o no el modelo.</returns>
        public bool ObtenerCategoríasDeModelo(MetadatosDeModeloBim modelo, out ICollection<ICategoríaBim> categorías)
        {
            // Unlike the other queries, an unknown model leaves categorías null instead of an
            // empty collection, so callers must check for null or use the returned bool.
            var existeModelo = this._CategoríasPorModelo.TryGetValue(modelo, out var categoríasPorNombre);
            // Categories are keyed by name, so when two categories share a name only the first one
            // added is kept.
            categorías = categoríasPorNombre?.Values;
            return existeModelo;
        }

        /// <summary>
        /// Obtiene las reglas usadas en los filtros.
        /// </summary>
        /// <returns>Retorna la lista de reglas</returns>
        public ICollection<IContenedorDeFiltroBim> ObtenerReglas()
        {
            // Returns the rules currently keyed in _ElementosPorReglaDeMedición; the result is not kept up to date
            // if rules are added later.
            return this._ElementosPorReglaDeMedición.Keys;
        }

        /// <summary>
        /// Obtiene el listado de reglas que afectan a un elemento.
        /// </summary>
        /// <returns>Retorna lista de reglas que afectan a un elemento</returns>
        public IEnumerable<IContenedorDeFiltroBim> ObtenerReglasPorElemento(ElementoBim elemento)
        {
            // An element with no rules gets a new empty set, so callers never receive null.
            if (!this._ReglasDeMediciónPorIdElemento.TryGetValue(elemento.IdentificadorUniversal, out var reglas))
                return new ConcurrentHashSet<IContenedorDeFiltroBim>();
            return reglas;
        }

        /// <summary>
        /// Obtiene los elementos calculados por una regla.
        /// </summary>
        /// <param name="regla">Regla con los elementos calculados</param>
        /// <returns>Retorna el listado de elementos calculados en la regla</returns>
        public IEnumerable<ElementoBim> ObtenerElementosPorRegla(IContenedorDeFiltroBim regla)
        {
            // An unknown rule gives an empty list; a known rule gives its elements flattened
            // across identifiers and deduplicated lazily.
            if (!this._ElementosPorReglaDeMedición.TryGetValue(regla, out var elementosPorIdentificador))
                return new List<ElementoBim>();
            return elementosPorIdentificador.SelectMany(x => x.Value).Distinct();
        }
    }
}
