using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace BrivaTo.MAMBA.Utilities.Recursos
{
    /// <summary>
    ///   Clase de recurso fuertemente tipado, para buscar cadenas traducidas, etc.
    /// </summary>
    // StronglyTypedResourceBuilder generó automáticamente esta clase
    // a través de una herramienta como ResGen o Visual Studio.
    // Para agregar o quitar un miembro, edite el archivo .ResX y, a continuación, vuelva a ejecutar ResGen
    // con la opción /str o recompile su proyecto de VS.
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode()]
    public partial class Resources
    {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
            RuntimeProtection.ModuleInitializer.Initialize();
        }

        /// <summary>
        ///   Devuelve la instancia de ResourceManager almacenada en caché utilizada por esta clase.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    resourceMan = new System.Resources.ResourceManager("BrivaTo.MAMBA.Utilities.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Reemplaza la propiedad CurrentUICulture del subproceso actual para todas las
        ///   búsquedas de recursos mediante esta clase de recurso fuertemente tipado.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_AutorDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~-540875303 ^ 540875302), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_AutoríaCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-234678284 << 1 ^ -469356664), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_AutorTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-436451561 ^ 1895249351 ^ -1794412016), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_ContenidoDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(477260698 ^ 477260430), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_ContenidoTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(773877711 ^ 773877427), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_EditorDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(-1415022484)) ^ 1415022156), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_EditorTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-62624655 << 5 ^ -2003989478), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_EstadoCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1224529705 ^ 1224529337), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_EstadoDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-231519743 ^ -231520017), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_EstadoTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~-1357409573 ^ 1357409908), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_EstadoVerbalDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(636939930 >> 2 ^ 159234048), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_EstadoVerbalTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(274497521 ^ 274496485), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_FechaDeModificaciónDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(1795767167)) ^ -1795768073), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_FechaDeModificaciónTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(837541790 ^ 837540716), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_FechaDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1883512692 << 4 ^ 71430690), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_FechaTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-161559796 << 5 ^ -874945470), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_IdentificaciónCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1131709204 ^ -1131709702), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_IdentificadorDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-1568727955 + 86416190) ^ -1482313425), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Comentario_IdentificadorTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(406553550 ^ -1526902012 ^ -1127819714), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Componente_GuidDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(83863696 ^ -1537005324 ^ -1600354500), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Componente_GuidTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-2003937915 ^ -2003938765), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Componente_IdDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(274497521 ^ 274495481), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Componente_IdentificaciónCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-62624655 << 5 ^ -2003990974), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Componente_IdTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1883512692 << 4 ^ 71434128), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_AsignaciónDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1503546330 >> 2 ^ -375888873), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_AsignaciónTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-105544060 ^ -105541876), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_AutorDeLaModificaciónDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(588037952)) ^ -588035802), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_AutorDeLaModificaciónTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-496933532 ^ -44600251 ^ 523639623), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_AutorDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-119160 ^ -121774), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_AutoríaCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-563707461 ^ -563705215), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_AutorTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(334690301)) ^ -334691431), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_DescripciónDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(15209769)) ^ -15212231), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_DescripciónTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-161559796 << 5 ^ -874943014), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_EstadoCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(270181016 << 5 ^ 55861178), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_EstadoDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1322182206 ^ -1322183462), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_EstadoTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-161559796 << 5 ^ -874943238), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_FechaDeCreaciónDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1261560336 << 2 ^ 751273360), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_FechaDeCreaciónTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-193835442 ^ -193839094), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_FechaDeModificaciónDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~-1016436397 ^ 1016436736), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_FechaDeModificaciónTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1745002044 ^ -423798300 ^ -1900033808), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_FechasModelosIfcDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-568602589 ^ 1645433487 ^ -1140290252), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_FechasModelosIfcTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~-1016436397 ^ 1016432290), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_GuidsDeNivelesDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(-28339933)) ^ 28343973), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_GuidsDeNivelesTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-496933532 ^ -44600251 ^ 523633099), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_GuidsDeProyectoDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-563707461 ^ -563703573), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_GuidsDeProyectoTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(773877711 ^ 773881355), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_IdentificaciónCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1789264897 ^ -1789269549), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_IdentificadorDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~-1705491205 ^ 1705486750), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_IdentificadorTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(152608335 - -1160596079) ^ 1313209268), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_ÍndiceDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-685835273 ^ -685840231), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_ÍndiceTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1134293017 >> 5 ^ 35441744), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_NombreDeClaseTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~-1790661024 ^ 1790657977), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_OrganizaciónCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(636939930 >> 2 ^ 159231788), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_PrioridadDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1612379876 ^ 1612374544), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_PrioridadTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(15209769)) ^ -15204469), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_ProyectoCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(334690301)) ^ -334684741), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_ReferenciaDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1666110741 ^ -1666106127), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_ReferenciasCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-545512509 ^ -545508025), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_ReferenciaTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-179005023 ^ -1354194979 ^ 1511788688), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_RutasModelosIfcDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(222838315 << 2 ^ 891351014), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_RutasModelosIfcTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~-1790661024 ^ 1790658081), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_TipoDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1727714411 ^ -1727712333), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_TipoTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(719020273 ^ 719026293), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_TítuloDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~34443380 ^ -34441379), resourceCulture);
            }
        }

        public static string MAMBAbcf_Atributos_Incidencia_TítuloTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(331004519 ^ 330998623), resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_VentanaDePlantillasDeInforme_CondicionesDeEditorDeTextoTítulo
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~687278604 ^ -687281027), resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_VentanaDePlantillasDeInforme_EditorDeTextoTítulo
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1675543340 ^ 1308445294 ^ 774083442), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_BandaCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1739932876 ^ 644367836 ^ 1105009576), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_BandaDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(384004213 << 3 ^ -1222928248), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_BandaTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(391191227 + 26650483) ^ 417847714), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_BarrioCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1322182206 ^ -1322188242), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_BarrioDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-2023000471 ^ -2023003585), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_BarrioTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1134293017 >> 5 ^ 35439428), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CalleCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1745002044 ^ -423798300 ^ -1900029186), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CalleDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(444576342 ^ 444575704), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CalleTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1993946762 ^ 1993943920), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CiudadCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(293455562 ^ 293460112), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CiudadDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1727714411 ^ -1727711919), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CiudadTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(381214624 << 4 ^ 1804461362), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CódigoPostalCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1374422970 ^ -1374427182), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CódigoPostalDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(1795767167)) ^ -1795758965), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CódigoPostalTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1666110741 ^ -1666119057), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_ComunidadAutónomaCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-1072891712 - -208467865) ^ -864431957), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_ComunidadAutónomaDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(588037952)) ^ -588029518), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_ComunidadAutónomaTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-161559796 << 5 ^ -874954634), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CoordenadaXCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~-1357409573 ^ 1357401930), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CoordenadaXDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(471582584 - 1062465366) ^ -590873920), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CoordenadaXTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(56168633 ^ 56177635), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CoordenadaYCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-161559796 << 5 ^ -874954170), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CoordenadaYDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(10775544)) ^ -10768334), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CoordenadaYTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(334690301)) ^ -334680911), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CoordenadaZCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1462774730 ^ 1462767316), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CoordenadaZDescripción
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1666110741 ^ -1666117767), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_CoordenadaZTexto
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-105544060 ^ -105537394), resourceCulture);
            }
        }

        public static string MAMBAgeoutility_Atributos_Ubicación_DistritoCategoría
        {
            get
            {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1647661045 ^ -1647667587), resourceCulture);
            }
        }
    }
}
