namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Runtime.Serialization;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
    using BrivaTo.MAMBA.Utilities.Recursos;
    using JetBrains.Annotations;
    using Newtonsoft.Json;

    /// <summary>
    /// Almacena los metadatos de ruta de un documento de MAMBA
    /// </summary>
    /// <seealso cref="NotificaciónAVistas"/>
    public class AlmacénDeMetadatosDeRuta : NotificaciónAVistas
    {
        [JsonProperty("diccionario")]
        [NotNull]
        [ItemNotNull]
        private ConcurrentDictionary<string, MetadatosDeRuta> diccionarioDeMetadatosDeRuta;

        [JsonIgnore]
        [CanBeNull]
        private MetadatosDeRuta metadatoRaíz;

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="AlmacénDeMetadatosDeRuta"/>.
        /// </summary>
        [JsonConstructor]
        public AlmacénDeMetadatosDeRuta()
        {
            this.metadatoRaíz = null;
            this.diccionarioDeMetadatosDeRuta = new ConcurrentDictionary<string, MetadatosDeRuta>();
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="AlmacénDeMetadatosDeRuta"/>.
        /// </summary>
        /// <param name="raiz">Raíz de los metadatos</param>
        public AlmacénDeMetadatosDeRuta([NotNull] MetadatosDeRuta raiz)
        {
            this.metadatoRaíz = raiz;
            this.diccionarioDeMetadatosDeRuta = new ConcurrentDictionary<string, MetadatosDeRuta>();
            this.AñadirMetadatosRecursivamente(raiz);

            this.SuscribirseACambios(raiz);
        }

        /// <summary>
        /// Obtiene la instancia principal de <see cref="MetadatosDeRuta"/>.
        /// </summary>
        /// <value>Metadato principal</value>
        [JsonIgnore]
        [NotNull]
        public MetadatosDeRuta Raíz
        {
            // The root is resolved lazily because the parameterless constructor leaves it null;
            // after deserialization the first entry with no ancestor in the dictionary becomes the
            // root. If no such entry exists the getter returns null despite the annotation.
            get => this.metadatoRaíz ??= this.diccionarioDeMetadatosDeRuta.Values.FirstOrDefault(
                       cualquierMetadato => cualquierMetadato.Ancestro == null);

            // Setting the root replaces the whole index: handlers are detached from the old tree
            // and the dictionary is cleared before the new tree is subscribed and loaded, so no
            // entry from the old tree survives.
            private set
            {
                if (this.metadatoRaíz == value)
                {
                    return;
                }

                if (this.metadatoRaíz != null)
                {
                    this.RetirarSuscripciónDeCambios(this.metadatoRaíz);
                    this.diccionarioDeMetadatosDeRuta.Clear();
                }

                this.metadatoRaíz = value;

                if (this.metadatoRaíz != null)
                {
                    this.SuscribirseACambios(this.metadatoRaíz);
                    // The dictionary is passed by reference so the tree can fill the same instance
                    // the event handlers later update.
                    this.metadatoRaíz.RellenarDiccionarioRecursivamente(ref this.diccionarioDeMetadatosDeRuta);
                }

                this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Raíz));
            }
        }

        /// <summary>
        /// Método de finalización de deserialización a ejecutar
        /// </summary>
        /// <param name="c">Contexto del streaming</param>
        [OnDeserialized]
        private void AlFinalDeDeserialización(System.Runtime.Serialization.StreamingContext c)
        {
            // Deserialization fills only the dictionary, so handlers have to be attached here, or
            // later code changes and nested additions would leave the index stale.
            if (this.Raíz != null)
            {
                this.SuscribirseACambios(this.Raíz);
            }
        }

        private void SuscribirseACambios([NotNull] MetadatosDeRuta c)
        {
            if (c == null)
            {
                return;
            }

            // Subscription walks the whole subtree, because each node raises its own events and a
            // node that is not subscribed would never update the index.
            c.EventoDeCambioDeCódigo +=
                this.AlmacénDeMetadatosDeRuta_EventoDeCambioDeCódigoDeMetadatoDeRuta;
            c.MetadatosAnidados.CollectionChanged +=
                this.AlmacénDeMetadatosDeRuta_EventoDeCambioEnColeccionDeMetadatosDeRuta;

            foreach (var cualquierMetadato in c.MetadatosAnidados)
            {
                this.SuscribirseACambios(cualquierMetadato);
            }
        }

        private void RetirarSuscripciónDeCambios([NotNull] MetadatosDeRuta c)
        {
            if (c == null)
            {
                return;
            }

            c.EventoDeCambioDeCódigo -=
                this.AlmacénDeMetadatosDeRuta_EventoDeCambioDeCódigoDeMetadatoDeRuta;
            c.MetadatosAnidados.CollectionChanged -=
                this.AlmacénDeMetadatosDeRuta_EventoDeCambioEnColeccionDeMetadatosDeRuta;

            foreach (var cualquierMetadato in c.MetadatosAnidados)
            {
                this.RetirarSuscripciónDeCambios(cualquierMetadato);
            }
        }

        private void AñadirMetadatosRecursivamente([CanBeNull] MetadatosDeRuta c)
        {
            if (c == null)
            {
                return;
            }

            // TryAdd fails when the code is already present, and recursion stops there. A
            // duplicate code therefore keeps the first node registered and skips its entire
            // subtree.
            if (this.diccionarioDeMetadatosDeRuta.TryAdd(c.Código, c))
            {
                foreach (var anidado in c.MetadatosAnidados)
                {
                    this.AñadirMetadatosRecursivamente(anidado);
                }
            }
        }

        private void RetirarMetadatosRecursivamente([CanBeNull] MetadatosDeRuta c)
        {
            if (c == null)
            {
                return;
            }

            // Removal stops at any code that is not indexed, so descendants below such a node are
            // not visited.
            if (this.diccionarioDeMetadatosDeRuta.TryRemove(c.Código, out _))
            {
                foreach (var anidado in c.MetadatosAnidados)
                {
                    this.RetirarMetadatosRecursivamente(anidado);
                }
            }
        }

        /// <summary>
        /// Captura un evento de cambio de código de un MetadatoDeRuta
        /// </summary>
        /// <param name="c">Emisor del evento</param>
        /// <param name="d">Argumentos del evento</param>
        private void AlmacénDeMetadatosDeRuta_EventoDeCambioDeCódigoDeMetadatoDeRuta(object c, ArgumentosDelEventoDeObjetoModificado d)
        {
            var sender = c as MetadatosDeRuta;

            // The entry is moved from the old code to the new one. If the new code is already
            // taken, TryAdd fails and the node is left out of the index.
            this.diccionarioDeMetadatosDeRuta.TryRemove(
                d.ValorAnterior as string,
                out _);
            this.diccionarioDeMetadatosDeRuta.TryAdd(
                d.NuevoValor as string,
                sender);
        }

        /// <summary>
        /// Captura un evento de cambio en la colección de <see cref="MetadatosDeRuta"/> anidados
        /// en la propiedad <see cref="MetadatosDeRuta.MetadatosAnidados"/> de un
        /// <see cref="MetadatosDeRuta"/>.
        /// </summary>
        /// <param name="c">Emisor del evento</param>
        /// <param name="d">Argumentos del evento</param>
        private void AlmacénDeMetadatosDeRuta_EventoDeCambioEnColeccionDeMetadatosDeRuta(
            object c,
            NotifyCollectionChangedEventArgs d)
        {
            var estáAgregando = false;
            var estáQuitando = false;
            var estáLimpiando = false;

            switch (d.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    estáAgregando = true;
                    break;
                case NotifyCollectionChangedAction.Remove:
                    estáQuitando = true;
                    break;
                // Replace is handled as a removal plus an addition. The removals run first, so a
                // replacement item with the same code as the outgoing one is indexed after the
                // outgoing one has been removed.
                case NotifyCollectionChangedAction.Replace:
                    estáAgregando = true;
                    estáQuitando = true;
                    break;
                case NotifyCollectionChangedAction.Reset:
                    estáLimpiando = true;
                    break;
            }

            if (estáQuitando)
            {
                foreach (MetadatosDeRuta quitado in d.OldItems)
                {
                    if (this.diccionarioDeMetadatosDeRuta.ContainsKey(quitado.Código))
                    {
                        this.RetirarSuscripciónDeCambios(quitado);
                        this.RetirarMetadatosRecursivamente(quitado);
                    }
                }
            }

            if (estáAgregando)
            {
                foreach (MetadatosDeRuta añadido in d.NewItems)
                {
                    // Items whose code is already indexed are neither subscribed nor added, which
                    // prevents handlers from being attached twice to the same node.
                    if (!this.diccionarioDeMetadatosDeRuta.ContainsKey(añadido.Código))
                    {
                        this.SuscribirseACambios(añadido);
                        this.AñadirMetadatosRecursivamente(añadido);
                    }
                }
            }

            if (estáLimpiando)
            {
                // A Reset gives no list of removed items, so every indexed node is detached and
                // the index is rebuilt and resubscribed from the current root.
                var raíz = this.Raíz;
                foreach (var indexado in this.diccionarioDeMetadatosDeRuta.Values)
                {
                    this.RetirarSuscripciónDeCambios(indexado);
                }

                this.diccionarioDeMetadatosDeRuta.Clear();
                this.AñadirMetadatosRecursivamente(raíz);
                this.SuscribirseACambios(raíz);
            }
        }

        /// <summary>
        /// Intenta el obtener el metadato de la ruta a través de su código
        /// </summary>
        /// <param name="código">Código a buscar</param>
        /// <param name="metadatoEncontrado">Salida de referencia del metadato encontrado</param>
        /// <returns>Un valor del tipo <see cref="bool"/>.</returns>
        [ContractAnnotation(" => false, metadatoEncontrado : null; => true, metadatoEncontrado : notnull")]
        public bool IntentarObtenerMetadato(
            string código,
            out MetadatosDeRuta metadatoEncontrado)
        {
            metadatoEncontrado = null;

            // Null or empty codes return false without querying the dictionary, because a null key
            // would throw in ConcurrentDictionary.
            return !string.IsNullOrEmpty(código) && this.diccionarioDeMetadatosDeRuta.TryGetValue(código, out metadatoEncontrado);
        }

        /// <summary>
        /// Intenta el obtener el metadato de la ruta a través del otro metadato
        /// </summary>
        /// <param name="metadatoABuscar">
        /// Metadato a buscar que fue envuelto de alguna forma en el metadato encontrado
        /// </param>
        /// <param name="metadatoEncontrado">Salida de referencia del metadato encontrado</param>
        /// <returns>Un valor del tipo <see cref="bool"/>.</returns>
        [ContractAnnotation(" => false, metadatoEncontrado : null; => true, metadatoEncontrado : notnull")]
        public bool IntentarObtenerMetadato(
            [CanBeNull]
            MetadatosDeRuta metadatoABuscar,
            out MetadatosDeRuta metadatoEncontrado)
        {
            // Both a null argument and a node without an ancestor resolve to the current root,
            // which returns true even when Raíz itself is null.
            if (metadatoABuscar?.Ancestro == null)
            {
                metadatoEncontrado = this.Raíz;
                return true;
            }

            return this.IntentarObtenerMetadato(metadatoABuscar.Código, out metadatoEncontrado);
        }

        /// <summary>
        /// Comprueba si existe un metadato según su código.
        /// </summary>
        /// <param name="código">Código de metadato a comprobar</param>
        /// <returns>Un valor del tipo <see cref="bool"/>.</returns>
        public bool Existe([CanBeNull] string código) =>
           !string.IsNullOrEmpty(código) && this.diccionarioDeMetadatosDeRuta.ContainsKey(código);

        /// <summary>
        /// Comprueba si existe el metadato.
        /// </summary>
        /// <param name="metadatoAComprobar">Metadato a comprobar</param>
        /// <returns>Un valor del tipo <see cref="bool"/>.</returns>
        public bool Existe([CanBeNull] MetadatosDeRuta metadatoAComprobar) =>
            this.Existe(metadatoAComprobar?.Código ?? string.Empty);

        /// <summary>
        /// Clona la estructura de capítulos del metadato en un metadato raíz
        /// </summary>
        /// <param name="capítuloDondeReplicar">Capítulo donde replicar el metadato</param>
        /// <param name="contenidoAReplicar">Contenido a replicar en el metadato raíz</param>
        /// <param name="documentoDondeRegistrarLosCambios">Documento donde registrar los cambios</param>
        public void ReplicarEstructuraDeCapítulos(
            MetadatosDeRuta capítuloDondeReplicar,
            MetadatosDeRuta contenidoAReplicar,
            [CanBeNull]
            Documento documentoDondeRegistrarLosCambios)
        {
            // Empezar a escuchar los eventos de la replicación de la estructura de capítulos
            var mementor = documentoDondeRegistrarLosCambios != null
                           && documentoDondeRegistrarLosCambios.DeshacerRehacer.ComenzarLote(
                               string.Format(
                                   Resources
                                      .MAMBAlibrary_Mementor_AlmacénDeMetadatosDeRuta_ReplicaciónDeEstructuraDeCapítulos,
                                   documentoDondeRegistrarLosCambios.NombreDeDocumento),
                               nameof(this.ReplicarEstructuraDeCapítulos));

            // Añadir un ancestro general si llega a estar vacío, si no tiene ni ancestro
            if (capítuloDondeReplicar.Ancestro != null || contenidoAReplicar.Ancestro != null)
            {
                // A node is only copied when at least one side has an ancestor, so two roots are
                // merged without duplicating the root. A child whose code already exists under the
                // target is not added again.
                if (!capítuloDondeReplicar.MetadatosAnidados.Any(
                    cualquierMetadato => cualquierMetadato.Código.Equals(contenidoAReplicar.Código)))
                {
                    capítuloDondeReplicar.AñadirMetadato(contenidoAReplicar.Código, contenidoAReplicar.Resumen, documentoDondeRegistrarLosCambios);
                }
            }

            foreach (var metadatoAClonar in contenidoAReplicar.MetadatosAnidados)
            {
                // Children recurse into the target's child that carries the copied node's code, or
                // into the target itself when that child is not found, as with root to root
                // copying.
                this.ReplicarEstructuraDeCapítulos(
                    capítuloDondeReplicar.MetadatosAnidados.FirstOrDefault(
                        cualquierOtroMetadato =>
                            cualquierOtroMetadato.Código.Equals(
                                contenidoAReplicar.Código)) ?? capítuloDondeReplicar,
                    metadatoAClonar, documentoDondeRegistrarLosCambios);
            }

            // Terminar de escuchar los eventos de la replicación de la estructura de capítulos
            if (mementor)
            {
                documentoDondeRegistrarLosCambios.DeshacerRehacer.FinalizarLote();
            }
        }

        /// <summary>
        /// Reemplaza toda la estructura de capítulos existente por una nueva
        /// </summary>
        /// <param name="nuevoMetadatoDeRutaRaíz">Nuevo metadato de ruta raíz</param>
        /// <param name="documentoDondeRegistrarLosCambios">Documento donde registrar los cambios</param>
        public void ReemplazarEstructuraDeCapítulos(
            MetadatosDeRuta nuevoMetadatoDeRutaRaíz,
            [CanBeNull]
            Documento documentoDondeRegistrarLosCambios)
        {
            // The previous root is recorded for undo before it is replaced, so undoing the change
            // restores the old tree through the setter.
            documentoDondeRegistrarLosCambios?.DeshacerRehacer.PropiedadModificada(
                this,
                () => this.Raíz,
                string.Format(Resources
                             .MAMBAlibrary_Mementor_AlmacénDeMetadatosDeRuta_ReemplazoDeEstructuraDeCapítulos,
                    documentoDondeRegistrarLosCambios.NombreDeDocumento),
                nameof(this.ReemplazarEstructuraDeCapítulos),
                null);

            this.Raíz = nuevoMetadatoDeRutaRaíz;
        }

        /// <summary>
        /// Obtiene la metadata a través del código
        /// </summary>
        /// <param name="código">Código a buscar</param>
        /// <returns>Un valor del tipo <see cref="MetadatosDeRuta"/>.</returns>
        public MetadatosDeRuta ObtenerMetadato(string código)
        {
            // A null code makes ContainsKey throw, unlike the Intentar and Existe lookups, which
            // check for null first.
            if (!this.diccionarioDeMetadatosDeRuta.ContainsKey(código))
            {
                return null;
            }

            return this.diccionarioDeMetadatosDeRuta[código];
        }

        /// <summary>
        /// Obtiene la descomposición en el metadato o lo crea, y posteriormente lo devuelve. Se usará
        /// esta funcionalidad cuando sea aporpiada
        /// </summary>
        /// <param name="rutaDeBancoDePrecios">Ruta del banco de precios</param>
        /// <param name="códigoDeConcepto">Código del concepto</param>
        /// <param name="conceptoAMedir">Concepto a medir</param>
        /// <returns>Un valor del tipo <see cref="Descomposición"/>.</returns>
        [CanBeNull]
        public Descomposición ObtenerOCrearDescomposición(string rutaDeBancoDePrecios, string códigoDeConcepto, Concepto conceptoAMedir)
        {
            var descomp = default(Descomposición);

            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.BancoDePreciosDisponible(rutaDeBancoDePrecios))
            {
                var doc = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración
                                               .ObtenerBancoDePrecios(rutaDeBancoDePrecios);

                // A code of at least six characters is looked up first by its first six characters
                // followed by a dot, and by the full code otherwise. For example, with a code of
                // "ABC123X" the lookup tries "ABC123." first.
                if ((códigoDeConcepto.Length >= 6
                     && doc.Conceptos.IntentarObtenerConcepto(
                         códigoDeConcepto.Substring(0, 6) + ".", out var concepto))
                    || doc.Conceptos.IntentarObtenerConcepto(códigoDeConcepto, out concepto))
                {
                    var capítulos = new System.Collections.Generic.List<Concepto>();

                    // Only the first parent is followed at each level, so for a concept with
                    // several parents a single chapter chain is taken. The concept's own node is
                    // replaced by its parent before the EsCapítulo check, so the starting concept
                    // is never collected.
                    while (concepto.ConceptosPadre.Any())
                    {
                        concepto = concepto.ConceptosPadre.First();

                        if (concepto.EsCapítulo)
                        {
                            capítulos.Add(concepto);
                        }
                    }

                    // Chapters are collected from the concept upward, so the list is reversed to
                    // run from the outermost chapter down.
                    capítulos.Reverse();

                    // When no chapter is found, the chain starts from the measured concept's
                    // document root chapter. The name metadatoRaíz then follows the deepest node
                    // created, not the top of the chain.
                    var metadatoRaíz = new MetadatosDeRuta(null,
                        capítulos.FirstOrDefault()?.ValorDeCódigoAsociadoARótuloSeleccionado
                        ?? conceptoAMedir.Documento.Conceptos.CapítuloRaiz
                           .ValorDeCódigoAsociadoARótuloSeleccionado,
                        capítulos.FirstOrDefault()?.Resumen
                        ?? conceptoAMedir.Documento.Conceptos.CapítuloRaiz.Resumen);

                    foreach (var cap in capítulos.Skip(1))
                    {
                        var metadato = new MetadatosDeRuta(
                            metadatoRaíz,
                            cap.ValorDeCódigoAsociadoARótuloSeleccionado,
                            cap.Resumen);
                        metadatoRaíz.MetadatosAnidados.Add(metadato);
                        metadatoRaíz = metadato;
                    }

                    descomp = metadatoRaíz.ObtenerOCrearDescomposición(conceptoAMedir);
                }
            }

            return descomp;
        }
    }
}
