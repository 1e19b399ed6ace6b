namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirEmisionesADatosGeneralesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirEmisionesADatosGeneralesAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirLerADatosGeneralesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirLerADatosGeneralesAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirMasaADatosGeneralesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirMasaADatosGeneralesAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirMasaYLerADatosGeneralesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirMasaYLerADatosGeneralesAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirVolumenADatosGeneralesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirVolumenADatosGeneralesAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirVolumenYLerADatosGeneralesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_AñadirVolumenYLerADatosGeneralesAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_BorrarBúsquedaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_BorrarBúsquedaAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_CajaDeBúsquedaMarcaDeAgua {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_CajaDeBúsquedaMarcaDeAgua", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_CoincidenciaAnteriorAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_CoincidenciaAnteriorAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_CoincidenciaSiguienteAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_CoincidenciaSiguienteAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorImporteAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorImporteAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorImporteTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorImporteTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorLíneasAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorLíneasAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorLíneasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorLíneasTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorUnidadesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorUnidadesAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorUnidadesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaAutomatizaciónPorUnidadesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCódigoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCódigoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCódigoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCódigoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCosteEnergéticoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCosteEnergéticoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCosteEnergéticoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCosteEnergéticoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaAOrigenAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaAOrigenAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaAOrigenTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaAOrigenTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaParcialAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaParcialAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaParcialTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaCuantíaParcialTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaDensidadAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaDensidadAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaDensidadTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaDensidadTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEmisionesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEmisionesAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEmisionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEmisionesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaBloquear {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaBloquear", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar1 {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar1", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar2 {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar2", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar3 {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaCongelar3", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaRevisar {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoAyudaRevisar", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaEstadoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeRendimientoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeRendimientoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeRendimientoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeRendimientoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeResiduoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeResiduoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeResiduoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaFactorDeResiduoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaIconoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaIconoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaIconoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaIconoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaImporteAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaImporteAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaImporteTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaImporteTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaLerAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaLerAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaLerTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaLerTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaDeResiduoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaDeResiduoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaDeResiduoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaDeResiduoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaMasaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeAOrigenAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeAOrigenAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeAOrigenTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeAOrigenTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeParcialAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeParcialAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeParcialTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPorcentajeParcialTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPrecioAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPrecioAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPrecioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaPrecioTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaRendimientoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaRendimientoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaRendimientoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaRendimientoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaResumenAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaResumenAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaResumenTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaResumenTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaTipoDeResiduoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaTipoDeResiduoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaTipoDeResiduoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaTipoDeResiduoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaUnidadAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaUnidadAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaUnidadTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaUnidadTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVariaciónPorcentualDePrecioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVariaciónPorcentualDePrecioTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenDeResiduoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenDeResiduoAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenDeResiduoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenDeResiduoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_ColumnaVolumenTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteCertificacionesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteCertificacionesAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteCertificacionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteCertificacionesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteClavesAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteClavesAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteClavesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteClavesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDAAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDAAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDATítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDATítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDescomposiciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDescomposiciónAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDescomposiciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteDescomposiciónTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteGlobalAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteGlobalAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteGlobalTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteGlobalTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteITAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteITAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteITTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteITTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMediciónAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMediciónAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMediciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMediciónTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMultimediaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMultimediaAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMultimediaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendienteMultimediaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendientePliegosAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendientePliegosAyuda", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendientePliegosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_EstadoPendientePliegosTítulo", L9kga1EV5);
            }
        }
    }
}
