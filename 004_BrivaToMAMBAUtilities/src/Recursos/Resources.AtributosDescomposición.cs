/*
 * Exposes text resources as static string properties of the partial Resources class, one read-only
 * getter per resource entry. Each getter passes a constant integer expression to
 * ProtectedStrings.StringStore.Get, and hands the string that call returns to
 * ResourceManager.GetString together with resourceCulture. No getter keeps state of its own. The
 * only shared state is the class's ResourceManager and resourceCulture members, so assigning a new
 * resourceCulture changes what every later read returns. Reads need no particular order, and each
 * property can be read on its own at any time.
 */
using System.Resources;

namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        
        /// <summary>
        /// Each property in this class looks up its text through ResourceManager on every read and
        /// caches nothing itself. The key comes from ProtectedStrings.StringStore, and resourceCulture is
        /// passed as the culture. When neither that culture nor any fallback culture holds the key,
        /// GetString returns null rather than throwing, so callers must handle a null label.
        /// </summary>
        public static string MAMBAlibrary_Atributos_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel1Categoría {
            get {
                // The three-operand chain groups left to right as (a ^ b) ^ c and is folded into
                // one int constant at compile time. Get therefore receives the same fixed value on
                // every read, and only the Get call and the GetString lookup run at run time.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-573799973 ^ 2138802221 ^ -1565022692), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel1Descripción {
            get {
                // The ~ operator binds tighter than ^, so the left operand is complemented before
                // the XOR. For an int, ~x equals -x - 1, which matters when such a constant is
                // edited by hand.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(~687278604 ^ -687323795), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel1Texto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-496933532 ^ -44600251 ^ 523673719), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel2Categoría {
            get {
                // The Nivel1 and Nivel2 getters for each amount differ only in this argument.
                // Swapping the constants between two getters swaps the labels they return, and
                // nothing at compile time would catch it.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(477260698 ^ 477288856), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel2Descripción {
            get {
                // Negating an in-range literal cannot overflow, so unchecked has no effect here.
                // The expression yields the same value with or without it.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(unchecked(-(10775544)) ^ -10803522), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel2Texto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(1991140698 ^ 1991169588), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel1Categoría {
            get {
                // For these two operands the sum stays inside the int range, so the unchecked
                // wrapper gives the same result that ordinary arithmetic would.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(unchecked(-2092261388 + 2087732194) ^ -4565044), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel1Descripción {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-503022139 ^ -503002869), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel1Texto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(625626905 ^ 625670815), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel2Categoría {
            get {
                // Two large negative operands sum below int.MinValue. In a constant expression
                // that overflow is a compile-time error unless the expression is wrapped in
                // unchecked, which makes it wrap modulo 2^32. Removing unchecked here breaks the
                // build.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(unchecked(-2055891410 + -2053984048) ^ 185135308), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel2Descripción {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1666110741 ^ -1666081779), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel2Texto {
            get {
                // The << operator binds tighter than ^, so this evaluates as (a << 1) ^ b. A left
                // shift of an int drops bits pushed past bit 31 and never raises an overflow, so
                // shifts need no unchecked wrapper.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1502081045 << 1 ^ 1290840136), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_InformacionesTécnicasCategoría {
            get {
                // For an int, the shift uses only the low five bits of its count. A count of 32 or
                // more therefore wraps around, and changing the count can silently yield a
                // different key with no compiler warning.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(1694223877 << 5 ^ -1619429142), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_InformacionesTécnicasDescripción {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1800918153 ^ -1800891487), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_InformacionesTécnicasTexto {
            get {
                // Subtracting a negative operand is addition, and here the result stays in range.
                // The same parenthesised left operand also appears in the
                // RetenciónEnCertificacionesCategoría getter, where only the right XOR operand
                // differs.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(unchecked(71413366 - -617917725) ^ 689365749), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_IvaCategoría {
            get {
                // The same negate-then-XOR shape is used as in the Nivel2Descripción getter. The
                // left operand is a plain negative constant, and unchecked has no effect on it.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(unchecked(-(15209769)) ^ -15248579), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_IvaDescripción {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1131709204 ^ -1131690306), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_IvaTexto {
            get {
                // ResourceManager keeps the resource sets it has loaded for each culture. After
                // the first read in a culture, later reads of this or any sibling property look up
                // an entry in memory rather than reloading resources.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1662181667 ^ -1662147485), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_JuegoDeCaracteresCategoría {
            get {
                // The left XOR operand here is the same one used by the ProgramaDescripción
                // getter. Only the right operand separates the two lookups.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-2066276672 ^ -2066242082), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_JuegoDeCaracteresDescripción {
            get {
                // The shift is applied before the XOR. Multiplying by four through << 2 drops any
                // bits that pass bit 31, with no error.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(222838315 << 2 ^ 891306766), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_JuegoDeCaracteresTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-111961121 ^ -111990795), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(1462774730 ^ 1462802284), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_PresupuestoBaseDeLicitaciónTexto {
            get {
                // PresupuestoBaseDeLicitaciónTexto and the next property have similar names but
                // separate constants. When renaming or moving either getter, each constant has to
                // stay with its own property.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(719020273 ^ 719052267), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_PresupuestoDeLicitaciónTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1232854201 ^ -1232822547), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ProgramaCategoría {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1647661045 ^ -1647702471), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ProgramaDescripción {
            get {
                // This left operand is shared with the JuegoDeCaracteresCategoría getter, and the
                // right operand is what makes the lookup differ.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-2066276672 ^ -2066243484), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_ProgramaTexto {
            get {
                // Shifting this operand left by five pushes set bits past bit 31. Those bits are
                // discarded rather than reported, before the XOR is applied.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(270181016 << 5 ^ 55897114), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_PropiedadCategoría {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1915524514 ^ -1915496998), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_PropiedadDescripción {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(2034426296 ^ 2034392640), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_PropiedadTexto {
            get {
                // GetString returns null for an absent entry, as the class comment states. If the
                // entry exists but holds a non-string object, GetString throws
                // InvalidOperationException instead, so a change of entry type surfaces at the
                // first read.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1399758537 ^ -1399742137), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_RetenciónEnCertificacionesCategoría {
            get {
                // The parenthesised left operand here matches the one in the
                // InformacionesTécnicasTexto getter. Only the right XOR operand differs between
                // the two.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(unchecked(71413366 - -617917725) ^ 689347407), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_RetenciónEnCertificacionesDescripción {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(~1835953805 ^ -1835970560), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_RetenciónEnCertificacionesTexto {
            get {
                // If no resources can be found for the neutral culture at all, GetString throws
                // MissingManifestResourceException rather than returning null. Callers then see an
                // exception on the first property read, not a missing label.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-664758359 ^ -664775259), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_RótulosDeCódigosCategoría {
            get {
                // The left operand, a complement, is shared with the RótulosDeIdentificaciónTexto
                // getter. The two lookups differ only in the right XOR operand.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(~468857259 ^ -468906802), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_RótulosDeCódigosDescripción {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-973910148 ^ -973894560), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_RótulosDeCódigosTexto {
            get {
                // The double negation leaves the literal positive and within range, so unchecked
                // has no effect on it.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(unchecked(-(-28339933)) ^ 28355967), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_RótulosDeIdentificaciónCategoría {
            get {
                // This is another left-associative three-way XOR. Reordering its operands does not
                // change the result, because XOR is commutative and associative.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(1739932876 ^ 644367836 ^ 1105052940), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_RótulosDeIdentificaciónDescripción {
            get {
                // For a negative int, >> is an arithmetic shift: the sign bit is copied in and the
                // result stays negative. This differs from an unsigned shift, which would fill
                // with zeros.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-571543612 >> 1 ^ -285756594), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_RótulosDeIdentificaciónTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(~468857259 ^ -468907244), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_TipoDeInformaciónCategoría {
            get {
                // The complemented left operand matches the one in the
                // ImporteMáximoDeFianzaParaResiduosDeNivel1Descripción getter. The right operand
                // gives this property its own lookup.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(~687278604 ^ -687329221), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_TipoDeInformaciónDescripción {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(2034426296 ^ 2034378740), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_TipoDeInformaciónTexto {
            get {
                // The same shifted left operand appears in the InformacionesTécnicasCategoría
                // getter, again with a different right XOR operand.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(1694223877 << 5 ^ -1619458444), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_TiposDePliegoCategoría {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-758607558 ^ -758622614), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_TiposDePliegoDescripción {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(1993946762 ^ 1993994566), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_TiposDePliegoTexto {
            get {
                // This left operand is shared with the UnidadDeIT getter, and only the right
                // operand tells the two lookups apart.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1486009499 ^ -1485995223), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_UnidadDeCuantíaDeFianzaParaResiduosCategoría {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1647661045 ^ -1647675189), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_UnidadDeCuantíaDeFianzaParaResiduosDescripción {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1502081045 << 1 ^ 1290852030), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_UnidadDeCuantíaDeFianzaParaResiduosTexto {
            get {
                // The prefix of this three-operand chain also appears in the UrlBaseTexto and
                // CongelaciónDeMedicionesCategoría getters. The third operand differs in each.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-740826841 ^ 602679139 ^ -264565680), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_UnidadDeIT {
            get {
                // Unlike the properties around it, this name carries no Categoría, Descripción or
                // Texto suffix. Code that builds property names from a stem plus one of those
                // suffixes will not reach it.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1486009499 ^ -1485995567), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_UrlBaseCategoría {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(1731061732 ^ 1731013884), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_UrlBaseDescripción {
            get {
                // The left shift by four is applied before the XOR. Bits shifted past bit 31 are
                // dropped without any error.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-762260207 << 4 ^ 688757400), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_UrlBaseTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-740826841 ^ 602679139 ^ -264565320), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_VersiónCategoría {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1727714411 ^ -1727666191), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_VersiónDescripción {
            get {
                // Subtracting a negative operand inside unchecked adds its magnitude. For these
                // values the result stays within int range, so unchecked has no effect.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(unchecked(-1072891712 - -208467865) ^ -864469875), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_DatosGenerales_VersiónTexto {
            get {
                // The first two operands of this chain are shared with the EstadoTexto getter, and
                // only the third operand differs.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(2118736927 ^ -1334286914 ^ -835586839), resourceCulture);
            }
        }
        
        /// <summary>
        /// The getters from here on serve the Descomposición group. They read through the same
        /// ResourceManager and resourceCulture as the DatosGenerales getters above, so a single
        /// culture setting governs both groups.
        /// </summary>
        public static string MAMBAlibrary_Atributos_Descomposición_CódigoDePorcentajeTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1232854201 ^ -1232802057), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_ConceptoHijoTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-231519743 ^ -231504849), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_ConceptoPadreTexto {
            get {
                // The shift is applied before the XOR, and bits moved past bit 31 are discarded.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1002650783 << 5 ^ -2020040064), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_CongelaciónDeMedicionesCategoría {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-740826841 ^ 602679139 ^ -264566448), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_CongelaciónDeMedicionesDescripción {
            get {
                // XOR chains of any length fold to one constant. Inserting or removing an operand
                // changes the key passed to Get, so each operand must be kept exactly as written.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(1745002044 ^ -423798300 ^ -1900083076), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_CongelaciónDeMedicionesTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1437973687 ^ 961966501 ^ -1826823468), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_CuantíaCertificadaAOrigenCategoría {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(unchecked(-(10775544)) ^ -10795832), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_CuantíaCertificadaAOrigenDescripción {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(331004519 ^ 330984243), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_CuantíaCertificadaAOrigenTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(277097548 ^ 277151136), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_CuantíaCertificadaParcialCategoría {
            get {
                // Here the unchecked sum stays in range, so the expression equals ordinary
                // addition of the two literals.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(unchecked(391191227 + 26650483) ^ 417796182), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_CuantíaCertificadaParcialDescripción {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-503022139 ^ -503009591), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_CuantíaCertificadaParcialTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1915524514 ^ -1915504134), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_EstadoCategoría {
            get {
                // The left shift by one doubles the operand and drops the top bit. It is applied
                // before the XOR.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1143839776 << 1 ^ 2007241712), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_EstadoDescripción {
            get {
                // Unary operators apply right to left, so the negation happens first and then the
                // complement. ~(-n) equals n - 1; for example, ~-5 is 4.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(~-1593243231 ^ 1593189056), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_EstadoTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(2118736927 ^ -1334286914 ^ -835588943), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_FactorDeRendimientoTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-62624655 << 5 ^ -2004001962), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_FactorDeResiduoTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(1462774730 ^ 1462828604), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_ImporteCategoría {
            get {
                // This unchecked sum also appears in the NombreDeClaseTexto getter of this group.
                // The two lookups differ only in the right XOR operand.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(unchecked(1791147303 + -2145436293) ^ -354341684), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_ImporteCertificadoAOrigenTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-664758359 ^ -664780425), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_ImporteCertificadoParcialTexto {
            get {
                // Shifting a positive int right by three divides it by eight and rounds toward
                // zero, before the XOR.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(1550558213 >> 3 ^ 193831914), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_ImporteDescripción {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-231519743 ^ -231498249), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_ImporteTexto {
            get {
                // Shifting right by five divides the positive operand by 32, truncating, before
                // the XOR is applied.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(105083338 >> 5 ^ 3326948), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_MasaDeResiduoTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(1993946762 ^ 1993993816), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_NombreDeClaseTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(unchecked(1791147303 + -2145436293) ^ -354343964), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoAOrigenAnteriorCategoría {
            get {
                // The three operands fold left to right into one constant. Both the sign and the
                // magnitude of each operand affect the key passed to Get.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-436451561 ^ 1895249351 ^ -1794397334), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoAOrigenAnteriorDescripción {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1727714411 ^ -1727663631), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoAOrigenAnteriorTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(1377386545 ^ 1377409827), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoAOrigenCategoría {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1647661045 ^ -1647678529), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoAOrigenDescripción {
            get {
                // The complement is applied before the XOR. This left operand appears nowhere else
                // in this file.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(~1126073899 ^ -1126062694), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoAOrigenTexto {
            get {
                // The left shift by two is applied first, and then the result is XORed with the
                // right operand.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(83672308 << 2 ^ 334638908), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoParcialCategoría {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-758607558 ^ -758625212), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoParcialDescripción {
            get {
                // Shifting this operand left by four moves set bits past bit 31, which are
                // discarded before the XOR.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(381214624 << 4 ^ 1804411928), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoParcialTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-2023000471 ^ -2022987553), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_PorcentajeDeMasaDeResiduoTexto {
            get {
                // This left-shifts a negative operand by five. Discarded high bits can change the
                // sign of the intermediate value, and that is the value that then feeds the XOR.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1213258412 << 5 ^ -169577016), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_PorcentajeDeVolumenDeResiduoTexto {
            get {
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1845370556 ^ 804350682 ^ -1108323254), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_PorcentajeRespectoDelTotalCategoría {
            get {
                // The subtraction inside unchecked stays in int range for these operands, so
                // unchecked has no effect on the result.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(unchecked(-453502545 - 180902913) ^ -634430008), resourceCulture);
            }
        }
        
        public static string MAMBAlibrary_Atributos_Descomposición_PorcentajeRespectoDelTotalDescripción {
            get {
                // The shifted left operand here is shared with the
                // ImporteMínimoDeFianzaParaResiduosDeNivel2Texto and
                // UnidadDeCuantíaDeFianzaParaResiduosDescripción getters. Each of the three
                // differs only in its right XOR operand.
                return ResourceManager.GetString(global::ProtectedStrings.StringStore.Get(-1502081045 << 1 ^ 1290862378), resourceCulture);
            }
        }
    }
}
