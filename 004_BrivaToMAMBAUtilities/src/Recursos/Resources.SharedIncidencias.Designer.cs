namespace BrivaTo.MAMBA.Utilities.Recursos {
    using System.CodeDom.Compiler;
    
    
    public partial class Resources {
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualCargarLibroTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualCargarLibroTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualEliminarColumnaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualEliminarColumnaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualEliminarFilaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualEliminarFilaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualGuardarLibroTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualGuardarLibroTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualImportarConceptosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualImportarConceptosTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualInsertarColumnaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualInsertarColumnaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualInsertarFilaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualInsertarFilaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualVaciarLibroTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualVaciarLibroTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualVaciarPropiedadesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualVaciarPropiedadesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAsignaciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAsignaciónAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAsignaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAsignaciónTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeComentarioAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeComentarioTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeLaModificaciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeLaModificaciónAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeLaModificaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorDeLaModificaciónTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaAutorTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoDeComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoDeComentarioAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoDeComentarioTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaCódigoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaContenidoDeComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaContenidoDeComentarioAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaContenidoDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaContenidoDeComentarioTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEditorDeComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEditorDeComentarioAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEditorDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEditorDeComentarioTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoDeComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoDeComentarioAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoDeComentarioTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoVerbalAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoVerbalAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoVerbalTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaEstadoVerbalTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeComentarioAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeComentarioTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeCreaciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeCreaciónAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeCreaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeCreaciónTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónDeComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónDeComentarioAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónDeComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónDeComentarioTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaFechaDeModificaciónTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaÍndiceAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaÍndiceAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaÍndiceTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaÍndiceTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaPrioridadAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaPrioridadAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaPrioridadTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaPrioridadTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaReferenciaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaReferenciaAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaReferenciaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaReferenciaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTipoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTipoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTipoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTipoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTítuloAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTítuloAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTítuloTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeIncidencias_ColumnaTítuloTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAgentesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAgentesAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAgentesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAgentesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAutoresAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAutoresAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAutoresTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaAutoresTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaCódigoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaCódigoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaCódigoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaCódigoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaComentarioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaComentarioAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaComentarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaComentarioTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeEmisiónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeEmisiónAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeEmisiónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeEmisiónTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeVisitaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeVisitaAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeVisitaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaFechaDeVisitaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAnteriorAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAnteriorAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAnteriorTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAnteriorTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAOrigenAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAOrigenAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAOrigenTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteAOrigenTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBajaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBajaAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBajaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBajaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBeneficioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBeneficioAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBeneficioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteBeneficioTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteGastosAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteGastosAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteGastosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteGastosTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteParcialAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteParcialAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteParcialTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteParcialTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePblAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePblAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePblTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePblTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePendienteAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePendienteAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePendienteTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImportePendienteTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteTotalAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteTotalAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteTotalTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaImporteTotalTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaIvaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaIvaAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaIvaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaIvaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeAOrigenAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeAOrigenAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeAOrigenTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeAOrigenTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeParcialAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeParcialAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeParcialTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaPorcentajeParcialTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaResumenAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaResumenAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaResumenTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaResumenTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaTipoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaTipoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaTipoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_ColumnaTipoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_MenúContextualAñadirAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_MenúContextualAñadirAyuda", L9kga1EV5);
            }
        }
    }
}
