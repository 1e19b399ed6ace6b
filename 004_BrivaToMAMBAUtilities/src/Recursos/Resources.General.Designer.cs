namespace BrivaTo.MAMBA.Utilities.Recursos {
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string MAMBAlibrary_General_CualquierClase_Maderas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Maderas", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_MaderasAbreviatura {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_MaderasAbreviatura", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_MediciónAutomática {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_MediciónAutomática", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_MedicionesAutomáticas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_MedicionesAutomáticas", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_MedicionesManuales {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_MedicionesManuales", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_MediciónManual {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_MediciónManual", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Metales {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Metales", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_MetalesAbreviatura {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_MetalesAbreviatura", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Movida {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Movida", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Movidas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Movidas", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Movido {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Movido", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_NoDefinido {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_NoDefinido", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_NoDisponible {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_NoDisponible", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_NoObligatoria {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_NoObligatoria", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Obligatoria {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Obligatoria", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Papeles {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Papeles", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_PapelesAbreviatura {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_PapelesAbreviatura", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Plásticos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Plásticos", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_PlásticosAbreviatura {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_PlásticosAbreviatura", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Pliego {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Pliego", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Rcd {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Rcd", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_RcdAbreviatura {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_RcdAbreviatura", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_RcdNoPétreos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_RcdNoPétreos", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_RcdOtros {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_RcdOtros", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_RcdPeligrosos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_RcdPeligrosos", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_RcdPétreos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_RcdPétreos", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_RcdTierras {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_RcdTierras", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_ResiduosDeEnvases {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_ResiduosDeEnvases", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_SinDatos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_SinDatos", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Teléfono {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Teléfono", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Ubicación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Ubicación", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Ubicaciones {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Ubicaciones", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Valores {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Valores", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Vidrios {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Vidrios", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_VidriosAbreviatura {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_VidriosAbreviatura", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Vinculada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Vinculada", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Vinculadas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Vinculadas", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Vinculado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Vinculado", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Y {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Y", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Descomposición_ConDuplicadoDePrecios {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Descomposición_ConDuplicadoDePrecios", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Descomposición_Original {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Descomposición_Original", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Descomposición_PrecioAjustado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Descomposición_PrecioAjustado", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Descomposición_RecodificaciónA {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Descomposición_RecodificaciónA", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Capítulo {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Capítulo", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_CapítuloRaíz {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_CapítuloRaíz", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Capítulos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Capítulos", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Certificaciones {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Certificaciones", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Comentarios {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Comentarios", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Concepto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Concepto", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ConceptoAuxiliar {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ConceptoAuxiliar", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ConceptoDescompuesto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ConceptoDescompuesto", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Conceptos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Conceptos", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ConceptosAuxiliares {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ConceptosAuxiliares", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ConceptosDescompuestos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ConceptosDescompuestos", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ConceptosSimples {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ConceptosSimples", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ConjuntoDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ConjuntoDeSelección", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ConjuntosDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ConjuntosDeSelección", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_DatosGenerales {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_DatosGenerales", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Documento {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Documento", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Entidades {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Entidades", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_EstadoOriginal {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_EstadoOriginal", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Incidencias {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Incidencias", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ParámetrosBim {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ParámetrosBim", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Raíz {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Raíz", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Registro {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Registro", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_FiltroBim_Condiciones {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_FiltroBim_Condiciones", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_MAMBAdesktop_HoraNoSincronizadaContenido {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_MAMBAdesktop_HoraNoSincronizadaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_MAMBAdesktop_HoraNoSincronizadaTítulo {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_MAMBAdesktop_HoraNoSincronizadaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Medición_Bloqueada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Medición_Bloqueada", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Medición_Congelada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Medición_Congelada", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Medición_Desbloqueada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Medición_Desbloqueada", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Medición_Descongelada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Medición_Descongelada", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Medición_GeneradaManualmente {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Medición_GeneradaManualmente", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_MediciónDeCategoríaIfc_SinDefinir {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_MediciónDeCategoríaIfc_SinDefinir", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_MetadatosDeRuta_CapítuloCreadoPorMediciónAutomática {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_MetadatosDeRuta_CapítuloCreadoPorMediciónAutomática", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_NivelBim_NoAsociado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_NivelBim_NoAsociado", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_OrdenDeIteración_IteraciónDe {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_OrdenDeIteración_IteraciónDe", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeAncestrosCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeAncestrosCategoría", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeAncestrosDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeAncestrosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeClasificaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeClasificaciónCategoría", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeClasificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeClasificaciónDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeGeneradorCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeGeneradorCategoría", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeGeneradorDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeGeneradorDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeMaterialesCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeMaterialesCategoría", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeMaterialesDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeMaterialesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosGeneralesMambaCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosGeneralesMambaCategoría", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosGeneralesMambaDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosGeneralesMambaDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_TareaAsíncrona_SinExcepciones {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_TareaAsíncrona_SinExcepciones", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Logger_Certificación_ErrorFechaEmisión {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_Certificación_ErrorFechaEmisión", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Logger_Certificación_ErrorFechaVisita {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_Certificación_ErrorFechaVisita", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Logger_Concepto_ErrorProcesandoRegistroM {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_Concepto_ErrorProcesandoRegistroM", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Logger_Concepto_ErrorRegistroNoEncontrado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_Concepto_ErrorRegistroNoEncontrado", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoExistenteNoCompatible {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoExistenteNoCompatible", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado1 {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado1", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado2 {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado2", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado3 {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado3", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado4 {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado4", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoVinculadoSinCódigo {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoVinculadoSinCódigo", resourceCulture);
            }
        }
    }
}
