namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel2Cambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2074792330 ^ 2074731846), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel1Cambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(504951707 ^ 505136871), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel2Cambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(300099909 ^ 299900777), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_InformacionesTécnicasVaciadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-119160 ^ -190380), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_InformaciónTécnicaAñadida {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1126073899 ^ -1126019408), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_InformaciónTécnicaEliminada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-193835442 ^ -193889878), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_IvaCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(1411832254)) ^ -1411768790), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_JuegoDeCaracteresCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1131709204 ^ -1131920352), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_LíneaParamétricaAñadida {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-540875303 ^ 540943210), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_LíneaParamétricaEliminada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2042707027 ^ 2042758555), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_LíneaParamétricaInsertada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1991140698 ^ 1991073554), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_LíneasParamétricasEliminadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~34443380 ^ -34515645), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_LíneasParamétricasInsertadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1652823825)) ^ 1653025887), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_LíneasParamétricasMovidas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-111961121 ^ -112156661), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_ProgramaDeEmisiónCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-496933532 ^ -44600251 ^ 523578741), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_PropiedadCambiada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(719020273 ^ 718822437), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_RetenciónEnCertificacionesCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-451904638 ^ -1122020721 ^ 1477186633), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosAñadido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(293455562 ^ 293534492), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosEliminado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(334690301)) ^ -334612909), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónAñadido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1845370556 ^ 804350682 ^ -1108101808), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónEliminado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-152709846 ^ 152638851), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_RótulosDeCódigosVaciados {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1847309071 ^ 1847102701), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_RótulosDeIdentificaciónVaciados {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-111961121 ^ -112141377), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_TipoDeInformaciónCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-1568727955 + 86416190) ^ -1482229945), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_TipoDePliegoAñadido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-193835442 ^ -193917150), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_TipoDePliegoEliminado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-2055891410 + -2053984048) ^ 185272094), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_TiposDePliegosVaciados {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(773877711 ^ 774057367), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_UrlBaseCambiada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1662181667 ^ -1662100465), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_VersiónCambiada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(1745932738 + 1482944394) ^ -1065909646), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DeducciónDeHuecos_CondiciónAñadida {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1126073899 ^ -1126024578), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DeducciónDeHuecos_CondiciónEliminada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(391191227 + 26650483) ^ 417629744), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DeducciónDeHuecos_CondicionesVaciadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1971293663 ^ -1971112265), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DeducciónDeHuecos_CuantíaMínimaADeducirCambiada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2066276672 ^ -2066457648), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_CódigoDePorcentajeCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(293455562 ^ 293503828), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_ConceptoHijoCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1991140698 ^ 1991058298), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_ConceptoPadreCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1430855014 ^ -1430936564), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_CuantíaAOrigenCertificada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-685835273 ^ -685916935), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_FactorDeRendimientoCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(1795767167)) ^ -1795849457), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_FactorDeResiduoCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1399758537 ^ -1399707355), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_MediciónAutomáticaAñadida {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1694223877 << 5 ^ -1619359698), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_MediciónAutomáticaEliminada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(391191227 + 26650483) ^ 417631008), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_MediciónAutomáticaInsertada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-565367837 ^ -1426261492 ^ 1957861501), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_MedicionesAutomáticasCongeladas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-565367837 ^ -1426261492 ^ 1957862393), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_MedicionesAutomáticasDescongeladas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(207693124 ^ 207777766), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_MedicionesAutomáticasVaciadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1131709204 ^ -1131923496), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_MedicionesManualesEliminadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-545512509 ^ -545298305), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_MedicionesManualesInsertadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(56168633 ^ 56253691), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_MedicionesManualesVaciadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1993946762 ^ 1994029634), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_MediciónManualAñadida {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1374422970 ^ -1374636788), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_MediciónManualEliminada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1415022484)) ^ 1414842966), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_MediciónManualInsertada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(1795767167)) ^ -1795847489), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_PrecioCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~687278604 ^ -687097015), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_RendimientoCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1915524514 ^ -1915738758), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_TipoDeResiduoCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(318917564 - 880241288) ^ -561402196), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_ValorCertificadoEliminado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-559552496 ^ -559499264), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Descomposición_ValoresCertificadosEliminados {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1016436397 ^ 1016514108), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ConceptoAñadido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(391191227 + 26650483) ^ 417633078), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ConceptoEliminado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1705491205 ^ 1705306750), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ConceptosDescompuestosSinRendimientoVaciados {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1883512692 << 4 ^ 71476896), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ConceptosNoUtilizadosVaciados {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-231519743 ^ -231729027), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ConjuntoDeSelecciónAñadido {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1415022484)) ^ 1414845806), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ConjuntoDeSelecciónDuplicado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1991140698 ^ 1991063080), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ConjuntoDeSelecciónEliminado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1745002044 ^ -423798300 ^ -1900243914), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ConjuntosDeSelecciónAñadidos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-161559796 << 5 ^ -874891798), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ConjuntosDeSelecciónEliminados {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1224529705 ^ 1224704975), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ConjuntosDeSelecciónVaciados {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(334690301)) ^ -334602907), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ContenidoBc3Copiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-111961121 ^ -112144835), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ContenidoPortapapelesPegado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-193835442 ^ -193914878), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_DescomposiciónAñadida {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-664758359 ^ -664551057), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_DescomposiciónArrastrada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1430855014 ^ -1430932050), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_DescomposicionesCongeladas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1915524514 ^ -1915732490), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_DescomposicionesDuplicadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1309067188 ^ -1308991380), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_DescomposicionesLimpiadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2066276672 ^ -2066463144), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_EliminaciónDeObjetos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1322182206 ^ -1322106676), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_EntidadAñadida {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1883512692 << 4 ^ 71478842), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_EntidadEliminada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1705491205 ^ 1705304798), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_EntidadesVaciadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1593243231 ^ 1593158752), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_MedicionesAutomáticasCongeladas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(773877711 ^ 774059371), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_MedicionesAutomáticasDescongeladas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1612379876 ^ 1612295618), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_MedicionesAutomáticasVaciadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1593243231 ^ 1593159152), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_MedicionesManualesVaciadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1016436397 ^ 1016515200), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_MetadatosDeRutaClonadosDesdeCapítulos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-161559796 << 5 ^ -874889948), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ModelosBimMedidos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-563707461 ^ -563749751), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_PreciosDuplicados {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1213258412 << 5 ^ -169347304), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_PreciosImportados {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1036366691 ^ -1036447389), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_PropiedadesDeObjetosModificadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1835953805 ^ -1835872490), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_RecuperadosModelosBim {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2118736927 ^ -1334286914 ^ -835557561), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ReglaDeMediciónAñadida {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1652823825)) ^ 1653033029), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ReglaDeMediciónAsignaciónDeEstado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-111961121 ^ -112147429), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ReglaDeMediciónDuplicada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(381214624 << 4 ^ 1804507722), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ReglaDeMediciónEliminada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1374422970 ^ -1374643976), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ReglasDeMediciónAñadidas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1699938441 << 5 ^ 1436323794), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_ReglasDeMediciónEliminadas {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-119160 ^ -176338), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_RótuloDeCódigoSeleccionadoCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-758607558 ^ -758385884), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Documento_RótuloDeIdentificaciónSeleccionadoCambiado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1913464585 ^ -1913537967), resourceCulture);
            }
        }
    }
}
