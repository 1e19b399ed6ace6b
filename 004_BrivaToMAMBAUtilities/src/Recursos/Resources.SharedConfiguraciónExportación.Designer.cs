namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarDescompuestosAExcelDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarDescompuestosAExcelDescripci" +
                        "ón", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarDescompuestosAExcelTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarDescompuestosAExcelTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosAuxiliaresContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosAuxili" +
                        "aresContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosAuxiliaresDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosAuxili" +
                        "aresDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosAuxiliaresTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosAuxili" +
                        "aresTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosSimplesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosSimples" +
                        "Contenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosSimplesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosSimples" +
                        "Descripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosSimplesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ExportarNotasClaveDeConceptosSimples" +
                        "Título", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_FamiliaDeFuenteContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_FamiliaDeFuenteContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_FamiliaDeFuenteDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_FamiliaDeFuenteDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_FamiliaDeFuenteTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_FamiliaDeFuenteTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_Fiebdc3Título {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_Fiebdc3Título", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ForzarVisibilidadDeSelecciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ForzarVisibilidadDeSelecciónTítulo" +
                        "", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ForzarVisibilidadSelecciónContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ForzarVisibilidadSelecciónContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ForzarVisibilidadSelecciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ForzarVisibilidadSelecciónDescripci" +
                        "ón", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_GráficosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_GráficosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_GrosorAristasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_GrosorAristasContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_GrosorAristasDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_GrosorAristasDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_GrosorAristasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_GrosorAristasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IgnorarITSinUsarContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IgnorarITSinUsarContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IgnorarITSinUsarDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IgnorarITSinUsarDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IgnorarITSinUsarTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IgnorarITSinUsarTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IntentarConvertirParámetrosAValoresNuméricosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IntentarConvertirParámetrosAValoresN" +
                        "uméricosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IntentarConvertirParámetrosAValoresNuméricosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IntentarConvertirParámetrosAValoresN" +
                        "uméricosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IntentarConvertirParámetrosAValoresNuméricosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IntentarConvertirParámetrosAValoresN" +
                        "uméricosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_InterfazUsuarioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_InterfazUsuarioTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoContenid" +
                        "o", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoDescripci" +
                        "ón", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_IntervaloGuardadoAutomáticoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_InvertirAnchuraYAlturaContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_InvertirAnchuraYAlturaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_InvertirAnchuraYAlturaDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_InvertirAnchuraYAlturaDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_InvertirAnchuraYAlturaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_InvertirAnchuraYAlturaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MedicionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MedicionesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MedidoConErroresTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MedidoConErroresTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MedidoSinErroresTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MedidoSinErroresTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MensajesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MensajesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MínimoCoresParalelismoContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MínimoCoresParalelismoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MínimoCoresParalelismoDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MínimoCoresParalelismoDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MínimoCoresParalelismoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MínimoCoresParalelismoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MostrarMensajesEmergentesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MostrarMensajesEmergentesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MostrarMensajesEmergentesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MostrarMensajesEmergentesDescripció" +
                        "n", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_MostrarMensajesEmergentesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_MostrarMensajesEmergentesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NegritaEnCapítulosContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NegritaEnCapítulosContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NegritaEnCapítulosDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NegritaEnCapítulosDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NegritaEnCapítulosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NegritaEnCapítulosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroConceptosVisiblesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroConceptosVisiblesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroConceptosVisiblesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroConceptosVisiblesDescripción" +
                        "", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroConceptosVisiblesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroConceptosVisiblesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeArchivosRecientesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeArchivosRecientesContenido" +
                        "", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeArchivosRecientesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeArchivosRecientesDescripci" +
                        "ón", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeArchivosRecientesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeArchivosRecientesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridad {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridad", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridadContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridadContenido" +
                        "", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridadDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridadDescripci" +
                        "ón", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridadTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroDeCopiasDeSeguridadTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroInversionesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroInversionesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroInversionesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroInversionesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroInversionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroInversionesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroIteracionesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroIteracionesContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroIteracionesDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroIteracionesDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroIteracionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_NúmeroIteracionesTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalRadioContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalRadioContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalRadioDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalRadioDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalRadioTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalRadioTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OclusiónAmbientalTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadDeReferenciasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadDeReferenciasContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadDeReferenciasDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadDeReferenciasDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadDeReferenciasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadDeReferenciasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadNoSeleccionadoContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadNoSeleccionadoContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadNoSeleccionadoDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadNoSeleccionadoDescripción" +
                        "", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadNoSeleccionadoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_OpacidadNoSeleccionadoTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ParámetrosMostradosElementoBajoCursorContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ParámetrosMostradosElementoBajoCur" +
                        "sorContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ParámetrosMostradosElementoBajoCursorDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ParámetrosMostradosElementoBajoCur" +
                        "sorDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ParámetrosMostradosElementoBajoCursorTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ParámetrosMostradosElementoBajoCur" +
                        "sorTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_PasoDeRejillaContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_PasoDeRejillaContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_PasoDeRejillaDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_PasoDeRejillaDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_PasoDeRejillaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_PasoDeRejillaTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_PermitirPartidasAlzadasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_PermitirPartidasAlzadasContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_PermitirPartidasAlzadasDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_PermitirPartidasAlzadasDescripción" +
                        "", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_PermitirPartidasAlzadasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_PermitirPartidasAlzadasTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_PreciosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_PreciosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ProfundidadMáximaRenderizadoAristasContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ProfundidadMáximaRenderizadoAristas" +
                        "Contenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ProfundidadMáximaRenderizadoAristasDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ProfundidadMáximaRenderizadoAristas" +
                        "Descripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ProfundidadMáximaRenderizadoAristasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ProfundidadMáximaRenderizadoAristas" +
                        "Título", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RedondeoDePuntoMedioAParContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RedondeoDePuntoMedioAParContenido", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RedondeoDePuntoMedioAParDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RedondeoDePuntoMedioAParDescripció" +
                        "n", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_RedondeoDePuntoMedioAParTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_RedondeoDePuntoMedioAParTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ComandosDeConfiguración_ReemplazarFuentesEnInformesContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ComandosDeConfiguración_ReemplazarFuentesEnInformesContenid" +
                        "o", resourceCulture);
            }
        }
    }
}
