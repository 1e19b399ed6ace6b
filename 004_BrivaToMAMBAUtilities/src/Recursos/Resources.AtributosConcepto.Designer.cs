namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe parcial del certificado.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteCertificadoParcialTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteCertificadoParcialTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos general.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe del certificado por datos generales..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Certificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeBajaCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeBajaCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe de la baja.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeBajaDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeBajaDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a De baja.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeBajaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeBajaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Certificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeBeneficioIndustrialCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeBeneficioIndustrialCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe del beneficio industrial.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeBeneficioIndustrialDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeBeneficioIndustrialDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Beneficio industrial.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeBeneficioIndustrialTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeBeneficioIndustrialTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Certificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeIvaCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeIvaCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe del I.V.A..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeIvaDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeIvaDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a I.V.A..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeIvaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeIvaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenCategoría" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe de la licitación certificado a origen.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenDescripción" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe E.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenEnLetraTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenEnLetraTe" +
                        "xto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a C. o.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Certificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImportePendienteDeLiquidaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImportePendienteDeLiquidaciónCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe pendiente de liquidar al certificado..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImportePendienteDeLiquidaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImportePendienteDeLiquidaciónDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Pdte..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImportePendienteDeLiquidaciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImportePendienteDeLiquidaciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Certificacion.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Identidificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_OtrosAgentesCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_OtrosAgentesCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Identidificación de agentes que intervinieron en el resumen del certificado..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_OtrosAgentesDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_OtrosAgentesDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Otros agentes.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_OtrosAgentesTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_OtrosAgentesTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoAOrigenCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoAOrigenCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Porcentaje certificado a origen.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoAOrigenDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoAOrigenDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Porcentaje.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoAOrigenTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoAOrigenTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Certificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoParcialCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoParcialCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Porcentaje parcial del certificado.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoParcialDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoParcialDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Porc%.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoParcialTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoParcialTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Resumen.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ResumenCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ResumenCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Resumen general del certificado..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ResumenDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ResumenDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Resumen.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ResumenTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ResumenTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Certificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_TipoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_TipoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Tipo de certificación..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_TipoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_TipoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Tipo.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_TipoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_TipoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Principal.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_DescripciónDeClasificaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_DescripciónDeClasificaciónCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descripción de la clasificación..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_DescripciónDeClasificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_DescripciónDeClasificaciónDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_DescripciónDeClasificaciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_DescripciónDeClasificaciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Valores complementarios.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_DescripciónDeValorDeClasificaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_DescripciónDeValorDeClasificaciónCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descripción del valor de la clasificación..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_DescripciónDeValorDeClasificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_DescripciónDeValorDeClasificaciónDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_DescripciónDeValorDeClasificaciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_DescripciónDeValorDeClasificaciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Valores complementarios.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_NombreDeClasificaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_NombreDeClasificaciónCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nombre de la clasificación..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_NombreDeClasificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_NombreDeClasificaciónDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nombre.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_NombreDeClasificaciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_NombreDeClasificaciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Clasificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_ValorDeClasificaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_ValorDeClasificaciónCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Valor de la clasificación..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_ValorDeClasificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_ValorDeClasificaciónDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Valor.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_ValorDeClasificaciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_ValorDeClasificaciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Clave.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clave_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clave_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clave_ValorCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clave_ValorCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Clave del valor..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clave_ValorDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clave_ValorDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Valor.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clave_ValorTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clave_ValorTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Código.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Código_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Código_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Código_RótuloDeCódigoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Código_RótuloDeCódigoCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Rotulo del código.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Código_RótuloDeCódigoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Código_RótuloDeCódigoDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Rotulo.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Código_RótuloDeCódigoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Código_RótuloDeCódigoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Código_ValorCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Código_ValorCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Valor del código..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Código_ValorDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Código_ValorDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Valor.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Código_ValorTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Código_ValorTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Comentario.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Comentario_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Comentario_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Componente.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Componente_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Componente_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_CadenaDeImporteCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_CadenaDeImporteCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cadena de importe del concepto..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_CadenaDeImporteDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_CadenaDeImporteDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cadena de importe.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_CadenaDeImporteTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_CadenaDeImporteTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ClavesCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ClavesCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Lista de claves del concepto..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ClavesDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ClavesDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Claves.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ClavesTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ClavesTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_CódigosCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_CódigosCategoría", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_CódigosDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_CódigosDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Lista de códigos.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_CódigosTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_CódigosTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descompuesto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_DescomposiciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_DescomposiciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_DescripciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_DescripciónCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descripción del concepto..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_DescripciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_DescripciónDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_DescripciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_DescripciónTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_DocumentosAdjuntosCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_DocumentosAdjuntosCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Lista de documentos digitales adjuntos..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_DocumentosAdjuntosDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_DocumentosAdjuntosDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Documentos adjuntos.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_DocumentosAdjuntosTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_DocumentosAdjuntosTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EntidadCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EntidadCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Entidad que proporciona la información del concepto..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EntidadDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EntidadDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Entidad.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EntidadTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EntidadTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Auxiliar.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EsAuxiliarTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EsAuxiliarTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Capítulo.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EsCapítuloTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EsCapítuloTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descompuesto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EsDescompuestoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EsDescompuestoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Paramétrico.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EsParamétricoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EsParamétricoTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Raiz.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EsRaizTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EsRaizTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Simple.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EsSimpleTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EsSimpleTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EtiquetaCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EtiquetaCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Etiqueta del concepto..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EtiquetaDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EtiquetaDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Etiqueta.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EtiquetaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EtiquetaTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ImágenesCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ImágenesCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a  Lista de imágenes del concepto..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ImágenesDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ImágenesDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Imágenes.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ImágenesTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ImágenesTexto", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_ImporteCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ImporteCategoría", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe del concepto..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ImporteDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ImporteDescripción", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ImporteTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ImporteTexto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Concepto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_NombreDeClaseTexto", resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_NúmeroDeDocumentosAdjuntosTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_NúmeroDeDocumentosAdjuntosTexto", resourceCulture);
            }
        }
    }
}
