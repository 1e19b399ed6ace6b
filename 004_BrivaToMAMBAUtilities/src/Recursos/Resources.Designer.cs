namespace BrivaTo.MAMBA.Utilities.Recursos {
    /// <summary>
    ///   A class of strongly-typed resources.
    /// </summary>
    public partial class Resources {
        
        public static string MAMBAgeoutility_Atributos_Ubicación_DistritoDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2118736927 ^ -1334286914 ^ -835641531), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_DistritoTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1662181667 ^ -1662174837), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_EmpresaCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-559552496 ^ -559558740), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_EmpresaDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1652823825)) ^ 1652834105), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_EmpresaTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1593243231 ^ 1593237190), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_HusoCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(15209769)) ^ -15220181), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_HusoDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-1072891712 - -208467865) ^ -864429765), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_HusoTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~468857259 ^ -468850792), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_LatitudCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1731061732 ^ 1731055054), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_LatitudDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(406553550 ^ -1526902012 ^ -1127810468), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_LatitudTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-762260207 << 4 ^ 688749078), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_LongitudCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(277097548 ^ 277088038), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_LongitudDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1025468495)) ^ 1025459095), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_LongitudTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(487775534 ^ 487780708), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~34443380 ^ -34454725), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_NúmeroDePolicíaCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-496933532 ^ -44600251 ^ 523648001), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_NúmeroDePolicíaDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-664758359 ^ -664749515), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_NúmeroDePolicíaTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1357409573 ^ 1357398840), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_PaísCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1468030003 << 5 ^ -267671312), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_PaísDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(636939930 >> 2 ^ 159225168), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_PaísTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-758607558 ^ -758596006), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_ProvinciaCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-573799973 ^ 2138802221 ^ -1565055416), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_ProvinciaDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1662181667 ^ -1662177549), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_Atributos_Ubicación_ProvinciaTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1437973687 ^ 961966501 ^ -1826880946), resourceCulture);
            }
        }
        
        public static string MAMBAgeoutility_General_Ubicación_NoEncontrado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(447649706 - -264393582) ^ 712038930), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_CódigoCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1993946762 ^ 1993934816), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_CódigoDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(300099909 ^ 300095627), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_CódigoTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(293455562 ^ 293467388), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_DuraciónCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1232854201 ^ -1232858667), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_DuraciónDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(1411832254)) ^ -1411836744), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_DuraciónTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-559552496 ^ -559555722), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_FechaDeFinalizaciónCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-152709846 ^ 152705299), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_FechaDeFinalizaciónDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(837541790 ^ 837544922), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_FechaDeFinalizaciónTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1790661024 ^ 1790666073), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_FechaDeInicioCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1705491205 ^ 1705479736), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_FechaDeInicioDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-496933532 ^ -44600251 ^ 523641999), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_FechaDeInicioTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-111961121 ^ -111956485), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(108186168 ^ 108199094), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_ProgresoCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(83672308 << 2 ^ 334677288), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_ProgresoDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-119160 ^ -124440), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_ProgresoTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-568602589 ^ 1645433487 ^ -1140279968), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_ResumenCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(391191227 + 26650483) ^ 417856002), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_ResumenDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1845370556 ^ 804350682 ^ -1108298996), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Actividad_ResumenTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1913464585 ^ -1913462773), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_AlmacénDeCertificaciones_CertificaciónActivaTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(471582584 - 1062465366) ^ -590880392), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_AlmacénDeCertificaciones_ÚltimaCertificaciónTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1906362983 << 1 ^ 482235100), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_AlmacénDeConceptos_CapítuloRaizTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-664758359 ^ -664752853), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_CapaDeMaterialBim_EspesorCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1705491205 ^ 1705476600), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_CapaDeMaterialBim_EspesorDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1647661045 ^ -1647670407), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_CapaDeMaterialBim_EspesorTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(1188476545)) ^ -1188466029), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_CapaDeMaterialBim_NombreDeMaterialCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~687278604 ^ -687289943), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_CapaDeMaterialBim_NombreDeMaterialDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1694223877 << 5 ^ -1619395518), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_CapaDeMaterialBim_NombreDeMaterialTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(773877711 ^ 773870241), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_AbiertaCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-867072722 - 1357314206) ^ 2070589822), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_AbiertaDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(1745932738 + 1482944394) ^ -1066074352), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_AbiertaTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-685835273 ^ -685849287), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_AutoresCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1550558213 >> 3 ^ 193809332), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_AutoresDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(837541790 ^ 837541948), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_AutoresTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(71413366 - -617917725) ^ 689314695), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_CódigoCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1309067188 ^ -1309050826), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_CódigoDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(504951707 ^ 504935293), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_CódigoTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-740826841 ^ 602679139 ^ -264534254), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ComentarioCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1131709204 ^ -1131725482), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ComentarioDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-105544060 ^ -105528150), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ComentarioTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(71413366 - -617917725) ^ 689314101), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_FechaDeEmisiónCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(504951707 ^ 504934537), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_FechaDeEmisiónDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(222838315 << 2 ^ 891337506), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_FechaDeEmisiónTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1652823825)) ^ 1652839199), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_FechaDeVisitaCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(471582584 - 1062465366) ^ -590898016), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_FechaDeVisitaDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(625626905 ^ 625609701), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_FechaDeVisitaTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1694223877 << 5 ^ -1619425830), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImagenCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2023000471 ^ -2023017595), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImagenDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-758607558 ^ -758589598), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImágenesCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(31322891 ^ 31307203), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImágenesDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(648828187 ^ 648811043), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImágenesTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(391191227 + 26650483) ^ 417826178), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImagenTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2034426296 ^ 2034411948), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteAAbonarCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1357409573 ^ 1357391196), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteAAbonarDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(108186168 ^ 108167884), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteAAbonarTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1789264897 ^ -1789283701), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteADescontarCertificadoAnteriormenteCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1675543340 ^ 1308445294 ^ 774095018), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteADescontarCertificadoAnteriormenteDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-1568727955 + 86416190) ^ -1482293967), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteADescontarCertificadoAnteriormenteTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1835953805 ^ -1835935198), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteARetenerCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(56168633 ^ 56187715), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteARetenerDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1016436397 ^ 1016453844), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteARetenerTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-573799973 ^ 2138802221 ^ -1565047540), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteBaseDeLicitaciónCertificadoAOrigenCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(318917564 - 880241288) ^ -561337276), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteBaseDeLicitaciónCertificadoAOrigenDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-2055891410 + -2053984048) ^ 185075932), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteBaseDeLicitaciónCertificadoAOrigenTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1993946762 ^ 1993963602), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteCertificadoAOrigenCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-740826841 ^ 602679139 ^ -264533562), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteCertificadoAOrigenDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-496933532 ^ -44600251 ^ 523649333), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteCertificadoAOrigenEnLetraTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(105083338 >> 5 ^ 3296036), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteCertificadoAOrigenTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(83863696 ^ -1537005324 ^ -1600335578), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteCertificadoParcialCategoría {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1261560336 << 2 ^ 751294860), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteCertificadoParcialDescripción {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-453502545 - 180902913) ^ -634392592), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Certificación_ImporteCertificadoParcialEnLetraTexto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(10775544)) ^ -10762500), resourceCulture);
            }
        }
    }
}
