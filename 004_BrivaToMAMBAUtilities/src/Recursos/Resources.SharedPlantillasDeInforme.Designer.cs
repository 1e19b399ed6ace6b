namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {

        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_AdministradorTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1377386545 ^ 1377813369), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_BotónEnviarContenido {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-2003937915 ^ -2004298159), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_ClaveDeAdministradorTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1131709204 ^ -1131546482), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_ClaveDeLicenciaTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1131709204 ^ -1131546608), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_CódigoDeLicenciaMarcaDeAgua {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1134293017 >> 5 ^ 35281420), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_CódigoDeLicenciaTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(-28339933)) ^ 28764405), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_ColumnaIdentificadorDePuestoAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1437973687 ^ 961966501 ^ -1826966442), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_ColumnaIdentificadorDePuestoTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(-28339933)) ^ 28764607), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_ColumnaLiberarPuestoAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(-1025468495)) ^ 1025105987), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_ColumnaLiberarPuestoTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~468857259 ^ -469022992), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_ColumnaNombreDePuestoAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1739932876 ^ 644367836 ^ 1104906286), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_ColumnaNombreDePuestoTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(625626905 ^ 625788609), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_CorreoElectrónicoMarcaDeAgua {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(444576342 ^ 444151842), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_DíasRestantesTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-559552496 ^ -559717630), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_ErrorCredencialesNoVálidas {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-573799973 ^ 2138802221 ^ -1565425048), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_IdentificadorDePuestoTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(31322891 ^ 31162163), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_LiberarPuestosTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1800918153 ^ -1800493149), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_LicenciaAutenticadaTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-1568727955 + 86416190) ^ -1482474807), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_NombreDePuestoTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(83863696 ^ -1537005324 ^ -1600516706), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_ProbarMambaAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1906362983 << 1 ^ 481879482), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_PuestosUsadosYTotalesTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(-28339933)) ^ 28762579), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_TextoDeAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-2066276672 ^ -2066640534), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_Título {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(105083338 >> 5 ^ 3443622), resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_AgruparTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(588037952)) ^ -587870118), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_AñadirCondiciónAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1612379876 ^ 1612474352), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_AñadirCondiciónTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(477260698 ^ 477428230), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_AñadirIteraciónAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-2055891410 + -2053984048) ^ 185521368), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_AñadirIteraciónTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~-1016436397 ^ 1016267778), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_AñadirPlantillaAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-758607558 ^ -758251006), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_AñadirPlantillaTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1993946762 ^ 1994368330), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_AñadirPropiedadAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-231519743 ^ -231350709), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_AñadirPropiedadTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1971293663 ^ -1970870541), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_AñadirSecciónAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-565367837 ^ -1426261492 ^ 1958167731), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_AñadirSecciónTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-740826841 ^ 602679139 ^ -264416348), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_AñadirTextoAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(222838315 << 2 ^ 891711178), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_AñadirTextoTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1550558213 >> 3 ^ 193716838), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_AñadirValorAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(391191227 + 26650483) ^ 417420614), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_AñadirValorTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(471582584 - 1062465366) ^ -591310902), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaComparadorAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(719020273 ^ 719190171), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaComparadorTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(477260698 ^ 477426540), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaEsExpresiónAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1382867005 ^ 1382709689), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaEsExpresiónTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~-1790661024 ^ 1790823309), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaFuenteAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(152608335 - -1160596079) ^ 1313042972), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaFuenteTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1309067188 ^ -1308646550), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaPlantillaAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1883512692 << 4 ^ 71789804), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaPlantillaTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1612379876 ^ 1612475090), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaPropiedadAyuda1 {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(15209769)) ^ -15632875), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaPropiedadAyuda2 {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1627959030 ^ -1628320700), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaPropiedadTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1382867005 ^ 1382710759), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaReemplazarFuenteAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~-152709846 ^ 152876211), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaReemplazarFuenteTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-496933532 ^ -44600251 ^ 523276255), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaSeccionesAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(334690301)) ^ -334784613), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaSeccionesTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-193835442 ^ -193663380), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaValorAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-2092261388 + 2087732194) ^ -4439176), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ColumnaValorTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-1072891712 - -208467865) ^ -864071319), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_CondicionesTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(719020273 ^ 719176005), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_CuerpoDeSecciónAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(384004213 << 3 ^ -1222827618), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_DescendenteTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(504951707 ^ 505303333), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_DuplicarPlantillaAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1036366691 ^ -1036193827), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_DuplicarPlantillaTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(2034426296 ^ 2034516596), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_EditoresTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(71413366 - -617917725) ^ 688979913), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_EliminarAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-568602589 ^ 1645433487 ^ -1139923334), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_EliminarCondiciónAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(31322891 ^ 31151707), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_EliminarCondiciónTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1627959030 ^ -1628310314), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_EliminarPlantillaAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(504951707 ^ 505304561), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_EliminarPlantillaTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(504951707 ^ 505304429), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_EliminarPropiedadAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1382867005 ^ 1382696889), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_EliminarPropiedadTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-867072722 - 1357314206) ^ 2070684800), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_EliminarSecciónAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-2055891410 + -2053984048) ^ 185527904), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_EliminarSecciónTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-573799973 ^ 2138802221 ^ -1565417264), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_EliminarTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-62624655 << 5 ^ -2004146288), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_EliminarValorAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1309067188 ^ -1308650912), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_EliminarValorTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~646416253 ^ -646000078), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_EncabezadoImparAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-559552496 ^ -559725786), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_EncabezadoPorDefectoAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1437973687 ^ 961966501 ^ -1826973358), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ExportarPlantillaAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-664758359 ^ -664388615), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ExportarPlantillaTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-571543612 >> 1 ^ -286139586), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ImportarPlantillaAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(293455562 ^ 293301152), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_ImportarPlantillaTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~-1357409573 ^ 1357824210), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_NingúnEditorSeleccionadoContenido {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1550558213 >> 3 ^ 193714692), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_OrdenaciónTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-973910148 ^ -973741990), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_PermitirDuplicadosTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(~-1790661024 ^ 1790836281), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_PermitirRecursividadTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(207693124 ^ 208115058), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_PieImparAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(187022985 ^ 186846787), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_PiePorDefectoAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1662181667 ^ -1662275687), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_PlantillasTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(83863696 ^ -1537005324 ^ -1600507476), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_PlantillasYSeccionesTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-1232854201 ^ -1232957169), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_RecargarAyuda {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(unchecked(-(10775544)) ^ -10672428), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_RecargarTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-2003937915 ^ -2004293933), resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDePlantillasDeInforme_SeccionesTítulo {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(-161559796 << 5 ^ -874524078), resourceCulture);
            }
        }
    }
}
