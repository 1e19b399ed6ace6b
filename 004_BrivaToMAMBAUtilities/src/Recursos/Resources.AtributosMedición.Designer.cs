namespace BrivaTo.MAMBA.Utilities.Recursos {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de filial.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Filial_TipoDeFilialCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Filial_TipoDeFilialCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de Filial.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Filial_TipoDeFilialDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Filial_TipoDeFilialDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de filial.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Filial_TipoDeFilialTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Filial_TipoDeFilialTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filtro BIM.
        /// </summary>
        public static string MAMBAlibrary_Atributos_FiltroBim_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_FiltroBim_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Congelado.
        /// </summary>
        public static string MAMBAlibrary_Atributos_HuecoBim_CongeladoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_HuecoBim_CongeladoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Congelado.
        /// </summary>
        public static string MAMBAlibrary_Atributos_HuecoBim_CongeladoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_HuecoBim_CongeladoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Congelado.
        /// </summary>
        public static string MAMBAlibrary_Atributos_HuecoBim_CongeladoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_HuecoBim_CongeladoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hueco BIM.
        /// </summary>
        public static string MAMBAlibrary_Atributos_HuecoBim_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_HuecoBim_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incidencia.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Incidencia_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Incidencia_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicadores de automatización.
        /// </summary>
        public static string MAMBAlibrary_Atributos_IndicadoresDeAutomatización_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_IndicadoresDeAutomatización_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % Automatizacion por importe.
        /// </summary>
        public static string MAMBAlibrary_Atributos_IndicadoresDeAutomatización_PorcentajeAutomatizaciónPorImporteTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_IndicadoresDeAutomatización_PorcentajeAutomatizaciónPorI" +
                        "mporteTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % Automatización medición.
        /// </summary>
        public static string MAMBAlibrary_Atributos_IndicadoresDeAutomatización_PorcentajeAutomatizaciónPorNúmeroDeElementosMedidosTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_IndicadoresDeAutomatización_PorcentajeAutomatizaciónPorN" +
                        "úmeroDeElementosMedidosTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % Automatización proyectado.
        /// </summary>
        public static string MAMBAlibrary_Atributos_IndicadoresDeAutomatización_PorcentajeAutomatizaciónPorNúmeroDeLíneasDeMediciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_IndicadoresDeAutomatización_PorcentajeAutomatizaciónPorN" +
                        "úmeroDeLíneasDeMediciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calcular recursivamente.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_CalcularRecursivamenteCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_CalcularRecursivamenteCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recursivo.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_CalcularRecursivamenteDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_CalcularRecursivamenteDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recursivo.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_CalcularRecursivamenteTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_CalcularRecursivamenteTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Código de IT.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_CódigoITCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_CódigoITCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Código del grupo de instrucciones técnicas.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_CódigoITDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_CódigoITDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Código del grupo de instrucciones técnicas.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_CódigoITTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_CódigoITTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_DescripciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_DescripciónCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Descripción general de la instrucción técnica.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_DescripciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_DescripciónDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Descripción general de la instrucción técnica.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_DescripciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_DescripciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Información técnica.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre del IT.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_NombreITCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_NombreITCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre completo de la instrucción técnica.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_NombreITDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_NombreITDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre completo de la instrucción técnica.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_NombreITTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_NombreITTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unidad de medida.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_UnidadDeMedidaCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_UnidadDeMedidaCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unidad de medida en la que se expresa la partida.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_UnidadDeMedidaDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_UnidadDeMedidaDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unidad de medida en la que se expresa la partida.
        /// </summary>
        public static string MAMBAlibrary_Atributos_InformaciónTécnica_UnidadDeMedidaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_InformaciónTécnica_UnidadDeMedidaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Línea paramétrica.
        /// </summary>
        public static string MAMBAlibrary_Atributos_LíneaParamétrica_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_LíneaParamétrica_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Altura.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_AlturaCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_AlturaCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Longitud respecto al suelo.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_AlturaDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_AlturaDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Altura.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_AlturaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_AlturaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Código de la habitación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_CódigoDeHabitaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_CódigoDeHabitaciónCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Código de la habitación del objeto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_CódigoDeHabitaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_CódigoDeHabitaciónDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Código de la habitación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_CódigoDeHabitaciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_CódigoDeHabitaciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comentario de ejemplar.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ComentarioDeEjemplarCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ComentarioDeEjemplarCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comentario de ejemplar.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ComentarioDeEjemplarDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ComentarioDeEjemplarDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comentario de ejemplar.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ComentarioDeEjemplarTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ComentarioDeEjemplarTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comentario de tipo.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ComentarioDeTipoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ComentarioDeTipoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comentario de tipo.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ComentarioDeTipoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ComentarioDeTipoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comentario de tipo.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ComentarioDeTipoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ComentarioDeTipoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Congelada.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_CongeladaCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_CongeladaCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Congelada.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_CongeladaDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_CongeladaDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Congelada.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_CongeladaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_CongeladaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cota de nivel.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_CotaDeNivelCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_CotaDeNivelCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cota de nivel.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_CotaDeNivelDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_CotaDeNivelDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cota de nivel en que se proyecta la línea.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_CotaDeNivelTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_CotaDeNivelTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cuantía certificado a origen.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_CuantíaCertificadoAOrigenCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_CuantíaCertificadoAOrigenCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cuantía nueva desde origen.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_CuantíaCertificadoAOrigenDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_CuantíaCertificadoAOrigenDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cuantía certificado a origen.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_CuantíaCertificadoAOrigenTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_CuantíaCertificadoAOrigenTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cuantía certificado parcial.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_CuantíaCertificadoParcialCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_CuantíaCertificadoParcialCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cuantía nueva desde certificado anterior.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_CuantíaCertificadoParcialDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_CuantíaCertificadoParcialDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cuantía certificado parcial.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_CuantíaCertificadoParcialTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_CuantíaCertificadoParcialTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desbloqueado.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_DesbloqueadoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_DesbloqueadoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desbloqueado.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_DesbloqueadoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_DesbloqueadoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desbloqueado.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_DesbloqueadoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_DesbloqueadoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Descomposición asociada.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_DescomposiciónAsociadaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_DescomposiciónAsociadaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expresión.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ExpresiónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ExpresiónCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cálculo de longitud.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ExpresiónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ExpresiónDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expresión.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ExpresiónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ExpresiónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fase.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_FaseCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_FaseCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fase del proyecto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_FaseDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_FaseDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fase.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_FaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_FaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latitud.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_LatitudCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_LatitudCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coordenada Y.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_LatitudDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_LatitudDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latitud.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_LatitudTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_LatitudTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Longitud.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_LongitudCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_LongitudCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Línea únicamente.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_LongitudDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_LongitudDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Longitud.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_LongitudTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_LongitudTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medición parcial.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_MediciónParcialCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_MediciónParcialCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cuantía nueva desde certificado anterior.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_MediciónParcialDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_MediciónParcialDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medición parcial.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_MediciónParcialTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_MediciónParcialTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modelo BIM.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ModeloBimCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ModeloBimCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modelo BIM.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ModeloBimDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ModeloBimDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modelo BIM.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ModeloBimTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ModeloBimTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiplicador.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_MultiplicadorCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_MultiplicadorCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiplicador.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_MultiplicadorDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_MultiplicadorDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiplicador.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_MultiplicadorTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_MultiplicadorTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nivel.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_NivelCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_NivelCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nivel del objeto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_NivelDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_NivelDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nivel.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_NivelTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_NivelTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Línea paramétrica.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notas.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_NotasCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_NotasCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Texto aclaratorio opcional.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_NotasDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_NotasDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notas.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_NotasTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_NotasTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opción de diseño.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_OpciónDeDiseñoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_OpciónDeDiseñoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opción de diseño de la fase.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_OpciónDeDiseñoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_OpciónDeDiseñoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opción de diseño.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_OpciónDeDiseñoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_OpciónDeDiseñoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % Certificado a origen.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoAOrigenCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoAOrigenCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Porcentaje nuevo desde origen.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoAOrigenDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoAOrigenDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % Certificado a origen.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoAOrigenTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoAOrigenTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % Certificado parcial.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoParcialCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoParcialCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Porcentaje nuevo desde certificado anterior.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoParcialDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoParcialDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % Certificado parcial.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoParcialTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoParcialTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Procedencia.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ProcedenciaCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ProcedenciaCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Procedencia de la descomposición.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Medición_ProcedenciaDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Medición_ProcedenciaDescripción", resourceCulture);
            }
        }
    }
}
