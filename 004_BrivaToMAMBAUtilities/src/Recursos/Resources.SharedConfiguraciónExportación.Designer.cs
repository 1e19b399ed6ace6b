namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarDescompuestosAExcelDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarDescompuestosAExcelDescripci" +
                        "ón", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarDescompuestosAExcelTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarDescompuestosAExcelTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosAuxiliaresContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosAuxili" +
                        "aresContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosAuxiliaresDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosAuxili" +
                        "aresDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosAuxiliaresTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosAuxili" +
                        "aresTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosSimplesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosSimples" +
                        "Contenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosSimplesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosSimples" +
                        "Descripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosSimplesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosSimples" +
                        "Título", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_FamiliaDeFuenteContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_FamiliaDeFuenteContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_FamiliaDeFuenteDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_FamiliaDeFuenteDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_FamiliaDeFuenteTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_FamiliaDeFuenteTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_Fiebdc3Título {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_Fiebdc3Título", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ForzarVisibilidadDeSelecciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ForzarVisibilidadDeSelecciónTítulo" +
                        "", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ForzarVisibilidadSelecciónContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ForzarVisibilidadSelecciónContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ForzarVisibilidadSelecciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ForzarVisibilidadSelecciónDescripci" +
                        "ón", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_GráficosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_GráficosTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_GrosorAristasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_GrosorAristasContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_GrosorAristasDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_GrosorAristasDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_GrosorAristasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_GrosorAristasTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IgnorarITSinUsarContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IgnorarITSinUsarContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IgnorarITSinUsarDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IgnorarITSinUsarDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IgnorarITSinUsarTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IgnorarITSinUsarTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IntentarConvertirParámetrosAValoresNuméricosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IntentarConvertirParámetrosAValoresN" +
                        "uméricosContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IntentarConvertirParámetrosAValoresNuméricosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IntentarConvertirParámetrosAValoresN" +
                        "uméricosDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IntentarConvertirParámetrosAValoresNuméricosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IntentarConvertirParámetrosAValoresN" +
                        "uméricosTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_InterfazUsuarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_InterfazUsuarioTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoContenid" +
                        "o", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoDescripci" +
                        "ón", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_InvertirAnchuraYAlturaContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_InvertirAnchuraYAlturaContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_InvertirAnchuraYAlturaDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_InvertirAnchuraYAlturaDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_InvertirAnchuraYAlturaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_InvertirAnchuraYAlturaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MedicionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MedicionesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MedidoConErroresTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MedidoConErroresTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MedidoSinErroresTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MedidoSinErroresTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MensajesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MensajesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MínimoCoresParalelismoContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MínimoCoresParalelismoContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MínimoCoresParalelismoDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MínimoCoresParalelismoDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MínimoCoresParalelismoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MínimoCoresParalelismoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MostrarMensajesEmergentesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MostrarMensajesEmergentesContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MostrarMensajesEmergentesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MostrarMensajesEmergentesDescripció" +
                        "n", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MostrarMensajesEmergentesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MostrarMensajesEmergentesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NegritaEnCapítulosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NegritaEnCapítulosContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NegritaEnCapítulosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NegritaEnCapítulosDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NegritaEnCapítulosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NegritaEnCapítulosTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroConceptosVisiblesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroConceptosVisiblesContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroConceptosVisiblesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroConceptosVisiblesDescripción" +
                        "", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroConceptosVisiblesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroConceptosVisiblesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeArchivosRecientesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeArchivosRecientesContenido" +
                        "", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeArchivosRecientesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeArchivosRecientesDescripci" +
                        "ón", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeArchivosRecientesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeArchivosRecientesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridad {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridad", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridadContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridadContenido" +
                        "", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridadDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridadDescripci" +
                        "ón", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridadTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridadTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroInversionesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroInversionesContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroInversionesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroInversionesDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroInversionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroInversionesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroIteracionesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroIteracionesContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroIteracionesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroIteracionesDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroIteracionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroIteracionesTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalRadioContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalRadioContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalRadioDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalRadioDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalRadioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalRadioTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadDeReferenciasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadDeReferenciasContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadDeReferenciasDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadDeReferenciasDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadDeReferenciasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadDeReferenciasTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadNoSeleccionadoContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadNoSeleccionadoContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadNoSeleccionadoDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadNoSeleccionadoDescripción" +
                        "", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadNoSeleccionadoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadNoSeleccionadoTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ParámetrosMostradosElementoBajoCursorContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ParámetrosMostradosElementoBajoCur" +
                        "sorContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ParámetrosMostradosElementoBajoCursorDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ParámetrosMostradosElementoBajoCur" +
                        "sorDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ParámetrosMostradosElementoBajoCursorTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ParámetrosMostradosElementoBajoCur" +
                        "sorTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_PasoDeRejillaContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_PasoDeRejillaContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_PasoDeRejillaDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_PasoDeRejillaDescripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_PasoDeRejillaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_PasoDeRejillaTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_PermitirPartidasAlzadasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_PermitirPartidasAlzadasContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_PermitirPartidasAlzadasDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_PermitirPartidasAlzadasDescripción" +
                        "", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_PermitirPartidasAlzadasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_PermitirPartidasAlzadasTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_PreciosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_PreciosTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ProfundidadMáximaRenderizadoAristasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ProfundidadMáximaRenderizadoAristas" +
                        "Contenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ProfundidadMáximaRenderizadoAristasDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ProfundidadMáximaRenderizadoAristas" +
                        "Descripción", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ProfundidadMáximaRenderizadoAristasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ProfundidadMáximaRenderizadoAristas" +
                        "Título", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RedondeoDePuntoMedioAParContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RedondeoDePuntoMedioAParContenido", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RedondeoDePuntoMedioAParDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RedondeoDePuntoMedioAParDescripció" +
                        "n", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RedondeoDePuntoMedioAParTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RedondeoDePuntoMedioAParTítulo", L9kga1EV5);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ReemplazarFuentesEnInformesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ReemplazarFuentesEnInformesContenid" +
                        "o", L9kga1EV5);
            }
        }
    }
}
