namespace BrivaTo.MAMBA.Desktop.Recursos {
    public partial class Resources {
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ImportarCertificaciónBc3Descripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ImportarCertificaciónBc3Descripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ImportarCertificaciónBc3Notas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ImportarCertificaciónBc3Notas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ImportarCertificaciónBc3Título {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeCertificaciones_ImportarCertificaciónBc3Título", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeIncidencias_CargarIncidenciaContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeIncidencias_CargarIncidenciaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeIncidencias_CargarIncidenciaDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeIncidencias_CargarIncidenciaDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeIncidencias_CargarIncidenciaNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeIncidencias_CargarIncidenciaNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeIncidencias_GrupoGestiónDeIncidenciasContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeIncidencias_GrupoGestiónDeIncidenciasContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeIncidencias_GrupoGestiónDeIncidenciasDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeIncidencias_GrupoGestiónDeIncidenciasDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeIncidencias_GrupoGestiónDeIncidenciasTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeIncidencias_GrupoGestiónDeIncidenciasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeIncidencias_ImportarIncidenciasTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeIncidencias_ImportarIncidenciasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AlternarVisibilidadContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AlternarVisibilidadContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AlternarVisibilidadDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AlternarVisibilidadDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AlternarVisibilidadNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AlternarVisibilidadNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AlternarVisibilidadTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AlternarVisibilidadTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AñadirModeloLocalContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AñadirModeloLocalContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AñadirModeloLocalDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AñadirModeloLocalDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AñadirModeloLocalTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AñadirModeloLocalTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AñadirModeloRemotoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AñadirModeloRemotoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AñadirModeloRemotoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AñadirModeloRemotoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AñadirModeloRemotoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_AñadirModeloRemotoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_EliminarModeloContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_EliminarModeloContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_EliminarModeloDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_EliminarModeloDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_EliminarModeloTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_EliminarModeloTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_GrupoGestiónDeModelosBimContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_GrupoGestiónDeModelosBimContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_GrupoGestiónDeModelosBimDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_GrupoGestiónDeModelosBimDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_GrupoGestiónDeModelosBimTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_GrupoGestiónDeModelosBimTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_RecargarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_RecargarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_RecargarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_RecargarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_RecargarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_RecargarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_VaciarModelosContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_VaciarModelosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_VaciarModelosDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_VaciarModelosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_VaciarModelosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeGestiónDeModelosBim_VaciarModelosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AñadirContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AñadirContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AñadirDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AñadirDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AñadirNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AñadirNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AñadirTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AñadirTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AsignarIconoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AsignarIconoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AsignarIconoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AsignarIconoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AsignarIconoNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AsignarIconoNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AsignarIconoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_AsignarIconoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_EliminarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_EliminarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_EliminarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_EliminarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_EliminarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_EliminarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_EliminarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_EliminarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_GrupoImágenesDeCertificaciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_GrupoImágenesDeCertificaciónContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_GrupoImágenesDeCertificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_GrupoImágenesDeCertificaciónDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_GrupoImágenesDeCertificaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_GrupoImágenesDeCertificaciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_VaciarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_VaciarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_VaciarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_VaciarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_VaciarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_VaciarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_VaciarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeImágenesDeCertificación_VaciarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_AñadirParContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_AñadirParContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_AñadirParDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_AñadirParDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_AñadirParNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_AñadirParNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_AñadirParTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_AñadirParTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_Co2Contenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_Co2Contenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_Co2Descripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_Co2Descripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_Co2Notas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_Co2Notas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_Co2Título {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_Co2Título", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_CosteEnergéticoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_CosteEnergéticoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_CosteEnergéticoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_CosteEnergéticoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_CosteEnergéticoNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_CosteEnergéticoNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_CosteEnergéticoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_CosteEnergéticoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_EliminarParContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_EliminarParContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_EliminarParDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_EliminarParDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_EliminarParNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_EliminarParNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_EliminarParTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_EliminarParTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GeolocalizaciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GeolocalizaciónContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GeolocalizaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GeolocalizaciónDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GeolocalizaciónNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GeolocalizaciónNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GeolocalizaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GeolocalizaciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GestionarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GestionarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GestionarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GestionarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GestionarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GestionarNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GestionarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GestionarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GrupoInformacionesTécnicasDeConceptosContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GrupoInformacionesTécnicasDeConceptosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GrupoInformacionesTécnicasDeConceptosDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GrupoInformacionesTécnicasDeConceptosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GrupoInformacionesTécnicasDeConceptosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_GrupoInformacionesTécnicasDeConceptosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_LerContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_LerContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_LerDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_LerDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_LerNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_LerNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_LerTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_LerTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_MasaContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_MasaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_MasaDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_MasaDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_MasaNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_MasaNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_MasaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_MasaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VaciarParesContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VaciarParesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VaciarParesDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VaciarParesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VaciarParesNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VaciarParesNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VaciarParesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VaciarParesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VigenciaContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VigenciaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VigenciaDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VigenciaDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VigenciaNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VigenciaNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VigenciaTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VigenciaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VolumenContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VolumenContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VolumenDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VolumenDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VolumenNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VolumenNotas", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VolumenTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeConceptos_VolumenTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_AñadirContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_AñadirContenido", resourceCulture);
            }
        }
        
        public static string MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_AñadirDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeInformacionesTécnicasDeDatosGenerales_AñadirDescripción", resourceCulture);
            }
        }
    }
}
