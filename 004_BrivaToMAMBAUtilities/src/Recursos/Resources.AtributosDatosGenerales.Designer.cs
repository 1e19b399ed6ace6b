namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        public static string MAMBAlibrary_Atributos_Concepto_NúmeroDeImágenesTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-685835273 ^ -685868263), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_NúmeroDeSeccionesDePliegoTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1131709204 ^ -1131676240), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_ParesDeDatosDeInformaciónTécnicaCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1134293017 >> 5 ^ 35413596), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_ParesDeDatosDeInformaciónTécnicaDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1503546330 >> 2 ^ -375853189), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_ParesDeDatosDeInformaciónTécnicaTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(487775534 ^ 487743010), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_PreciosCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-111961121 ^ -111994811), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_PreciosDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1662181667 ^ -1662149341), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_PreciosTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1593243231 ^ 1593209400), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_ResumenCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-565367837 ^ -1426261492 ^ 1957778733), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_ResumenDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1002650783 << 5 ^ -2020022010), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_ResumenTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1835953805 ^ -1835985668), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_SeccionesDePliegoCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1322182206 ^ -1322148824), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_SeccionesDePliegoDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1357409573 ^ 1357441862), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_SeccionesDePliegoTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1705491205 ^ 1705459162), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_TipoCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2066276672 ^ -2066245234), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_TipoDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1647661045 ^ -1647691865), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Atributos_Concepto_TipoTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1906362983 << 1 ^ 482272060), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_UbicacionesCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-545512509 ^ -545477721), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_UbicacionesDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1502081045 << 1 ^ 1290835718), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_UbicacionesTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1462774730 ^ 1462805130), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_UnidadCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1731061732 ^ 1731030592), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_UnidadDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1913464585 ^ -1913498895), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_UnidadTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-436451561 ^ 1895249351 ^ -1794377540), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_ValorDeCódigoAsociadoARótuloCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1126073899 ^ -1126042862), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_ValorDeCódigoAsociadoARótuloDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-559552496 ^ -559586492), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_ValorDeCódigoAsociadoARótuloTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1739932876 ^ 644367836 ^ 1105038070), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_ConceptoDeExportación_ConceptoBaseTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(222838315 << 2 ^ 891319488), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_ConceptoDeExportación_CuantíaTotalTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-545512509 ^ -545476817), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_ConceptoDeExportación_EmisiónTotalTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1745002044 ^ -423798300 ^ -1900066124), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_ConceptoDeExportación_EnergíaTotalTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(588037952)) ^ -588002004), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_ConceptoDeExportación_MasaTotalTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(391191227 + 26650483) ^ 417811522), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_ConceptoDeExportación_PrecioTotalTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2118736927 ^ -1334286914 ^ -835602617), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_ConceptoDeExportación_VolumenTotalTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1550558213 >> 3 ^ 193854436), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_ConceptoVinculado_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1036366691 ^ -1036336263), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_CondiciónDeFiltroBim_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-571543612 >> 1 ^ -285743172), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_ConjuntoDeSelección_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1845370556 ^ 804350682 ^ -1108337856), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_BajaCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(504951707 ^ 504914631), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_BajaDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-234678284 << 1 ^ -469320146), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_BajaTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1503546330 >> 2 ^ -375849155), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_BeneficioIndustrialCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1126073899 ^ -1126044862), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_BeneficioIndustrialDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(1795767167)) ^ -1795795041), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_BeneficioIndustrialTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(274497521 ^ 274525275), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_CabeceraCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1143839776 << 1 ^ 2007258090), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_CabeceraDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(71413366 - -617917725) ^ 689360655), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Atributos_DatosGenerales_CabeceraTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2003937915 ^ -2003910505), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_CadenaDePresupuestoDeLicitaciónTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2034426296 ^ 2034398404), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_CalcularFianzaSobreVolumenRcdCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1550558213 >> 3 ^ 193847956), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_CalcularFianzaSobreVolumenRcdDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1415022484)) ^ 1414992164), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_CalcularFianzaSobreVolumenRcdTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(108186168 ^ 108158312), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ComentarioCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1143839776 << 1 ^ 2007257124), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ComentarioDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1835953805 ^ -1835988696), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ComentarioTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(222838315 << 2 ^ 891314296), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_CostesIndirectosCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1739932876 ^ 644367836 ^ 1105041490), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_CostesIndirectosDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(334690301)) ^ -334655033), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_CostesIndirectosTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1486009499 ^ -1485975249), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel1Categoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-105544060 ^ -105571264), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel1Descripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1131709204 ^ -1131681920), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel1Texto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(31322891 ^ 31289107), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel2Categoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-451904638 ^ -1122020721 ^ 1477424565), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel2Descripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(334690301)) ^ -334654109), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel2Texto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1322182206 ^ -1322154034), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeFactorDeRendimientoCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(1791147303 + -2145436293) ^ -354327538), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeFactorDeRendimientoDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1790661024 ^ 1790693077), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeFactorDeRendimientoTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(477260698 ^ 477295734), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMagnitudesCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-762260207 << 4 ^ 688779666), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMagnitudesDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(31322891 ^ 31281669), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMagnitudesTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1745002044 ^ -423798300 ^ -1900059066), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMedicionesCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2034426296 ^ 2034385818), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMedicionesDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(71413366 - -617917725) ^ 689371453), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMedicionesTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1143839776 << 1 ^ 2007262462), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMultiplicadorCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1415022484)) ^ 1414997078), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMultiplicadorDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1675543340 ^ 1308445294 ^ 774057238), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMultiplicadorTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(152608335 - -1160596079) ^ 1313164372), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDePartesIgualesCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(108186168 ^ 108162892), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDePartesIgualesDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1486009499 ^ -1485968029), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDePartesIgualesTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-1072891712 - -208467865) ^ -864463163), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDePreciosCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1462774730 ^ 1462799596), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDePreciosDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1790661024 ^ 1790703155), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDePreciosTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1437973687 ^ 961966501 ^ -1826841894), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeRendimientoCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(83863696 ^ -1537005324 ^ -1600378672), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeRendimientoDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1739932876 ^ 644367836 ^ 1105045586), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeRendimientoTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-451904638 ^ -1122020721 ^ 1477411033), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DivisaCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1845370556 ^ 804350682 ^ -1108336188), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DivisaDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-758607558 ^ -758629390), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_DivisaTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1002650783 << 5 ^ -2020030694), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_FechaCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-664758359 ^ -664781815), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_FechaDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-563707461 ^ -563728969), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Atributos_DatosGenerales_FechaTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(334690301)) ^ -334650241), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_GastosGeneralesCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1550558213 >> 3 ^ 193845344), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_GastosGeneralesDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-28339933)) ^ 28361661), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_GastosGeneralesTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(773877711 ^ 773898795), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ImporteDeBeneficioIndustrialTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1213258412 << 5 ^ -169605924), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ImporteDeGastosGeneralesTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1835953805 ^ -1835974756), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ImporteDeIvaTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1232854201 ^ -1232827329), resourceCulture);
            }
        }
    }
}
