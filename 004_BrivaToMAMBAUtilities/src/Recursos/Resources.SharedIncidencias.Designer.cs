namespace BrivaTo.MAMBA.Utilities.Recursos {
    using System.CodeDom.Compiler;
    
    
    public partial class Resources {
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualCargarLibroTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualCargarLibroTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualEliminarColumnaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualEliminarColumnaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualEliminarFilaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualEliminarFilaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualGuardarLibroTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualGuardarLibroTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualImportarConceptosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualImportarConceptosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualInsertarColumnaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualInsertarColumnaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualInsertarFilaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualInsertarFilaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualVaciarLibroTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualVaciarLibroTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualVaciarPropiedadesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualVaciarPropiedadesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAsignaciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAsignaciónAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAsignaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAsignaciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeComentarioAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeComentarioTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeLaModificaciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeLaModificaciónAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeLaModificaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeLaModificaciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoDeComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoDeComentarioAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoDeComentarioTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaContenidoDeComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaContenidoDeComentarioAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaContenidoDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaContenidoDeComentarioTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEditorDeComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEditorDeComentarioAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEditorDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEditorDeComentarioTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoDeComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoDeComentarioAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoDeComentarioTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoVerbalAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoVerbalAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoVerbalTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoVerbalTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeComentarioAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeComentarioTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeCreaciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeCreaciónAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeCreaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeCreaciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónDeComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónDeComentarioAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónDeComentarioTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaÍndiceAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaÍndiceAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaÍndiceTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaÍndiceTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaPrioridadAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaPrioridadAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaPrioridadTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaPrioridadTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaReferenciaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaReferenciaAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaReferenciaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaReferenciaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTipoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTipoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTipoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTipoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTítuloAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTítuloAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTítuloTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTítuloTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAgentesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAgentesAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAgentesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAgentesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAutoresAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAutoresAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAutoresTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAutoresTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaCódigoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaCódigoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaCódigoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaCódigoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaComentarioAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaComentarioTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeEmisiónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeEmisiónAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeEmisiónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeEmisiónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeVisitaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeVisitaAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeVisitaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeVisitaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAnteriorAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAnteriorAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAnteriorTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAnteriorTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAOrigenAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAOrigenAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAOrigenTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAOrigenTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBajaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBajaAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBajaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBajaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBeneficioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBeneficioAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBeneficioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBeneficioTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteGastosAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteGastosAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteGastosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteGastosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteParcialAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteParcialAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteParcialTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteParcialTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePblAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePblAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePblTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePblTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePendienteAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePendienteAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePendienteTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePendienteTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteTotalAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteTotalAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteTotalTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteTotalTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaIvaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaIvaAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaIvaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaIvaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeAOrigenAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeAOrigenAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeAOrigenTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeAOrigenTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeParcialAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeParcialAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeParcialTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeParcialTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaResumenAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaResumenAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaResumenTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaResumenTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaTipoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaTipoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaTipoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaTipoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_MenúContextualAñadirAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_MenúContextualAñadirAyuda", resourceCulture);
            }
        }
    }
}
