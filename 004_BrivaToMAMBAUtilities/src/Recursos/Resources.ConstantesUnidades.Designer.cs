namespace BrivaTo.MAMBA.Utilities.Recursos
{
    public partial class Resources
    {
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Kilómetro
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(-(-28339933)) ^ 28501081), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_KilometroCubico
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((222838315 << 2) ^ 891449948), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Kit
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(471582584 - 1062465366) ^ -591047862), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Latas
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(2074792330 ^ 2074630722), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_LatLon
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(406553550 ^ -1526902012 ^ -1127981850), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Libras
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((1694223877 << 5) ^ -1619309518), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Litro
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-2003937915 ^ -2004035203), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Lote
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(1791147303 + -2145436293) ^ -354191362), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Madeja
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(1224529705 ^ 1224628887), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_MegaJulios
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(~-1357409573 ^ 1357570816), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Mes
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1905026035 ^ -1905192289), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Metro
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((222838315 << 2) ^ 891450974), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_MetroCuadrado
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(-(1411832254)) ^ -1411667692), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_MetroCúbico
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1647661045 ^ -1647820863), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_MetroCubicoKilometro
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(318917564 - 880241288) ^ -561483506), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Millar
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((-571543612 >> 1) ^ -285874338), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_MilUnidades
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(-(-1415022484)) ^ 1414862518), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Numerico
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(-(334690301)) ^ -334521967), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Onza
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1789264897 ^ -1789171197), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Ovillo
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(1993946762 ^ 1994106068), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Paquete
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(~646416253 ^ -646256058), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Par
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-573799973 ^ 2138802221 ^ -1565156646), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Pasaje
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-568602589 ^ 1645433487 ^ -1140190944), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Pie
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1666110741 ^ -1665943271), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_PieCuadrado
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1666110741 ^ -1665941831), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Pieza
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1627959030 ^ -1628060216), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Plancha
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(837541790 ^ 837372600), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Pliego
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(1847309071 ^ 1847142017), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Porcentaje
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(-(-1652823825)) ^ 1652982501), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_PorcentajeCD
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1666110741 ^ -1665942391), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_PorcentajeEquipos
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-664758359 ^ -664665731), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_PorcentajeInsumo
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1131709204 ^ -1131811908), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_PorcentajeManoObra
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((1694223877 << 5) ^ -1619306646), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_PorcentajeMateriales
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((-1143839776 << 1) ^ 2007392136), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_PorcentajePrecioUnitario
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(~-1593243231 ^ 1593077396), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_PorcentajeSubpartidas
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1845370556 ^ 804350682 ^ -1108208950), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Punto
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(-(1795767167)) ^ -1795924647), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Rollo
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1430855014 ^ -1431013210), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Saco
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(487775534 ^ 487606158), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Semana
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(-(-1652823825)) ^ 1652984851), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Servicio
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((-1906362983 << 1) ^ 482144346), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_SinDefinir
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(504951707 ^ 505047113), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Sobre
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-2003937915 ^ -2004039227), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Tonelada
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(~646416253 ^ -646257626), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_ToneladaMetroLineal
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1789264897 ^ -1789171983), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Total
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((-1213258412 << 5) ^ -169462002), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Tubo
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(56168633 ^ 56331595), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Unidad
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(2042707027 ^ 2042864135), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Uso
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(471582584 - 1062465366) ^ -591051112), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Varilla
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-119160 ^ -216686), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_UnidadesDeConcepto_Viaje
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1374422970 ^ -1374591036), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Vigencia_Descatalogado
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((1550558213 >> 3) ^ 193981286), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Vigencia_Desconocido
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-545512509 ^ -545356923), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Constantes_Vigencia_Vigente
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((636939930 >> 2) ^ 159324932), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Excepciones_DatosGenerales_ErrorProcesandoRegistroTipoV
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(444576342 ^ 444404384), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Excepciones_Documento_ErrorBc3Problemático
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(1745932738 + 1482944394) ^ -1065983794), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Excepciones_Medición_ErrorEscribiendoAltura
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(-(-1025468495)) ^ 1025362363), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Excepciones_Medición_ErrorEscribiendoLatitud
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(~-1593243231 ^ 1593070646), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Excepciones_Medición_ErrorEscribiendoLongitud
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1971293663 ^ -1971138305), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Excepciones_Medición_ErrorNoContemplado
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((222838315 << 2) ^ 891444218), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Excepciones_Medición_ErrorObteniendoAltura
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1971293663 ^ -1971138077), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Excepciones_Medición_ErrorObteniendoLatitud
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(1731061732 ^ 1731150800), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Excepciones_Medición_ErrorObteniendoLongitud
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((636939930 >> 2) ^ 159325966), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Certificación_Céntimo
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(2118736927 ^ -1334286914 ^ -835478337), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Certificación_Céntimos
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(2034426296 ^ 2034255054), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Código_Nulo
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(-(-1652823825)) ^ 1652994753), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Concepto_Añadir
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(152608335 - -1160596079) ^ 1313296042), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Concepto_Bloqueado
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((1550558213 >> 3) ^ 193975008), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Concepto_CapítuloGeneradoAutomáticamente
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((222838315 << 2) ^ 891444766), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Concepto_Clave
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(406553550 ^ -1526902012 ^ -1127974918), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Concepto_Desbloqueado
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(-(-1652823825)) ^ 1652994155), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Concepto_Desenlazado
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(406553550 ^ -1526902012 ^ -1127975144), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Concepto_Enlazado
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(719020273 ^ 718915801), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Concepto_NuevoConcepto
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(56168633 ^ 56342721), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Concepto_Sección
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1971293663 ^ -1971135757), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Concepto_Secciones
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(-(-1025468495)) ^ 1025360239), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Concepto_SinRótulo
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(-(588037952)) ^ -588125774), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_Concepto_YDescendientes
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(~468857259 ^ -468752496), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_ConceptoVinculadoAReglaDeMedición_DescripciónDePartidaAlzadaAutomática
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(152608335 - -1160596079) ^ 1313292958), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_ConjuntoDeSelección_Condición
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((270181016 << 5) ^ 56031706), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_ConjuntoDeSelección_Condiciones
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(1224529705 ^ 1224637547), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_A
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(1224529705 ^ 1224637575), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Activado
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(719020273 ^ 718916365), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Advertencia
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(~-1016436397 ^ 1016543988), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_BloqueDeTexto
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((384004213 << 3) ^ -1223086318), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Cerámicos
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-664758359 ^ -664651127), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_CerámicosAbreviatura
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((-161559796 << 5) ^ -874787586), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Copiada
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1662181667 ^ -1662012625), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Copiadas
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(71413366 - -617917725) ^ 689239519), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Copiado
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(unchecked(-(1795767167)) ^ -1795921367), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_De
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((270181016 << 5) ^ 56032258), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_DeducciónDeHuecos
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1789264897 ^ -1789176659), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Desactivado
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1800918153 ^ -1800764233), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Error
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((-1213258412 << 5) ^ -169469278), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Fax
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(648828187 ^ 648996195), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Función
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(2118736927 ^ -1334286914 ^ -835483285), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_Hormigones
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get((1694223877 << 5) ^ -1619299964), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_HormigonesAbreviatura
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-559552496 ^ -559457900), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_General_CualquierClase_LíneasParamétricas
        {
            get
            {
                return ResourceManager.GetString(global::BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get(-1399758537 ^ -1399598899), resourceCulture);
            }
        }
    }
}
