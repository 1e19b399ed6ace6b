namespace BrivaTo.MAMBA.Desktop.Recursos {
    public partial class Resources {
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_AñadirNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_AñadirNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_AñadirTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_AñadirTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_Co2Contenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_Co2Contenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_Co2Descripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_Co2Descripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_Co2Notas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_Co2Notas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_Co2Título {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_Co2Título", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_CosteEnergéticoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_CosteEnergéticoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_CosteEnergéticoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_CosteEnergéticoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_CosteEnergéticoNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_CosteEnergéticoNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_CosteEnergéticoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_CosteEnergéticoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_EliminarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_EliminarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_EliminarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_EliminarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_EliminarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_EliminarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_EliminarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_EliminarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_GeolocalizaciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_GeolocalizaciónContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_GeolocalizaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_GeolocalizaciónDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_GeolocalizaciónNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_GeolocalizaciónNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_GeolocalizaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_GeolocalizaciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_GrupoInformacionesTécnicasContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_GrupoInformacionesTécnicasContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_GrupoInformacionesTécnicasDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_GrupoInformacionesTécnicasDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_GrupoInformacionesTécnicasTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_GrupoInformacionesTécnicasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_LerContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_LerContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_LerDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_LerDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_LerNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_LerNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_LerTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_LerTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_MasaContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_MasaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_MasaDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_MasaDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_MasaNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_MasaNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_MasaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_MasaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VaciarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VaciarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VaciarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VaciarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VaciarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VaciarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VaciarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VaciarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VigenciaContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VigenciaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VigenciaDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VigenciaDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VigenciaNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VigenciaNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VigenciaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VigenciaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VolumenContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VolumenContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VolumenDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VolumenDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VolumenNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VolumenNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VolumenTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_VolumenTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_AñadirContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_AñadirContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_AñadirDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_AñadirDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_AñadirNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_AñadirNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_AñadirTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_AñadirTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_EliminarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_EliminarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_EliminarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_EliminarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_EliminarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_EliminarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_GrupoLíneasParamétricasContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_GrupoLíneasParamétricasContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_GrupoLíneasParamétricasDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_GrupoLíneasParamétricasDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_GrupoLíneasParamétricasTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeLíneasParamétricasDeConceptos_GrupoLíneasParamétricasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_ConfigurarParámetrosContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_ConfigurarParámetrosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_ConfigurarParámetrosDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_ConfigurarParámetrosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_ConfigurarParámetrosNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_ConfigurarParámetrosNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_ConfigurarParámetrosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_ConfigurarParámetrosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_CongelarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_CongelarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_CongelarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_CongelarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_CongelarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_CongelarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_CongelarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_CongelarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescargarBancosDePreciosEnMemoriaContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescargarBancosDePreciosEnMemoriaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescargarBancosDePreciosEnMemoriaDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescargarBancosDePreciosEnMemoriaDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescargarBancosDePreciosEnMemoriaNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescargarBancosDePreciosEnMemoriaNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescargarBancosDePreciosEnMemoriaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescargarBancosDePreciosEnMemoriaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescongelarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescongelarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescongelarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescongelarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescongelarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescongelarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescongelarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_DescongelarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_EliminarArchivosIfcProcesadosContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_EliminarArchivosIfcProcesadosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_EliminarArchivosIfcProcesadosDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_EliminarArchivosIfcProcesadosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_EliminarArchivosIfcProcesadosNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_EliminarArchivosIfcProcesadosNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_EliminarArchivosIfcProcesadosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_EliminarArchivosIfcProcesadosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_GrupoMediciónDeModelosBimContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_GrupoMediciónDeModelosBimContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_GrupoMediciónDeModelosBimDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_GrupoMediciónDeModelosBimDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_GrupoMediciónDeModelosBimTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_GrupoMediciónDeModelosBimTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_InspeccionarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_InspeccionarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_InspeccionarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_InspeccionarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_InspeccionarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_InspeccionarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_InspeccionarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_InspeccionarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_LimpiarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_LimpiarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_LimpiarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_LimpiarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_LimpiarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_LimpiarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_LimpiarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_LimpiarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirAyudaCertificacionesEmitidas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirAyudaCertificacionesEmitidas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirAyudaFaltaDocumentoActivo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirAyudaFaltaDocumentoActivo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirAyudaNoPuedeMedirseEnEsteMomento {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirAyudaNoPuedeMedirseEnEsteMomento", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirAyudaOperaciónEnCurso {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirAyudaOperaciónEnCurso", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirAyudaSinModelosBim {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirAyudaSinModelosBim", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirAyudaSinSelección {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirAyudaSinSelección", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirSelecciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirSelecciónContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirSelecciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirSelecciónDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirSelecciónNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirSelecciónNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirSelecciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirSelecciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_MedirTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_PurgarDescomposicionesSinRendimientoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_PurgarDescomposicionesSinRendimientoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_PurgarDescomposicionesSinRendimientoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeMediciónDeModelosBim_PurgarDescomposicionesSinRendimientoDescripción", resourceCulture);
            }
        }
    }
}
