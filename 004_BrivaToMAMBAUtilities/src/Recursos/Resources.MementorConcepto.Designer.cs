namespace BrivaTo.MAMBA.Utilities.Recursos
{
    public partial class Resources
    {
        public static string MAMBAlibrary_Mementor_Concepto_DocumentoAdjuntoEliminado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-2092261388 + 2087732194) ^ -4594354), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_DocumentosAdjuntosVaciados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-62624655 << 5 ^ -2003924692), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_EntidadCambiada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(187022985 ^ 187087115), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_EtiquetaCambiada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2066276672 ^ -2066474718), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_ImagenAñadida
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(105083338 >> 5 ^ 3216330), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_ImagenEliminada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1232854201 ^ -1232655385), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_ImágenesAñadidas
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1915524514 ^ -1915722914), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_ImágenesEliminadas
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1705491205 ^ 1705292390), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_ImágenesVaciadas
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(406553550 ^ -1526902012 ^ -1127884542), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_Concepto_LíneaParamétricaAñadida
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(391191227 + 26650483) ^ 417646596), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_LíneaParamétricaEliminada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1905026035 ^ -1905224041), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_LíneaParamétricaInsertada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-436451561 ^ 1895249351 ^ -1794606626), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_LíneasParamétricasAñadidas
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-740826841 ^ 602679139 ^ -264712762), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_LíneasParamétricasEliminadas
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-451904638 ^ -1122020721 ^ 1477190389), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_LíneasParamétricasMovidas
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(1411832254)) ^ -1411765712), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_ParDeInformaciónTécnicaAñadido
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1539183846)) ^ 1539119104), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_ParDeInformaciónTécnicaEliminado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1468030003 << 5 ^ -267875580), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_ParesDeInformaciónTécnicaVaciados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(293455562 ^ 293522220), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_PrecioAñadido
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(318917564 - 880241288) ^ -561385634), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_PrecioEliminado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1790661024 ^ 1790467929), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_PreciosVaciados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-573799973 ^ 2138802221 ^ -1565260080), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_ReemplazamientoDeConceptoErrorPorRaíz
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(447649706 - -264393582) ^ 712238238), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_ReemplazamientoDeConceptoErrorRaíz
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1025468495)) ^ 1025275997), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_ReemplazamientoDeConceptoErrorRecursividad
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1993946762 ^ 1994008082), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_ReemplazamientoDeConceptoErrorTipo
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(334690301)) ^ -334620371), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_ReemplazoPorOtroConcepto
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1224529705 ^ 1224722077), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_ResumenCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1322182206 ^ -1322120220), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_SecciónDePliegoAñadida
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-193835442 ^ -193897272), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_SecciónDePliegoEliminada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-105544060 ^ -105474960), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_SeccionesDePliegoEliminadas
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1016436397 ^ 1016497610), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_SeccionesDePliegoVaciadas
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(83672308 << 2 ^ 334618638), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_TipoCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1905026035 ^ -1905227681), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_UbicaciónAñadida
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1991140698 ^ 1991078390), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_UbicaciónEliminada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(187022985 ^ 187083655), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_UbicacionesAñadidas
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1727714411 ^ -1727643935), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_UbicacionesVaciadas
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1800918153 ^ -1800716629), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_Concepto_UnidadCambiada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1126073899 ^ -1126010992), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConceptoVinculado_AñadidoEnlaceParamétrico
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(10775544)) ^ -10976598), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConceptoVinculado_CondicionesVaciadas
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(83672308 << 2 ^ 334619894), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConceptoVinculado_EliminaciónDeEnlaces
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-867072722 - 1357314206) ^ 2070518576), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_ConceptoVinculado_EliminadoEnlaceParamétrico
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1739932876 ^ 644367836 ^ 1105074444), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConceptoVinculado_VaciadoDeEnlaces
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1382867005 ^ 1383069849), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_CódigoDeConceptoCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(1791147303 + -2145436293) ^ -354229318), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_NotasCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1913464585 ^ -1913536181), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_ResultadoDeLaMediciónCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1224529705 ^ 1224723811), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_ResumenDeConceptoCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-559552496 ^ -559484184), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_RutaDeBancoDePreciosCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(108186168 ^ 108122534), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_RutaDeCapítulosCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1593243231 ^ 1593174548), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_UtilizarRutaDeBancoDePreciosCambiada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-234678284 << 1 ^ -469421308), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_UtilizarRutaDeCapítulosCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(222838315 << 2 ^ 891544836), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ConceptosVinculadosMovidos
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-758607558 ^ -758411424), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ConceptoVinculadoMovido
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(477260698 ^ 477197682), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_CondiciónDeFiltroBim_IdentificadorDeParámetroCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(648828187 ^ 649022059), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_CondiciónDeFiltroBim_NombreDeGrupoDeParámetroCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1627959030 ^ -1628147456), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValoresPosibleEliminados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(1795767167)) ^ -1795824603), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValoresPosiblesMovidos
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-1568727955 + 86416190) ^ -1482254715), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValoresPosibleVaciados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1739932876 ^ 644367836 ^ 1105076388), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValorPosibleAñadido
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(648828187 ^ 649033505), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValorPosibleEliminado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1134293017 >> 5 ^ 35650874), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ValorPosibleMovido
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1593243231 ^ 1593169248), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_CondiciónDeRegla_IdentificadorDeParámetroCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1662181667 ^ -1662108319), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_CondiciónDeRegla_ValoresPosibleEliminados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1377386545 ^ 1377461375), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_CondiciónDeRegla_ValoresPosibleVaciados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-664758359 ^ -664554631), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_CondiciónDeRegla_ValorPosibleAñadido
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(447649706 - -264393582) ^ 712232534), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_CondiciónDeRegla_ValorPosibleEliminado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1593243231 ^ 1593168792), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConjuntoDeSelección_ClavesCambiadas
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1550558213 >> 3 ^ 193876674), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConjuntoDeSelección_CódigoCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(1795767167)) ^ -1795825095), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_ConjuntoDeSelección_CondiciónAñadida
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(83863696 ^ -1537005324 ^ -1600149688), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConjuntoDeSelección_CondiciónEliminada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2066276672 ^ -2066466460), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConjuntoDeSelección_CondicionesCreadasDesdeElementosBim
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1627959030 ^ -1628145366), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConjuntoDeSelección_CondicionesCreadasDesdeRegla
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-105544060 ^ -105468358), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConjuntoDeSelección_CondicionesEliminadas
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-179005023 ^ -1354194979 ^ 1511993138), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConjuntoDeSelección_CondicionesVaciadas
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1462774730 ^ 1462960666), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_ConjuntoDeSelección_NombreCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1462774730 ^ 1462960516), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_DatosGenerales_BajaCambiada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1847309071 ^ 1847105997), resourceCulture);
            }
        }

        public static string MAMBAlibrary_Mementor_DatosGenerales_BeneficioIndustrialCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1357409573 ^ 1357596172), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_CabeceraCambiada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-973910148 ^ -974101296), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_CalcularFianzaSobreVolumenRcdCambiada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-62624655 << 5 ^ -2003918278), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_ComentarioCambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1575358463 ^ -1575297869), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_CostesIndirectosCambiados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1539183846)) ^ 1539127746), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel1Cambiada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-193835442 ^ -193895446), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel2Cambiada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-540875303 ^ 540947566), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_DecimalesDeFactorDeRendimientoCambiados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1016436397 ^ 1016510528), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_DecimalesDeMagnitudesCambiados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1143839776 << 1 ^ 2007492680), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_DecimalesDeMedicionesCambiados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1789264897 ^ -1789211667), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_DecimalesDeMultiplicadorCambiados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-973910148 ^ -974094368), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_DecimalesDePartesIgualesCambiados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-2092261388 + 2087732194) ^ -4599046), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_DecimalesDePreciosCambiados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1374422970 ^ -1374631430), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_DecimalesDeRendimientoCambiados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1789264897 ^ -1789212225), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_DivisaCambiada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~34443380 ^ -34513593), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_FechaCambiada
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1322182206 ^ -1322112268), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_GastosGeneralesCambiados
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-28339933)) ^ 28532035), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Mementor_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel1Cambiado
        {
            get
            {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(636939930 >> 2 ^ 159289274), resourceCulture);
            }
        }
    }
}
