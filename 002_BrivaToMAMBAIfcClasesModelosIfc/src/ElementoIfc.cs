/*
 * Builds one element of an IFC model by reading an entity through the IfcEngine calls and linking
 * it into its owning model. Elements are made only through Crear, which refuses to build new ones
 * once cancellation has been requested. The private constructor resets every collection, attaches
 * the optional ancestor and runs Procesar. Procesar reads the category, hierarchy and text
 * attributes and gathers parameter rows for the database. It then registers the element with the
 * model and its category and walks the grouping, hosting, material and location relations, which
 * call Crear again with this element as ancestor, building a tree depth-first.
 */
using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos.Comprobadores;
using IfcEngine;
using MaterialLayers;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using RecursosCompartidos = BrivaTo.MAMBA.Utilities.Recursos.Resources;
using RecursosIfc = BrivaTo.MAMBA.Ifc.Recursos.Resources;

namespace BrivaTo.MAMBA.Ifc.Clases.Modelos.Ifc
{
    /// <summary>
    /// Un elemento de un modelo en formato IFC.
    /// </summary>
    public class ElementoIfc : NotificaciónAVistas, IElementoBim, IEquatable<IElementoBim>, IEquatable<string>
    {
        #region Atributos

        /// <summary>
        /// Shared by every instance; CargarAgrupadores uses it to log an identifier that matches
        /// already built elements whose other attributes differ.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        #region Privados

        /// <summary>
        /// Set once in the constructor; every lookup, registration and engine call that needs the
        /// model handle goes through it.
        /// </summary>
        private IModeloBim _modelo;
        /// <summary>
        /// Spaces this element lies in. A space adds itself here in Procesar; other elements get
        /// entries from grouping relations, from CargarLocalizaciónPorRelación, or later from a
        /// hole's generating element.
        /// </summary>
        private ConcurrentBag<IElementoBim> _espacios;
        /// <summary>
        /// Elements this one hangs from. The first entry is the ancestor passed to Crear; later
        /// entries come from material lookups that reuse an existing material. The hierarchy
        /// switches and the level fallback read only the first entry.
        /// </summary>
        private ConcurrentBag<IElementoBim> _ancestros;
        /// <summary>
        /// Children attached through AñadirElementoAnidado, which refuses null and items already
        /// present in the bag.
        /// </summary>
        private ConcurrentBag<IElementoBim> _anidados;
        /// <summary>
        /// Stays null until the model's processed event fires, and is only looked for when the
        /// category is one of the two hole names.
        /// </summary>
        private IElementoBim _generador;
        /// <summary>
        /// Entries built as MaterialLayer. Direct materials enter with order -1 and NaN thickness;
        /// layers read from the type carry their index and thickness and replace such an entry for
        /// the same material.
        /// </summary>
        private IList<ICapaDeMaterialBim> _capasDeMateriales;
        private string _identificador;
        private string _tag;
        /// <summary>
        /// Null until Procesar runs; ToString, Equals and most loaders read it.
        /// </summary>
        private ICategoríaBim _categoría;
        private string _nombre;
        private string _descripción;
        private string _tipo;
        private IElementoBim _nivel;
        private decimal? _elevación;
        /// <summary>
        /// True when the hosting attribute lists at least one relation, even if Crear returned null
        /// for some of them.
        /// </summary>
        private bool _tieneHuecosHospedados;
        /// <summary>
        /// Chosen in Procesar from the category name; CargarAgrupadores compares it with the
        /// candidates' values to decide what may be nested here.
        /// </summary>
        private TipoDeJerarquíaBim _jerarquía;
        private IList<IClasificación> _clasificaciones;
        /// <summary>
        /// Source for Superficie, Volumen, Anchura, Altura and Profundidad; it starts empty in the
        /// constructor.
        /// </summary>
        private IList<IParámetroBim> _parámetros;

        #endregion Privados

        #region Públicos

        /// <inheritdoc/>
        public IModeloBim Modelo
        {
            get => _modelo;
            private set => _modelo = value;
        }

        /// <inheritdoc/>
        public ConcurrentBag<IElementoBim> Espacios
        {
            get => _espacios;
            private set => _espacios = value;
        }

        /// <inheritdoc/>
        public ConcurrentBag<IElementoBim> Ancestros
        {
            get => _ancestros;
            private set => _ancestros = value;
        }

        /// <inheritdoc/>
        public ConcurrentBag<IElementoBim> ElementosAnidados
        {
            get => _anidados;
            private set => _anidados = value;
        }

        /// <inheritdoc/>
        public IElementoBim ElementoGenerador
        {
            get => _generador;
            private set => _generador = value;
        }

        /// <inheritdoc/>
        public IList<ICapaDeMaterialBim> CapasDeMateriales
        {
            get => _capasDeMateriales;
            private set => _capasDeMateriales = value;
        }

        /// <inheritdoc/>
        public string Identificador
        {
            get => _identificador;
            private set => _identificador = value;
        }

        /// <inheritdoc/>
        public string Tag
        {
            get => _tag;
            private set => _tag = value;
        }

        /// <inheritdoc/>
        public ICategoríaBim Categoría
        {
            get => _categoría;
            private set => _categoría = value;
        }

        /// <inheritdoc/>
        public string Nombre
        {
            get => _nombre;
            private set => _nombre = value;
        }

        /// <inheritdoc/>
        public string Descripción
        {
            get => _descripción;
            private set => _descripción = value;
        }

        /// <inheritdoc/>
        public string Tipo
        {
            get => _tipo;
            private set => _tipo = value;
        }

        /// <inheritdoc/>
        public IElementoBim Nivel
        {
            get => _nivel;
            private set => _nivel = value;
        }

        /// <inheritdoc/>
        public decimal? Elevación
        {
            get => _elevación;
            private set => _elevación = value;
        }

        /// <inheritdoc/>
        public bool TieneHuecosHospedados
        {
            get => _tieneHuecosHospedados;
            private set => _tieneHuecosHospedados = value;
        }

        /// <inheritdoc/>
        public decimal? Superficie
        {
            get
            {
                // Takes the first parameter whose definition name matches either area constant. If
                // that parameter has no numeric value, ValorComoNúmero gives null, which is
                // treated the same as a missing parameter.
                decimal? superficie = Parámetros.FirstOrDefault(cualquierParámetro => cualquierParámetro.Definición.Nombre == ConstantesComunes.PARÁMETRO_AREA_IFC ||
                                                                cualquierParámetro.Definición.Nombre == ConstantesComunes.PARÁMETRO_AREA_IFC_2)?.ValorComoNúmero;

                // Falls back to width times height only when both are present. Example: no area
                // parameter, Anchura 2.5 and Altura 4 give 10; with Altura missing the result
                // stays null.
                return superficie is null && Anchura is decimal anchura && Altura is decimal altura ? anchura * altura : superficie;
            }
        }

        /// <inheritdoc/>
        public decimal? Volumen
        {
            get
            {
                // Same lookup as Superficie, but against a single volume constant.
                decimal? volumen = Parámetros.FirstOrDefault(cualquierParámetro => cualquierParámetro.Definición.Nombre == ConstantesComunes.PARÁMETRO_VOLUMEN_IFC)?.ValorComoNúmero;

                // The fallback needs all three sizes. Example: Anchura 2, Altura 3 and Profundidad
                // 0.5 give 3; if any of them is missing, the result is null.
                return volumen is null && Anchura is decimal anchura && Altura is decimal altura && Profundidad is decimal profundidad ? anchura * altura * profundidad : volumen;
            }
        }

        /// <inheritdoc/>
        public decimal? Anchura => Parámetros.FirstOrDefault(cualquierParámetro => cualquierParámetro.Definición.Nombre == ConstantesComunes.PARÁMETRO_ANCHURA_IFC)?.ValorComoNúmero;

        /// <inheritdoc/>
        public decimal? Altura => Parámetros.FirstOrDefault(cualquierParámetro => cualquierParámetro.Definición.Nombre == ConstantesComunes.PARÁMETRO_ALTURA_IFC)?.ValorComoNúmero;

        /// <inheritdoc/>
        public decimal? Profundidad => Parámetros.FirstOrDefault(cualquierParámetro => cualquierParámetro.Definición.Nombre == ConstantesComunes.PARÁMETRO_PROFUNDIDAD_IFC)?.ValorComoNúmero;

        /// <inheritdoc/>
        public TipoDeJerarquíaBim Jerarquía
        {
            get => _jerarquía;
            private set => _jerarquía = value;
        }

        /// <inheritdoc/>
        public IList<IClasificación> Clasificaciones
        {
            get => _clasificaciones;
            private set => _clasificaciones = value;
        }

        /// <inheritdoc/>
        public IList<IParámetroBim> Parámetros
        {
            get => _parámetros;
            private set => _parámetros = value;
        }

        #endregion Públicos

        #endregion Atributos

        #region Métodos

        #region Protegidos

        /// <summary>
        /// Procesar el elemento IFC.
        /// </summary>
        protected virtual void Procesar(IntPtr posiciónDeMemoria)
        {
            // A zero handle leaves the element as the constructor reset it: no category, not
            // registered with the model and no progress step counted.
            if (posiciónDeMemoria != IntPtr.Zero)
            {
                // The category is fetched or created by the entity's type name, so all elements of
                // the same type share one category object.
                Categoría = Modelo.ObtenerOAñadirCategoría(IfcEngine.IfcEngine.ObtenerNombreTipoDeObjetoIfc(posiciónDeMemoria.ToInt64()));

                // The site category depends on the first ancestor. It becomes a site only when
                // the ancestor is the project. This works because the constructor attaches the
                // ancestor before Procesar.
                Jerarquía = Categoría.Nombre switch
                {
                    ConstantesComunes.NIVEL_IFC => TipoDeJerarquíaBim.Proyecto,
                    ConstantesComunes.PORTÓN_IFC => Ancestros.FirstOrDefault()?.Jerarquía == TipoDeJerarquíaBim.Proyecto ? TipoDeJerarquíaBim.Emplazamiento : TipoDeJerarquíaBim.ElementoConstructivo,
                    ConstantesComunes.ESTRUCTURA_IFC => TipoDeJerarquíaBim.Edificio,
                    ConstantesComunes.PISO_IFC => TipoDeJerarquíaBim.Nivel,
                    ConstantesComunes.ESPACIO_IFC => TipoDeJerarquíaBim.Espacio,
                    ConstantesComunes.HUECO_IFC_2 => TipoDeJerarquíaBim.Hueco,
                    ConstantesComunes.HUECO_IFC => TipoDeJerarquíaBim.Hueco,
                    ConstantesComunes.MATERIAL_IFC => TipoDeJerarquíaBim.Material,
                    _ => TipoDeJerarquíaBim.ElementoConstructivo,
                };

                //Cargo los identificadore:
                Nombre = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoria, ConstantesIfcEngine.NOMBRE_ATRIBUTO_IFC_CLASE);

                //Los espacios toman el nombre de otro atributo cuando existe:
                if (Categoría.Nombre.Equals(ConstantesComunes.ESPACIO_IFC) && IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoria, ConstantesIfcEngine.OPERACIÓN_3_ELEMENTO_IFC) is not null)
                {
                    // The alternative attribute is read again after the null test, so an empty but
                    // non-null value still replaces the class name; the next check then turns that
                    // empty value into the undefined text.
                    Nombre = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoria, ConstantesIfcEngine.OPERACIÓN_3_ELEMENTO_IFC);
                }

                // An empty or null name becomes the shared undefined text. CargarMaterial later
                // treats that exact text as the sign to drop a freshly created material.
                if (string.IsNullOrEmpty(Nombre))
                {
                    Nombre = RecursosCompartidos.MAMBAshared_General_CualquierClase_SinDefinir;
                }

                // Without an identifier attribute the name is used instead, so Identificador is
                // not null after this step. It must be set before CargarGruposDeParámetros because
                // every parameter row starts with it.
                Identificador = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoria, ConstantesIfcEngine.IDENTIFICADOR_ATRIBUTO_IFC_1) ?? Nombre;
                // Tag defaults to an empty string rather than null, while Descripción keeps
                // whatever the engine returns.
                Tag = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoria, ConstantesIfcEngine.TAG_ATRIBUTO_IFC) ?? string.Empty;
                Descripción = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoria, ConstantesIfcEngine.DESCRICIÓN_ATRIBUTO_IFC);
                // The elevation is read as a double and stored as decimal?.
                Elevación = (decimal?)IfcEngine.IfcEngine.ObtenerValorDeAtributoDeNúmeroDoble(posiciónDeMemoria, ConstantesIfcEngine.ELEVACIOÓN_ATRIBUTO_IFC);

                //Cargo los grupos de parámetros y las clasificaciones:
                ///ADVERTENCIA: Hay que cargar primero los grupos de parámetros para poder pre-procesar los parámetros y guardarlos en BBDD
                CargarGruposDeParámetros(posiciónDeMemoria);
                // Classifications are read after parameters; this step only fills this element's
                // Clasificaciones list.
                CargarClasificaciones(posiciónDeMemoria);

                // Each element is registered in exactly one model list, chosen by category. This
                // happens before the relation walks below, which create further elements through
                // Crear, so the model already holds this element while they run.
                if (Categoría.Nombre.Equals(ConstantesComunes.ESPACIO_IFC))
                {
                    Modelo.AñadirEspacio(this);
                    // A space lists itself among its own spaces. This makes Espacios non-empty, so
                    // the relation-based space lookup at the end of Procesar is skipped for
                    // spaces.
                    _espacios.Add(this);
                }
                else if (Categoría.Nombre.Equals(ConstantesComunes.PISO_IFC))
                {
                    Modelo.AñadirNivel(this);
                }
                else if (Categoría.Nombre.Equals(ConstantesComunes.HUECO_IFC) || Categoría.Nombre.Equals(ConstantesComunes.HUECO_IFC_2))
                {
                    // Both hole category names go to the same hole list.
                    Modelo.AñadirHueco(this);
                }
                else if (Categoría.Nombre.Equals(ConstantesComunes.MATERIAL_IFC))
                {
                    Modelo.AñadirMaterial(this);
                }
                else
                {
                    Modelo.AñadirElemento(this);
                }

                // The element is also added to its category's own list, separately from the model
                // list chosen above.
                Categoría.AñadirElemento(this);

                //Cargo la localización, los agrupadores jerárquicos y de espacios y los elementos hospedados.
                CargarLocalizaciónPorAtributo(posiciónDeMemoria);
                // Grouping relations may create and nest children and may add spaces to Espacios.
                CargarAgrupadores(posiciónDeMemoria);
                // Hosted relations always create new children through Crear, with this element as
                // ancestor.
                CargarHospedadores(posiciónDeMemoria);

                //Cargo los materiales directos y las capas de material.
                CargarMaterialesDirectos(posiciónDeMemoria);
                // This must follow CargarMaterialesDirectos. It removes the unordered entry that a
                // direct material added and puts in its place the ordered layer, with its
                // thickness, taken from the type.
                CargarCapasDeMateriales(posiciónDeMemoria);

                if (Categoría.Nombre.Equals(ConstantesComunes.HUECO_IFC) || Categoría.Nombre.Equals(ConstantesComunes.HUECO_IFC_2))
                {
                    // Only holes look for a generating element, and the lookup itself is put off
                    // until the model's processed event.
                    CargarElementoGenerador(posiciónDeMemoria);
                }

                // Relation-based spaces are used only when no earlier step added a space. A hole's
                // generator spaces arrive later, through the event, and do not count here.
                if (Espacios.IsEmpty)
                {
                    CargarLocalizaciónPorRelación(posiciónDeMemoria);
                }

                ((ModeloIfc)Modelo).TareaDeProcesamientoDeModeloBim.IncrementarIteraciónActual(null);
            }
        }

        /// <summary>
        /// Walks three paths to parameter groups and gathers database rows along the way: the
        /// simple properties in the definition collection, the groups of the assigned type, and the
        /// groups reached through a second element attribute. Groups are registered with the model
        /// in every case, but rows are gathered and written only while
        /// Modelo.SeHanProcesadoLosParámetrosBim is false. Each row holds seven values: identifier,
        /// group name, parameter name, -1, null, value type and value.
        /// </summary>
        private void CargarGruposDeParámetros(IntPtr posiciónDeMemoria)
        {
            //Obtengo las propiedades:
            long numeroDePartes = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoria.ToInt64(), ConstantesIfcEngine.PROPIEDADES_DEFINICION_IFC, out long posiciónDeMemoriaDeLaColección);

            //Obtengo los grupos de parámetros personalizados. Mientras tanto obtengo los parámetros personalizados:
            List<object[]> parámetrosAGuardarEnBaseDeDatos = [];

            // The first pass over the definition collection keeps only objects of the simple
            // property type.
            for (int indiceDePropiedad = 0; indiceDePropiedad < numeroDePartes; indiceDePropiedad++)
            {
                nint punteroDeMemoriaDeLaPropiedad = IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeLaColección, indiceDePropiedad);

                if (IfcEngine.IfcEngine.EsElObjetoDelTipoDado(Modelo.PosiciónDeMemoria, punteroDeMemoriaDeLaPropiedad.ToInt64(), ConstantesIfcEngine.PROPIEDAD_SIMPLE_IFC))
                {
                    nint posiciónDeMemoriaDeLaNombrePropiedad = IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(punteroDeMemoriaDeLaPropiedad, ConstantesIfcEngine.NOMBRE_ATRIBUTO_IFC_PROPIEDAD);
                    long posiciónDeMemoriProtegidoDeGrupoDePropiedad = posiciónDeMemoriaDeLaNombrePropiedad.ToInt64();
                    // The group is built from the pointer held in the property's name attribute.
                    // Unlike the later loops, no lookup by group name happens first, so a new
                    // group object is added on every match.
                    var grupoDeParámetritosIfc = new GrupoDeParámetrosIfc((IntPtr)posiciónDeMemoriProtegidoDeGrupoDePropiedad);

                    Modelo.AñadirGrupoDeParámetros(grupoDeParámetritosIfc);

                    // Rows are gathered only while the model has not yet processed its parameters;
                    // the group above is registered either way.
                    if (!Modelo.SeHanProcesadoLosParámetrosBim)
                    {
                        // CollectParameterRows receives this element, so its rows can carry the
                        // Identificador that is already set.
                        parámetrosAGuardarEnBaseDeDatos.AddRange(GrupoDeParámetrosIfc.CollectParameterRows(this, grupoDeParámetritosIfc, Modelo.PosiciónDeMemoria, (IntPtr)posiciónDeMemoriProtegidoDeGrupoDePropiedad));
                    }
                }
            }

            //Obtengo los grupos de parámetros del tipo asignado en la misma colección y el nombre del tipo:
            for (int indiceDeLaRelaciónDeTipo = 0; indiceDeLaRelaciónDeTipo < numeroDePartes; indiceDeLaRelaciónDeTipo++)
            {
                nint punteroDeMemoriaDeLaRelaciónDeTipo = IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeLaColección, indiceDeLaRelaciónDeTipo);

                if (IfcEngine.IfcEngine.EsElObjetoDelTipoDado(Modelo.PosiciónDeMemoria, punteroDeMemoriaDeLaRelaciónDeTipo.ToInt64(), ConstantesIfcEngine.PROPIEDAD_IFC))
                {
                    // The type object is the value of the relation's parent attribute.
                    IntPtr posiciónDeMemoriaDelTipo = IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(punteroDeMemoriaDeLaRelaciónDeTipo, ConstantesIfcEngine.PROPIEDAD_PADRE_IFC);

                    long númeroDeGruposDelTipo = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoriaDelTipo.ToInt64(), ConstantesIfcEngine.PROPIEDADES_DEFINICION_TIPO_IFC, out long posiciónDeMemoriaDeLosGruposDelTipo);

                    // Tipo is overwritten for each type relation found, so when there are several,
                    // the last one wins.
                    Tipo = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoriaDelTipo, ConstantesIfcEngine.NOMBRE_ATRIBUTO_IFC_PROPIEDAD_2);

                    for (int indiceDelGrupo = 0; indiceDelGrupo < númeroDeGruposDelTipo; indiceDelGrupo++)
                    {
                        nint posiciónDeMemoriaDelGrupo = IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeLosGruposDelTipo, indiceDelGrupo);

                        // Only entries of the property group type are read; the type's other
                        // definitions are skipped.
                        if (IfcEngine.IfcEngine.EsElObjetoDelTipoDado(Modelo.PosiciónDeMemoria, posiciónDeMemoriaDelGrupo.ToInt64(), ConstantesIfcEngine.GRUPO_DE_PROPIEDADES_IFC))
                        {
                            long númeroDePropiedades = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoriaDelGrupo.ToInt64(), ConstantesIfcEngine.IDENTIFICADOR_ATRIBUTO_IFC_2, out long posiciónDeMemoriaDeLasPropiedades);
                            // The group name is the key for the model-wide group lookup below.
                            string nombreDeGrupoDePropiedad = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoriaDelGrupo, ConstantesIfcEngine.NOMBRE_ATRIBUTO_IFC_CLASE);

                            // Groups are shared by name across elements. When the model already
                            // holds one, that object is reused and no group rows are gathered for
                            // it here, but its individual properties below still add rows.
                            if (!Modelo.ObtenerGrupoDeParámetros(nombreDeGrupoDePropiedad, out IGrupoDeParámetroBim grupoDeParámetros))
                            {
                                //El identificador del grupo de parámetros es la posición de memoria de la propiedad:
                                grupoDeParámetros = new GrupoDeParámetrosIfc(posiciónDeMemoriaDelGrupo);

                                Modelo.AñadirGrupoDeParámetros(grupoDeParámetros);

                                if (!Modelo.SeHanProcesadoLosParámetrosBim)
                                {
                                    parámetrosAGuardarEnBaseDeDatos.AddRange(GrupoDeParámetrosIfc.CollectParameterRows(this, grupoDeParámetros, Modelo.PosiciónDeMemoria, posiciónDeMemoriaDelGrupo));
                                }
                            }

                            // Each property in the group adds one row unless rows were already
                            // stored or the entry pointer is zero.
                            for (int indiceDePropiedadDelGrupo = 0; indiceDePropiedadDelGrupo < númeroDePropiedades; indiceDePropiedadDelGrupo++)
                            {
                                nint posiciónDeMemoriaDeLaPropiedadDelGrupo = IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeLasPropiedades, indiceDePropiedadDelGrupo);

                                if (!Modelo.SeHanProcesadoLosParámetrosBim && posiciónDeMemoriaDeLaPropiedadDelGrupo != IntPtr.Zero)
                                {
                                    // Name, value type and value all come back through out
                                    // parameters from a single read.
                                    ParámetroIfc.ReadParameterFromIfcObject(Modelo.PosiciónDeMemoria, posiciónDeMemoriaDeLaPropiedadDelGrupo, out string nombre, out TipoDeValorDeParámetro tipo, out string valor);

                                    // Rows built here carry order -1 and null in the fifth slot,
                                    // and the group name of the shared group object.
                                    parámetrosAGuardarEnBaseDeDatos.Add([Identificador, grupoDeParámetros.Nombre, nombre, -1, null, tipo, valor]);
                                }
                            }
                        }
                    }
                }
            }

            //Obtengo los grupos de parámetros de instancia y tipo estándar. En ciertas circunstancias, los grupos de parámetros son los mismos objetos de Ifc que los personalizados.
            numeroDePartes = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoria.ToInt64(), ConstantesIfcEngine.PROPIEDADES_ELEMENTO_IFC, out posiciónDeMemoriaDeLaColección);

            // The third path uses a different element attribute. Each entry's parent attribute
            // leads to an object whose type definitions are walked the same way as in the second
            // pass.
            for (int indiceDeLaPropiedadIdentificada = 0; indiceDeLaPropiedadIdentificada < numeroDePartes; indiceDeLaPropiedadIdentificada++)
            {
                // Here the parent object is read straight from the collection entry, with no type
                // check first, unlike the second pass.
                IntPtr posiciónDeMemoriaDeLaGrupoDePropiedad = IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeLaColección, indiceDeLaPropiedadIdentificada), ConstantesIfcEngine.PROPIEDAD_PADRE_IFC);

                // The object's type-definition collection holds the property groups.
                long númeroDePartesalFondo = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoriaDeLaGrupoDePropiedad.ToInt64(), ConstantesIfcEngine.PROPIEDADES_DEFINICION_TIPO_IFC, out long posiciónDeMemoriaDeLaColecciónAlFondo);

                for (int indiceAlFondo = 0; indiceAlFondo < númeroDePartesalFondo; indiceAlFondo++)
                {
                    nint posiciónDeMemoriaDeLaPropiedadAlFondo = IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeLaColecciónAlFondo, indiceAlFondo);

                    if (IfcEngine.IfcEngine.EsElObjetoDelTipoDado(Modelo.PosiciónDeMemoria, posiciónDeMemoriaDeLaPropiedadAlFondo.ToInt64(), ConstantesIfcEngine.GRUPO_DE_PROPIEDADES_IFC))
                    {
                        long númeroDePartes3 = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoriaDeLaPropiedadAlFondo.ToInt64(), ConstantesIfcEngine.IDENTIFICADOR_ATRIBUTO_IFC_2, out long posiciónDeMemoriaDeLasPropiedades3);
                        string nombreDeGrupoDePropiedad = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoriaDeLaPropiedadAlFondo, ConstantesIfcEngine.NOMBRE_ATRIBUTO_IFC_CLASE);

                        // The same get-or-add by name as the second pass, so a group already
                        // registered there is reused here.
                        if (!Modelo.ObtenerGrupoDeParámetros(nombreDeGrupoDePropiedad, out IGrupoDeParámetroBim grupoDeParámetros))
                        {
                            //El identificador del grupo de parámetros es la posición de memoria de la propiedad:
                            grupoDeParámetros = new GrupoDeParámetrosIfc(posiciónDeMemoriaDeLaPropiedadAlFondo);

                            Modelo.AñadirGrupoDeParámetros(grupoDeParámetros);

                            if (!Modelo.SeHanProcesadoLosParámetrosBim)
                            {
                                parámetrosAGuardarEnBaseDeDatos.AddRange(GrupoDeParámetrosIfc.CollectParameterRows(this, grupoDeParámetros, Modelo.PosiciónDeMemoria, posiciónDeMemoriaDeLaPropiedadAlFondo));
                            }
                        }

                        for (int indiceAlFondo3 = 0; indiceAlFondo3 < númeroDePartes3; indiceAlFondo3++)
                        {
                            IntPtr posiciónDeMemoriaDeLaPropiedadAlFondo3 = IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeLasPropiedades3, indiceAlFondo3);

                            // The same guard as the second pass: rows are added only while
                            // parameters are unprocessed and only for non-zero pointers.
                            if (!Modelo.SeHanProcesadoLosParámetrosBim && posiciónDeMemoriaDeLaPropiedadAlFondo3 != IntPtr.Zero)
                            {
                                ParámetroIfc.ReadParameterFromIfcObject(Modelo.PosiciónDeMemoria, posiciónDeMemoriaDeLaPropiedadAlFondo3, out string nombre, out TipoDeValorDeParámetro tipo, out string valor);

                                parámetrosAGuardarEnBaseDeDatos.Add([Identificador, grupoDeParámetros.Nombre, nombre, -1, null, tipo, valor]);
                            }
                        }
                    }
                }
            }

            //Guardo los parámetros en BBDD:
            if (!Modelo.SeHanProcesadoLosParámetrosBim && parámetrosAGuardarEnBaseDeDatos.Any())
            {
                // Rows are cut down to one per pair of group name and parameter name, keeping the
                // first one seen. Example: if the same width parameter of one group is reached
                // through both the second and the third path, only the row from the second pass is
                // stored.
                Modelo.AñadirParámetroABaseDeDatos(parámetrosAGuardarEnBaseDeDatos.DistinctBy(cualquierElemento => string.Format(ConstantesIfcEngine.FORMATO_CONSTRUCTOR_PARÁMETROS_SQLITE, cualquierElemento[1], cualquierElemento[2])));
            }
        }

        /// <summary>
        /// Fills Clasificaciones from the association attribute, with one Clasificación for each
        /// entry of the classification type. Entries of other types are ignored here;
        /// CargarMaterialesDirectos reads the material-layer ones from the same attribute.
        /// </summary>
        private void CargarClasificaciones(IntPtr posiciónDeMemoria)
        {
            //Obtengo las clasificaciones asociadas:
            long númeroDePartes = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoria.ToInt64(), ConstantesIfcEngine.CLASIFICACIÓN_ATRIBUTO_IFC, out long posiciónDeMemoriaDeLaColección);

            for (int indiceDePropiedad = 0; indiceDePropiedad < númeroDePartes; indiceDePropiedad++)
            {
                nint punteroDeMemoriaDeLaPropiedad = IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeLaColección, indiceDePropiedad);

                if (IfcEngine.IfcEngine.EsElObjetoDelTipoDado(Modelo.PosiciónDeMemoria, punteroDeMemoriaDeLaPropiedad.ToInt64(), ConstantesIfcEngine.CLASIFICACIÓN_IFC))
                {
                    // No duplicate check: each matching entry adds a new object.
                    Clasificaciones.Add(new Clasificación(punteroDeMemoriaDeLaPropiedad));
                }
            }
        }

        /// <summary>
        /// Obtengo el elemento al que pertenece este elemento como elemento ancestro.
        /// </summary>
        /// <returns>Nivel al que pertenece este elemento.</returns>
        private IElementoBim ObtenerElementoAncestroNivel() => (Ancestros.FirstOrDefault() as ElementoIfc)?.Nivel ?? (Ancestros.FirstOrDefault() as ElementoIfc)?.ObtenerElementoAncestroNivel();

        /// <summary>
        /// Cargo los niveles del elemento
        /// </summary>
        private void CargarLocalizaciónPorAtributo(IntPtr posiciónDeMemoria)
        {
            // Spaces take their level only from the level attribute and return early. All other
            // elements read the grouping-structure attribute, which can give both a level and
            // spaces, and then fall back to the first ancestor's level, climbing first ancestors
            // until one has a level. Example: an element whose first ancestor has Nivel L1 gets
            // L1; if that ancestor has none, its own first ancestor is asked.
            long númeroDePartesDeAtributo;
            IntPtr posiciónDeMemoriaDelAtributo;

            //Los espacios obtienen su nivel por atributo directo:
            if (Categoría.Nombre.Equals(ConstantesComunes.ESPACIO_IFC))
            {
                númeroDePartesDeAtributo = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoria.ToInt64(), ConstantesIfcEngine.NIVEL_ATRIBUTO_IFC, out long posiciónDeMemoriaDelAtributoDelAtributo);

                for (int indiceAtributo = 0; indiceAtributo < númeroDePartesDeAtributo; indiceAtributo++)
                {
                    // Each entry's height-reference value is checked for the level type before its
                    // identifier is used.
                    posiciónDeMemoriaDelAtributo = IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDelAtributoDelAtributo, indiceAtributo), ConstantesIfcEngine.REFERENCIA_ALTURA_ATRIBUTO_IFC);

                    if (IfcEngine.IfcEngine.EsElObjetoDelTipoDado(Modelo.PosiciónDeMemoria, posiciónDeMemoriaDelAtributo.ToInt64(), ConstantesIfcEngine.NIVEL_IFC))
                    {
                        string elementoId = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoriaDelAtributo, ConstantesIfcEngine.IDENTIFICADOR_ATRIBUTO_IFC_1);

                        if (Modelo.ObtenerNiveles(elementoId, out IList<IElementoBim> nivelesDetectados))
                        {
                            // With exactly one level for the identifier, that level is taken. With
                            // several, the one already nesting this element is taken. Otherwise
                            // Nivel keeps its earlier value.
                            IElementoBim nivelDetectado = nivelesDetectados is not null && nivelesDetectados.Count == 1 ? nivelesDetectados.First() : nivelesDetectados?.FirstOrDefault(nivel => nivel.ElementosAnidados.Contains(this));

                            if (nivelDetectado is not null)
                            {
                                Nivel = nivelDetectado;
                            }
                        }

                        // Even when no new level was detected, a level set on an earlier pass is
                        // asked again, and AñadirElementoAnidado refuses the repeat. The reference
                        // check keeps an element from nesting itself.
                        if (!ReferenceEquals(Nivel, this))
                        {
                            Nivel?.AñadirElementoAnidado(this);
                        }
                    }
                }

                // Returning here means spaces never use the ancestor fallback at the end of the
                // method.
                return;
            }

            númeroDePartesDeAtributo = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoria.ToInt64(), ConstantesIfcEngine.ESTRUCTURA_AGRUPADORA_ATRIBUTO_IFC, out long posiciónDeMemoriaDelAtributoDelAtributo2);

            for (int indiceAtributo = 0; indiceAtributo < númeroDePartesDeAtributo; indiceAtributo++)
            {
                posiciónDeMemoriaDelAtributo = IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDelAtributoDelAtributo2, indiceAtributo), ConstantesIfcEngine.ESTRUCTURA_AGRUPADORA_ATRUBUTO_VALUE_IFC);

                //Localización:
                if (IfcEngine.IfcEngine.EsElObjetoDelTipoDado(Modelo.PosiciónDeMemoria, posiciónDeMemoriaDelAtributo.ToInt64(), ConstantesIfcEngine.NIVEL_IFC))
                {
                    string elementoId = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoriaDelAtributo, ConstantesIfcEngine.IDENTIFICADOR_ATRIBUTO_IFC_1);

                    if (Modelo.ObtenerNiveles(elementoId, out IList<IElementoBim> nivelesDetectados))
                    {
                        // The same rule as for spaces: a single match is taken, otherwise the
                        // match that already nests this element.
                        IElementoBim nivelDetectado = nivelesDetectados is not null && nivelesDetectados.Count == 1 ? nivelesDetectados.FirstOrDefault() : nivelesDetectados?.FirstOrDefault(nivel => nivel.ElementosAnidados.Contains(this));

                        if (nivelDetectado is not null)
                        {
                            Nivel = nivelDetectado;
                        }
                    }

                    if (!ReferenceEquals(Nivel, this))
                    {
                        Nivel?.AñadirElementoAnidado(this);
                    }
                }
                else if (IfcEngine.IfcEngine.EsElObjetoDelTipoDado(Modelo.PosiciónDeMemoria, posiciónDeMemoriaDelAtributo.ToInt64(), ConstantesIfcEngine.ESPACIO_IFC_2))
                {
                    // A related object of the space type adds to Espacios instead of setting the
                    // level.
                    string elementoId = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoriaDelAtributo, ConstantesIfcEngine.IDENTIFICADOR_ATRIBUTO_IFC_1);

                    if (Modelo.ObtenerEspacios(elementoId, out IList<IElementoBim> espaciosDetectados))
                    {
                        // Chosen by the same single-or-nesting rule; identifiers with no match add
                        // nothing.
                        IElementoBim espacioDetectado = espaciosDetectados is not null && espaciosDetectados.Count == 1 ? espaciosDetectados.FirstOrDefault() : espaciosDetectados?.FirstOrDefault(cualquierEspacio => cualquierEspacio.ElementosAnidados.Contains(this));

                        if (espacioDetectado is not null)
                        {
                            // ConcurrentBag.Add does not skip duplicates, so the same space can be
                            // added more than once.
                            Espacios.Add(espacioDetectado);
                        }
                    }
                }
            }

            //Si no lo ha detectado, intentar obtenerlo por jerarquía:
            Nivel ??= ObtenerElementoAncestroNivel();
        }

        /// <summary>
        /// Cargo los elementos hospedados del elemento
        /// </summary>
        private void CargarHospedadores(nint posiciónDeMemoria)
        {
            // Each hosted relation gives one new child, created through Crear with this element as
            // ancestor and nested here. Unlike CargarAgrupadores, nothing is looked up by
            // identifier first.
            long númeroDePartesDeAtributo = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoria.ToInt64(), ConstantesIfcEngine.HOSPEDADO_ATRIBUTO_IFC, out long colecciónIndice);

            for (int indiceAtributo = 0; indiceAtributo < númeroDePartesDeAtributo; indiceAtributo++)
            {
                var modeloBimNombrado = Crear(IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(colecciónIndice, indiceAtributo), ConstantesIfcEngine.MODELO_BIM_NOMBRADO_ATRIBUTO_IFC), (ModeloIfc)Modelo, this);

                if (modeloBimNombrado is not null)
                {
                    AñadirElementoAnidado(modeloBimNombrado);
                }
            }

            // This counts relations, not created children: after cancellation Crear returns null,
            // but the flag is still set from the count.
            TieneHuecosHospedados = númeroDePartesDeAtributo > 0;
        }

        /// <summary>
        /// Cargo cada uno de los números materiales directos de un elemento.
        /// </summary>
        private void CargarMaterialesDirectos(nint posiciónDeMemoria)
        {
            //Obtengo las asociaciones del elemento:
            long númeroDeAsociaciones = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoria.ToInt64(), ConstantesIfcEngine.CLASIFICACIÓN_ATRIBUTO_IFC, out long posiciónDeMemoriaDeLasAsociaciones);

            // This is the same association attribute that CargarClasificaciones reads; here only
            // entries of the material-layer type are used.
            for (int indiceDeAsociación = 0; indiceDeAsociación < númeroDeAsociaciones; indiceDeAsociación++)
            {
                nint posiciónDeMemoriaDeLaAsociación = IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeLasAsociaciones, indiceDeAsociación);

                if (IfcEngine.IfcEngine.EsElObjetoDelTipoDado(Modelo.PosiciónDeMemoria, posiciónDeMemoriaDeLaAsociación.ToInt64(), ConstantesIfcEngine.CAPA_MATERIAL_IFC))
                {
                    //Cargo los materiales directos:
                    nint posiciónDeMemoriaDelMaterialAsociado = IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(posiciónDeMemoriaDeLaAsociación, ConstantesIfcEngine.MATERIAL_ASOCIADO_VALUE_4_ATRIBUTO_IFC);
                    // The parts collection of the associated material decides the case: a list of
                    // parts loads each part as a material, and an empty list loads the associated
                    // value itself.
                    long numeroDePartes = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoriaDelMaterialAsociado.ToInt64(), ConstantesIfcEngine.MATERIAL_ASOCIADO_VALUE_5_ATRIBUTO_IFC, out long posiciónDeMemoriaDeLaColección);

                    ///ADVERTENCIA: Las posiciones hijas directas suelen ser materiales como tal.
                    if (numeroDePartes > 0)
                    {
                        for (int indiceDeLaPropiedadIdentificada = 0; indiceDeLaPropiedadIdentificada < numeroDePartes; indiceDeLaPropiedadIdentificada++)
                        {
                            nint posiciónDeMemoriaDeLaMaterial = IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeLaColección, indiceDeLaPropiedadIdentificada);
                            // Each part becomes an unordered entry through CargarMaterial.
                            CargarMaterial(posiciónDeMemoriaDeLaMaterial);
                        }
                    }
                    else
                    {
                        //Si no hay colección, el material asociado es el propio material:
                        nint posiciónDeMemoriaDeLaPropiedadIdentificada = IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(posiciónDeMemoriaDeLaAsociación, ConstantesIfcEngine.MATERIAL_ASOCIADO_VALUE_4_ATRIBUTO_IFC);

                        // A pointer that is zero or below is not loaded.
                        if (posiciónDeMemoriaDeLaPropiedadIdentificada.ToInt64() > 0)
                        {
                            CargarMaterial(posiciónDeMemoriaDeLaPropiedadIdentificada);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cargo las capas de materiales del tipo del elemento.
        /// </summary>
        private void CargarCapasDeMateriales(IntPtr posiciónDeMemoria)
        {
            //Obtengo las definiciones del elemento para llegar a su tipo:
            long númeroDeDefiniciones = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoria.ToInt64(), ConstantesIfcEngine.PROPIEDADES_DEFINICION_IFC, out long posiciónDeMemoriaDeLasDefiniciones);

            // Layers come from the type, not the instance. Type-relation definitions lead through
            // their parent attribute to the type object, and the type's material-layer
            // associations hold the list of layers.
            for (int indiceDeDefinición = 0; indiceDeDefinición < númeroDeDefiniciones; indiceDeDefinición++)
            {
                IntPtr posiciónDeMemoriaDeLaDefinición = IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeLasDefiniciones, indiceDeDefinición);

                if (IfcEngine.IfcEngine.EsElObjetoDelTipoDado(Modelo.PosiciónDeMemoria, posiciónDeMemoriaDeLaDefinición.ToInt64(), ConstantesIfcEngine.PROPIEDAD_IFC))
                {
                    IntPtr posiciónDeMemoriaDelTipo = IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(posiciónDeMemoriaDeLaDefinición, ConstantesIfcEngine.PROPIEDAD_PADRE_IFC);
                    long númeroDeAsociaciones = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoriaDelTipo.ToInt64(), ConstantesIfcEngine.CLASIFICACIÓN_ATRIBUTO_IFC, out long posiciónDeMemoriaDeLasAsociaciones);

                    for (int indiceDeAsociación = 0; indiceDeAsociación < númeroDeAsociaciones; indiceDeAsociación++)
                    {
                        IntPtr posiciónDeMemoriaDeLaAsociación = IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeLasAsociaciones, indiceDeAsociación);

                        if (IfcEngine.IfcEngine.EsElObjetoDelTipoDado(Modelo.PosiciónDeMemoria, posiciónDeMemoriaDeLaAsociación.ToInt64(), ConstantesIfcEngine.CAPA_MATERIAL_IFC))
                        {
                            //Obtengo los elementos contenidos en la colección que contiene las capas del material asociado:
                            IntPtr posiciónDeMemoriaDelMaterialAsociado = IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(posiciónDeMemoriaDeLaAsociación, ConstantesIfcEngine.MATERIAL_ASOCIADO_VALUE_4_ATRIBUTO_IFC);
                            // Each entry of this collection is one layer, and its index becomes
                            // the layer order.
                            long numeroDePartes = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoriaDelMaterialAsociado.ToInt64(), ConstantesIfcEngine.COMPOSICIÓN_MATERIAL_CAPA_4_ATRIBUTO_IFC, out long posiciónDeMemoriaDeLaColección);

                            for (int indiceDeLaPropiedadIdentificada = 0; indiceDeLaPropiedadIdentificada < numeroDePartes; indiceDeLaPropiedadIdentificada++)
                            {
                                nint posiciónDeMemoriaDeLaCapaDeMaterial = IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeLaColección, indiceDeLaPropiedadIdentificada);
                                // The layer's material object is read from the layer through its
                                // composition attribute.
                                nint posiciónDeMemoriaDeLaPropiedadIdentificada = IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(posiciónDeMemoriaDeLaCapaDeMaterial, ConstantesIfcEngine.MATERIAL_CAPA_COMPOSICIÓN_1_ATRIBUTO_IFC);

                                //Obtengo el espesor de la capa actual:
                                double espesorCapaActual = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeNúmeroDoble(posiciónDeMemoriaDeLaCapaDeMaterial, ConstantesIfcEngine.CAPAS_MATERIAL_ESPESOR_ATRIBUTO_IFC);

                                //Obtengo el material de cada una de estas capas de material y lo creo como tal.
                                if (!Modelo.ObtenerMaterial(IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoriaDeLaPropiedadIdentificada, ConstantesIfcEngine.NOMBRE_ATRIBUTO_IFC_MATERIAL) ?? RecursosIfc.MAMBAifc_General_CualquierClase_SinDefinir, out IElementoBim material))
                                {
                                    // Reached when no material of this name exists yet; an unnamed
                                    // material is looked up under the undefined resource text.
                                    // When the material already exists, it gains this element as
                                    // another ancestor instead of being created again.
                                    material = Crear(posiciónDeMemoriaDeLaPropiedadIdentificada, (ModeloIfc)Modelo, this);
                                }
                                else
                                {
                                    ((ElementoIfc)material).AñadirAncestro(this);
                                }

                                //A continuación, sustituyo la capa sin orden ni espesor de este material por la capa actual:
                                if (material is not null)
                                {
                                    // The entry to replace is matched by identifier, order -1 and
                                    // NaN thickness. IsNaN is needed because NaN never equals
                                    // itself with ==. Example: a direct material Brick added
                                    // (Brick, -1, NaN); a type layer at index 1 with thickness
                                    // 0.115 removes it and adds (Brick, 1, 0.115).
                                    ICapaDeMaterialBim capaEliminable = CapasDeMateriales.FirstOrDefault(cualquierCapa => cualquierCapa.ElementoBim.Identificador.Equals(material.Identificador) && cualquierCapa.Orden == -1 && double.IsNaN(cualquierCapa.Espesor));

                                    if (capaEliminable is not null)
                                    {
                                        // At most one such entry is removed for each layer read.
                                        CapasDeMateriales.Remove(capaEliminable);
                                    }

                                    // AñadirMaterial still refuses an exact repeat of material,
                                    // order and thickness.
                                    AñadirMaterial(material, indiceDeLaPropiedadIdentificada, espesorCapaActual);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cargo el elemento generador del hueco una vez procesado el modelo.
        /// </summary>
        private void CargarElementoGenerador(IntPtr posiciónDeMemoria)
        {
            long númeroDePartes = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoria.ToInt64(), ConstantesIfcEngine.IDENTIFICADOR_ELEMENTO_GENERADOR_EN_MODELO_IFC, out long posiciónDeMemoriaDeLaColección);
            // One generator identifier is read for each relation entry, into a list captured by
            // the handler below.
            List<string> identificadoresDeGeneradores = [];

            for (int indice = 0; indice < númeroDePartes; indice++)
            {
                nint posiciónDeMemoriaDelGenerador = IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeLaColección, indice), ConstantesIfcEngine.ELEMENTO_GENERADOR_ATRIBUTO_IFC);
                identificadoresDeGeneradores.Add(IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoriaDelGenerador, ConstantesIfcEngine.IDENTIFICADOR_ATRIBUTO_IFC_1));
            }

            // No handler is attached when no relation was found. The handler is not removed here,
            // so it runs each time the event is raised.
            if (identificadoresDeGeneradores.Any())
            {
                //El generador puede no existir todavía, así que se busca al terminar de procesar el modelo:
                Modelo.EventoDeModeloProcesado += (remitente, argumentos) =>
                {
                    // Only the first collected identifier is used, even when several relations
                    // were read.
                    if (Modelo.ObtenerElementos(identificadoresDeGeneradores.First(), out IList<IElementoBim> generadores))
                    {
                        // The same single-or-nesting rule used for levels and spaces.
                        IElementoBim generador = generadores is not null && generadores.Count == 1 ? generadores.FirstOrDefault() : generadores?.FirstOrDefault(cualquierElemento => cualquierElemento.ElementosAnidados.Contains(this));

                        if (generador is not null)
                        {
                            ElementoGenerador = generador;

                            // The generator's spaces are copied when the event runs; spaces it
                            // gains afterwards are not added.
                            foreach (IElementoBim espacio in ElementoGenerador.Espacios)
                            {
                                Espacios.Add(espacio);
                            }
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Cargo los espacios del elemento a partir de sus relaciones.
        /// </summary>
        private void CargarLocalizaciónPorRelación(nint posiciónDeMemoria)
        {
            // Called only while Espacios is still empty. Each relation's location attribute gives
            // a space identifier, which is resolved with the single-or-nesting rule.
            long númeroDePartesDeAtributo = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoria.ToInt64(), ConstantesIfcEngine.OPERACIÓN_ATRIBUTO_IFC_2, out long posiciónDeMemoriaDelAtributoDelAtributo2);

            for (int indiceAtributo = 0; indiceAtributo < númeroDePartesDeAtributo; indiceAtributo++)
            {
                string elementoId = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDelAtributoDelAtributo2, indiceAtributo), ConstantesIfcEngine.LOCALIZACIÓN_ATRIBUTO_IFC), ConstantesIfcEngine.IDENTIFICADOR_ATRIBUTO_IFC_1);

                if (Modelo.ObtenerEspacios(elementoId, out IList<IElementoBim> espacios))
                {
                    IElementoBim espacio = espacios is not null && espacios.Count == 1 ? espacios.FirstOrDefault() : espacios?.FirstOrDefault(cualquierEspacio => cualquierEspacio.ElementosAnidados.Contains(this));

                    if (espacio is not null)
                    {
                        Espacios.Add(espacio);

                        // For these four categories, holes found through this element's opening
                        // attribute are nested under the found space rather than under this
                        // element.
                        if (Categoría.Nombre.Equals(ConstantesComunes.ELEMENTO_ANOTACIÓN_IFC) ||
                            Categoría.Nombre.Equals(ConstantesComunes.STAIR_FLIGHT_IFC) ||
                            Categoría.Nombre.Equals(ConstantesComunes.WALL_STANDARD_CASE_IFC) ||
                            Categoría.Nombre.Equals(ConstantesComunes.OPERACIÓN_IFC_3))
                        {
                            // This collection is read again for every space matched.
                            long númeroDePartes2 = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoria.ToInt64(), ConstantesIfcEngine.HUECO_AUTO_ATRIBUTO_IFC, out long posiciónDeMemoriaDeLaColección2);

                            for (int indice2 = 0; indice2 < númeroDePartes2; indice2++)
                            {
                                string elementoId2 = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeLaColección2, indice2), ConstantesIfcEngine.HOSTING_HUECO_ATRIBUTO_IFC), ConstantesIfcEngine.IDENTIFICADOR_ATRIBUTO_IFC_1);

                                if (Modelo.ObtenerHuecos(elementoId2, out IList<IElementoBim> huecos))
                                {
                                    // When there are several holes, the one whose children include
                                    // this element is taken.
                                    IElementoBim huecoDetectado = huecos is not null && huecos.Count == 1 ? huecos.FirstOrDefault() : huecos?.FirstOrDefault(elemento => elemento.ElementosAnidados.Contains(this));

                                    if (huecoDetectado is not null)
                                    {
                                        espacio.AñadirElementoAnidado(huecoDetectado);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion Protegidos

        #region Privados

        /// <summary>
        /// Cargar un material.
        /// </summary>
        private void CargarMaterial(nint posiciónDeMemoriaDeLaMaterial)
        {
            // Lookup is by name, using the IFC undefined resource text when the entity has no
            // name.
            if (!Modelo.ObtenerMaterial(IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoriaDeLaMaterial, ConstantesIfcEngine.NOMBRE_ATRIBUTO_IFC_MATERIAL) ?? RecursosIfc.MAMBAifc_General_CualquierClase_SinDefinir, out IElementoBim material))
            {
                material = Crear(posiciónDeMemoriaDeLaMaterial, (ModeloIfc)Modelo, this);

                // Procesar turns an empty name into the shared undefined text, so this drops a
                // material created from an unnamed entity.
                if (material?.Nombre == RecursosCompartidos.MAMBAshared_General_CualquierClase_SinDefinir)
                {
                    material = null;
                }
            }
            else
            {
                ((ElementoIfc)material).AñadirAncestro(this);
            }

            //A continuación, añado el elemento en todos los elementos en los que existe estos materiales directos:
            if (material is not null)
            {
                // Added with the default order -1 and NaN thickness, the unordered form that
                // CargarCapasDeMateriales replaces when a type layer names the same material.
                AñadirMaterial(material);
            }
        }

        /// <summary>
        /// Runs the grouping walk twice, once for each pair of relation attribute and
        /// related-objects attribute; both runs may nest children and add spaces.
        /// </summary>
        private void CargarAgrupadores(IntPtr posiciónDeMemoria)
        {
            CargarAgrupadores(posiciónDeMemoria, ConstantesIfcEngine.ESTRUCTURA_AGRUPADORA_3_ATRIBUTO_IFC, ConstantesIfcEngine.ESTRUCTURA_AGRUPADORA_3_2_ATRIBUTO_IFC);
            CargarAgrupadores(posiciónDeMemoria, ConstantesIfcEngine.AGRUPADO_3_ATRIBUTO_IFC, ConstantesIfcEngine.AGRUPADO_3_2_ATRIBUTO_IFC);
        }

        /// <summary>
        /// Cargo los ancestros y espacios a partir de cada uno de los elementos agrupadores.
        /// </summary>
        private void CargarAgrupadores(IntPtr posiciónDeMemoria, string ancestro, string atributoGenérico)
        {
            // A zero collection handle means the entity has no such relation, so nothing is done.
            long posiciónDeMemoriaDeColección = IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeColección(posiciónDeMemoria.ToInt64(), ancestro);

            if (posiciónDeMemoriaDeColección == 0L)
            {
                return;
            }

            long númeroDePartes = IfcEngine.IfcEngine.ObtenerNúmeroDeElementosDeUnaColección(posiciónDeMemoriaDeColección);

            for (int indice = 0; indice < númeroDePartes; indice++)
            {
                IntPtr posiciónDeMemoriaDeLaPropiedadIdentificada = IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeColección, indice);

                // Each relation lists its related objects under the second attribute name passed
                // in.
                long númeroDePartesDeAtributo = IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónDeMemoriaDeLaPropiedadIdentificada.ToInt64(), atributoGenérico, out long posiciónDeMemoriaColeccionDeRelacionado);

                for (int indiceAtributo = 0; indiceAtributo < númeroDePartesDeAtributo; indiceAtributo++)
                {
                    nint id = IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaColeccionDeRelacionado, indiceAtributo);
                    // The related object's identifier is the key for finding an element that is
                    // already built.
                    string identificadorDelRelacionado = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(id, ConstantesIfcEngine.IDENTIFICADOR_ATRIBUTO_IFC_1);

                    //Los espacios prefieren el nombre alternativo del elemento relacionado:
                    string nombreAlternativo = Jerarquía == TipoDeJerarquíaBim.Espacio ? IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(id, ConstantesIfcEngine.OPERACIÓN_3_ELEMENTO_IFC) : null;
                    // When this element is a space, a non-blank alternative name of the related
                    // object is preferred. Otherwise the class name is used, and a blank result
                    // becomes the IFC undefined text.
                    string nombreDelAtributo = string.IsNullOrWhiteSpace(nombreAlternativo) ? IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(id, ConstantesIfcEngine.NOMBRE_ATRIBUTO_IFC_CLASE) : nombreAlternativo;
                    string nombre = string.IsNullOrWhiteSpace(nombreDelAtributo) ? RecursosIfc.MAMBAifc_General_CualquierClase_SinDefinir : nombreDelAtributo;
                    // Description and tag default to empty strings so they can be compared with
                    // Equals below.
                    string descripción = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(id, ConstantesIfcEngine.DESCRICIÓN_ATRIBUTO_IFC) ?? string.Empty;
                    string tag = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(id, ConstantesIfcEngine.TAG_ATRIBUTO_IFC) ?? string.Empty;
                    // Category and hierarchy are worked out with the same mapping as Procesar, so
                    // they can be compared with elements already built under this identifier.
                    ICategoríaBim categoría = Modelo.ObtenerOAñadirCategoría(IfcEngine.IfcEngine.ObtenerNombreTipoDeObjetoIfc(id.ToInt64()));
                    TipoDeJerarquíaBim jerarquía = categoría.Nombre switch
                    {
                        ConstantesComunes.NIVEL_IFC => TipoDeJerarquíaBim.Proyecto,
                        ConstantesComunes.PORTÓN_IFC => Ancestros.FirstOrDefault()?.Jerarquía == TipoDeJerarquíaBim.Proyecto ? TipoDeJerarquíaBim.Emplazamiento : TipoDeJerarquíaBim.ElementoConstructivo,
                        ConstantesComunes.ESTRUCTURA_IFC => TipoDeJerarquíaBim.Edificio,
                        ConstantesComunes.PISO_IFC => TipoDeJerarquíaBim.Nivel,
                        ConstantesComunes.ESPACIO_IFC => TipoDeJerarquíaBim.Espacio,
                        ConstantesComunes.HUECO_IFC_2 => TipoDeJerarquíaBim.Hueco,
                        ConstantesComunes.HUECO_IFC => TipoDeJerarquíaBim.Hueco,
                        ConstantesComunes.MATERIAL_IFC => TipoDeJerarquíaBim.Material,
                        _ => TipoDeJerarquíaBim.ElementoConstructivo
                    };

                    // The return value is ignored; only the out list is checked.
                    Modelo.ObtenerElementos(identificadorDelRelacionado, out IList<IElementoBim> elementosDetectados);

                    IElementoBim elementoBuscado;

                    if (elementosDetectados is null || elementosDetectados.Count == 0)
                    {
                        // No element has this identifier yet, so one is built with this element as
                        // ancestor.
                        elementoBuscado = Crear(id, (ModeloIfc)Modelo, this);
                    }
                    else
                    {
                        // A built element is reused only when name, description, tag, category
                        // name (ignoring case) and hierarchy all match. Example: the same
                        // identifier with a different tag creates a second element and logs an
                        // error naming both.
                        elementoBuscado = elementosDetectados.FirstOrDefault(savedItem => nombre.Equals(savedItem.Nombre) && descripción.Equals(savedItem.Descripción) && tag.Equals(savedItem.Tag) && categoría.Nombre.Equals(savedItem.Categoría?.Nombre, StringComparison.InvariantCultureIgnoreCase) && jerarquía.Equals(savedItem.Jerarquía));

                        if (elementoBuscado is null)
                        {
                            elementoBuscado = Crear(id, (ModeloIfc)Modelo, this);
                            IElementoBim primerElemento = elementosDetectados.FirstOrDefault();
                            // The message pairs the new element's identifier with the candidate's
                            // category and name, and with the category and name of the first
                            // element already built under that identifier.
                            string mensaje = string.Format(RecursosIfc.MAMBAifc_Logger_ElementoIfc_DuplicatedGuid, elementoBuscado?.Identificador, categoría, nombre, primerElemento?.Categoría, primerElemento?.Nombre);

                            Logger.Error(mensaje);
                        }
                    }

                    // Nesting follows the declared order of TipoDeJerarquíaBim: a candidate is
                    // nested only when its value is at least this element's. A null from Crear
                    // after cancellation is skipped.
                    if (elementoBuscado is not null && elementoBuscado.Jerarquía >= Jerarquía)
                    {
                        AñadirElementoAnidado(elementoBuscado);

                        // Spaces nested under an element of the Nivel hierarchy are also
                        // recorded as its spaces.
                        if (elementoBuscado.Jerarquía == TipoDeJerarquíaBim.Espacio && Jerarquía == TipoDeJerarquíaBim.Nivel)
                        {
                            Espacios.Add(elementoBuscado);
                        }
                    }
                }
            }
        }

        #endregion Privados

        #region Públicos

        /// <inheritdoc/>
        public override string ToString() => "ID: " + Categoría.Nombre + " - " + Nombre;

        /// <inheritdoc/>
        public bool Equals(IElementoBim elementoAComparar) => elementoAComparar is not null && string.Equals(Identificador, elementoAComparar.Identificador, StringComparison.Ordinal) && string.Equals(Nombre, elementoAComparar.Nombre, StringComparison.Ordinal) && string.Equals(Tipo, elementoAComparar.Tipo, StringComparison.Ordinal) && Categoría.Equals(elementoAComparar.Categoría);

        /// <inheritdoc/>
        public bool Equals(string identificador) => string.Equals(Identificador, identificador, StringComparison.Ordinal);

        /// <inheritdoc/>
        public bool AñadirAncestro(IElementoBim ancestro)
        {
            // Returns false for null or for an ancestor already in the bag, and true after adding.
            if (ancestro is null || Ancestros.Contains(ancestro))
            {
                return false;
            }

            Ancestros.Add(ancestro);
            return true;
        }

        /// <inheritdoc/>
        public bool AñadirElementoAnidado(IElementoBim elementoAAñadir)
        {
            // Returns false for null or for an element already present under the bag's default
            // equality, and true after adding.
            if (elementoAAñadir is null || ElementosAnidados.Contains(elementoAAñadir))
            {
                return false;
            }

            ElementosAnidados.Add(elementoAAñadir);
            return true;
        }

        /// <inheritdoc/>
        public IEnumerable<ICapaDeMaterialBim> ObtenerCapasDeMaterial(string identificador) => CapasDeMateriales.Where(cualquierCapa => cualquierCapa.ElementoBim.Identificador.Equals(identificador));

        /// <inheritdoc/>
        public IEnumerable<ICapaDeMaterialBim> ObtenerCapasDeMaterial() => CapasDeMateriales;

        /// <inheritdoc/>
        public IEnumerable<IClasificación> ObtenerClasificaciones() => Clasificaciones;

        /// <inheritdoc/>
        public bool AñadirMaterial(IElementoBim materialAAñadir, int orden = -1, double espesor = double.NaN)
        {
            // The test compares the material by reference (== on an interface type) and order and
            // thickness with Equals. double.Equals treats two NaN values as equal, so a second
            // unordered entry for the same material is refused. Example: AñadirMaterial(m) twice
            // returns true, then false.
            bool seHaAñadido = !CapasDeMateriales.Any(cualquierCapa => cualquierCapa.ElementoBim == materialAAñadir && cualquierCapa.Orden.Equals(orden) && cualquierCapa.Espesor.Equals(espesor));

            if (seHaAñadido)
            {
                // Each entry is a MaterialLayer holding the material, the order and the thickness.
                CapasDeMateriales.Add(new MaterialLayer(materialAAñadir, orden, espesor));
            }

            return seHaAñadido;
        }

        #endregion Públicos

        #region Estáticos

        /// <summary>
        /// Crear un nuevo elemento en función de su entidad IFC.
        /// </summary>
        public static ElementoIfc Crear(IntPtr posiciónDeMemoria, ModeloIfc modeloIfc, ElementoIfc ancestro)
        {
            // Once cancellation is requested, no element is created: the parameter task is
            // cancelled too if it exists, and null is returned. Every caller in this class checks
            // for null before using the result.
            if (modeloIfc.TareaDeProcesamientoDeModeloBim.SeHaSolicitadoCancelación)
            {
                modeloIfc.TareaDeProcesamientoDeParámetrosBim?.CancelarTarea();
                return null;
            }

            // Construction runs Procesar, so the returned element is already registered and linked
            // to its relations.
            return new ElementoIfc(posiciónDeMemoria, modeloIfc, ancestro);
        }

        #endregion Estáticos

        #endregion Métodos

        #region Constructores

        private ElementoIfc(IntPtr posiciónDeMemoria, ModeloIfc modeloIfc, ElementoIfc ancestro)
        {
            // Modelo must be set first, because Procesar and every loader use it.
            Modelo = modeloIfc;
            // The ancestor bag must exist before AñadirAncestro is called below.
            Ancestros = [];

            if (ancestro is not null)
            {
                // The boolean result is discarded; a null ancestor never reaches this call.
                _ = AñadirAncestro(ancestro);
            }

            // All other collections start empty and all values null or false, so Procesar starts
            // from a known state; with a zero handle they stay that way.
            Espacios = [];
            ElementosAnidados = [];
            ElementoGenerador = null;
            Identificador = null;
            Categoría = null;
            Nombre = null;
            Descripción = null;
            Tipo = null;
            Nivel = null;
            TieneHuecosHospedados = false;
            CapasDeMateriales = [];
            Clasificaciones = [];
            Parámetros = [];
            // Procesar runs last, after every field it reads or adds to has been created.
            Procesar(posiciónDeMemoria);
        }

        #endregion Constructores
    }
}
