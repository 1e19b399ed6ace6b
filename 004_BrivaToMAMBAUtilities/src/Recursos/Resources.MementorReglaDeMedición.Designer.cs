namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_ExpresiónCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_ExpresiónCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_LatitudCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_LatitudCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_LongitudCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_LongitudCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_MultiplicadorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_MultiplicadorCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// Cargar como referencia se ha activado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_CargarComoReferenciaActivado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_CargarComoReferenciaActivado", resourceCulture);
            }
        }

        /// <summary>
        /// Cargar como referencia se ha desactivado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_CargarComoReferenciaDesactivado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_CargarComoReferenciaDesactivado", resourceCulture);
            }
        }

        /// <summary>
        /// El comentario de ejemplar ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_ComentarioDeEjemplarCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_ComentarioDeEjemplarCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// El comentario de tipo ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_ComentarioDeTipoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_ComentarioDeTipoCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// Está bloqueado se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_EstáBloqueadoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_EstáBloqueadoCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// Está oculto se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_EstáOcultoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_EstáOcultoCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_FaseCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_FaseCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_GeorreferenciaciónCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_GeorreferenciaciónCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// El inversor de huecos se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_InversorHuecosCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_InversorHuecosCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_MultiplicadorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_MultiplicadorCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_OpciónDeDiseñoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_OpciónDeDiseñoCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_RotaciónCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_RotaciónCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_RutaDeBancoDePreciosCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_RutaDeBancoDePreciosCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// Sobreescribir congeladas se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_SobreescribirCongeladasCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_SobreescribirCongeladasCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_TraslaciónXCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_TraslaciónXCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_TraslaciónYCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_TraslaciónYCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_TraslaciónZCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_TraslaciónZCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// La unidad registral se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_UnidadRegistralCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_UnidadRegistralCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_UriCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_UriCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// Utiliza ruta de banco de precios se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_UtilizarRutaDeBancoDePreciosCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_UtilizarRutaDeBancoDePreciosCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// La opción utilizar ruta de capítulos se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_UtilizarRutaDeCapítulosCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_UtilizarRutaDeCapítulosCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeRuta_AncestroCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeRuta_AncestroCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeRuta_CódigoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeRuta_CódigoCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// Se ha añadido el metadato &apos;{0}&apos; con valor &apos;{1}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatoAñadido {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatoAñadido", resourceCulture);
            }
        }

        /// <summary>
        /// Se ha eliminado el metadato &apos;{0}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatoEliminado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatoEliminado", resourceCulture);
            }
        }

        /// <summary>
        /// Se han eliminado los metadatos: {0}.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatosEliminados {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatosEliminados", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeRuta_ResumenCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeRuta_ResumenCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ParDeInformaciónTécnica_InformaciónTécnicaCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ParDeInformaciónTécnica_InformaciónTécnicaCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ParDeInformaciónTécnica_ValorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ParDeInformaciónTécnica_ValorCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_Persona_NombreYApellidosCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_Persona_NombreYApellidosCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_Precio_FechaDePrecioCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_Precio_FechaDePrecioCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_Precio_RótuloDeIdentificaciónCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_Precio_RótuloDeIdentificaciónCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_Precio_ValorDePrecioCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_Precio_ValorDePrecioCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_RangoDeValoresDeEstado_ValorInferiorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_RangoDeValoresDeEstado_ValorInferiorCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_RangoDeValoresDeEstado_ValorSuperiorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_RangoDeValoresDeEstado_ValorSuperiorCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// La opción activada se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_Activada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_Activada", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ClavesCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ClavesCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_CódigoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_CódigoCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ColorHexadecimalCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ColorHexadecimalCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// Se han actualizado las rutas de concepto(s) vinculado(s).
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosActualizaciónDeRutas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosActualizaciónDeRutas", resourceCulture);
            }
        }

        /// <summary>
        /// Se ha asignado un valor a la propiedad &apos;{0}&apos; del evento &apos;{1}&apos; del/de los concepto(s) vinculado(s).
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosAsignaciónDeEstados {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosAsignaciónDeEstados", resourceCulture);
            }
        }

        /// <summary>
        /// Se ha asignado la ruta &apos;{0}&apos; al/a los concepto(s) vinculado(s).
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosAsignaciónDeRutas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosAsignaciónDeRutas", resourceCulture);
            }
        }

        /// <summary>
        /// Se han eliminado el/los concepto(s) vinculado(s).
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosEliminados {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosEliminados", resourceCulture);
            }
        }

        /// <summary>
        /// Se han vaciado el/los concepto(s) vinculado(s).
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosVaciados {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosVaciados", resourceCulture);
            }
        }

        /// <summary>
        /// Se ha añadido el concepto vinculado &apos;{0}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ConceptoVinculadoAñadido {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ConceptoVinculadoAñadido", resourceCulture);
            }
        }

        /// <summary>
        /// Se ha eliminado el concepto vinculado &apos;{0}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ConceptoVinculadoEliminado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ConceptoVinculadoEliminado", resourceCulture);
            }
        }

        /// <summary>
        /// Se ha añadido la condición &apos;{0}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_CondiciónAñadida {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_CondiciónAñadida", resourceCulture);
            }
        }

        /// <summary>
        /// Se ha eliminado la condición &apos;{0}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_CondiciónEliminada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_CondiciónEliminada", resourceCulture);
            }
        }

        /// <summary>
        /// Se han asignado condiciones desde un conjunto de selección.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesDesdeConjuntoDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesDesdeConjuntoDeSelección", resourceCulture);
            }
        }

        /// <summary>
        /// Se han asignado condiciones desde elementos BIM.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesDesdeElementosBim {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesDesdeElementosBim", resourceCulture);
            }
        }

        /// <summary>
        /// Se han eliminado todas las condiciones.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesEliminadas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesEliminadas", resourceCulture);
            }
        }

        /// <summary>
        /// Se han vaciado todas las condiciones.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesVaciadas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesVaciadas", resourceCulture);
            }
        }

        /// <summary>
        /// La opción activada se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_Desactivada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_Desactivada", resourceCulture);
            }
        }

        /// <summary>
        /// Se han generado mediciones.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_MedicionesGeneradas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_MedicionesGeneradas", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_NombreCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_NombreCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ResultadoDeMediciónCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ResultadoDeMediciónCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_RutaDeBancoDePreciosCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_RutaDeBancoDePreciosCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// La opción utilizar ruta de banco de precios se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_UtilizarRutaDeBancoDePreciosCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_UtilizarRutaDeBancoDePreciosCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// La opción utilizar ruta de capítulos se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_UtilizarRutaDeCapítulosCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_UtilizarRutaDeCapítulosCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_RótuloDeCódigo_ValorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_RótuloDeCódigo_ValorCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_RótuloDeIdentificación_ValorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_RótuloDeIdentificación_ValorCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_SecciónDePliego_NombreDeArchivoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_SecciónDePliego_NombreDeArchivoCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_SecciónDePliego_ValorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_SecciónDePliego_ValorCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_TeléfonoOFax_NúmeroTeléfonicoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_TeléfonoOFax_NúmeroTeléfonicoCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_TipoDePliego_CódigoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_TipoDePliego_CódigoCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_TipoDePliego_DescripciónCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_TipoDePliego_DescripciónCambiada", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ValorCertificado_ValorActualizado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ValorCertificado_ValorActualizado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ValorCertificado_ValorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ValorCertificado_ValorCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// Se han actualizado los valores certificados por elemento o hueco BIM.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ValorCertificado_ValoresCertificadosPorElementoOHuecoBimCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ValorCertificado_ValoresCertificadosPorElementoOHuecoBimCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ValorDeParámetro_ComparadorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ValorDeParámetro_ComparadorCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ValorDeParámetro_EsExpresiónCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ValorDeParámetro_EsExpresiónCambiado", resourceCulture);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ValorDeParámetro_ValorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ValorDeParámetro_ValorCambiado", resourceCulture);
            }
        }

        /// <summary>
        ///Actualización de los porcentajes y cuantías.
        ///&apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;, &apos;{3}&apos; cambió de &apos;{4}&apos; a &apos;{5}&apos; y &apos;{6}&apos; cambió de &apos;{7}&apos; a &apos;{8}&apos;.
        ///Actualización de los porcentajes y cuantías de la certificación &apos;{9}&apos; y sus certificaciones descendientes. .
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeCertificaciones_ActualizaciónPorcentajesYCuantías {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeCertificaciones_ActualizaciónPorcentajesYCuantías", resourceCulture);
            }
        }

        /// <summary>
        ///Elimina la última certificación.
        ///0 Elimina la última certificación de la certificación &apos;{0}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeCertificaciones_EliminaciónDeÚltimaCertificación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeCertificaciones_EliminaciónDeÚltimaCertificación", resourceCulture);
            }
        }

        /// <summary>
        ///Adición de concepto vinculado.
        ///Se ha añadido el concepto vinculado &apos;{0}&apos; a la regla de medición &apos;{1}&apos; del ejemplar BIM con código único &apos;{2}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_AdiciónDeConceptoVinculado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_AdiciónDeConceptoVinculado", resourceCulture);
            }
        }

        /// <summary>
        ///Adición de conjuntos de selección.
        ///Se han asignado condiciones desde un conjunto de selección de la regla de medición &apos;{0}&apos; del ejemplar BIM con código único &apos;{1}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_AdiciónDeConjuntosDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_AdiciónDeConjuntosDeSelección", resourceCulture);
            }
        }

        /// <summary>
        ///Adición de reglas de medición.
        ///Se han asignado condiciones desde elementos BIM a la regla de medición &apos;{0}&apos; del ejemplar BIM con código único &apos;{1}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_AdiciónDeReglasDeMedición {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_AdiciónDeReglasDeMedición", resourceCulture);
            }
        }

        /// <summary>
        ///Eliminación de concepto vinculado.
        ///Se ha eliminado el concepto vinculado &apos;{0}&apos; de la regla de medición &apos;{1}&apos; del ejemplar BIM con código único &apos;{2}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeConceptoVinculado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeConceptoVinculado", resourceCulture);
            }
        }

        /// <summary>
        ///Eliminación de conjuntos de selección.
        ///Se han eliminado todas las condiciones en la regla de medición &apos;{0}&apos; del ejemplar BIM con código único &apos;{1}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeConjuntoDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeConjuntoDeSelección", resourceCulture);
            }
        }

        /// <summary>
        ///Eliminación de modelos BIM.
        ///Se han eliminado todos los ejemplares vinculados desde modelos BIM asociados al proyecto..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeModelosBim {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeModelosBim", resourceCulture);
            }
        }

        /// <summary>
        ///Eliminación de reglas de medición.
        ///Se han eliminado todas las condiciones en la regla de medición &apos;{0}&apos; del ejemplar BIM con código único &apos;{1}&apos;. .
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeReglasDeMedición {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeReglasDeMedición", resourceCulture);
            }
        }

        /// <summary>
        ///Procesando reglas de medición.
        ///Elemento o hueco número &apos;{0}&apos; de &apos;{1}&apos; ({2}%).
        ///Evaluación de disparadores..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_ProcesandoReglasDeMedición {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_ProcesandoReglasDeMedición", resourceCulture);
            }
        }

        /// <summary>
        ///Vaciado de conceptos vinculados.
        ///Se han vaciado el/los concepto(s) vinculado(s) en la regla de medición &apos;{0}&apos; del ejemplar BIM con código único &apos;{1}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_VaciadoDeConceptosVinculados {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_VaciadoDeConceptosVinculados", resourceCulture);
            }
        }

        /// <summary>
        ///Vaciado de conjuntos de selección.
        ///Se han vaciado todas las condiciones en la regla de medición &apos;{0}&apos; del ejemplar BIM con código único &apos;{1}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_VaciadoDeConjuntosDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_VaciadoDeConjuntosDeSelección", resourceCulture);
            }
        }

        /// <summary>
        ///Vaciado de reglas de medición.
        ///Se han vaciado todas las condiciones en la regla de medición &apos;{0}&apos; del ejemplar BIM con código único &apos;{1}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_VaciadoDeReglasDeMedición {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_VaciadoDeReglasDeMedición", resourceCulture);
            }
        }

        /// <summary>
        ///Certificación de un porcentaje a origen.
        ///El porcentaje &apos;{0}&apos; de la línea de certificación &apos;{1}&apos; ha pasado a representarse por el porcentaje &apos;{3}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_Certificación_CertificaciónDePorcentajeAOrigen {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Certificación_CertificaciónDePorcentajeAOrigen", resourceCulture);
            }
        }

        /// <summary>
        ///Recodificación de concepto.
        ///El concepto &apos;{0}&apos; ha sido recodificado con nuevo código &apos;{1}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_Concepto_RecodificaciónDeConcepto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Concepto_RecodificaciónDeConcepto", resourceCulture);
            }
        }

        /// <summary>
        ///Refresco de propiedades del nodo de descomposición.
        ///Se ha refrescado el tipo del &apos;descendente&apos; del nodo de descomposición &apos;{0}&apos;. .
        /// </summary>
        public static string MAMBAlibrary_Tareas_Concepto_RefrescoPropiedadesDescomposición {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Concepto_RefrescoPropiedadesDescomposición", resourceCulture);
            }
        }

        /// <summary>
        ///Eliminación de conjuntos de aplicación.
        ///Se han eliminado los siguientes conjuntos de aplicación o motivos: &apos;{0}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_ConfiguraciónDeModelo_EliminaciónDeConjuntosDeAplicación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_ConfiguraciónDeModelo_EliminaciónDeConjuntosDeAplicación", resourceCulture);
            }
        }
    }
}
