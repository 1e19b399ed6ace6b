namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_ExpresiónCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_ExpresiónCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_LatitudCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_LatitudCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_LongitudCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_LongitudCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_MultiplicadorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_MultiplicadorCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// Cargar como referencia se ha activado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_CargarComoReferenciaActivado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_CargarComoReferenciaActivado", L9kga1EV5);
            }
        }

        /// <summary>
        /// Cargar como referencia se ha desactivado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_CargarComoReferenciaDesactivado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_CargarComoReferenciaDesactivado", L9kga1EV5);
            }
        }

        /// <summary>
        /// El comentario de ejemplar ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_ComentarioDeEjemplarCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_ComentarioDeEjemplarCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// El comentario de tipo ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_ComentarioDeTipoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_ComentarioDeTipoCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// Está bloqueado se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_EstáBloqueadoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_EstáBloqueadoCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// Está oculto se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_EstáOcultoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_EstáOcultoCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_FaseCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_FaseCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_GeorreferenciaciónCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_GeorreferenciaciónCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// El inversor de huecos se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_InversorHuecosCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_InversorHuecosCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_MultiplicadorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_MultiplicadorCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_OpciónDeDiseñoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_OpciónDeDiseñoCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_RotaciónCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_RotaciónCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_RutaDeBancoDePreciosCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_RutaDeBancoDePreciosCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// Sobreescribir congeladas se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_SobreescribirCongeladasCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_SobreescribirCongeladasCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_TraslaciónXCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_TraslaciónXCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_TraslaciónYCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_TraslaciónYCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_TraslaciónZCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_TraslaciónZCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// La unidad registral se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_UnidadRegistralCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_UnidadRegistralCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_UriCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_UriCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// Utiliza ruta de banco de precios se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_UtilizarRutaDeBancoDePreciosCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_UtilizarRutaDeBancoDePreciosCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// La opción utilizar ruta de capítulos se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeModeloBim_UtilizarRutaDeCapítulosCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeModeloBim_UtilizarRutaDeCapítulosCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeRuta_AncestroCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeRuta_AncestroCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeRuta_CódigoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeRuta_CódigoCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se ha añadido el metadato &apos;{0}&apos; con valor &apos;{1}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatoAñadido {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatoAñadido", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se ha eliminado el metadato &apos;{0}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatoEliminado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatoEliminado", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se han eliminado los metadatos: {0}.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatosEliminados {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeRuta_MetadatosEliminados", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_MetadatosDeRuta_ResumenCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_MetadatosDeRuta_ResumenCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ParDeInformaciónTécnica_InformaciónTécnicaCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ParDeInformaciónTécnica_InformaciónTécnicaCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ParDeInformaciónTécnica_ValorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ParDeInformaciónTécnica_ValorCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_Persona_NombreYApellidosCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_Persona_NombreYApellidosCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_Precio_FechaDePrecioCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_Precio_FechaDePrecioCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_Precio_RótuloDeIdentificaciónCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_Precio_RótuloDeIdentificaciónCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_Precio_ValorDePrecioCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_Precio_ValorDePrecioCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_RangoDeValoresDeEstado_ValorInferiorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_RangoDeValoresDeEstado_ValorInferiorCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_RangoDeValoresDeEstado_ValorSuperiorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_RangoDeValoresDeEstado_ValorSuperiorCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// La opción activada se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_Activada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_Activada", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ClavesCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ClavesCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_CódigoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_CódigoCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ColorHexadecimalCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ColorHexadecimalCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se han actualizado las rutas de concepto(s) vinculado(s).
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosActualizaciónDeRutas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosActualizaciónDeRutas", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se ha asignado un valor a la propiedad &apos;{0}&apos; del evento &apos;{1}&apos; del/de los concepto(s) vinculado(s).
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosAsignaciónDeEstados {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosAsignaciónDeEstados", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se ha asignado la ruta &apos;{0}&apos; al/a los concepto(s) vinculado(s).
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosAsignaciónDeRutas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosAsignaciónDeRutas", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se han eliminado el/los concepto(s) vinculado(s).
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosEliminados {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosEliminados", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se han vaciado el/los concepto(s) vinculado(s).
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosVaciados {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosVaciados", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se ha añadido el concepto vinculado &apos;{0}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ConceptoVinculadoAñadido {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ConceptoVinculadoAñadido", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se ha eliminado el concepto vinculado &apos;{0}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ConceptoVinculadoEliminado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ConceptoVinculadoEliminado", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se ha añadido la condición &apos;{0}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_CondiciónAñadida {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_CondiciónAñadida", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se ha eliminado la condición &apos;{0}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_CondiciónEliminada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_CondiciónEliminada", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se han asignado condiciones desde un conjunto de selección.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesDesdeConjuntoDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesDesdeConjuntoDeSelección", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se han asignado condiciones desde elementos BIM.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesDesdeElementosBim {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesDesdeElementosBim", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se han eliminado todas las condiciones.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesEliminadas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesEliminadas", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se han vaciado todas las condiciones.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesVaciadas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_CondicionesVaciadas", L9kga1EV5);
            }
        }

        /// <summary>
        /// La opción activada se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_Desactivada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_Desactivada", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se han generado mediciones.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_MedicionesGeneradas {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_MedicionesGeneradas", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_NombreCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_NombreCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_ResultadoDeMediciónCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_ResultadoDeMediciónCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_RutaDeBancoDePreciosCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_RutaDeBancoDePreciosCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// La opción utilizar ruta de banco de precios se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_UtilizarRutaDeBancoDePreciosCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_UtilizarRutaDeBancoDePreciosCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// La opción utilizar ruta de capítulos se ha cambiado.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ReglaDeMedición_UtilizarRutaDeCapítulosCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ReglaDeMedición_UtilizarRutaDeCapítulosCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_RótuloDeCódigo_ValorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_RótuloDeCódigo_ValorCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_RótuloDeIdentificación_ValorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_RótuloDeIdentificación_ValorCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_SecciónDePliego_NombreDeArchivoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_SecciónDePliego_NombreDeArchivoCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_SecciónDePliego_ValorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_SecciónDePliego_ValorCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_TeléfonoOFax_NúmeroTeléfonicoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_TeléfonoOFax_NúmeroTeléfonicoCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_TipoDePliego_CódigoCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_TipoDePliego_CódigoCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_TipoDePliego_DescripciónCambiada {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_TipoDePliego_DescripciónCambiada", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ValorCertificado_ValorActualizado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ValorCertificado_ValorActualizado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ValorCertificado_ValorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ValorCertificado_ValorCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// Se han actualizado los valores certificados por elemento o hueco BIM.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ValorCertificado_ValoresCertificadosPorElementoOHuecoBimCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ValorCertificado_ValoresCertificadosPorElementoOHuecoBimCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ValorDeParámetro_ComparadorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ValorDeParámetro_ComparadorCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ValorDeParámetro_EsExpresiónCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ValorDeParámetro_EsExpresiónCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        /// &apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;.
        /// </summary>
        public static string MAMBAlibrary_Mementor_ValorDeParámetro_ValorCambiado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Mementor_ValorDeParámetro_ValorCambiado", L9kga1EV5);
            }
        }

        /// <summary>
        ///Actualización de los porcentajes y cuantías.
        ///&apos;{0}&apos; cambió de &apos;{1}&apos; a &apos;{2}&apos;, &apos;{3}&apos; cambió de &apos;{4}&apos; a &apos;{5}&apos; y &apos;{6}&apos; cambió de &apos;{7}&apos; a &apos;{8}&apos;.
        ///Actualización de los porcentajes y cuantías de la certificación &apos;{9}&apos; y sus certificaciones descendientes. .
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeCertificaciones_ActualizaciónPorcentajesYCuantías {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeCertificaciones_ActualizaciónPorcentajesYCuantías", L9kga1EV5);
            }
        }

        /// <summary>
        ///Elimina la última certificación.
        ///0 Elimina la última certificación de la certificación &apos;{0}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeCertificaciones_EliminaciónDeÚltimaCertificación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeCertificaciones_EliminaciónDeÚltimaCertificación", L9kga1EV5);
            }
        }

        /// <summary>
        ///Adición de concepto vinculado.
        ///Se ha añadido el concepto vinculado &apos;{0}&apos; a la regla de medición &apos;{1}&apos; del ejemplar BIM con código único &apos;{2}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_AdiciónDeConceptoVinculado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_AdiciónDeConceptoVinculado", L9kga1EV5);
            }
        }

        /// <summary>
        ///Adición de conjuntos de selección.
        ///Se han asignado condiciones desde un conjunto de selección de la regla de medición &apos;{0}&apos; del ejemplar BIM con código único &apos;{1}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_AdiciónDeConjuntosDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_AdiciónDeConjuntosDeSelección", L9kga1EV5);
            }
        }

        /// <summary>
        ///Adición de reglas de medición.
        ///Se han asignado condiciones desde elementos BIM a la regla de medición &apos;{0}&apos; del ejemplar BIM con código único &apos;{1}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_AdiciónDeReglasDeMedición {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_AdiciónDeReglasDeMedición", L9kga1EV5);
            }
        }

        /// <summary>
        ///Eliminación de concepto vinculado.
        ///Se ha eliminado el concepto vinculado &apos;{0}&apos; de la regla de medición &apos;{1}&apos; del ejemplar BIM con código único &apos;{2}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeConceptoVinculado {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeConceptoVinculado", L9kga1EV5);
            }
        }

        /// <summary>
        ///Eliminación de conjuntos de selección.
        ///Se han eliminado todas las condiciones en la regla de medición &apos;{0}&apos; del ejemplar BIM con código único &apos;{1}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeConjuntoDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeConjuntoDeSelección", L9kga1EV5);
            }
        }

        /// <summary>
        ///Eliminación de modelos BIM.
        ///Se han eliminado todos los ejemplares vinculados desde modelos BIM asociados al proyecto..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeModelosBim {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeModelosBim", L9kga1EV5);
            }
        }

        /// <summary>
        ///Eliminación de reglas de medición.
        ///Se han eliminado todas las condiciones en la regla de medición &apos;{0}&apos; del ejemplar BIM con código único &apos;{1}&apos;. .
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeReglasDeMedición {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeReglasDeMedición", L9kga1EV5);
            }
        }

        /// <summary>
        ///Procesando reglas de medición.
        ///Elemento o hueco número &apos;{0}&apos; de &apos;{1}&apos; ({2}%).
        ///Evaluación de disparadores..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_ProcesandoReglasDeMedición {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_ProcesandoReglasDeMedición", L9kga1EV5);
            }
        }

        /// <summary>
        ///Vaciado de conceptos vinculados.
        ///Se han vaciado el/los concepto(s) vinculado(s) en la regla de medición &apos;{0}&apos; del ejemplar BIM con código único &apos;{1}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_VaciadoDeConceptosVinculados {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_VaciadoDeConceptosVinculados", L9kga1EV5);
            }
        }

        /// <summary>
        ///Vaciado de conjuntos de selección.
        ///Se han vaciado todas las condiciones en la regla de medición &apos;{0}&apos; del ejemplar BIM con código único &apos;{1}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_VaciadoDeConjuntosDeSelección {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_VaciadoDeConjuntosDeSelección", L9kga1EV5);
            }
        }

        /// <summary>
        ///Vaciado de reglas de medición.
        ///Se han vaciado todas las condiciones en la regla de medición &apos;{0}&apos; del ejemplar BIM con código único &apos;{1}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_AlmacénDeObjetosBim_VaciadoDeReglasDeMedición {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_AlmacénDeObjetosBim_VaciadoDeReglasDeMedición", L9kga1EV5);
            }
        }

        /// <summary>
        ///Certificación de un porcentaje a origen.
        ///El porcentaje &apos;{0}&apos; de la línea de certificación &apos;{1}&apos; ha pasado a representarse por el porcentaje &apos;{3}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_Certificación_CertificaciónDePorcentajeAOrigen {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Certificación_CertificaciónDePorcentajeAOrigen", L9kga1EV5);
            }
        }

        /// <summary>
        ///Recodificación de concepto.
        ///El concepto &apos;{0}&apos; ha sido recodificado con nuevo código &apos;{1}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_Concepto_RecodificaciónDeConcepto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Concepto_RecodificaciónDeConcepto", L9kga1EV5);
            }
        }

        /// <summary>
        ///Refresco de propiedades del nodo de descomposición.
        ///Se ha refrescado el tipo del &apos;descendente&apos; del nodo de descomposición &apos;{0}&apos;. .
        /// </summary>
        public static string MAMBAlibrary_Tareas_Concepto_RefrescoPropiedadesDescomposición {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_Concepto_RefrescoPropiedadesDescomposición", L9kga1EV5);
            }
        }

        /// <summary>
        ///Eliminación de conjuntos de aplicación.
        ///Se han eliminado los siguientes conjuntos de aplicación o motivos: &apos;{0}&apos;..
        /// </summary>
        public static string MAMBAlibrary_Tareas_ConfiguraciónDeModelo_EliminaciónDeConjuntosDeAplicación {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Tareas_ConfiguraciónDeModelo_EliminaciónDeConjuntosDeAplicación", L9kga1EV5);
            }
        }
    }
}
