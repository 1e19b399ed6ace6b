namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe parcial del certificado.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteCertificadoParcialTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteCertificadoParcialTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos general.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe del certificado por datos generales..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Certificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeBajaCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeBajaCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe de la baja.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeBajaDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeBajaDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a De baja.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeBajaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeBajaTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Certificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeBeneficioIndustrialCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeBeneficioIndustrialCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe del beneficio industrial.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeBeneficioIndustrialDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeBeneficioIndustrialDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Beneficio industrial.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeBeneficioIndustrialTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeBeneficioIndustrialTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Certificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeIvaCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeIvaCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe del I.V.A..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeIvaDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeIvaDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a I.V.A..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeIvaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeIvaTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenCategoría" +
                        "", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe de la licitación certificado a origen.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenDescripción" +
                        "", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe E.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenEnLetraTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenEnLetraTe" +
                        "xto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a C. o.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Certificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImportePendienteDeLiquidaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImportePendienteDeLiquidaciónCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe pendiente de liquidar al certificado..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImportePendienteDeLiquidaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImportePendienteDeLiquidaciónDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Pdte..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ImportePendienteDeLiquidaciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ImportePendienteDeLiquidaciónTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Certificacion.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_NombreDeClaseTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Identidificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_OtrosAgentesCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_OtrosAgentesCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Identidificación de agentes que intervinieron en el resumen del certificado..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_OtrosAgentesDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_OtrosAgentesDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Otros agentes.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_OtrosAgentesTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_OtrosAgentesTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoAOrigenCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoAOrigenCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Porcentaje certificado a origen.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoAOrigenDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoAOrigenDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Porcentaje.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoAOrigenTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoAOrigenTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Certificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoParcialCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoParcialCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Porcentaje parcial del certificado.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoParcialDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoParcialDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Porc%.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoParcialTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoParcialTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Resumen.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ResumenCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ResumenCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Resumen general del certificado..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ResumenDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ResumenDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Resumen.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_ResumenTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_ResumenTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Certificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_TipoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_TipoCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Tipo de certificación..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_TipoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_TipoDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Tipo.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Certificación_TipoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Certificación_TipoTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Principal.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_DescripciónDeClasificaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_DescripciónDeClasificaciónCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descripción de la clasificación..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_DescripciónDeClasificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_DescripciónDeClasificaciónDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_DescripciónDeClasificaciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_DescripciónDeClasificaciónTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Valores complementarios.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_DescripciónDeValorDeClasificaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_DescripciónDeValorDeClasificaciónCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descripción del valor de la clasificación..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_DescripciónDeValorDeClasificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_DescripciónDeValorDeClasificaciónDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_DescripciónDeValorDeClasificaciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_DescripciónDeValorDeClasificaciónTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Valores complementarios.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_NombreDeClasificaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_NombreDeClasificaciónCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nombre de la clasificación..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_NombreDeClasificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_NombreDeClasificaciónDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nombre.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_NombreDeClasificaciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_NombreDeClasificaciónTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Clasificación.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_ValorDeClasificaciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_ValorDeClasificaciónCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Valor de la clasificación..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_ValorDeClasificaciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_ValorDeClasificaciónDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Valor.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clasificación_ValorDeClasificaciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clasificación_ValorDeClasificaciónTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Clave.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clave_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clave_NombreDeClaseTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clave_ValorCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clave_ValorCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Clave del valor..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clave_ValorDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clave_ValorDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Valor.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Clave_ValorTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Clave_ValorTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Código.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Código_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Código_NombreDeClaseTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Código_RótuloDeCódigoCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Código_RótuloDeCódigoCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Rotulo del código.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Código_RótuloDeCódigoDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Código_RótuloDeCódigoDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Rotulo.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Código_RótuloDeCódigoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Código_RótuloDeCódigoTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Código_ValorCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Código_ValorCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Valor del código..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Código_ValorDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Código_ValorDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Valor.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Código_ValorTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Código_ValorTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Comentario.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Comentario_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Comentario_NombreDeClaseTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Componente.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Componente_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Componente_NombreDeClaseTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_CadenaDeImporteCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_CadenaDeImporteCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cadena de importe del concepto..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_CadenaDeImporteDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_CadenaDeImporteDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cadena de importe.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_CadenaDeImporteTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_CadenaDeImporteTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ClavesCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ClavesCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Lista de claves del concepto..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ClavesDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ClavesDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Claves.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ClavesTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ClavesTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_CódigosCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_CódigosCategoría", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_CódigosDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_CódigosDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Lista de códigos.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_CódigosTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_CódigosTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descompuesto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_DescomposiciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_DescomposiciónTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_DescripciónCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_DescripciónCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descripción del concepto..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_DescripciónDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_DescripciónDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descripción.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_DescripciónTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_DescripciónTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_DocumentosAdjuntosCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_DocumentosAdjuntosCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Lista de documentos digitales adjuntos..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_DocumentosAdjuntosDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_DocumentosAdjuntosDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Documentos adjuntos.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_DocumentosAdjuntosTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_DocumentosAdjuntosTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EntidadCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EntidadCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Entidad que proporciona la información del concepto..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EntidadDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EntidadDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Entidad.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EntidadTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EntidadTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Auxiliar.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EsAuxiliarTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EsAuxiliarTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Capítulo.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EsCapítuloTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EsCapítuloTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Descompuesto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EsDescompuestoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EsDescompuestoTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Paramétrico.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EsParamétricoTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EsParamétricoTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Raiz.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EsRaizTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EsRaizTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Simple.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EsSimpleTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EsSimpleTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EtiquetaCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EtiquetaCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Etiqueta del concepto..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EtiquetaDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EtiquetaDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Etiqueta.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_EtiquetaTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_EtiquetaTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Datos generales.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ImágenesCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ImágenesCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a  Lista de imágenes del concepto..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ImágenesDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ImágenesDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Imágenes.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ImágenesTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ImágenesTexto", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_ImporteCategoría {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ImporteCategoría", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe del concepto..
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ImporteDescripción {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ImporteDescripción", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Importe.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_ImporteTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_ImporteTexto", L9kga1EV5);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Concepto.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Concepto_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_NombreDeClaseTexto", L9kga1EV5);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Concepto_NúmeroDeDocumentosAdjuntosTexto {
            get {
                return ResourceManager.GetString("MAMBAlibrary_Atributos_Concepto_NúmeroDeDocumentosAdjuntosTexto", L9kga1EV5);
            }
        }
    }
}
