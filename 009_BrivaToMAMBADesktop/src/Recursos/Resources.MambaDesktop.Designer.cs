namespace BrivaTo.MAMBA.Desktop.Recursos {
    public partial class Resources {

        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_RótulosDeIdentificaciónFormato {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_RótulosDeIdentificaciónFormato", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_TipoDeInformaciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_TipoDeInformaciónAyuda", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_TipoDeInformaciónFormato {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_TipoDeInformaciónFormato", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_UrlBaseAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_UrlBaseAyuda", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_VersiónAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_VersiónAyuda", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeRecursosFormativos_NoSePuedeEstablecerConexión {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeRecursosFormativos_NoSePuedeEstablecerConexión", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_CentroOnlineTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_CentroOnlineTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_ConfiguraciónIfcTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_ConfiguraciónIfcTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_ConsolaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_ConsolaTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_GeneralTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_GeneralTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_GráficosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_GráficosTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_ImágenesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_ImágenesTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_ImportaciónExcelTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_ImportaciónExcelTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_ParámetrosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_ParámetrosTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_PliegosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_PliegosTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_PropiedadesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_PropiedadesTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_ReglasTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_ReglasTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_TareasTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeVentanasAcoplables_TareasTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_AbrirDocumentoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_AbrirDocumentoTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_ArchivoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_ArchivoTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_AvanzadoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_AvanzadoContenido", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_AvanzadoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_AvanzadoDescripción", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_AvanzadoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_AvanzadoTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_BaseDeDatosContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_BaseDeDatosContenido", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_BaseDeDatosDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_BaseDeDatosDescripción", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_BaseDeDatosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_BaseDeDatosTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_CertificacionesContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_CertificacionesContenido", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_CertificacionesDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_CertificacionesDescripción", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_CertificacionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_CertificacionesTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_ConceptosContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_ConceptosContenido", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_ConceptosDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_ConceptosDescripción", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_ConceptosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_ConceptosTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_DatosGeneralesContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_DatosGeneralesContenido", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_DatosGeneralesDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_DatosGeneralesDescripción", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_DatosGeneralesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_DatosGeneralesTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_DocumentoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_DocumentoTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_EntidadesContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_EntidadesContenido", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_EntidadesDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_EntidadesDescripción", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_EntidadesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_EntidadesTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_GuardarDocumentoAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_GuardarDocumentoAyuda", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_GuardarDocumentoComoAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_GuardarDocumentoComoAyuda", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_GuardarDocumentoComoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_GuardarDocumentoComoTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_GuardarDocumentoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_GuardarDocumentoTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_ImportarExportarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_ImportarExportarContenido", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_ImportarExportarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_ImportarExportarDescripción", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_ImportarExportarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_ImportarExportarTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_IncidenciasContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_IncidenciasContenido", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_IncidenciasDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_IncidenciasDescripción", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_IncidenciasTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_IncidenciasTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_InformaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_InformaciónTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_InterfazContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_InterfazContenido", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_InterfazDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_InterfazDescripción", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_InterfazTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_InterfazTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_LicenciaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_LicenciaTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_MásAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_MásAyuda", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_MensajeDescargandoNuevaVersiónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_MensajeDescargandoNuevaVersiónContenido", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_MensajeDescargandoNuevaVersiónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_MensajeDescargandoNuevaVersiónTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_MensajeDisponibilidadNuevaVersiónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_MensajeDisponibilidadNuevaVersiónContenido", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_MensajeDisponibilidadNuevaVersiónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_MensajeDisponibilidadNuevaVersiónTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_MensajeModoVisorContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_MensajeModoVisorContenido", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_MensajeModoVisorTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_MensajeModoVisorTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_MensajeNuevoEspacioDeTrabajoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_MensajeNuevoEspacioDeTrabajoContenido", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_MensajeNuevoEspacioDeTrabajoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_MensajeNuevoEspacioDeTrabajoTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_MensajeSalidaContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_MensajeSalidaContenido", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_MensajeSalidaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_MensajeSalidaTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_ModelosBimContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_ModelosBimContenido", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_ModelosBimDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_ModelosBimDescripción", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_ModelosBimTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_ModelosBimTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_NuevoDocumentoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_NuevoDocumentoTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_RecursosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_RecursosTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_SalirAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_SalirAyuda", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_SalirTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_SalirTítulo", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_MambaDesktop_VersiónAplicaciónFormato {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_MambaDesktop_VersiónAplicaciónFormato", resourceCulture);
            }
        }

        public static string MAMBAdesktop_Xaml_SolicitudDeTexo_BotónAceptarEtiqeta {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_SolicitudDeTexo_BotónAceptarEtiqeta", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDocumentosRecientes_RecargarContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDocumentosRecientes_RecargarContenido", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDocumentosRecientes_RecargarDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDocumentosRecientes_RecargarDescripción", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_TipoDeLicenciaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_TipoDeLicenciaTítulo", resourceCulture);
            }
        }
    }
}
