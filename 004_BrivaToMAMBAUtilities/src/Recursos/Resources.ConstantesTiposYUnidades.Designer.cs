namespace BrivaTo.MAMBA.Utilities.Recursos {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_UserInitials {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-105544060 ^ -105392072), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_UserName {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(300099909 ^ 299988599), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeCertificación_Anticipada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1662181667 ^ -1662041731), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeCertificación_Final {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-563707461 ^ -563813975), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeCertificación_Ordinaria {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-664758359 ^ -664602669), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeConcepto_ClasificaciónDeResiduo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1224529705 ^ 1224652739), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeConcepto_ComponentesAdicionalesDeResiduo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-762260207 << 4 ^ 688861306), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeConcepto_Herramientas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1036366691 ^ -1036505759), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeConcepto_ManoDeObra {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2074792330 ^ 2074653666), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeConcepto_Maquinaria {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-867072722 - 1357314206) ^ 2070474304), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeConcepto_Materiales {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(1795767167)) ^ -1795905607), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeConcepto_MediosAuxiliares {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1462774730 ^ 1462913130), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeConcepto_SinClasificar {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1486009499 ^ -1485885583), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDestinosDeResiduos_GestorAutorizadoRcdNoPeligrosos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~695529808 ^ -695637459), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDestinosDeResiduos_GestorAutorizadoRcdPeligrosos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(588037952)) ^ -588175896), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDestinosDeResiduos_Obra {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(331004519 ^ 330882989), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDestinosDeResiduos_PlantaDeReciclajeRcd {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(187022985 ^ 187160755), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDestinosDeResiduos_PlantaDeReciclajeRsu {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1835953805 ^ -1835796552), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDestinosDeResiduos_Vertedero {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-540875303 ^ 541031804), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_ÁmbitoDeAplicación {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(331004519 ^ 330882483), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_Cálculo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1126073899 ^ -1125969484), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_CaracterísticasTécnicas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-503022139 ^ -502917869), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_CartaDeColores {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(331004519 ^ 330879755), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_CertificadoDeEmpresa {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1847309071 ^ 1847188223), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_Certificados {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1437973687 ^ 961966501 ^ -1826727828), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_CondicionesDeVenta {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-436451561 ^ 1895249351 ^ -1794565680), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_DatosGenerales {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-568602589 ^ 1645433487 ^ -1140135648), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_Imagen {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(391191227 + 26650483) ^ 417705534), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_Manual {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(187022985 ^ 187159053), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_Normativa {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2066276672 ^ -2066386376), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_ObrasRealizadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(207693124 ^ 207833142), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_Otros {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-563707461 ^ -563811261), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_Tarifa {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1232854201 ^ -1232712403), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_CódigoLer {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(71413366 - -617917725) ^ 689190221), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_CódigoLerDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(391191227 + 26650483) ^ 417705328), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_CosteEnergético {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-867072722 - 1357314206) ^ 2070471524), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_CosteEnergéticoDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-2055891410 + -2053984048) ^ 185218686), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_EmisiónDeCO2 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1971293663 ^ -1971191037), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_EmisiónDeCO2Descripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1727714411 ^ -1727571395), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_Geolocalización {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-545512509 ^ -545369721), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_GeolocalizaciónDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2066276672 ^ -2066387952), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_Masa {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(334690301)) ^ -334529679), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_MasaDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1593243231 ^ 1593083318), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_Vigencia {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(487775534 ^ 487631194), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_VigenciaDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-1568727955 + 86416190) ^ -1482177703), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_Volumen {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-503022139 ^ -502921149), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_VolumenDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1575358463 ^ -1575254525), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeMedición_Expresión {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1131709204 ^ -1131869576), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeMedición_LíneaNormal {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-2092261388 + 2087732194) ^ -4680404), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeMedición_SubtotalAcumulado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1377386545 ^ 1377515349), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeMedición_SubtotalParcial {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(152608335 - -1160596079) ^ 1313316708), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeProcedenciaDeMedición_Archicad {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1705491205 ^ 1705362248), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeProcedenciaDeMedición_Ifc {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1374422970 ^ -1374584692), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeProcedenciaDeMedición_Manual {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(384004213 << 3 ^ -1223034218), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_TiposDeProcedenciaDeMedición_Revit {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(277097548 ^ 277239284), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Área {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(444576342 ^ 444450918), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Balde {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1612379876 ^ 1612221558), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Barra {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-568602589 ^ 1645433487 ^ -1140131750), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Bidon {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1357409573 ^ 1357518462), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Bolsas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-559552496 ^ -559443026), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Caja {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-559552496 ^ -559442892), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Cajetilla {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-28339933)) ^ 28447323), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Centímetro {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1652823825)) ^ 1652976611), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_CentímetroCuadrado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1415022484)) ^ 1414920948), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_CentímetroCúbico {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(1411832254)) ^ -1411687524), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Chisguete {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2034426296 ^ 2034278368), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Ciento {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(71413366 - -617917725) ^ 689186135), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_CienUnidades {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1800918153 ^ -1800776611), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Cilindro {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(1791147303 + -2145436293) ^ -354187970), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Cojin {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(318917564 - 880241288) ^ -561487566), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_ComodinPrecioSubpartida {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1309067188 ^ -1308903386), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_ComodinPrecioUnitario {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(10775544)) ^ -10939142), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Cono {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(381214624 << 4 ^ 1804565366), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_CuartoGalon {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(152608335 - -1160596079) ^ 1313302886), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Decímetro {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1652823825)) ^ 1652987225), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_DecímetroCuadrado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(1791147303 + -2145436293) ^ -354191338), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_DecímetroCúbico {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1705491205 ^ 1705326644), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Día {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(1188476545)) ^ -1188312361), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Docena {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-451904638 ^ -1122020721 ^ 1477291269), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Envio {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1213258412 << 5 ^ -169464082), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Equipo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1731061732 ^ 1731158838), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Estimada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1694223877 << 5 ^ -1619311208), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Estuche {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(71413366 - -617917725) ^ 689233457), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Frasco {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1430855014 ^ -1431018352), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Galon {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-571543612 >> 1 ^ -285871726), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Global {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-28339933)) ^ 28502025), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Hectárea {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(444576342 ^ 444413292), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Hoja {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1374422970 ^ -1374584862), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Hora {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2003937915 ^ -2004034173), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_HoraEquipo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(274497521 ^ 274659225), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_HoraHombre {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(334690301)) ^ -334528299), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_HoraMaquina {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1134293017 >> 5 ^ 35542724), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Juego {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1835953805 ^ -1835853626), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Kilogramo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(447649706 - -264393582) ^ 712139008), resourceCulture);
            }
        }
    }
}
