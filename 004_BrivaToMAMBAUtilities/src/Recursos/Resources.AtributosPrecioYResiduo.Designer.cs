using System.Resources;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace BrivaTo.MAMBA.Utilities.Recursos {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to NombreDeClaseTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ParDeInformaciónTécnica_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ParDeInformaciónTécnica_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ParDeInformaciónTécnica_ValorCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ParDeInformaciónTécnica_ValorCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ParDeInformaciónTécnica_ValorDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ParDeInformaciónTécnica_ValorDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ParDeInformaciónTécnica_ValorTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ParDeInformaciónTécnica_ValorTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NombreDeClaseTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Persona_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Persona_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NombreYApellidosCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Persona_NombreYApellidosCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Persona_NombreYApellidosCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NombreYApellidosDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Persona_NombreYApellidosDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Persona_NombreYApellidosDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NombreYApellidosTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Persona_NombreYApellidosTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Persona_NombreYApellidosTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NombreDeClaseTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_PlantillaDeInforme_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_PlantillaDeInforme_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio_FechaCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_FechaCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_FechaCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio_FechaDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_FechaDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_FechaDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio_FechaTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_FechaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_FechaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NombreDeClaseTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio_RótuloDeIdentificaciónCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_RótuloDeIdentificaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_RótuloDeIdentificaciónCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio_RótuloDeIdentificaciónDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_RótuloDeIdentificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_RótuloDeIdentificaciónDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio_RótuloDeIdentificaciónTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_RótuloDeIdentificaciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_RótuloDeIdentificaciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio_ValorDePrecioCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_ValorDePrecioCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_ValorDePrecioCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio_ValorDePrecioDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_ValorDePrecioDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_ValorDePrecioDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio_ValorDePrecioTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_ValorDePrecioTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_ValorDePrecioTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio_VariaciónPorcentualRespectoDeRótuloSeleccionadoCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_VariaciónPorcentualRespectoDeRótuloSeleccionadoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_VariaciónPorcentualRespectoDeRótuloSeleccionadoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio_VariaciónPorcentualRespectoDeRótuloSeleccionadoDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_VariaciónPorcentualRespectoDeRótuloSeleccionadoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_VariaciónPorcentualRespectoDeRótuloSeleccionadoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio_VariaciónPorcentualRespectoDeRótuloSeleccionadoTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_VariaciónPorcentualRespectoDeRótuloSeleccionadoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_VariaciónPorcentualRespectoDeRótuloSeleccionadoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio_VariaciónRespectoDeRótuloSeleccionadoCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_VariaciónRespectoDeRótuloSeleccionadoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_VariaciónRespectoDeRótuloSeleccionadoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio_VariaciónRespectoDeRótuloSeleccionadoDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_VariaciónRespectoDeRótuloSeleccionadoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_VariaciónRespectoDeRótuloSeleccionadoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio_VariaciónRespectoDeRótuloSeleccionadoTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Precio_VariaciónRespectoDeRótuloSeleccionadoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Precio_VariaciónRespectoDeRótuloSeleccionadoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NombreDeClaseTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ReglaDeMedición_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ReglaDeMedición_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_CódigoLerTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_CódigoLerTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_CódigoLerTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_CódigosDeConceptosTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_CódigosDeConceptosTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_CódigosDeConceptosTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_ConceptosTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_ConceptosTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_ConceptosTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_CuantíaDeFianzaTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_CuantíaDeFianzaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_CuantíaDeFianzaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_CuantíaTotalDeResiduosParaCálculoDeFianzaTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_CuantíaTotalDeResiduosParaCálculoDeFianzaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_CuantíaTotalDeResiduosParaCálculoDeFia" +
                        "nzaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_DescripciónTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_DescripciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_DescripciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_DestinoTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_DestinoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_DestinoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_EsAgrupaciónDeResiduosTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_EsAgrupaciónDeResiduosTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_EsAgrupaciónDeResiduosTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_ImporteDeFianzaTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_ImporteDeFianzaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_ImporteDeFianzaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_ImporteMáximoDeFianzaTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_ImporteMáximoDeFianzaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_ImporteMáximoDeFianzaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_ImporteMínimoDeFianzaTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_ImporteMínimoDeFianzaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_ImporteMínimoDeFianzaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_MasaTotalTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_MasaTotalTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_MasaTotalTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_NivelTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_NivelTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_NivelTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_TipoDeSeparaciónSelectivaTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_TipoDeSeparaciónSelectivaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_TipoDeSeparaciónSelectivaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_TratamientoTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_TratamientoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_TratamientoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_UmbralParaSeparaciónSelectivaTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_UmbralParaSeparaciónSelectivaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_UmbralParaSeparaciónSelectivaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_UnidadDeCuantía Total De ResiduosParaCálculo De Fianza_Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_UnidadDeCuantíaTotalDeResiduosParaCálculoDeFianzaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_UnidadDeCuantíaTotalDeResiduosParaCálcul" +
                        "oDeFianzaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResiduoDeExportación_VolumenTotalTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ResiduoDeExportación_VolumenTotalTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ResiduoDeExportación_VolumenTotalTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NombreDeClaseTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_RótuloDeCódigo_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_RótuloDeCódigo_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_RótuloDeCódigo_ValorCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_RótuloDeCódigo_ValorCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_RótuloDeCódigo_ValorDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_RótuloDeCódigo_ValorDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_RótuloDeCódigo_ValorTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_RótuloDeCódigo_ValorTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NombreDeClaseTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_RótuloDeIdentificación_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_RótuloDeIdentificación_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_RótuloDeIdentificación_ValorCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_RótuloDeIdentificación_ValorCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_RótuloDeIdentificación_ValorDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_RótuloDeIdentificación_ValorDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_RótuloDeIdentificación_Valortexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_RótuloDeIdentificación_Valortexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NombreDeClaseTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_SecciónDeDocumento_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_SecciónDeDocumento_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecciónDePliego_EsHtmlCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_SecciónDePliego_EsHtmlCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_SecciónDePliego_EsHtmlCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecciónDePliego_EsHtmlDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_SecciónDePliego_EsHtmlDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_SecciónDePliego_EsHtmlDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecciónDePliego_EsHtmlTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_SecciónDePliego_EsHtmlTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_SecciónDePliego_EsHtmlTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecciónDePliego_EsRtfCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_SecciónDePliego_EsRtfCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_SecciónDePliego_EsRtfCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecciónDePliego_EsRtfDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_SecciónDePliego_EsRtfDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_SecciónDePliego_EsRtfDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecciónDePliego_EsRtfTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_SecciónDePliego_EsRtfTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_SecciónDePliego_EsRtfTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecciónDePliego_NombreDeArchivoCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_SecciónDePliego_NombreDeArchivoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_SecciónDePliego_NombreDeArchivoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecciónDePliego_NombreDeArchivoDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_SecciónDePliego_NombreDeArchivoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_SecciónDePliego_NombreDeArchivoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecciónDePliego_NombreDeArchivoTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_SecciónDePliego_NombreDeArchivoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_SecciónDePliego_NombreDeArchivoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecciónDePliego_NombreDeClaseTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_SecciónDePliego_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_SecciónDePliego_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecciónDePliego_ValorCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_SecciónDePliego_ValorCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_SecciónDePliego_ValorCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecciónDePliego_ValorDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_SecciónDePliego_ValorDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_SecciónDePliego_ValorDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecciónDePliego_ValorTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_SecciónDePliego_ValorTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_SecciónDePliego_ValorTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NombreDeClaseTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_TeléfonoOFax_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_TeléfonoOFax_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TeléfonoOFax_NúmeroTelefónicoCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_TeléfonoOFax_NúmeroTelefónicoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_TeléfonoOFax_NúmeroTelefónicoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TeléfonoOFax_NúmeroTelefónicoDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_TeléfonoOFax_NúmeroTelefónicoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_TeléfonoOFax_NúmeroTelefónicoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TeléfonoOFax_NúmeroTelefónicoTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_TeléfonoOFax_NúmeroTelefónicoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_TeléfonoOFax_NúmeroTelefónicoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TipoDePliego_CódigoCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_TipoDePliego_CódigoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_TipoDePliego_CódigoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TipoDePliego_CódigoDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_TipoDePliego_CódigoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_TipoDePliego_CódigoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TipoDePliego_CódigoTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_TipoDePliego_CódigoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_TipoDePliego_CódigoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TipoDePliego_ConceptosCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_TipoDePliego_ConceptosCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_TipoDePliego_ConceptosCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TipoDePliego_ConceptosDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_TipoDePliego_ConceptosDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_TipoDePliego_ConceptosDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TipoDePliego_ConceptosTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_TipoDePliego_ConceptosTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_TipoDePliego_ConceptosTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TipoDePliego_DescripciónCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_TipoDePliego_DescripciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_TipoDePliego_DescripciónCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TipoDePliego_DescripciónDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_TipoDePliego_DescripciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_TipoDePliego_DescripciónDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TipoDePliego_DescripciónTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_TipoDePliego_DescripciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_TipoDePliego_DescripciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TipoDePliego_NombreDeClaseTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_TipoDePliego_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_TipoDePliego_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCertificado_AgentesCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ValorCertificado_AgentesCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ValorCertificado_AgentesCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCertificado_AgentesDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ValorCertificado_AgentesDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ValorCertificado_AgentesDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCertificado_AgentesTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ValorCertificado_AgentesTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ValorCertificado_AgentesTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCertificado_AutoresCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ValorCertificado_AutoresCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ValorCertificado_AutoresCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCertificado_AutoresDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ValorCertificado_AutoresDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ValorCertificado_AutoresDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCertificado_AutoresTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ValorCertificado_AutoresTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ValorCertificado_AutoresTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCertificado_CertificaciónCerradaCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ValorCertificado_CertificaciónCerradaCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ValorCertificado_CertificaciónCerradaCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCertificado_CertificaciónCerradaDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ValorCertificado_CertificaciónCerradaDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ValorCertificado_CertificaciónCerradaDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCertificado_CertificaciónCerradaTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ValorCertificado_CertificaciónCerradaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ValorCertificado_CertificaciónCerradaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCertificado_CódigoDeCertificaciónCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ValorCertificado_CódigoDeCertificaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ValorCertificado_CódigoDeCertificaciónCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCertificado_CódigoDeCertificaciónDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ValorCertificado_CódigoDeCertificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ValorCertificado_CódigoDeCertificaciónDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCertificado_CódigoDeCertificaciónTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ValorCertificado_CódigoDeCertificaciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ValorCertificado_CódigoDeCertificaciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCertificado_ComentarioCategoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ValorCertificado_ComentarioCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ValorCertificado_ComentarioCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCertificado_ComentarioDescripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ValorCertificado_ComentarioDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ValorCertificado_ComentarioDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValorCertificado_ComentarioTexto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_ValorCertificado_ComentarioTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_ValorCertificado_ComentarioTexto", resourceCulture);
            }
        }
    }
}
