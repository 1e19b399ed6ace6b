#pragma warning disable 1591

using System.CodeDom.Compiler;
using System.Resources;

namespace BrivaTo.MAMBA.Utilities.Recursos
{
    public partial class Resources
    {
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteTextosAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-867072722 - 1357314206) ^ 2070910488), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteTextosTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~695529808 ^ -695331441), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualAlgoritmosTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-664758359 ^ -664433645), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualAñadirCapítuloTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(444576342 ^ 444247564), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualAñadirColumnaDeITTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1357409573 ^ 1357738022), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualAñadirConceptoTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1399758537 ^ -1399554937), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualAplicarFunciónAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1647661045 ^ -1647333805), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualBloquearTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1224529705 ^ 1224329687), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualColumnasTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(300099909 ^ 300299999), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualCongelarMedicionesTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(187022985 ^ 186687167), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualContraerNodoTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2003937915 ^ -2004126365), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualContraerTodoTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~646416253 ^ -646096632), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualCopiarEstructuraAPortapapelesTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(719020273 ^ 719209183), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualCopiarSelecciónAPortapapelesTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1847309071 ^ 1847497211), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualCortarAPortapapelesTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-62624655 << 5 ^ -2004308584), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualDesbloquearTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(1791147303 + -2145436293) ^ -354099512), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualDescongelarMedicionesTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1415022484)) ^ 1414701720), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualDuplicarTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1437973687 ^ 961966501 ^ -1827072210), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualEditarColumnaDeITTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1705491205 ^ 1705155930), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualEliminarCapítuloTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2066276672 ^ -2066597428), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualEliminarConceptoTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2003937915 ^ -2004127171), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualEliminarNoDisponibleTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2042707027 ^ 2042893367), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualExpandirNodoTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(477260698 ^ 477577858), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualExpandirTodoTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1309067188 ^ -1308880400), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualExportarAExcelTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-436451561 ^ 1895249351 ^ -1794221904), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualPegarEstructuraDesdePortapapelesTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(1795767167)) ^ -1795952759), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualPegarSelecciónDesdePortapapelesTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(447649706 - -264393582) ^ 712360140), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualVincularTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(56168633 ^ 56376359), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_UnidadNoEditableEnCapítulos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-161559796 << 5 ^ -874754886), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBarraDeEstado_BotónCancelarOperaciónAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1377386545 ^ 1377594853), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBarraDeEstado_ErroresProducidos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(391191227 + 26650483) ^ 417524848), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBarraDeEstado_NingunaAlertaContenido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1374422970 ^ -1374234990), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBarraDeEstado_NotificaciónDeConsolaContenido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(15209769)) ^ -15547005), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBarraDeEstado_NotificaciónDeConsolaDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(331004519 ^ 331322755), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBarraDeEstado_TextoCertificaciónContenidoAlternativo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1652823825)) ^ 1652631401), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBarraDeEstado_TextoCertificaciónFormato {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(1791147303 + -2145436293) ^ -354104390), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBarraDeEstado_TextoCódigosContenido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1415022484)) ^ 1414706698), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBarraDeEstado_TextoCódigosContenidoAlternativo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1789264897 ^ -1789081117), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBarraDeEstado_TextoPreciosContenido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(331004519 ^ 331319511), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBarraDeEstado_TextoSalirDeAplicación {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1486009499 ^ -1486325685), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBotónParaDeshacer_DeshacerContenido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1382867005 ^ 1382667155), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBotónParaDeshacer_DeshacerDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(625626905 ^ 625965877), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBotónParaDeshacer_DeshacerTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(391191227 + 26650483) ^ 417527424), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBotónParaRehacer_RehacerContenido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-540875303 ^ 540552960), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBotónParaRehacer_RehacerDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1357409573 ^ 1357731972), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeBotónParaRehacer_RehacerTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1612379876 ^ 1612693754), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConfiguraciónDeAjusteDeCódigos_ConfiguraciónDeAjusteDeCódigosContenido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(773877711 ^ 774199645), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConfiguraciónDeAjusteDeCódigos_ConfiguraciónDeAjusteDeCódigosDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1835953805 ^ -1835751900), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConfiguraciónDeAjusteDeCódigos_ConfiguraciónDeAjusteDeCódigosTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-685835273 ^ -686046231), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConfiguraciónDeAjusteDePrecios_ConfiguraciónDeAjusteDePreciosContenido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-451904638 ^ -1122020721 ^ 1477054929), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConfiguraciónDeAjusteDePrecios_ConfiguraciónDeAjusteDePreciosDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1036366691 ^ -1036028611), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConfiguraciónDeAjusteDePrecios_ConfiguraciónDeAjusteDePreciosTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1134293017 >> 5 ^ 35251688), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_ColumnaCódigoAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1666110741 ^ -1665920563), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_ColumnaCódigoTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~695529808 ^ -695323389), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_ColumnaComparadorTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(207693124 ^ 207886704), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_ColumnaNombreAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1036366691 ^ -1036029863), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_ColumnaNombreTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(15209769)) ^ -15542371), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_ColumnaNotasAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1016436397 ^ 1016114046), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_ColumnaNotasTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(773877711 ^ 774197657), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_ColumnaParámetrosAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-119160 ^ -323500), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_ColumnaParámetrosTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(293455562 ^ 293140896), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_ColumnaValorAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2023000471 ^ -2022815341), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_ColumnaValorTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2074792330 ^ 2075103732), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualAñadirCondiciónAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-496933532 ^ -44600251 ^ 523456549), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualAñadirCondiciónTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(105083338 >> 5 ^ 3627556), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualAñadirConjuntoAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~34443380 ^ -34132519), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualAñadirConjuntoTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-559552496 ^ -559895834), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualAñadirValorAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1430855014 ^ -1431068410), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualAñadirValorTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1322182206 ^ -1321968136), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualCrearCondiciónAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(56168633 ^ 56382563), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualCrearCondiciónTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1261560336 << 2 ^ 750964030), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualDuplicarConjuntoAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(447649706 - -264393582) ^ 712355132), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualDuplicarConjuntoTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-571543612 >> 1 ^ -286117586), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualEliminarCondiciónAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1374422970 ^ -1374240976), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualEliminarCondiciónTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(406553550 ^ -1526902012 ^ -1128032022), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualEliminarConjuntoAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-2092261388 + 2087732194) ^ -4216038), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualEliminarConjuntoTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1224529705 ^ 1224318557), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualEliminarValorAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2003937915 ^ -2004148325), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualEliminarValorTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1789264897 ^ -1789087425), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualExportarConjuntoAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1016436397 ^ 1016126920), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualExportarConjuntoTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(444576342 ^ 444268122), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualImportarConjuntoAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-179005023 ^ -1354194979 ^ 1511606986), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualImportarConjuntoTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1025468495)) ^ 1025123601), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualVaciarCondicionesAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-664758359 ^ -664413791), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualVaciarCondicionesTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1991140698 ^ 1990929384), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualVaciarConjuntosAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(381214624 << 4 ^ 1804121438), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualVaciarConjuntosTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~646416253 ^ -646109050), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualVaciarValoresAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(837541790 ^ 837717810), resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
