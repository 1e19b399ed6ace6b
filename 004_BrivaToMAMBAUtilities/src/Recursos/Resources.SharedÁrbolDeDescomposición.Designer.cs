namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirEmisionesADatosGeneralesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirEmisionesADatosGeneralesAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirLerADatosGeneralesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirLerADatosGeneralesAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirMasaADatosGeneralesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirMasaADatosGeneralesAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirMasaYLerADatosGeneralesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirMasaYLerADatosGeneralesAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirVolumenADatosGeneralesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirVolumenADatosGeneralesAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirVolumenYLerADatosGeneralesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirVolumenYLerADatosGeneralesAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_BorrarBúsquedaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_BorrarBúsquedaAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_CajaDeBúsquedaMarcaDeAgua {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_CajaDeBúsquedaMarcaDeAgua", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_CoincidenciaAnteriorAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_CoincidenciaAnteriorAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_CoincidenciaSiguienteAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_CoincidenciaSiguienteAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorImporteAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorImporteAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorImporteTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorImporteTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorLíneasAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorLíneasAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorLíneasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorLíneasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorUnidadesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorUnidadesAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorUnidadesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorUnidadesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCódigoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCódigoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCódigoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCódigoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCosteEnergéticoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCosteEnergéticoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCosteEnergéticoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCosteEnergéticoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaAOrigenAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaAOrigenAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaAOrigenTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaAOrigenTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaParcialAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaParcialAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaParcialTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaParcialTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaDensidadAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaDensidadAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaDensidadTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaDensidadTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEmisionesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEmisionesAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEmisionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEmisionesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaBloquear {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaBloquear", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar1 {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar1", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar2 {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar2", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar3 {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar3", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaRevisar {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaRevisar", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeRendimientoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeRendimientoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeRendimientoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeRendimientoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeResiduoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeResiduoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeResiduoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeResiduoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaIconoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaIconoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaIconoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaIconoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaImporteAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaImporteAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaImporteTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaImporteTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaLerAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaLerAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaLerTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaLerTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaDeResiduoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaDeResiduoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaDeResiduoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaDeResiduoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeAOrigenAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeAOrigenAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeAOrigenTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeAOrigenTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeParcialAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeParcialAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeParcialTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeParcialTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPrecioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPrecioAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPrecioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPrecioTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaRendimientoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaRendimientoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaRendimientoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaRendimientoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaResumenAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaResumenAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaResumenTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaResumenTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaTipoDeResiduoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaTipoDeResiduoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaTipoDeResiduoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaTipoDeResiduoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaUnidadAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaUnidadAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaUnidadTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaUnidadTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVariaciónPorcentualDePrecioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVariaciónPorcentualDePrecioTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenDeResiduoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenDeResiduoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenDeResiduoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenDeResiduoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteCertificacionesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteCertificacionesAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteCertificacionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteCertificacionesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteClavesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteClavesAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteClavesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteClavesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDAAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDAAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDATítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDATítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDescomposiciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDescomposiciónAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDescomposiciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDescomposiciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteGlobalAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteGlobalAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteGlobalTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteGlobalTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteITAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteITAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteITTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteITTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMediciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMediciónAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMediciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMediciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMultimediaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMultimediaAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMultimediaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMultimediaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendientePliegosAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendientePliegosAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendientePliegosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendientePliegosTítulo", resourceCulture);
            }
        }
    }
}
