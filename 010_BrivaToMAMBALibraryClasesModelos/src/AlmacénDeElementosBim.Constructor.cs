/*
 * Sets up the element store for one Documento. It allocates empty concurrent indexes, creates the
 * selection, and subscribes to the document's collections so their changes reach this store.
 * Elements are indexed per model (_ElementosPorModelo, _HuecosPorModelo and similar maps), and per
 * measurement rule and per selection set in both directions. Two private helpers read these
 * indexes: one looks up an element's children, the other finds the selection set that shares a
 * filter.
 */
using System.Linq;

using System.Collections.Generic;
using System.Collections.Concurrent;
using ConcurrentCollections;

using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Utilities.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Library.Interfaces;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class AlmacénDeElementosBim : NotificaciónAVistas
    {
        public AlmacénDeElementosBim(Documento documento)
        {
            this._ancestro = documento;

            // Both processing flags start false, so a new store is idle until some processing sets
            // them.
            this._procesandoAlmacénDeElementosBim = false;
            this._seEstánProcesandoParámetros = false;

            this._MetadatosDeModelosBim = new ConcurrentDictionary<MetadatosDeModeloBim, ElementoBim>();

            this._ElementosPorModelo = new ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>>>();
            this._HuecosPorModelo = new ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>>>();
            this._NivelesPorModelo = new ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>>>();
            this._EspaciosPorModelo = new ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>>>();
            this._MaterialesPorModelo = new ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<string, ElementoBim>>();
            this._CategoríasPorModelo = new ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<string, ICategoríaBim>>();

            // Rule-to-elements and element-to-rules are kept as a pair so either side can be
            // looked up directly; any update to one map must be mirrored in the other.
            this._ElementosPorReglaDeMedición = new ConcurrentDictionary<IContenedorDeFiltroBim, ConcurrentDictionary<IdentificadorDeElementoBim, ConcurrentHashSet<ElementoBim>>>();
            this._ReglasDeMediciónPorIdElemento = new ConcurrentDictionary<IdentificadorDeElementoBim, ConcurrentHashSet<IContenedorDeFiltroBim>>();

            // Same two-way pairing as for measurement rules, here for selection sets.
            this._ElementosPorConjuntoDeSelección = new ConcurrentDictionary<IContenedorDeFiltroBim, ConcurrentDictionary<IdentificadorDeElementoBim, ConcurrentHashSet<ElementoBim>>>();
            this._ConjuntosDeSelecciónPorIdElemento = new ConcurrentDictionary<IdentificadorDeElementoBim, ConcurrentHashSet<IContenedorDeFiltroBim>>();

            this._ElementosPorRegla = new ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>>>();

            this._ElementoPorConceptoVinculado = new ConcurrentDictionary<IContenedorDeFiltroBim, ConcurrentDictionary<IdentificadorDeElementoBim, ElementoBim>>();

            this.Selección = new SelecciónDeElementosBim(this._ancestro);

            // Every index is allocated above before these handlers are attached, so a collection
            // change raised right after subscription finds no null map.
            this._ancestro.ModelosBim.CollectionChanged += AlCambiarMetadatosDeModelos;
            this._ancestro.ReglasDeMedición.CollectionChanged += ProcesarCambioColecciónReglasMedición;
            this._ancestro.ConjuntosDeSelección.CollectionChanged += ProcesarCambioColecciónDeConjuntosDeSelección;

            // Only the rules present in the document at construction get their ConceptosVinculados
            // handler attached here.
            foreach (ReglaDeMedición cualquierRegla in this._ancestro.ReglasDeMedición)
            {
                cualquierRegla.ConceptosVinculados.CollectionChanged += ProcesarCambioColecciónConceptosVinculados;
            }
        }

        private IEnumerable<ElementoBim> ObtenerHijos(IElementoBim cualquierElementoBim)
        {
            // A null element and an element whose lookup fails both return null rather than an
            // empty sequence, so callers must check for null.
            if (cualquierElementoBim == null || !this.ObtenerElementos(cualquierElementoBim.Identificador, this._ancestro.ObtenerModeloBim(cualquierElementoBim.Modelo), out ConcurrentHashSet<ElementoBim> cualesHijosTiene))
            {
                return null;
            }

            return cualesHijosTiene;
        }

        /// <summary>
        /// Obtiene el conjunto de selección asociado a un filtro
        /// </summary>
        private ConjuntoDeSelección ObtenerConjuntoDerivado(IContenedorDeFiltroBim cualquierGrupo)
        {
            // First throws InvalidOperationException when no selection set has a matching
            // FiltroBim; when several match, the earliest in the collection is returned.
            return this._ancestro.ConjuntosDeSelección.First(x => x.FiltroBim == cualquierGrupo.FiltroBim);
        }
    }
}
