namespace BrivaTo.MAMBA.Utilities.Recursos {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Procedencia.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ProcedenciaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ProcedenciaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo del elemento BIM.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_TipoDelElementoBimCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_TipoDelElementoBimCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo del elemento BIM.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_TipoDelElementoBimDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_TipoDelElementoBimDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo del elemento BIM.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_TipoDelElementoBimTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_TipoDelElementoBimTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de medición.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_TipoDeMediciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_TipoDeMediciónCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de medición.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_TipoDeMediciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_TipoDeMediciónDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de medición.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_TipoDeMediciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_TipoDeMediciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unidades.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_UnidadesCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_UnidadesCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unidades.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_UnidadesDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_UnidadesDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unidades.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_UnidadesTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_UnidadesTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unidad registral.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_UnidadRegistralCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_UnidadRegistralCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unidad registral.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_UnidadRegistralDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_UnidadRegistralDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unidad registral.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_UnidadRegistralTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_UnidadRegistralTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valores certificados.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ValoresCertificadosCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ValoresCertificadosCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valores certificados.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ValoresCertificadosDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ValoresCertificadosDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valores certificados.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ValoresCertificadosTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ValoresCertificadosTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre de clase IFC.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MediciónDeCategoríaIfc_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MediciónDeCategoríaIfc_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cargar como referencia.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_CargarComoReferenciaCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CargarComoReferenciaCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cargar como referencia.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_CargarComoReferenciaDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CargarComoReferenciaDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cargar como referencia.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_CargarComoReferenciaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CargarComoReferenciaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centro en X.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroXDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroXDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centro en X.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroXTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroXTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centro en Y.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroYDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroYDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centro en Y.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroYTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroYTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centro en Z.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroZDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroZDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centro en Z.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroZTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_CentroZTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comentario de ejemplar.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeEjemplarCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeEjemplarCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comentario de ejemplar.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeEjemplarDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeEjemplarDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comentario de ejemplar.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeEjemplarTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeEjemplarTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comentario de tipo.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeTipoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeTipoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comentario de tipo.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeTipoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeTipoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comentario de tipo.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeTipoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_ComentarioDeTipoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está aislado?.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáAisladoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáAisladoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está aislado?.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáAisladoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáAisladoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está aislado?.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáAisladoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáAisladoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está bloqueado?.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáBloqueadoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáBloqueadoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está bloqueado?.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáBloqueadoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáBloqueadoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está bloqueado?.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáBloqueadoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáBloqueadoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está congelado?.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáCongeladoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáCongeladoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está congelado?.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáCongeladoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáCongeladoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está congelado?.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáCongeladoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáCongeladoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está disponible?.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáDisponibleCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáDisponibleCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está disponible?.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáDisponibleDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáDisponibleDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está disponible?.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáDisponibleTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáDisponibleTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está oculto?.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáOcultoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáOcultoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está oculto?.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáOcultoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáOcultoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está oculto?.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáOcultoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_EstáOcultoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fase.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_FaseCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_FaseCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fase.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_FaseDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_FaseDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fase.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_FaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_FaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Georreferenciación.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_GeorreferenciaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_GeorreferenciaciónCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invertir anchura y altura en huecos.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_InvertirAnchuraYAlturaEnHuecosCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_InvertirAnchuraYAlturaEnHuecosCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invertir anchura y altura en huecos.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_InvertirAnchuraYAlturaEnHuecosDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_InvertirAnchuraYAlturaEnHuecosDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invertir anchura y altura en huecos.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_InvertirAnchuraYAlturaEnHuecosTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_InvertirAnchuraYAlturaEnHuecosTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiplicador.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_MultiplicadorCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_MultiplicadorCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiplicador.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_MultiplicadorDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_MultiplicadorDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiplicador.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_MultiplicadorTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_MultiplicadorTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre de archivo.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_NombreDeArchivoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_NombreDeArchivoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre de archivo.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_NombreDeArchivoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_NombreDeArchivoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre de archivo.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_NombreDeArchivoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_NombreDeArchivoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre de clase.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oculto.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_OcultoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_OcultoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opción de diseño.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_OpciónDeDiseñoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_OpciónDeDiseñoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opción de diseño.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_OpciónDeDiseñoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_OpciónDeDiseñoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opción de diseño.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_OpciónDeDiseñoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_OpciónDeDiseñoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotación.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_RotaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RotaciónDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotación.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_RotaciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RotaciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ruta de banco de precios.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaBancoDePreciosCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaBancoDePreciosCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ruta de banco de precios.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaBancoDePreciosDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaBancoDePreciosDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ruta de banco de precios.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaBancoDePreciosTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaBancoDePreciosTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ruta de archivo.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaDeArchivoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaDeArchivoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ruta de archivo.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaDeArchivoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaDeArchivoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ruta de archivo.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaDeArchivoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_RutaDeArchivoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sobreescribir mediciones congeladas.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_SobreescribirMedicionesCongeladasCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_SobreescribirMedicionesCongeladasCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sobreescribir mediciones congeladas.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_SobreescribirMedicionesCongeladasDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_SobreescribirMedicionesCongeladasDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sobreescribir mediciones congeladas.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_SobreescribirMedicionesCongeladasTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_SobreescribirMedicionesCongeladasTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de archivo.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_TipoDeArchivoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TipoDeArchivoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de archivo.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_TipoDeArchivoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TipoDeArchivoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de archivo.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_TipoDeArchivoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TipoDeArchivoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Traslación en X.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónXDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónXDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Traslación en X.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónXTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónXTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Traslación en Y.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónYDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónYDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Traslación en Y.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónYTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónYTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Traslación en Z.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónZDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónZDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Traslación en Z.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónZTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_TraslaciónZTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unidad registral.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_UnidadRegistralCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_UnidadRegistralCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unidad registral.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_UnidadRegistralDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_UnidadRegistralDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unidad registral.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_UnidadRegistralTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_UnidadRegistralTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visible.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_MetadatosDeModeloBim_VisibleTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_MetadatosDeModeloBim_VisibleTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Congelado.Categoría.
        /// </summary>
        public static string MAMBAlibrary_Atributos_NivelBim_CongeladoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_NivelBim_CongeladoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Congelado.Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_NivelBim_CongeladoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_NivelBim_CongeladoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Congelado.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_NivelBim_CongeladoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_NivelBim_CongeladoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre de clase.Texto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_NivelBim_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_NivelBim_NombreDeClaseTexto", resourceCulture);
            }
        }
    }
}
