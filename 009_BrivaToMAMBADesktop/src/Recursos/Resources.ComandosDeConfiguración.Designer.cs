namespace BrivaTo.MAMBA.Desktop.Recursos {
    public partial class Resources {
        public static string MAMBAdesktop_Xaml_ComandosDeCódigosDeConcepto_EliminarCódigoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCódigosDeConcepto_EliminarCódigoDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCódigosDeConcepto_EliminarCódigoNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCódigosDeConcepto_EliminarCódigoNotas", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCódigosDeConcepto_EliminarCódigoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCódigosDeConcepto_EliminarCódigoTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCódigosDeConcepto_GrupoCódigosDeConceptoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCódigosDeConcepto_GrupoCódigosDeConceptoContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCódigosDeConcepto_GrupoCódigosDeConceptoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCódigosDeConcepto_GrupoCódigosDeConceptoDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCódigosDeConcepto_GrupoCódigosDeConceptoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCódigosDeConcepto_GrupoCódigosDeConceptoTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeColoresDeConcepto_GrupoColoresDeConceptoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeColoresDeConcepto_GrupoColoresDeConceptoContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeColoresDeConcepto_GrupoColoresDeConceptoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeColoresDeConcepto_GrupoColoresDeConceptoDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_ArchivosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_ArchivosTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_CódigosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_CódigosTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_ConfiguraciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_ConfiguraciónContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_ConfiguraciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_ConfiguraciónDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_ConfiguraciónNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_ConfiguraciónNotas", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_ConfiguraciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_ConfiguraciónTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_DepuraciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_DepuraciónTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_EntidadesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_EntidadesTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_Fiebdc3Título {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_Fiebdc3Título", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_GráficosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_GráficosTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_GrupoConfiguraciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_GrupoConfiguraciónContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_GrupoConfiguraciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_GrupoConfiguraciónDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_GrupoConfiguraciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_GrupoConfiguraciónTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_MedicionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_MedicionesTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_MensajesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_MensajesTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridad {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridad", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridadDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridadDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_PreciosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_PreciosTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_RestablecerContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_RestablecerContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_RestablecerDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_RestablecerDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguración_RestablecerTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguración_RestablecerTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónDeBancoDePrecios_GrupoConfiguraciónDeBancoDePreciosContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónDeBancoDePrecios_GrupoConfiguraciónDeBancoDePreciosContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónDeBancoDePrecios_GrupoConfiguraciónDeBancoDePreciosDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónDeBancoDePrecios_GrupoConfiguraciónDeBancoDePreciosDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónDeBancoDePrecios_GrupoConfiguraciónDeBancoDePreciosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónDeBancoDePrecios_GrupoConfiguraciónDeBancoDePreciosTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónDeBancoDePrecios_MarcaDeAguaBancoDePrecios {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónDeBancoDePrecios_MarcaDeAguaBancoDePrecios", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónDeBancoDePrecios_TítuloBancoDePrecios {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónDeBancoDePrecios_TítuloBancoDePrecios", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónIfc_ExportarConfiguracionesIfcContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónIfc_ExportarConfiguracionesIfcContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónIfc_ExportarConfiguracionesIfcDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónIfc_ExportarConfiguracionesIfcDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónIfc_ExportarConfiguracionesIfcTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónIfc_ExportarConfiguracionesIfcTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónIfc_ImportarConfiguracionesIfcContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónIfc_ImportarConfiguracionesIfcContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónIfc_ImportarConfiguracionesIfcDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónIfc_ImportarConfiguracionesIfcDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónIfc_ImportarConfiguracionesIfcNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónIfc_ImportarConfiguracionesIfcNotas", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónIfc_ImportarConfiguracionesIfcTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónIfc_ImportarConfiguracionesIfcTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_AñadirConfiguraciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_AñadirConfiguraciónContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_AñadirConfiguraciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_AñadirConfiguraciónDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_AñadirConfiguraciónNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_AñadirConfiguraciónNotas", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_AñadirConfiguraciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_AñadirConfiguraciónTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_ConfiguraciónSeleccionadaAyuda {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_ConfiguraciónSeleccionadaAyuda", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_ConfiguraciónSeleccionadaContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_ConfiguraciónSeleccionadaContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_ConfiguraciónSeleccionadaDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_ConfiguraciónSeleccionadaDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_EliminarConfiguraciónContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_EliminarConfiguraciónContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_EliminarConfiguraciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_EliminarConfiguraciónDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_EliminarConfiguraciónNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_EliminarConfiguraciónNotas", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_EliminarConfiguraciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_EliminarConfiguraciónTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_GrupoMediciónIfcContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_GrupoMediciónIfcContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_GrupoMediciónIfcDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_GrupoMediciónIfcDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_GrupoMediciónIfcTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_GrupoMediciónIfcTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_VaciarConfiguracionesContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_VaciarConfiguracionesContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_VaciarConfiguracionesDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_VaciarConfiguracionesDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_VaciarConfiguracionesNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_VaciarConfiguracionesNotas", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_VaciarConfiguracionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeConfiguraciónMediciónIfc_VaciarConfiguracionesTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirCapítuloContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirCapítuloContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirCapítuloDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirCapítuloDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirCapítuloNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirCapítuloNotas", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirCapítuloTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirCapítuloTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirConceptoContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirConceptoContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirConceptoDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirConceptoDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirConceptoNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirConceptoNotas", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirConceptoTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_AñadirConceptoTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_DuplicarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_DuplicarContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_DuplicarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_DuplicarDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_DuplicarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_DuplicarNotas", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_DuplicarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_DuplicarTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_EliminarContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_EliminarContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_EliminarDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_EliminarDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_EliminarNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_EliminarNotas", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_EliminarTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_EliminarTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_GrupoCreaciónDeConceptosContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_GrupoCreaciónDeConceptosContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_GrupoCreaciónDeConceptosDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_GrupoCreaciónDeConceptosDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_GrupoCreaciónDeConceptosTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_GrupoCreaciónDeConceptosTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_VincularContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_VincularContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_VincularDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_VincularDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_VincularNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_VincularNotas", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_VincularTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeConceptos_VincularTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_AñadirEntidadContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_AñadirEntidadContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_AñadirEntidadDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_AñadirEntidadDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_AñadirEntidadNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_AñadirEntidadNotas", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_AñadirEntidadTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_AñadirEntidadTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_DuplicarEntidadContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_DuplicarEntidadContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_DuplicarEntidadDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_DuplicarEntidadDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_DuplicarEntidadNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_DuplicarEntidadNotas", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_DuplicarEntidadTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_DuplicarEntidadTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_EliminarEntidadContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_EliminarEntidadContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_EliminarEntidadDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_EliminarEntidadDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_EliminarEntidadNotas {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_EliminarEntidadNotas", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_EliminarEntidadTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_EliminarEntidadTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_GrupoCreaciónDeEntidadesContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_GrupoCreaciónDeEntidadesContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_GrupoCreaciónDeEntidadesDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_GrupoCreaciónDeEntidadesDescripción", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_GrupoCreaciónDeEntidadesTítulo {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_GrupoCreaciónDeEntidadesTítulo", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_VaciarEntidadesContenido {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_VaciarEntidadesContenido", resourceCulture);
            }
        }
        public static string MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_VaciarEntidadesDescripción {
            get {
                return ResourceManager.GetString("MAMBAdesktop_Xaml_ComandosDeCreaciónDeEntidades_VaciarEntidadesDescripción", resourceCulture);
            }
        }
    }
}
