/*
 * A BIM model loaded from a file, holding element, opening, level, space, material, category and
 * parameter-group collections plus a parameter database. Procesar takes two asynchronous tasks and
 * the memory position of the native model. Completion is signalled through the two events and the
 * two Boolean flags.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using BrivaTo.MAMBA.Utilities.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Eventos;

namespace BrivaTo.MAMBA.Interfaces
{
    public interface IModeloBim
    {
        /// <summary>
        /// Raised for model processing, separately from the parameter event below, so each stage
        /// can be awaited on its own.
        /// </summary>
        event EventoDeModeloBim EventoDeModeloProcesado;

        event EventHandler EventoDeParámetrosBimProcesados;

        FileInfo InformaciónDeArchivo { get; }

        IElementoBim ElementoBimRaíz { get; }

        String NombreDeArchivo { get; }

        /// <summary>
        /// Holds the memory position of the native model, the same kind of value that Procesar
        /// receives.
        /// </summary>
        Int64 PosiciónDeMemoria { get; }

        Boolean SeHaProcesadoElModelo { get; }

        Boolean SeHanProcesadoLosParámetrosBim { get; }

        Int32 NúmeroDeElementos { get; }


        void Procesar(ITareaAsíncrona tareaDeProcesamientoDeModeloBim,
                      ITareaAsíncrona tareaDeProcesamientoDeParámetrosBim,
                      Int64 posiciónDeMemoriaDeModeloNativo);

        ICollection< IElementoBim > ObtenerElementos();

        IEnumerable< IElementoBim > ObtenerElementos(IEnumerable<String> identificadoresDeElementos);

        /// <summary>
        /// The lookups that take an identifier follow the try pattern: they return whether anything
        /// matched and fill the out list, since one identifier can match several items.
        /// </summary>
        Boolean ObtenerElementos(String identificadorDeElemento, out IList< IElementoBim > elementos);

        Boolean AñadirElemento(IElementoBim nuevoElemento);
        
        ICollection< IElementoBim > ObtenerHuecos();

        Boolean ObtenerHuecos(String identificadorDeHueco, out IList< IElementoBim > huecos);

        Boolean AñadirHueco(IElementoBim nuevoHueco);

        ICollection< IElementoBim > ObtenerNiveles();

        Boolean ObtenerNiveles(String identificadorDeNivel, out IList< IElementoBim > niveles);

        Boolean AñadirNivel(IElementoBim nuevoNivel);

        ICollection< IElementoBim > ObtenerEspacios();

        Boolean ObtenerEspacios(String identificadorDeEspacio, out IList< IElementoBim > espacios);

        Boolean AñadirEspacio(IElementoBim nuevoEspacio);

        ICollection< IElementoBim > ObtenerMateriales();

        /// <summary>
        /// Unlike the other lookups, this one yields a single material rather than a list.
        /// </summary>
        Boolean ObtenerMaterial(String identificadorDeMaterial, out IElementoBim material);

        Boolean AñadirMaterial(IElementoBim nuevoMaterial);

        ICollection< ICategoríaBim > ObtenerCategorías();

        /// <summary>
        /// Returns the existing category with this name, or creates and registers one, so repeated
        /// calls with one name share a category.
        /// </summary>
        ICategoríaBim ObtenerOAñadirCategoría(String nombreDeLaCategoría);

        ICollection< IGrupoDeParámetroBim > ObtenerGruposDeParámetros();

        Boolean ObtenerGrupoDeParámetros(String nombre, out IGrupoDeParámetroBim grupoDeParámetros);

        Boolean AñadirGrupoDeParámetros(IGrupoDeParámetroBim grupoAAñadir);

        IEnumerable< IParámetroBim > ObtenerParámetrosDeBaseDeDatos(IElementoBim elementoBim);

        /// <summary>
        /// The batch form is keyed by element identifier, so results for many elements come back in
        /// one concurrent dictionary.
        /// </summary>
        ConcurrentDictionary< String, IList< IParámetroBim > > ObtenerParámetrosDeBaseDeDatos(IEnumerable< String > identificadoresDeElementos);

        void EliminarBaseDeDatos();

        /// <summary>
        /// Each row is an untyped object array, and the implementation defines its column layout.
        /// </summary>
        void AñadirParámetroABaseDeDatos(IEnumerable< Object[] > datos);
    }
}
