namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_SeleccionarEditorContenido {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~646416253 ^ -646001454), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_TextoSinSelecciónContenido {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-62624655 << 5 ^ -2004141372), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_Título {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(447649706 - -264393582) ^ 712400480), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_VaciarAyuda {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1915524514 ^ -1915363398), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_VaciarCondicionesAyuda {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2003937915 ^ -2004294689), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_VaciarCondicionesTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-234678284 << 1 ^ -469722866), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_VaciarPlantillasAyuda {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-1072891712 - -208467865) ^ -864073939), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_VaciarPlantillasTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(31322891 ^ 31147253), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_VaciarPropiedadesAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1486009499 ^ -1486097425), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_VaciarPropiedadesTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-899067274 ^ -898634912), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_VaciarSeccionesAyuda {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1905026035 ^ -1904925271), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_VaciarSeccionesTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1652823825)) ^ 1652731197), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_VaciarTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(71413366 - -617917725) ^ 688972069), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_VaciarValoresAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1845370556 ^ 804350682 ^ -1107939152), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_VaciarValoresTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1800918153 ^ -1800499003), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_AdvertenciaSoltarModelosTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(477260698 ^ 477419426), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_AislarCategoríaAyuda {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(773877711 ^ 774296437), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_AislarCategoríaTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~695529808 ^ -695356537), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_AislarOcultarTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2074792330 ^ 2074897426), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_AislarSelecciónAyuda {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1727714411 ^ -1727818351), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_AislarSelecciónTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1727714411 ^ -1727818265), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_ArrastrarModeloBim {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-2055891410 + -2053984048) ^ 185530396), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_CategoríasIfc {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1131709204 ^ -1131560032), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_ColumnaControlesAyuda {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1036366691 ^ -1036192975), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_ColumnaControlesTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-179005023 ^ -1354194979 ^ 1511704160), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_ColumnaIconoAyuda {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2034426296 ^ 2034508086), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_ColumnaIconoTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1503546330 >> 2 ^ -375476737), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_ColumnaNombreAyuda {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1731061732 ^ 1730881156), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_ColumnaNombreTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1694223877 << 5 ^ -1619066518), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_EstructuraIfc {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1647661045 ^ -1647545795), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_MaterialesIfc {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1694223877 << 5 ^ -1619066314), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_OcultarCategoríaAyuda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(187022985 ^ 186875007), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_OcultarCategoríaTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1675543340 ^ 1308445294 ^ 774195748), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_OcultarSelecciónAyuda {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-111961121 ^ -111847417), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_OcultarSelecciónTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-540875303 ^ 540794478), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_RestablecerAyuda {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1550558213 >> 3 ^ 193703994), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_RestablecerTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(277097548 ^ 277014892), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_VisualizadorIfcTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1468030003 << 5 ^ -267566104), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_ZoomExtensiónTítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-568602589 ^ 1645433487 ^ -1139914924), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_ZoomSelecciónTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-234678284 << 1 ^ -469702260), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_ZoomTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1539183846)) ^ 1538839094), resourceCulture); }
        }
        
        public static string MAMBAshared_Xaml_VisualizadorIfc_ZoomVentanaTítulo {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1131709204 ^ -1131562042), resourceCulture); }
        }
        
        public static string MAMBAspreadsheet_BarraDeEstado_ControlDeImportaciónExcel_SinDefinirColumnasDePropiedades {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1845370556 ^ 804350682 ^ -1107932148), resourceCulture);
            }
        }
        
        public static string MAMBAspreadsheet_BarraDeEstado_ControlDeImportaciónExcel_SoltarArchivoExterno {
            get { return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(108186168 ^ 108266110), resourceCulture); }
        }
        
        public static string MAMBAspreadsheet_BarraDeEstado_ControlDeImportaciónExcel_SoltarEnCelda {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(773877711 ^ 774285099), resourceCulture);
            }
        }
    }
}
