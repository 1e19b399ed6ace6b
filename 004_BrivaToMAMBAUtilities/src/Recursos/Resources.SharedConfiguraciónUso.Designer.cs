namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ReemplazarFuentesEnInformesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ReemplazarFuentesEnInformesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ReemplazarFuentesEnInformesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ReemplazarFuentesEnInformesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RegistrarOperacionesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RegistrarOperacionesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RegistrarOperacionesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RegistrarOperacionesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RegistrarOperacionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RegistrarOperacionesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoExpansiónNodosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoExpansiónNodosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoExpansiónNodosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoExpansiónNodosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoExpansiónNodosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoExpansiónNodosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoRefrescoContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoRefrescoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoRefrescoDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoRefrescoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoRefrescoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoRefrescoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SensibleAMayúsculasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SensibleAMayúsculasContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SensibleAMayúsculasDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SensibleAMayúsculasDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SensibleAMayúsculasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SensibleAMayúsculasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeAsignaciónAlfabéticaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeAsignaciónAlfabéticaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeAsignaciónNuméricaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeAsignaciónNuméricaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeComentarioTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeMedioAuxiliarTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeMedioAuxiliarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDePrecioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDePrecioTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeRendimientoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeRendimientoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeRótuloTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeRótuloTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeSustituciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeSustituciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaNoIdentificadaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaNoIdentificadaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SobreescribirUbicacionesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SobreescribirUbicacionesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SobreescribirUbicacionesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SobreescribirUbicacionesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SobreescribirUbicacionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SobreescribirUbicacionesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SombrasProyectadasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SombrasProyectadasContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SombrasProyectadasDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SombrasProyectadasDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SombrasProyectadasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SombrasProyectadasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoVídeosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoVídeosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoVídeosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoVídeosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoVídeosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoVídeosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarAlmohadillaContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarAlmohadillaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarAlmohadillaDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarAlmohadillaDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarAlmohadillaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarAlmohadillaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarArchivosExternosEnPliegosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarArchivosExternosEnPliegosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarArchivosExternosEnPliegosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarArchivosExternosEnPliegosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarArchivosExternosEnPliegosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarArchivosExternosEnPliegosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarCampo2ParaRegistroDContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarCampo2ParaRegistroDContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarCampo2ParaRegistroDDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarCampo2ParaRegistroDDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarCampo2ParaRegistroDTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarCampo2ParaRegistroDTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarDescripciónAlExportarNotasClaveContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarDescripciónAlExportarNotasClaveContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarDescripciónAlExportarNotasClaveDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarDescripciónAlExportarNotasClaveDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarDescripciónAlExportarNotasClaveTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarDescripciónAlExportarNotasClaveTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeCertificacionesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeCertificacionesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeCertificacionesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeCertificacionesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeCertificacionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeCertificacionesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeDocumentosAdjuntosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeDocumentosAdjuntosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeDocumentosAdjuntosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeDocumentosAdjuntosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeDocumentosAdjuntosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeDocumentosAdjuntosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeImágenesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeImágenesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeImágenesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeImágenesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeImágenesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeImágenesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeInformaciónMedioambientalContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeInformaciónMedioambientalContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeInformaciónMedioambientalDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeInformaciónMedioambientalDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeInformaciónMedioambientalTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeInformaciónMedioambientalTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDePliegosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDePliegosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDePliegosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDePliegosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDePliegosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDePliegosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeResiduosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeResiduosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeResiduosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeResiduosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeResiduosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeResiduosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarMarcosDeAdvertenciaContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarMarcosDeAdvertenciaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarMarcosDeAdvertenciaDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarMarcosDeAdvertenciaDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarMarcosDeAdvertenciaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarMarcosDeAdvertenciaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarMáximaPrecisiónAlExportarBc3Contenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarMáximaPrecisiónAlExportarBc3Contenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarMáximaPrecisiónAlExportarBc3Descripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarMáximaPrecisiónAlExportarBc3Descripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarMáximaPrecisiónAlExportarBc3Título {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarMáximaPrecisiónAlExportarBc3Título", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadGiroCursorContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadGiroCursorContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadGiroCursorDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadGiroCursorDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadGiroCursorTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadGiroCursorTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomCursorContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomCursorContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomCursorDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomCursorDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomCursorTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomCursorTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomDesplazamientoContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomDesplazamientoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomDesplazamientoDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomDesplazamientoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomDesplazamientoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomDesplazamientoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_Visor3DTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_Visor3DTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AlternarFiltradoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AlternarFiltradoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirCertificaciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirCertificaciónAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirCosteEnergéticoADatosGeneralesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirCosteEnergéticoADatosGeneralesAyuda", resourceCulture);
            }
        }
    }
}
