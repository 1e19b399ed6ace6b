namespace BrivaTo.MAMBA.Desktop.Recursos {
    public partial class Resources {
        
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_VaciarEntidadesNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_VaciarEntidadesNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_VaciarEntidadesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_VaciarEntidadesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeCredenciales_GrupoCredencialesContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCredenciales_GrupoCredencialesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeCredenciales_GrupoCredencialesDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCredenciales_GrupoCredencialesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeCredenciales_GrupoCredencialesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCredenciales_GrupoCredencialesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeCredenciales_LiberarPuestoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCredenciales_LiberarPuestoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeCredenciales_LiberarPuestoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCredenciales_LiberarPuestoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeCredenciales_LiberarPuestoNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCredenciales_LiberarPuestoNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeCredenciales_LiberarPuestoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCredenciales_LiberarPuestoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeCredenciales_ReiniciarCredencialesContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCredenciales_ReiniciarCredencialesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeCredenciales_ReiniciarCredencialesDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCredenciales_ReiniciarCredencialesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeCredenciales_ReiniciarCredencialesNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCredenciales_ReiniciarCredencialesNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeCredenciales_ReiniciarCredencialesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCredenciales_ReiniciarCredencialesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_BajaContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_BajaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_BajaDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_BajaDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_BajaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_BajaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_BeneficioIndustrialContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_BeneficioIndustrialContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_BeneficioIndustrialDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_BeneficioIndustrialDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_BeneficioIndustrialTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_BeneficioIndustrialTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_DivisaContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_DivisaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_DivisaDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_DivisaDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_DivisaNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_DivisaNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_GastosGeneralesContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_GastosGeneralesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_GastosGeneralesDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_GastosGeneralesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_GastosGeneralesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_GastosGeneralesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_GrupoDivisaYPorcentajesContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_GrupoDivisaYPorcentajesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_GrupoDivisaYPorcentajesDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_GrupoDivisaYPorcentajesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_GrupoDivisaYPorcentajesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_GrupoDivisaYPorcentajesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_ImpuestoDelValorAñadidoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_ImpuestoDelValorAñadidoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_ImpuestoDelValorAñadidoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_ImpuestoDelValorAñadidoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_ImpuestoDelValorAñadidoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeDivisaYPorcentajes_ImpuestoDelValorAñadidoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_AsociarEntidadContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_AsociarEntidadContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_AsociarEntidadDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_AsociarEntidadDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_AsociarEntidadNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_AsociarEntidadNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_AsociarEntidadTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_AsociarEntidadTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_EliminarAsociaciónDeEntidadContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_EliminarAsociaciónDeEntidadContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_EliminarAsociaciónDeEntidadDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_EliminarAsociaciónDeEntidadDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_EliminarAsociaciónDeEntidadNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_EliminarAsociaciónDeEntidadNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_EliminarAsociaciónDeEntidadTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_EliminarAsociaciónDeEntidadTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_GrupoEntidadesDeConceptoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_GrupoEntidadesDeConceptoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_GrupoEntidadesDeConceptoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_GrupoEntidadesDeConceptoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_GrupoEntidadesDeConceptoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEntidadesDeConcepto_GrupoEntidadesDeConceptoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_AsignarEspacioDeTrabajoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_AsignarEspacioDeTrabajoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_AsignarEspacioDeTrabajoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_AsignarEspacioDeTrabajoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_AsignarEspacioDeTrabajoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_AsignarEspacioDeTrabajoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_EliminarEspacioDeTrabajoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_EliminarEspacioDeTrabajoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_EliminarEspacioDeTrabajoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_EliminarEspacioDeTrabajoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_EliminarEspacioDeTrabajoNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_EliminarEspacioDeTrabajoNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_EliminarEspacioDeTrabajoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_EliminarEspacioDeTrabajoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_GrupoEspaciosDeTrabajoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_GrupoEspaciosDeTrabajoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_GrupoEspaciosDeTrabajoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_GrupoEspaciosDeTrabajoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_GrupoEspaciosDeTrabajoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_GrupoEspaciosDeTrabajoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_GuardarEspacioDeTrabajoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_GuardarEspacioDeTrabajoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_GuardarEspacioDeTrabajoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_GuardarEspacioDeTrabajoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_GuardarEspacioDeTrabajoNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_GuardarEspacioDeTrabajoNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_GuardarEspacioDeTrabajoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_GuardarEspacioDeTrabajoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_VaciarEspaciosDeTrabajoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_VaciarEspaciosDeTrabajoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_VaciarEspaciosDeTrabajoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_VaciarEspaciosDeTrabajoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_VaciarEspaciosDeTrabajoNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_VaciarEspaciosDeTrabajoNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_VaciarEspaciosDeTrabajoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeEspaciosDeTrabajo_VaciarEspaciosDeTrabajoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_ExportarTodasLasNotasClaveContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_ExportarTodasLasNotasClaveContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_ExportarTodasLasNotasClaveDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_ExportarTodasLasNotasClaveDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_ExportarTodasLasNotasClaveTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_ExportarTodasLasNotasClaveTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_GrupoComandosDeExportaciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_GrupoComandosDeExportaciónContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_GrupoComandosDeExportaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_GrupoComandosDeExportaciónDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_GrupoComandosDeExportaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_GrupoComandosDeExportaciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_GrupoComandosDeImportaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_GrupoComandosDeImportaciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_NotasClaveContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_NotasClaveContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_NotasClaveDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_NotasClaveDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_NotasClaveNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_NotasClaveNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_NotasClaveTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_NotasClaveTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_PdfContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_PdfContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_PdfDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_PdfDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_PdfTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_PdfTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_PrestoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_PrestoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_PrestoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_PrestoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_PrestoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_PrestoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_WordContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_WordContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_WordDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_WordDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeExportación_WordTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeExportación_WordTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_AñadirCertificaciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_AñadirCertificaciónContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_AñadirCertificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_AñadirCertificaciónDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_AñadirCertificaciónNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_AñadirCertificaciónNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_AñadirCertificaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_AñadirCertificaciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_CertificaciónActivaAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_CertificaciónActivaAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_DuplicarCertificaciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_DuplicarCertificaciónContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_DuplicarCertificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_DuplicarCertificaciónDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_DuplicarCertificaciónNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_DuplicarCertificaciónNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_DuplicarCertificaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_DuplicarCertificaciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_EliminarÚltimaCertificaciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_EliminarÚltimaCertificaciónContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_EliminarÚltimaCertificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_EliminarÚltimaCertificaciónDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_EliminarÚltimaCertificaciónNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_EliminarÚltimaCertificaciónNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_EliminarÚltimaCertificaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_EliminarÚltimaCertificaciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ExportarCertificaciónABc3Contenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ExportarCertificaciónABc3Contenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ExportarCertificaciónABc3Descripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ExportarCertificaciónABc3Descripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ExportarCertificaciónABc3Notas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ExportarCertificaciónABc3Notas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ExportarCertificaciónABc3Título {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ExportarCertificaciónABc3Título", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_GrupoGestiónDeCertificacionesContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_GrupoGestiónDeCertificacionesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_GrupoGestiónDeCertificacionesDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_GrupoGestiónDeCertificacionesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_GrupoGestiónDeCertificacionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_GrupoGestiónDeCertificacionesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ImportarCertificaciónBc3Contenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ImportarCertificaciónBc3Contenido", resourceCulture);
            }
        }
    }
}
