namespace BrivaTo.MAMBA.Desktop.Recursos
{
    public partial class Resources {
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_PlantasDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_PlantasDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_PlantasTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_PlantasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_RestablecerAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_RestablecerAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_RestablecerTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_RestablecerTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_RotaciónCajaDeSecciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_RotaciónCajaDeSecciónContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_RotaciónCajaDeSecciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_RotaciónCajaDeSecciónDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_RotaciónCajaDeSecciónNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_RotaciónCajaDeSecciónNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_RotaciónCajaDeSecciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_RotaciónCajaDeSecciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomExtensiónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomExtensiónContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomExtensiónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomExtensiónDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomExtensiónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomExtensiónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomSelecciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomSelecciónContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomSelecciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomSelecciónDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomSelecciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomSelecciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomVentanaContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomVentanaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomVentanaDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomVentanaDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomVentanaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeVisualizaciónDeModelosBim_ZoomVentanaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_AñadirCategoríaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_AñadirCategoríaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_AñadirConfiguraciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_AñadirConfiguraciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_CategoríasBim {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_CategoríasBim", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaAlturaAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaAlturaAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaAlturaMarcaDeAgua {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaAlturaMarcaDeAgua", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaCategoríaAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaCategoríaAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaCategoríaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaCategoríaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaExpresiónAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaExpresiónAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaExpresiónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaExpresiónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaIconoAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaIconoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaIconoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaIconoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaLatitudAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaLatitudAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaLatitudMarcaDeAgua {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaLatitudMarcaDeAgua", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaLongitudAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaLongitudAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaLongitudMarcaDeAgua {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ColumnaLongitudMarcaDeAgua", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ConfiguraciónActivaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ConfiguraciónActivaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_EliminarCategoríaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_EliminarCategoríaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ExportarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ExportarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ImportarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ImportarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ParámetrosBim {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_ParámetrosBim", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_VaciarCategoríasTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeConfiguraciónIfc_VaciarCategoríasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_ActualizarRecursosAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_ActualizarRecursosAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_BancosDePreciosRecientesAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_BancosDePreciosRecientesAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_BancosDePreciosRecientesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_BancosDePreciosRecientesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_DocumentosAbiertosFormato {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_DocumentosAbiertosFormato", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_PresupuestosRecientesAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_PresupuestosRecientesAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_PresupuestosRecientesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_PresupuestosRecientesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_RecursosEnLíneaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_RecursosEnLíneaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_VersiónFormato {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeDocumentosRecientes_VersiónFormato", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_ActividadesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_ActividadesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_CertificacionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_CertificacionesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_ConceptosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_ConceptosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_ConjuntosDeSelecciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_ConjuntosDeSelecciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_EntidadesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_EntidadesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_IncidenciasTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_IncidenciasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_MedicionesError {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_MedicionesError", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_MedicionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_MedicionesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_ModelosBimTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_ModelosBimTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_ReglasDeMediciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_ReglasDeMediciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_VistaPreviaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeGestorDeVentanasDeDocumento_VistaPreviaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_BajaAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_BajaAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_BajaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_BajaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_BIAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_BIAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_CapítulosAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_CapítulosAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_CapítulosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_CapítulosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_CategoríasBimAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_CategoríasBimAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_CategoríasBimFormato {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_CategoríasBimFormato", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_CIAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_CIAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ConceptosAuxiliaresAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ConceptosAuxiliaresAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ConceptosAuxiliaresTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ConceptosAuxiliaresTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ConceptosDescompuestosAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ConceptosDescompuestosAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ConceptosDescompuestosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ConceptosDescompuestosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ConceptosSimplesAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ConceptosSimplesAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ConceptosSimplesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ConceptosSimplesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DCAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DCAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DDAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DDAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DIAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DIAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DivisaAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DivisaAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DNAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DNAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DocumentoAnteriorAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DocumentoAnteriorAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DocumentoPrimeroAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DocumentoPrimeroAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DocumentoSiguienteAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DocumentoSiguienteAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DocumentoÚltimoAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DocumentoÚltimoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DRAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DRAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DSAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_DSAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ElementosBimAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ElementosBimAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ElementosBimFormato {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ElementosBimFormato", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_EntidadesAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_EntidadesAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_EntidadesFormato {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_EntidadesFormato", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_EspaciosBimAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_EspaciosBimAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_EspaciosBimFormato {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_EspaciosBimFormato", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_FechaAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_FechaAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_GGAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_GGAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_HuecosBimAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_HuecosBimAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_HuecosBimFormato {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_HuecosBimFormato", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_InformacionesTécnicasAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_InformacionesTécnicasAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_InformacionesTécnicasFormato {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_InformacionesTécnicasFormato", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_IVAAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_IVAAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_IVATítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_IVATítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_JuegoDeCaracteresAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_JuegoDeCaracteresAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_MaterialesBimAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_MaterialesBimAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_MaterialesBimFormato {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_MaterialesBimFormato", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_NivelesBimAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_NivelesBimAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_NivelesBimFormato {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_NivelesBimFormato", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ProgramaDeEmisiónAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_ProgramaDeEmisiónAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_PropiedadAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_PropiedadAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_RótulosDeIdentificaciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ControlDeInformaciónDeDocumento_RótulosDeIdentificaciónAyuda", resourceCulture);
            }
        }
    }
}
