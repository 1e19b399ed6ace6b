/*
 * Supplies localized strings, one static read-only property per resource entry, as part of the
 * partial Resources class. Each getter evaluates a constant integer expression, passes the result
 * to ProtectedStrings.Decoder.Get to obtain a resource key, and hands that key with
 * Resources.resourceCulture to the shared Resources.ResourceManager. The getters share only those
 * static members and keep no state of their own. They can be read in any order, and no call has to
 * come before another. The text returned depends on the resource entries and on the culture in
 * effect at the moment of the read.
 */
namespace BrivaTo.MAMBA.Utilities.Recursos
{
  public partial class Resources
  {
    /// <summary>
    /// Every property below follows one pattern. The resource key comes from
    /// ProtectedStrings.Decoder.Get, and the text is looked up with ResourceManager.GetString for
    /// the culture held in Resources.resourceCulture. The key is never written out as a literal, so
    /// renaming an entry in the resource file gives no compile error here. Only the integer passed
    /// to Decoder.Get links a property to its entry.
    /// </summary>
    public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_MenúContextualColumnasAyuda
    {
      // The property has only a getter, so code and bindings can read it but cannot assign to it.
      // Each read repeats the Decoder.Get call and the ResourceManager lookup in full.
      get
      {
        // The argument is a constant expression that is worked out when the code is compiled, so
        // only the resulting int is passed to Decoder.Get at run time. Editing either literal
        // changes that int and, with it, the key that is looked up.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(1612379876 ^ 1612664700), Resources.resourceCulture);
      }
    }

    /// <summary>
    /// If the key names no entry in the chosen culture, its parent cultures or the neutral
    /// resources, ResourceManager.GetString returns null, so a caller that uses this text must
    /// allow for a null string.
    /// </summary>
    public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_MenúContextualColumnasTítulo
    {
      get
      {
        // Three literals are combined here. XOR is associative and commutative, so regrouping or
        // reordering them gives the same int, while changing any one of them gives a different
        // int.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(1745002044 ^ -423798300 ^ -1900380704), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_MenúContextualDuplicarTítulo
    {
      get
      {
        // unchecked lets the constant subtraction wrap modulo 2^32 instead of being rejected as an
        // overflow. The subtraction is complete before the XOR, which C# would do anyway because -
        // binds tighter than ^.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(unchecked(-453502545 - 180902913) ^ -634779788), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_MenúContextualEliminarTítulo
    {
      get
      {
        // Adding a negative literal to a positive one cannot leave the int range. The sum here is
        // negative, and its XOR with the negative right operand clears the sign bit, giving a
        // non-negative int.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(unchecked(-2092261388 + 2087732194) ^ -4237142), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaCódigoAyuda
    {
      get
      {
        // Both operands are negative, so both sign bits are set and the XOR clears the sign bit.
        // The int passed to Decoder.Get is therefore non-negative.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1322182206 ^ -1321949732), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaCódigoTítulo
    {
      get
      {
        // Both literals are positive, so their XOR is non-negative. The left operand 187022985
        // appears in two more getters in this file, and since x ^ a equals x ^ b only when a
        // equals b, the different right operands keep those keys apart.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(187022985 ^ 186647081), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaDensidadAyuda
    {
      get
      {
        // This entry and the one in the next property are separate resources with separate keys.
        // Translating, editing or removing one leaves the other unchanged.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(773877711 ^ 774230763), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaDensidadTítulo
    {
      get
      {
        // unchecked is required here because the exact difference lies below int.MinValue. Without
        // it the constant expression would not compile. With it the difference wraps by adding
        // 2^32 before the XOR.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(unchecked(-867072722 - 1357314206) ^ 2070884666), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaEmisionesAyuda
    {
      get
      {
        // Unary ~ is applied before ^, and ~x equals -x - 1, so ~1126073899 is negative. Its XOR
        // with the negative right operand is non-negative.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(~1126073899 ^ -1125857306), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaEmisionesTítulo
    {
      get
      {
        // When Resources.resourceCulture is null, ResourceManager uses the current thread's
        // CurrentUICulture for the lookup.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(207693124 ^ 207920126), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaEnergíaAyuda
    {
      get
      {
        // This getter shares the left operand ~1126073899 with the getter two properties above.
        // Only the right literal tells the two keys apart, so the right literals have to stay
        // different.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(~1126073899 ^ -1125857648), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaEnergíaTítulo
    {
      get
      {
        // ~ of a negative literal is positive, because -x - 1 with x negative is at least zero.
        // Both operands here are therefore non-negative, and so is the result. The same left
        // operand appears again further down this file with other right operands.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(~-1593243231 ^ 1593002390), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaEstadoAyuda
    {
      get
      {
        // If no resources can be found even for the neutral culture, GetString throws
        // MissingManifestResourceException rather than returning null. That exception then comes
        // out of this getter to the caller.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(2042707027 ^ 2042952733), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaEstadoTítulo
    {
      get
      {
        // Negating a positive literal stays within the int range, since only int.MinValue has no
        // positive counterpart. The negation is complete before the XOR is applied.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(unchecked(-(10775544)) ^ -10595112), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaLerAyuda
    {
      get
      {
        // GetString throws ArgumentNullException for a null name. If Decoder.Get returned null for
        // this int, reading the property would throw instead of returning text.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-664758359 ^ -664447235), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaLerMarcaDeAgua
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1374422970 ^ -1374275178), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaLerTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-559552496 ^ -559928760), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaMasaAyuda
    {
      get
      {
        // The left operand -1905026035 is also used by the getter of
        // MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenúContextualCopiarAPortapapelesTítulo.
        // The two right operands differ, so the two keys differ.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1905026035 ^ -1904845093), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaMasaTítulo
    {
      get
      {
        // -899067274 is also the left operand for
        // MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaCuantíaAOrigenTítulo. Only the
        // right literal separates the two.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-899067274 ^ -898854622), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaPrecioAyuda
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1309067188 ^ -1308820584), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaPrecioTítulo
    {
      get
      {
        // >> binds tighter than ^, so this reads (105083338 >> 5) ^ 3661784. Shifting a positive
        // int right by 5 divides it by 32 and drops the remainder, and the XOR of two non-negative
        // values is non-negative.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(105083338 >> 5 ^ 3661784), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaResumenAyuda
    {
      get
      {
        // The negated literal is negative and the right operand is negative, so the XOR clears the
        // sign bit and passes a non-negative int.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(unchecked(-(588037952)) ^ -587824102), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaResumenTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(187022985 ^ 186678231), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaTipoAyuda
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(331004519 ^ 331317123), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaTipoTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1575358463 ^ -1575209373), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaUnidadAyuda1
    {
      get
      {
        // Ayuda1 and Ayuda2 are two separate entries with keys of their own. Which one is shown,
        // and when, is decided by the caller, not here.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(277097548 ^ 276949678), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaUnidadAyuda2
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1971293663 ^ -1970948793), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaUnidadTítulo
    {
      get
      {
        // The shift happens before the XOR, and the same shifted value 1134293017 >> 5 is reused
        // by the getter of MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaEstadoAyuda1 with
        // a different right operand.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(1134293017 >> 5 ^ 35199082), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaVigenciaEncabezado
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1131709204 ^ -1131498366), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaVolumenAyuda
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(719020273 ^ 719235087), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaVolumenTítulo
    {
      get
      {
        // A left shift on an int drops any bits moved past bit 31 and has no overflow check, even
        // in checked code, so 1261560336 << 2 can change sign. For an int, only the low five bits
        // of the shift count are used.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(1261560336 << 2 ^ 750928322), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_MenuContextualAñadirColumnaDeITTítulo
    {
      get
      {
        // As with the other left shifts, the shift is applied first and any high bits lost in it
        // are gone before the XOR.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(381214624 << 4 ^ 1804087304), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_MenúContextualBloquearTodosTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1232854201 ^ -1232999945), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_MenúContextualDesbloquearTodosTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(~-1593243231 ^ 1592999182), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_MenuContextualEliminarTítulo
    {
      get
      {
        // >> on a negative int is an arithmetic shift that copies the sign bit in from the left,
        // so -571543612 >> 1 stays negative. Its XOR with the negative right operand is
        // non-negative.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-571543612 >> 1 ^ -286082028), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeConceptos_MenúContextualPreciosYCódigosTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-563707461 ^ -563917513), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenúContextualAñadirAyuda
    {
      get
      {
        // ~-1705491205 is positive, and the same left operand returns in the getter of
        // MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaComentarioDeEjemplarAyuda.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(~-1705491205 ^ 1705145908), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenúContextualAñadirTítulo
    {
      get
      {
        // unchecked is required because the exact sum of the two negative literals lies below
        // int.MinValue. Without it the constant expression would not compile. With it the sum
        // wraps by adding 2^32 before the XOR.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(unchecked(-2055891410 + -2053984048) ^ 185436990), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenúContextualCopiarAPortapapelesAyuda
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1800918153 ^ -1800542939), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenúContextualCopiarAPortapapelesTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1905026035 ^ -1904848143), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenúContextualCortarAPortapapelesAyuda
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(187022985 ^ 186675489), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenúContextualCortarAPortapapelesTítulo
    {
      get
      {
        // Shifting 1694223877 left by 5 drops its top bits. The same shifted value is the left
        // operand for two getters in the ControlDeListadoDeMediciones group, so the right literals
        // are what keep the three keys apart.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(1694223877 << 5 ^ -1619259150), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenúContextualDuplicarAyuda
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(487775534 ^ 488050128), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenúContextualDuplicarTítulo
    {
      get
      {
        // The left operand -119160 is shared with two later getters. Each pairs it with a
        // different negative right operand, so every result is non-negative and distinct.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-119160 ^ -262374), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenúContextualEliminarAyuda
    {
      get
      {
        // The exact sum 1745932738 + 1482944394 exceeds int.MaxValue, so unchecked makes it wrap
        // to a negative int. Its XOR with the negative right literal is then non-negative.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(unchecked(1745932738 + 1482944394) ^ -1066331292), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenúContextualEliminarTítulo
    {
      get
      {
        // Three literals with mixed signs are XORed. Two of them are negative, so the sign bits
        // cancel and the result is non-negative.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-740826841 ^ 602679139 ^ -264366856), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenuContextualExportarAExcelTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-119160 ^ -262694), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenúContextualPegarDesdePortapapelesAyuda
    {
      get
      {
        // The left operand is the same unchecked sum used for
        // MAMBAshared_Xaml_ControlDeListadoDeCertificaciones_MenúContextualEliminarTítulo. Both
        // right operands are negative, so both results are non-negative but different.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(unchecked(-2092261388 + 2087732194) ^ -4247518), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenúContextualPegarDesdePortapapelesTítulo
    {
      get
      {
        // ~687278604 equals -687278605, which is negative. With the negative right operand, the
        // XOR gives a non-negative int.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(~687278604 ^ -687005353), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaAlturaAyuda
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-559552496 ^ -559923898), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaAlturaTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(~468857259 ^ -469230706), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaComentarioDeEjemplarAyuda
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(~-1705491205 ^ 1705143652), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaComentarioDeEjemplarTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(1731061732 ^ 1730687204), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaComentarioDeTipoAyuda
    {
      get
      {
        // Negating a negative literal gives its positive counterpart, which always exists for any
        // int except int.MinValue, and this literal is not int.MinValue.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(unchecked(-(-1415022484)) ^ 1414680630), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaComentarioDeTipoTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1727714411 ^ -1727990865), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaCotaAyuda
    {
      get
      {
        // Shifting a negative int left by one drops its sign bit and moves bit 30 into its place,
        // so the shifted value can be positive. The XOR is applied afterwards.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1502081045 << 1 ^ 1291175682), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaCotaTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(unchecked(-(1795767167)) ^ -1796006443), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaCuantíaAOrigenAyuda
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(unchecked(-(1188476545)) ^ -1188261719), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaCuantíaAOrigenTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-899067274 ^ -898856932), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaCuantíaParcialAyuda
    {
      get
      {
        // Three literals are XORed, and exactly two of them are negative, so the sign bits cancel
        // in pairs and the int passed on is non-negative.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(2118736927 ^ -1334286914 ^ -835394911), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaCuantíaParcialTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1915524514 ^ -1915309622), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaEstadoAyuda1
    {
      get
      {
        // This reuses the shifted value 1134293017 >> 5 from the getter of
        // MAMBAshared_Xaml_ControlDeListadoDeConceptos_ColumnaUnidadTítulo. Only the right literal
        // differs.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(1134293017 >> 5 ^ 35193770), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaEstadoAyuda2
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(~687278604 ^ -687003325), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaEstadoTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(~-1790661024 ^ 1790872745), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaExpresiónAyuda1
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1131709204 ^ -1131503280), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaExpresiónAyuda2
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(1694223877 << 5 ^ -1619255576), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaExpresiónTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1036366691 ^ -1036021175), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaFaseAyuda
    {
      get
      {
        // Subtracting a negative literal adds its magnitude. Here 447649706 plus 264393582 is
        // 712043288, which is below int.MaxValue, so no wrap occurs before the XOR.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(unchecked(447649706 - -264393582) ^ 712324216), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaFaseTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-545512509 ^ -545653725), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaFunciónAyuda
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(~-1593243231 ^ 1592989244), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaFunciónTítulo
    {
      get
      {
        // The double negation yields the positive value 1652823825, since the inner literal is not
        // int.MinValue. XOR with a positive right operand keeps the result non-negative.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(unchecked(-(-1652823825)) ^ 1652684793), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaHabitaciónAyuda
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-2003937915 ^ -2004110091), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaHabitaciónTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(625626905 ^ 625979109), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaLatitudAyuda
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(477260698 ^ 477595920), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaLatitudTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-119160 ^ -275048), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaLongitudAyuda
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(207693124 ^ 207931100), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaLongitudTítulo
    {
      get
      {
        // The left shift by 5 drops the five highest bits of -1213258412 before the XOR, so the
        // sign of the shifted value comes from bit 26 of the literal.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1213258412 << 5 ^ -169783648), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaMediciónParcialAyuda
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1575358463 ^ -1575218005), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaMediciónParcialTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(~-1790661024 ^ 1790883039), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaMultiplicadorAyuda
    {
      get
      {
        // 222838315 << 2 keeps only the low 32 bits of the product by 4. The XOR with the right
        // literal then produces the int handed to Decoder.Get.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(222838315 << 2 ^ 891624820), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaMultiplicadorTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(1468030003 << 5 ^ -267493366), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaNivelAyuda
    {
      get
      {
        // The two positive literals add up to 417841710, well within the int range, so the
        // unchecked wrapper leaves the sum as it is before the XOR.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(unchecked(391191227 + 26650483) ^ 417473744), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaNivelTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1727714411 ^ -1728001003), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaNombreDeModeloAyuda
    {
      get
      {
        // Each property reads the current value of Resources.resourceCulture on every call. Changing
        // that culture between calls changes the text returned, and no result is cached in this
        // class.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-179005023 ^ -1354194979 ^ 1511648888), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaNombreDeModeloTítulo
    {
      get
      {
        // Subtracting a negative from a negative cannot leave the int range. The difference is
        // -864423847, and its XOR with the negative right literal is non-negative.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(unchecked(-1072891712 - -208467865) ^ -864282431), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaNotasAyuda
    {
      get
      {
        // Shifting -762260207 left by 4 drops its top four bits, so the sign of the shifted value
        // depends on bit 27 of the literal, not on its original sign.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-762260207 << 4 ^ 688437310), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaNotasTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(625626905 ^ 625977001), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaOpciónAyuda
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(-1131709204 ^ -1131505960), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaOpciónTítulo
    {
      get
      {
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(1694223877 << 5 ^ -1619252712), Resources.resourceCulture);
      }
    }

    public static string MAMBAshared_Xaml_ControlDeListadoDeMediciones_ColumnaPorcentajeAOrigenAyuda
    {
      get
      {
        // 83672308 times 4 is 334689232, which is below 2^31, so the shift by 2 loses no bits and
        // equals an exact multiplication before the XOR.
        return Resources.ResourceManager.GetString(ProtectedStrings.Decoder.Get(83672308 << 2 ^ 334960878), Resources.resourceCulture);
      }
    }
  }
}
