namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        
        public static string MAMBAlibrary_Constantes_Residuos_170402 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1612379876 ^ 1612235666), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170403 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-28339933)) ^ 28465941), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170404 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1913464585 ^ -1913590035), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170405 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(152608335 - -1160596079) ^ 1313332946), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170406 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-2055891410 + -2053984048) ^ 185233472), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170407 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-119160 ^ -255592), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170409 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1789264897 ^ -1789145955), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170410 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2034426296 ^ 2034292236), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170411 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-762260207 << 4 ^ 688875798), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170503 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1503546330 >> 2 ^ -375761583), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170504 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~-1593243231 ^ 1593102068), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170505 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1430855014 ^ -1430988186), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170506 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(83863696 ^ -1537005324 ^ -1600210646), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170507 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1131709204 ^ -1131854516), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170508 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1575358463 ^ -1575237133), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170601 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1134293017 >> 5 ^ 35579332), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170603 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-111961121 ^ -112090807), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170604 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1789264897 ^ -1789148905), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170605 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1847309071 ^ 1847167029), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170801 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1647661045 ^ -1647801465), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170802 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1727714411 ^ -1727590325), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170901 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-1568727955 + 86416190) ^ -1482191973), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170902 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2066276672 ^ -2066406846), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170903 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1731061732 ^ 1731189552), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_170904 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-565367837 ^ -1426261492 ^ 1957948617), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_200201 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1675543340 ^ 1308445294 ^ 773960762), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_200202 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-2055891410 + -2053984048) ^ 185236276), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_200203 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(331004519 ^ 330859643), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_200303 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-740826841 ^ 602679139 ^ -264636374), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_200304 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-2003937915 ^ -2004063419), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_200306 {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1134293017 >> 5 ^ 35578002), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_ResiduoDeColocación {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1883512692 << 4 ^ 71551012), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_ResiduoDeDemolición {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1800918153 ^ -1800792921), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_ResiduoDeEmbalaje {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(300099909 ^ 299985273), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_Residuos_ResiduoDeExcavación {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1835953805 ^ -1835806250), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TamañosDePágina_Horizontal {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-234678284 << 1 ^ -469471496), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TamañosDePágina_Vertical {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-28339933)) ^ 28454821), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_AgenteDeCertificación {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1430855014 ^ -1431002298), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_AutorDeCertificación {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-565367837 ^ -1426261492 ^ 1957925783), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Capítulo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~646416253 ^ -646300784), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Certificación {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(384004213 << 3 ^ -1223049156), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Concepto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1662181667 ^ -1662035203), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_ConceptoVinculado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(293455562 ^ 293569128), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_CondiciónDeFiltroBim {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1468030003 << 5 ^ -267795626), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_CondiciónDeReglaDeMedición {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(487775534 ^ 487627006), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Descomposición {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1913464585 ^ -1913610623), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_DocumentoAdjunto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~687278604 ^ -687164681), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_ElementoBim {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1883512692 << 4 ^ 71545046), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Entidad {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2034426296 ^ 2034280870), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_EspacioBim {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1025468495)) ^ 1025319121), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Fax {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(71413366 - -617917725) ^ 689181367), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Filial {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(391191227 + 26650483) ^ 417696690), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Medición {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~468857259 ^ -468745138), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_ModeloBim {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-563707461 ^ -563819737), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_NaturalezaDeResiduo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1468030003 << 5 ^ -267793088), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_NivelBim {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(391191227 + 26650483) ^ 417696150), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_ParDeDatos {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(293455562 ^ 293571312), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_PersonaDeContacto {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(381214624 << 4 ^ 1804580544), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_ReglaDeMedición {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1322182206 ^ -1322036074), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Residuo {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1647661045 ^ -1647772177), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_SecciónDePliego {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(719020273 ^ 718876309), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Teléfono {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(10775544)) ^ -10888452), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_TipoDePliego {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1503546330 >> 2 ^ -375774593), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_UnidadDeObra {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~468857259 ^ -468738476), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_ValorDeParámetro {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-161559796 << 5 ^ -874827510), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeAjusteDePrecios_ConvertirAPartidaAlzada {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1399758537 ^ -1399640021), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeAjusteDePrecios_SobreFactor {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1971293663 ^ -1971182707), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeAjusteDePrecios_SobrePrecio {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-179005023 ^ -1354194979 ^ 1511937112), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeAjusteDePrecios_SobrePrecioDuplicado {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(~1835953805 ^ -1835809810), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeAjusteDePrecios_SobreRendimiento {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(2118736927 ^ -1334286914 ^ -835491193), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Author {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-496933532 ^ -44600251 ^ 523518601), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Comments {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(391191227 + 26650483) ^ 417699388), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_CreateDate {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-453502545 - 180902913) ^ -634525394), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Date {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(-1415022484)) ^ 1414910822), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_DocProperty {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1430855014 ^ -1430997054), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_EditDate {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1430855014 ^ -1430997162), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_FileName {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-973910148 ^ -974055098), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_FileSize {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-685835273 ^ -685986465), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Keywords {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1800918153 ^ -1800766367), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_LastSavedBy {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-1072891712 - -208467865) ^ -864311331), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_ListNum {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1745002044 ^ -423798300 ^ -1900179424), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_NumChars {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(1462774730 ^ 1462924206), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_NumPages {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(318917564 - 880241288) ^ -561464858), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_NumWords {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(207693124 ^ 207846404), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Page {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1143839776 << 1 ^ 2007408238), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_PrintDate {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-(588037952)) ^ -588178732), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_RevNum {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1575358463 ^ -1575245179), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_SaveDate {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1699938441 << 5 ^ 1436398606), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Section {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(1791147303 + -2145436293) ^ -354180610), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_SectionPage {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(471582584 - 1062465366) ^ -591035414), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Seq {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-867072722 - 1357314206) ^ 2070466732), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Subject {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-685835273 ^ -685988009), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Template {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(unchecked(-453502545 - 180902913) ^ -634527582), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Time {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-762260207 << 4 ^ 688852074), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Title {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-62624655 << 5 ^ -2003840064), resourceCulture);
            }
        }
        public static string MAMBAlibrary_Constantes_TiposDeCamposOpenXml_UserAddress {
            get {
                return ResourceManager.GetString(NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4(-1232854201 ^ -1232700145), resourceCulture);
            }
        }
    }
}
