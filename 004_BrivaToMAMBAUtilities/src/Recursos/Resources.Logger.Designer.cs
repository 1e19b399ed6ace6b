namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {

        public static string MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorEstadoAplicableDeDefiniciónParamétricaNoVálido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-152709846 ^ 152629579), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorExpresiónNoEvaluable {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(277097548 ^ 277278776), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_ConfiguraciónDeModelo_BancoDePreciosNoEncontrado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(406553550 ^ -1526902012 ^ -1128002084), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(331004519 ^ 330852293), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_CualquierClase_ExcepciónEnPropiedad {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1502081045 << 1 ^ 1290977752), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_DatosGenerales_ErrorPreciosNoConvertidosAlCambiarDivisa {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1377386545 ^ 1377541809), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_AdvertenciaReglaMuyRestringida {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1835953805 ^ -1835839896), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_Bc3SinEntidades {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(625626905 ^ 625512591), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ConjuntosImportados {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1905026035 ^ -1905179655), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ElementosBimMedidos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-231519743 ^ -231626149), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ElementosBimNoMedidos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(270181016 << 5 ^ 56013760), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorAbriendoModeloBim {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-436451561 ^ 1895249351 ^ -1794534406), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorCapítuloDuplicado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-234678284 << 1 ^ -469447042), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorCapítuloRaízDuplicado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1002650783 << 5 ^ -2019914206), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorCódigoConcepto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-62624655 << 5 ^ -2003866538), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorCódigoDuplicado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1705491205 ^ 1705335256), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorConceptoDuplicado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1789264897 ^ -1789192005), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorContenidoNoEsBc3 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1143839776 << 1 ^ 2007377008), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorEliminandoModeloBim {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(391191227 + 26650483) ^ 417670708), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorEntidadDuplicada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1539183846)) ^ 1539108972), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorExportandoConjuntos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(105083338 >> 5 ^ 3211130), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorExportandoReglas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2042707027 ^ 2042878263), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorImportandoConjuntos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1835953805 ^ -1835830084), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorImportandoReglas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1993946762 ^ 1994117300), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorMediciónHuérfana {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-540875303 ^ 541064334), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorMiendoModelosBim {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1705491205 ^ 1705335830), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorRegistrosConClaveVacia {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1374422970 ^ -1374609606), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorRegistrosFantasma {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1666110741 ^ -1665938151), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorRegistrosHuérfanos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1377386545 ^ 1377544303), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorRegistroTipoD {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-568602589 ^ 1645433487 ^ -1140168096), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorSinCapítuloRaíz {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1593243231 ^ 1593057134), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ErrorSinRegistrosBc3 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1143839776 << 1 ^ 2007379544), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_Documento_ReglasImportadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1539183846)) ^ 1539112678), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_ElementoBim_ErrorExpresiónNoEvaluable1 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1261560336 << 2 ^ 751133216), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_ElementoBim_ErrorExpresiónNoEvaluable2 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(56168633 ^ 56359521), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_ElementoBim_ErrorParámetroBNoEncontrado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1462774730 ^ 1462943898), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_ElementoBim_ErrorParámetroCNoEncontrado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-62624655 << 5 ^ -2003868182), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_ElementoBim_ErrorParámetroDNoEncontrado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~695529808 ^ -695606549), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_MediciónDeConceptoVinculado_ErrorConversiónDeParámetro {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1991140698 ^ 1991018980), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_MediciónDeConceptoVinculado_ErrorEvaluandoExpresión {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-573799973 ^ 2138802221 ^ -1565137760), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_MediciónDeConceptoVinculado_ErrorFaltaParámetro1 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1036366691 ^ -1036476043), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_MediciónDeConceptoVinculado_ErrorFaltaParámetro2 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1462774730 ^ 1462945214), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_MediciónDeConceptoVinculado_ErrorFaltaParámetro3 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-503022139 ^ -502885691), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_ValorDeParámetro_ErrorEvaluandoExpresión {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(274497521 ^ 274632829), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Logger_ValorDeParámetro_ErrorFaltaParámetro {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-540875303 ^ 541059630), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Actividad_CódigoCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-451904638 ^ -1122020721 ^ 1477302641), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Actividad_DuraciónCambiada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(504951707 ^ 505021255), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Actividad_FechaDeFinalizaciónCambiada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(444576342 ^ 444416790), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Actividad_FechaDeInicioCambiada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1002650783 << 5 ^ -2019910246), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Actividad_ProgresoCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1666110741 ^ -1665935165), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Actividad_ResumenCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-451904638 ^ -1122020721 ^ 1477303169), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_AlmacénDeCertificaciones_CertificaciónAñadida {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2023000471 ^ -2023127929), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_AlmacénDeCertificaciones_CertificaciónEliminada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1134293017 >> 5 ^ 35532024), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_AlmacénDeIncidencias_IncidenciaAñadidaDesdeArchivo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1503546330 >> 2 ^ -375744241), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_AlmacénDeMetadatosDeRuta_ReemplazoDeEstructuraDeCapítulos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-193835442 ^ -193938732), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_AlmacénDeMetadatosDeRuta_ReplicaciónDeEstructuraDeCapítulos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(56168633 ^ 56354181), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_AgenteAñadido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(83672308 << 2 ^ 334497330), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_AgenteCopiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1232854201 ^ -1232677617), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_AgenteEliminado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1550558213 >> 3 ^ 193954350), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_AgentesVaciados {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-740826841 ^ 602679139 ^ -264687268), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_AutorAñadido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-545512509 ^ -545336255), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_AutorEliminado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2034426296 ^ 2034243166), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_AutoresVaciados {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(477260698 ^ 477139924), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_CódigoCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-234678284 << 1 ^ -469444784), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_ComentarioCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1261560336 << 2 ^ 751137120), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_FechaDeEmisiónCambiada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-899067274 ^ -898913306), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_FechaDeVisitaCambiada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(318917564 - 880241288) ^ -561505476), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_ImagenAñadida {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1800918153 ^ -1800744695), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_ImagenAñadidasVarias {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1322182206 ^ -1321999578), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_ImagenCambiada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-685835273 ^ -686030673), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_ImagenEliminada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-540875303 ^ 541057510), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_ImágenesVaciadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(270181016 << 5 ^ 56012586), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_ImagenInsertada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(1188476545)) ^ -1188317719), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_ImagenReemplazada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1016436397 ^ 1016556460), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_PorcentajeAOrigenCertificado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1745002044 ^ -423798300 ^ -1900201290), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_ResumenCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1430855014 ^ -1431036056), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Certificación_TipoCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1430855014 ^ -1431036730), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Clave_ValorCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-152709846 ^ 152622101), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Código_RótuloDeCódigoCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(300099909 ^ 300013139), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Código_ValorCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(625626905 ^ 625520793), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_CambiandoEstadoDeBloqueoDe {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1437973687 ^ 961966501 ^ -1826697932), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_ClaveAñadida {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(187022985 ^ 187088583), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_ClaveEliminada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(293455562 ^ 293520994), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_ClavesVaciadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1906362983 << 1 ^ 482175540), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_Clonado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1789264897 ^ -1789199717), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_CódigoAñadido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~646416253 ^ -646219466), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_CódigoCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(331004519 ^ 330938487), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_CódigoEliminado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-664758359 ^ -664562233), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_CódigosVaciados {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(625626905 ^ 625561047), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_DesbloqueadoCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-436451561 ^ 1895249351 ^ -1794608642), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_DescomposiciónAñadida {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1309067188 ^ -1309000748), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_DescomposiciónDuplicada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-899067274 ^ -899000718), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_DescomposiciónEliminada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~695529808 ^ -695727397), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_DescomposicionesVaciadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(331004519 ^ 330940035), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_DescomposiciónMovida {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(83672308 << 2 ^ 334624390), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_DescripciónCambiada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-2055891410 + -2053984048) ^ 185287486), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_DocumentoAdjuntoAñadido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-62624655 << 5 ^ -2003924984), resourceCulture);
            }
        }
    }
}
