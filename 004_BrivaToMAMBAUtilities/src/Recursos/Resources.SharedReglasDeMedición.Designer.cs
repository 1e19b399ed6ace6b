namespace BrivaTo.MAMBA.Utilities.Recursos
{
    public partial class Resources
    {
        public static string MAMBAshared_Xaml_ControlDeReglasDeAplicación_ColumnaRutaMarcaDeAgua
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(~1126073899 ^ -1125685904), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeAplicación_ColumnaRutaTítulo1
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(444576342 ^ 444182392), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeAplicación_ColumnaRutaTítulo2
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-62624655 << 5 ^ -2004118640), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeAplicación_ColumnaRutaTítulo3
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(293455562 ^ 293329144), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeAplicación_MenúContextualEliminarAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(318917564 - 880241288) ^ -561184896), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeAplicación_MenúContextualEliminarTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-973910148 ^ -973778892), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeAplicación_MenúContextualExportarAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(2034426296 ^ 2034564710), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeAplicación_MenúContextualExportarTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-568602589 ^ 1645433487 ^ -1139891490), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeAplicación_MenúContextualImportarAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(187022985 ^ 186883969), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeAplicación_MenúContextualImportarTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(~-540875303 ^ 540752826), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeAplicación_MenúContextualVaciarAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-179005023 ^ -1354194979 ^ 1511662670), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeAplicación_MenúContextualVaciarTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(1694223877 << 5 ^ -1619008926), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ActivarParaDeducirHuecosAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-568602589 ^ 1645433487 ^ -1139891720), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_AñadirCondiciónAConceptoVinculadoAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-161559796 << 5 ^ -874560920), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_AñadirCondiciónADeducciónDeHuecosAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(-2092261388 + 2087732194) ^ -4405416), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_AñadirCondiciónTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(~687278604 ^ -686894905), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_AñadirValorAConceptoVinculadoAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1915524514 ^ -1915400218), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_AñadirValorADeducciónDeHuecoAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(71413366 - -617917725) ^ 688946629), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_AñadirValorTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1213258412 << 5 ^ -169702286), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaActivaciónAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-565367837 ^ -1426261492 ^ 1958213249), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaActivaciónTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(300099909 ^ 300224177), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaBancoDePreciosAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(300099909 ^ 300220729), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaBancoDePreciosTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(1847309071 ^ 1847433733), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaClavesAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(108186168 ^ 108323746), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaClavesTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1971293663 ^ -1970907079), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaCódigoAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(-(10775544)) ^ -10633584), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaCódigoDeConceptoAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(-2092261388 + 2087732194) ^ -4405056), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaCódigoDeConceptoMarcaDeAgua
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1800918153 ^ -1800535841), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaCódigoDeConceptoTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(2042707027 ^ 2043088917), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaCódigoParámetroAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(-867072722 - 1357314206) ^ 2070716490), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaCódigoParámetroTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(-(-1025468495)) ^ 1025066277), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaCódigoTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(1791147303 + -2145436293) ^ -353904802), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaColorAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(384004213 << 3 ^ -1222791724), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaColorTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(-(1188476545)) ^ -1188075641), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaComentarioDeConceptoAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-193835442 ^ -193699528), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaComentarioDeConceptoTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-899067274 ^ -898669978), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaConceptosAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(331004519 ^ 331123403), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaConceptosTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(318917564 - 880241288) ^ -561197052), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaCondicionesAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(~468857259 ^ -468975646), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaCondicionesTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(105083338 >> 5 ^ 3418544), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaDefiniciónAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(152608335 - -1160596079) ^ 1313069686), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaDefiniciónTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(~-152709846 ^ 152836507), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaDistintoDeCeroAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(391191227 + 26650483) ^ 417460728), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaDistintoDeCeroTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(1739932876 ^ 644367836 ^ 1104885108), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaEstadoAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(1377386545 ^ 1377793221), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaEstadoTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(300099909 ^ 300227639), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaHuecosAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-496933532 ^ -44600251 ^ 523248851), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaHuecosTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(-(1795767167)) ^ -1796148495), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaNombreAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1789264897 ^ -1788883697), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaNombreDeGrupoAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1666110741 ^ -1665720955), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaNombreDeGrupoMarcaDeAgua
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-664758359 ^ -664362925), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaNombreDeGrupoTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(108186168 ^ 108327594), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaNombreTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1727714411 ^ -1727851851), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaNotasDeConceptoAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-565367837 ^ -1426261492 ^ 1958209615), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaNotasDeConceptoTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1309067188 ^ -1308687748), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaParámetroAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-685835273 ^ -686243531), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaParámetroMarcaDeAgua
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-758607558 ^ -758207876), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaParámetroTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(293455562 ^ 293338396), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaResultadoDeMediciónAyuda1
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1666110741 ^ -1665722697), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaResultadoDeMediciónAyuda2
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-758607558 ^ -758207028), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaResultadoDeMediciónAyuda3
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(-2055891410 + -2053984048) ^ 185498478), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaResultadoDeMediciónAyuda4
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1845370556 ^ 804350682 ^ -1107905100), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaResultadoDeMediciónTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-179005023 ^ -1354194979 ^ 1511667896), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaRutaDeBancoDePreciosDeConceptoAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1666110741 ^ -1665722955), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaRutaDeBancoDePreciosDeConceptoTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(~-1357409573 ^ 1357786408), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaRutaDeConceptoAyuda1
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-496933532 ^ -44600251 ^ 523260317), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaRutaDeConceptoAyuda2
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(1468030003 << 5 ^ -267532500), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaRutaDeConceptoAyuda3
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-973910148 ^ -973795680), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaRutaDeConceptoAyuda4
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-740826841 ^ 602679139 ^ -264403928), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaRutaDeConceptoAyuda5
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1575358463 ^ -1574980867), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ColumnaRutaDeConceptoTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(1382867005 ^ 1382720433), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_CondiciónConGrupoAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1430855014 ^ -1431263610), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_CondicionesDeConceptoVinculadoTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(152608335 - -1160596079) ^ 1313057820), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_CondicionesDeDeducciónDeHuecosTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-973910148 ^ -973796808), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_CondicionesDeEnlacesParamétricosTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(1468030003 << 5 ^ -267533434), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_CondicionesDeReglaTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(108186168 ^ 108301492), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_CondicionesEtiqueta
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1971293663 ^ -1970916041), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_EliminarCondiciónDeConceptoVinculadoAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(108186168 ^ 108301742), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_EliminarCondiciónDeDeducciónDeHuecosAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-234678284 << 1 ^ -469735510), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_EliminarCondiciónTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1131709204 ^ -1131596798), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_EliminarValorAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(-(1188476545)) ^ -1188102135), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_EliminarValorTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(-(-1025468495)) ^ 1025057211), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_EnlaceParamétricoSinComentarioAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(406553550 ^ -1526902012 ^ -1128228162), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_EstadosEtiqueta
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(471582584 - 1062465366) ^ -591293642), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirCapítuloTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(2042707027 ^ 2043115487), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirConceptoAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-1915524514 ^ -1915410828), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirConceptoTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(~-1016436397 ^ 1016322666), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirEnlaceParamétricoAyuda
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(-105544060 ^ -105657376), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirEnlaceParamétricoTítulo
        {
            get
            {
                return global::BrivaTo.MAMBA.Utilities.Recursos.Resources.ResourceManager.GetString(ObfuscatedStrings.Decoder.Decode(unchecked(-(-1539183846)) ^ 1538808564), global::BrivaTo.MAMBA.Utilities.Recursos.Resources.resourceCulture);
            }
        }
    }
}
