namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ReemplazarFuentesEnInformesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ReemplazarFuentesEnInformesDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ReemplazarFuentesEnInformesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ReemplazarFuentesEnInformesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RegistrarOperacionesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RegistrarOperacionesContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RegistrarOperacionesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RegistrarOperacionesDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RegistrarOperacionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RegistrarOperacionesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoExpansiónNodosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoExpansiónNodosContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoExpansiónNodosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoExpansiónNodosDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoExpansiónNodosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoExpansiónNodosTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoRefrescoContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoRefrescoContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoRefrescoDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoRefrescoDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoRefrescoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RetrasoRefrescoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SensibleAMayúsculasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SensibleAMayúsculasContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SensibleAMayúsculasDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SensibleAMayúsculasDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SensibleAMayúsculasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SensibleAMayúsculasTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeAsignaciónAlfabéticaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeAsignaciónAlfabéticaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeAsignaciónNuméricaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeAsignaciónNuméricaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeComentarioTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeMedioAuxiliarTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeMedioAuxiliarTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDePrecioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDePrecioTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeRendimientoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeRendimientoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeRótuloTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeRótuloTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeSustituciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaDeSustituciónTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaNoIdentificadaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SentenciaNoIdentificadaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SobreescribirUbicacionesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SobreescribirUbicacionesContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SobreescribirUbicacionesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SobreescribirUbicacionesDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SobreescribirUbicacionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SobreescribirUbicacionesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SombrasProyectadasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SombrasProyectadasContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SombrasProyectadasDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SombrasProyectadasDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_SombrasProyectadasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_SombrasProyectadasTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteCapítulosTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoFuenteGeneralTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoVídeosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoVídeosContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoVídeosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoVídeosDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_TamañoVídeosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_TamañoVídeosTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarAlmohadillaContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarAlmohadillaContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarAlmohadillaDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarAlmohadillaDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarAlmohadillaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarAlmohadillaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarArchivosExternosEnPliegosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarArchivosExternosEnPliegosContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarArchivosExternosEnPliegosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarArchivosExternosEnPliegosDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarArchivosExternosEnPliegosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarArchivosExternosEnPliegosTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarCampo2ParaRegistroDContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarCampo2ParaRegistroDContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarCampo2ParaRegistroDDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarCampo2ParaRegistroDDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarCampo2ParaRegistroDTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarCampo2ParaRegistroDTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarDescripciónAlExportarNotasClaveContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarDescripciónAlExportarNotasClaveContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarDescripciónAlExportarNotasClaveDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarDescripciónAlExportarNotasClaveDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarDescripciónAlExportarNotasClaveTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarDescripciónAlExportarNotasClaveTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeCertificacionesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeCertificacionesContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeCertificacionesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeCertificacionesDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeCertificacionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeCertificacionesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeDocumentosAdjuntosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeDocumentosAdjuntosContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeDocumentosAdjuntosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeDocumentosAdjuntosDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeDocumentosAdjuntosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeDocumentosAdjuntosTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeImágenesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeImágenesContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeImágenesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeImágenesDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeImágenesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeImágenesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeInformaciónMedioambientalContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeInformaciónMedioambientalContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeInformaciónMedioambientalDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeInformaciónMedioambientalDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeInformaciónMedioambientalTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeInformaciónMedioambientalTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDePliegosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDePliegosContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDePliegosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDePliegosDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDePliegosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDePliegosTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeResiduosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeResiduosContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeResiduosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeResiduosDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeResiduosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarIconoAdicionalDeResiduosTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarMarcosDeAdvertenciaContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarMarcosDeAdvertenciaContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarMarcosDeAdvertenciaDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarMarcosDeAdvertenciaDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarMarcosDeAdvertenciaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarMarcosDeAdvertenciaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarMáximaPrecisiónAlExportarBc3Contenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarMáximaPrecisiónAlExportarBc3Contenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarMáximaPrecisiónAlExportarBc3Descripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarMáximaPrecisiónAlExportarBc3Descripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_UsarMáximaPrecisiónAlExportarBc3Título {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_UsarMáximaPrecisiónAlExportarBc3Título", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadGiroCursorContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadGiroCursorContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadGiroCursorDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadGiroCursorDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadGiroCursorTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadGiroCursorTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomCursorContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomCursorContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomCursorDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomCursorDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomCursorTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomCursorTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomDesplazamientoContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomDesplazamientoContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomDesplazamientoDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomDesplazamientoDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomDesplazamientoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_VelocidadZoomDesplazamientoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_Visor3DTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_Visor3DTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AlternarFiltradoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AlternarFiltradoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirCertificaciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirCertificaciónAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirCosteEnergéticoADatosGeneralesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirCosteEnergéticoADatosGeneralesAyuda", L9kga1EV5);
            }
        }
    }
}
