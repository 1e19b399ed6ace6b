namespace BrivaTo.MAMBA.Utilities.Recursos {
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string MAMBAlibrary_General_CualquierClase_Maderas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Maderas", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_MaderasAbreviatura {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_MaderasAbreviatura", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_MediciónAutomática {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_MediciónAutomática", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_MedicionesAutomáticas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_MedicionesAutomáticas", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_MedicionesManuales {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_MedicionesManuales", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_MediciónManual {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_MediciónManual", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Metales {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Metales", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_MetalesAbreviatura {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_MetalesAbreviatura", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Movida {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Movida", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Movidas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Movidas", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Movido {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Movido", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_NoDefinido {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_NoDefinido", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_NoDisponible {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_NoDisponible", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_NoObligatoria {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_NoObligatoria", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Obligatoria {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Obligatoria", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Papeles {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Papeles", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_PapelesAbreviatura {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_PapelesAbreviatura", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Plásticos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Plásticos", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_PlásticosAbreviatura {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_PlásticosAbreviatura", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Pliego {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Pliego", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Rcd {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Rcd", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_RcdAbreviatura {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_RcdAbreviatura", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_RcdNoPétreos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_RcdNoPétreos", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_RcdOtros {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_RcdOtros", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_RcdPeligrosos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_RcdPeligrosos", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_RcdPétreos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_RcdPétreos", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_RcdTierras {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_RcdTierras", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_ResiduosDeEnvases {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_ResiduosDeEnvases", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_SinDatos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_SinDatos", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Teléfono {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Teléfono", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Ubicación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Ubicación", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Ubicaciones {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Ubicaciones", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Valores {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Valores", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Vidrios {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Vidrios", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_VidriosAbreviatura {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_VidriosAbreviatura", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Vinculada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Vinculada", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Vinculadas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Vinculadas", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Vinculado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Vinculado", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Y {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_CualquierClase_Y", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Descomposición_ConDuplicadoDePrecios {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Descomposición_ConDuplicadoDePrecios", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Descomposición_Original {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Descomposición_Original", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Descomposición_PrecioAjustado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Descomposición_PrecioAjustado", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Descomposición_RecodificaciónA {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Descomposición_RecodificaciónA", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Capítulo {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Capítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_CapítuloRaíz {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_CapítuloRaíz", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Capítulos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Capítulos", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Certificaciones {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Certificaciones", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Comentarios {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Comentarios", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Concepto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Concepto", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ConceptoAuxiliar {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ConceptoAuxiliar", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ConceptoDescompuesto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ConceptoDescompuesto", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Conceptos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Conceptos", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ConceptosAuxiliares {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ConceptosAuxiliares", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ConceptosDescompuestos {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ConceptosDescompuestos", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ConceptosSimples {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ConceptosSimples", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ConjuntoDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ConjuntoDeSelección", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ConjuntosDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ConjuntosDeSelección", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_DatosGenerales {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_DatosGenerales", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Documento {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Documento", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Entidades {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Entidades", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_EstadoOriginal {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_EstadoOriginal", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Incidencias {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Incidencias", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_ParámetrosBim {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_ParámetrosBim", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Raíz {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Raíz", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Documento_Registro {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Documento_Registro", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_FiltroBim_Condiciones {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_FiltroBim_Condiciones", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_MAMBAdesktop_HoraNoSincronizadaContenido {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_MAMBAdesktop_HoraNoSincronizadaContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_MAMBAdesktop_HoraNoSincronizadaTítulo {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_MAMBAdesktop_HoraNoSincronizadaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Medición_Bloqueada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Medición_Bloqueada", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Medición_Congelada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Medición_Congelada", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Medición_Desbloqueada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Medición_Desbloqueada", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Medición_Descongelada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Medición_Descongelada", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_Medición_GeneradaManualmente {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_Medición_GeneradaManualmente", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_MediciónDeCategoríaIfc_SinDefinir {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_MediciónDeCategoríaIfc_SinDefinir", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_MetadatosDeRuta_CapítuloCreadoPorMediciónAutomática {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_MetadatosDeRuta_CapítuloCreadoPorMediciónAutomática", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_NivelBim_NoAsociado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_NivelBim_NoAsociado", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_OrdenDeIteración_IteraciónDe {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_OrdenDeIteración_IteraciónDe", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeAncestrosCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeAncestrosCategoría", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeAncestrosDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeAncestrosDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeClasificaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeClasificaciónCategoría", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeClasificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeClasificaciónDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeGeneradorCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeGeneradorCategoría", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeGeneradorDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeGeneradorDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeMaterialesCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeMaterialesCategoría", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeMaterialesDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeMaterialesDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosGeneralesMambaCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosGeneralesMambaCategoría", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosGeneralesMambaDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosGeneralesMambaDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_General_TareaAsíncrona_SinExcepciones {
            get {
                return ResourceManager.GetString("MAMBAlibrary_General_TareaAsíncrona_SinExcepciones", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Logger_Certificación_ErrorFechaEmisión {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_Certificación_ErrorFechaEmisión", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Logger_Certificación_ErrorFechaVisita {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_Certificación_ErrorFechaVisita", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Logger_Concepto_ErrorProcesandoRegistroM {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_Concepto_ErrorProcesandoRegistroM", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Logger_Concepto_ErrorRegistroNoEncontrado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_Concepto_ErrorRegistroNoEncontrado", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoExistenteNoCompatible {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoExistenteNoCompatible", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado1 {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado1", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado2 {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado2", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado3 {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado3", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado4 {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado4", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoVinculadoSinCódigo {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoVinculadoSinCódigo", L9kga1EV5);
            }
        }
    }
}
