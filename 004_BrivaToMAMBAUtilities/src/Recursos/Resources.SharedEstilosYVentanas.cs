/*
 * Exposes text entries as static read-only string properties on the partial Resources class. Each
 * getter passes its own key and the shared resourceCulture to ResourceManager.GetString and
 * returns what that lookup gives. No getter stores its result, so every read repeats the lookup
 * and picks up whatever resourceCulture holds at that moment. Every key starts with
 * MAMBAshared_Xaml_, then a group such as ControlDeReglasDeMedición or VentanaConProgreso, then
 * the entry name, and each property is named exactly as its key. No property depends on another,
 * so they can be read in any order.
 */
namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources {
        
        /// <summary>
        /// Looks up the entry whose key matches the property name, using ResourceManager with
        /// resourceCulture. Nothing is kept between reads, so a change to resourceCulture between
        /// two reads can return text in two different cultures. For a
        /// System.Resources.ResourceManager, a key with no entry in any culture gives null rather
        /// than an exception, so code that binds this text should tolerate null.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirEstadoParamétricoAyuda {
            get {
                // The key is split across two literals, "...AñadirEstadoParamétric" + "oAyuda".
                // Both are constants, so they join into one key ending in ParamétricoAyuda, which
                // is identical to the property name. The break inside the word is harmless, but an
                // edit to either half changes the key that the lookup searches for.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirEstadoParamétric" +
                            "oAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// This Título getter uses the same stem as the Ayuda getter above. They are two
        /// independent lookups, so a resource file can supply one entry without the other, and
        /// neither getter checks for its partner.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirEstadoParamétricoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirEstadoParamétric" +
                            "oTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key and the property name agree character for character, including the accented á
        /// and é. Keys are matched as exact strings, so an unaccented spelling such as Parametro
        /// would point at a different entry.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirParámetroAyuda {
            get {
                // Appending the empty literal "" leaves the key unchanged, because a string joined
                // with "" is the same sequence of characters. The key here is therefore exactly
                // MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirParámetroAyuda.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirParámetroAyuda" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// This follows the same empty-literal pattern as the getter above, and the key resolves to
        /// the full ...AñadirParámetroTítulo name.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirParámetroTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirParámetroTítulo" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key fits in a single literal. How a key literal is laid out has no effect on which
        /// entry is found; only the joined characters matter.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirReglaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirReglaAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter pairs with the AñadirReglaAyuda getter above and is looked up separately
        /// from it.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirReglaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirReglaTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal breaks inside Título ("...AñadirSubcapítuloTítu" + "lo"). A text search for
        /// the whole key will not match this line even though the lookup uses that key, so searches
        /// for a key in this class must allow for such splits.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirSubcapítuloTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirSubcapítuloTítu" +
                            "lo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Add-value pair, Ayuda half. The key is a single literal identical to the property name.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirValorAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirValorAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// Título half of the AñadirValor pair. Its key differs from the Ayuda key above only in
        /// the suffix.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirValorTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualAñadirValorTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in ...ElementosBimAyuda after "...ElementosBim" and "Ayuda" are joined. The
        /// casing of Bim must stay as written, because a ResourceManager compares names
        /// case-sensitively unless its IgnoreCase property is set.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualCrearDesdeElementosBimAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualCrearDesdeElementosBim" +
                            "Ayuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split falls at the same place as in the Ayuda getter above, and the joined key ends
        /// in ElementosBimTítulo.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualCrearDesdeElementosBimTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualCrearDesdeElementosBim" +
                            "Título", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first literal already holds the whole key, so the trailing "" adds nothing and the
        /// key is ...DuplicarConceptoAyuda.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualDuplicarConceptoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualDuplicarConceptoAyuda" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same shape as above: the trailing "" leaves ...DuplicarConceptoTítulo unchanged.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualDuplicarConceptoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualDuplicarConceptoTítulo" +
                            "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The duplicate-rule keys use Regla where the pair above uses Concepto, so the two pairs
        /// address separate entries.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualDuplicarReglaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualDuplicarReglaAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// Título half of the DuplicarRegla pair, in a single literal.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualDuplicarReglaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualDuplicarReglaTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split is "...EliminarCapítuloTítul" + "o", which joins to ...EliminarCapítuloTítulo.
        /// No property in this class reads an EliminarCapítuloAyuda key.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarCapítuloTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarCapítuloTítul" +
                            "o", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing "" is a no-op. The key is the full ...EliminarConceptoAyuda name.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarConceptoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarConceptoAyuda" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Título counterpart of the getter above. The key is again complete in the first literal.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarConceptoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarConceptoTítulo" +
                            "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The break falls after "Paramé", so the joined key ends in EnlacesParamétricosAyuda. Both
        /// halves carry part of the accented word, and the é must survive any edit.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarEnlacesParamétricosAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarEnlacesParamé" +
                            "tricosAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same split point as the Ayuda getter above. The result ends in
        /// EnlacesParamétricosTítulo.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarEnlacesParamétricosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarEnlacesParamé" +
                            "tricosTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Here the plural EstadosParamétricos is used, unlike the singular EstadoParamétrico in
        /// the Añadir keys. These are distinct keys, so making the spelling uniform would redirect
        /// one of the lookups.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarEstadosParamétricosAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarEstadosParamét" +
                            "ricosAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split after "Paramét" joins to ...EliminarEstadosParamétricosTítulo.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarEstadosParamétricosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarEstadosParamét" +
                            "ricosTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split is "...EliminarParámetroAyud" + "a". The joined key ends in ParámetroAyuda.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarParámetroAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarParámetroAyud" +
                            "a", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split is "...EliminarParámetroTítul" + "o". The joined key ends in ParámetroTítulo.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarParámetroTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarParámetroTítul" +
                            "o", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ayuda half of the EliminarRegla pair. Key and property name are identical.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarReglaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarReglaAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// Título half of the EliminarRegla pair.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarReglaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarReglaTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The word Valor appears twice in both the key and the property name, and the halves
        /// "...ValorValorAyud" + "a" join to ...EliminarValorValorAyuda. Collapsing the repeat in
        /// only one of the two places would break the rule that property and key match.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarValorValorAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarValorValorAyud" +
                            "a", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split is "...ValorValorTítul" + "o", again with the doubled Valor kept.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarValorValorTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualEliminarValorValorTítul" +
                            "o", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExportarExcelRegla is a separate key from ExportarRegla below. The extra Excel segment
        /// makes them two unrelated lookups.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualExportarExcelReglaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualExportarExcelReglaAyud" +
                            "a", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split is "...ExportarExcelReglaTítul" + "o". The joined key ends in
        /// ExcelReglaTítulo.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualExportarExcelReglaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualExportarExcelReglaTítul" +
                            "o", resourceCulture);
            }
        }
        
        /// <summary>
        /// This export key has no Excel segment. Its key is a single literal.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualExportarReglaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualExportarReglaAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// Título half of the ExportarRegla pair.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualExportarReglaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualExportarReglaTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ayuda half of the ImportarRegla pair. It differs from the ImportarYReemplazarExcel keys
        /// below.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualImportarReglaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualImportarReglaAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// Título half of the ImportarRegla pair.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualImportarReglaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualImportarReglaTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split "...ImportarYReemplazarExc" + "elReglaAyuda" cuts through Excel. A search for
        /// "Excel" misses this key, although the joined key contains it.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualImportarYReemplazarExcelReglaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualImportarYReemplazarExc" +
                            "elReglaAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same split as above. The joined key ends in ExcelReglaTítulo.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualImportarYReemplazarExcelReglaTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualImportarYReemplazarExc" +
                            "elReglaTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing "" adds nothing. No property in this class reads a VaciarCapítulosAyuda
        /// key.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarCapítulosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarCapítulosTítulo" +
                            "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ayuda half of the VaciarConceptos pair, as a single literal.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarConceptosAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarConceptosAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing "" keeps the key as ...VaciarConceptosTítulo.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarConceptosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarConceptosTítulo" +
                            "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The break after "Paramétr" joins to ...VaciarEnlacesParamétricosAyuda.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarEnlacesParamétricosAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarEnlacesParamétr" +
                            "icosAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same split point. The result ends in EnlacesParamétricosTítulo.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarEnlacesParamétricosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarEnlacesParamétr" +
                            "icosTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The break after "Paramétri" joins to ...VaciarEstadosParamétricosAyuda.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarEstadosParamétricosAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarEstadosParamétri" +
                            "cosAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// Título half. It uses the same split, and the joined key ends in
        /// EstadosParamétricosTítulo.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarEstadosParamétricosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarEstadosParamétri" +
                            "cosTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing "" is a no-op. The key ends in VaciarParámetrosAyuda.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarParámetrosAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarParámetrosAyuda" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in VaciarParámetrosTítulo. The "" on the next line does not change it.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarParámetrosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarParámetrosTítulo" +
                            "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ayuda half of the VaciarReglas pair.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarReglasAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarReglasAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// Título half of the VaciarReglas pair.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarReglasTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarReglasTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The doubled Valor appears again. "...VaciarValoresValorAyud" + "a" joins to
        /// ...VaciarValoresValorAyuda.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarValoresValorAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarValoresValorAyud" +
                            "a", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split "...ValorTít" + "ulo" cuts through the accented í. The joined key ends in
        /// VaciarValoresValorTítulo.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarValoresValorTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualVaciarValoresValorTít" +
                            "ulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the only key in its group with the Etiqueta suffix, and no Ayuda or Título entry
        /// shares its stem.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_ParámetrosEtiqueta {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_ParámetrosEtiqueta", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two VaciarCondiciones Ayuda keys sit beside a single VaciarCondicionesTítulo. The names
        /// do not tie either Ayuda key to that Título, so the pairing is left to the code that
        /// reads them.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_VaciarCondicionesDeConceptoVinculadoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_VaciarCondicionesDeConceptoVinculado" +
                            "Ayuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split "...DeDeducciónDeHuecos" + "Ayuda" joins to the full property name.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_VaciarCondicionesDeDeducciónDeHuecosAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_VaciarCondicionesDeDeducciónDeHuecos" +
                            "Ayuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// This single Título key is shared in name by both VaciarCondiciones Ayuda keys above.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_VaciarCondicionesTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_VaciarCondicionesTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ayuda half of the VaciarValores pair, without the doubled Valor used in the menu keys
        /// above.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_VaciarValoresAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_VaciarValoresAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// Título half of the VaciarValores pair.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeReglasDeMedición_VaciarValoresTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeReglasDeMedición_VaciarValoresTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ControlDeSeccionesDePliego group starts here with column keys for Código and Valor,
        /// each with an Ayuda and a Título entry.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeSeccionesDePliego_ColumnaCódigoAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeSeccionesDePliego_ColumnaCódigoAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeSeccionesDePliego_ColumnaCódigoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeSeccionesDePliego_ColumnaCódigoTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ayuda entry for the Valor column. Its key is separate from the ControlDeReglasDeMedición
        /// Valor keys.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeSeccionesDePliego_ColumnaValorAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeSeccionesDePliego_ColumnaValorAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeSeccionesDePliego_ColumnaValorTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeSeccionesDePliego_ColumnaValorTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The menu keys of this group use bare action names (Añadir, Eliminar, Vaciar) with no
        /// object segment after the action.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeSeccionesDePliego_MenúContextualAñadirAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeSeccionesDePliego_MenúContextualAñadirAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeSeccionesDePliego_MenúContextualAñadirTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeSeccionesDePliego_MenúContextualAñadirTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ayuda half of this group's Eliminar pair.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeSeccionesDePliego_MenúContextualEliminarAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeSeccionesDePliego_MenúContextualEliminarAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeSeccionesDePliego_MenúContextualEliminarTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeSeccionesDePliego_MenúContextualEliminarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ayuda half of this group's Vaciar pair.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeSeccionesDePliego_MenúContextualVaciarAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeSeccionesDePliego_MenúContextualVaciarAyuda", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeSeccionesDePliego_MenúContextualVaciarTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeSeccionesDePliego_MenúContextualVaciarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ControlDeTareasAsíncronas group holds six column keys, and each has only a Título
        /// entry.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeTareasAsíncronas_ColumnaCancelaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeTareasAsíncronas_ColumnaCancelaciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeTareasAsíncronas_ColumnaDescripciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeTareasAsíncronas_ColumnaDescripciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeTareasAsíncronas_ColumnaEstadoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeTareasAsíncronas_ColumnaEstadoTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The accented ó in Excepción is part of the key.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeTareasAsíncronas_ColumnaExcepciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeTareasAsíncronas_ColumnaExcepciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeTareasAsíncronas_ColumnaObjetosTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeTareasAsíncronas_ColumnaObjetosTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_ControlDeTareasAsíncronas_ColumnaTipoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeTareasAsíncronas_ColumnaTipoTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// EstiloDataGrid has a single Ayuda key with no numeric suffix.
        /// </summary>
        public static string MAMBAshared_Xaml_EstiloDataGrid_Ayuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_EstiloDataGrid_Ayuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// The drop-area style has five numbered keys, Ayuda1 to Ayuda5, each with its own
        /// property. No indexed accessor exists, so a caller wanting the text for number 3 must
        /// read Ayuda3 itself, and a sixth text needs a new property and a new entry.
        /// </summary>
        public static string MAMBAshared_Xaml_EstiloDeÁreaDeSoltadoEnRejillaDeDatos_Ayuda1 {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_EstiloDeÁreaDeSoltadoEnRejillaDeDatos_Ayuda1", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_EstiloDeÁreaDeSoltadoEnRejillaDeDatos_Ayuda2 {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_EstiloDeÁreaDeSoltadoEnRejillaDeDatos_Ayuda2", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_EstiloDeÁreaDeSoltadoEnRejillaDeDatos_Ayuda3 {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_EstiloDeÁreaDeSoltadoEnRejillaDeDatos_Ayuda3", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_EstiloDeÁreaDeSoltadoEnRejillaDeDatos_Ayuda4 {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_EstiloDeÁreaDeSoltadoEnRejillaDeDatos_Ayuda4", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_EstiloDeÁreaDeSoltadoEnRejillaDeDatos_Ayuda5 {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_EstiloDeÁreaDeSoltadoEnRejillaDeDatos_Ayuda5", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key starts with Ú, and that capital accented letter must match the resource entry
        /// exactly.
        /// </summary>
        public static string MAMBAshared_Xaml_EstiloDeÚltimosDocumentos_Ayuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_EstiloDeÚltimosDocumentos_Ayuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// MambaShared appears in mixed case inside the key, while the prefix is MAMBAshared. Both
        /// casings are kept as they stand in the key.
        /// </summary>
        public static string MAMBAshared_Xaml_MambaShared_MásAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_MambaShared_MásAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// The confirmation window has three button keys: Información, No and Sí. Each is read
        /// through its own getter.
        /// </summary>
        public static string MAMBAshared_Xaml_VentanaConMensajeDeConfirmación_BotónInformaciónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_VentanaConMensajeDeConfirmación_BotónInformaciónTítulo", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaConMensajeDeConfirmación_BotónNoTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_VentanaConMensajeDeConfirmación_BotónNoTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The accented í in Sí is part of the key, so BotónSiTítulo would be a different entry.
        /// </summary>
        public static string MAMBAshared_Xaml_VentanaConMensajeDeConfirmación_BotónSíTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_VentanaConMensajeDeConfirmación_BotónSíTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// VentanaConProgreso has one key in this class, for its cancel button.
        /// </summary>
        public static string MAMBAshared_Xaml_VentanaConProgreso_BotónCancelarTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_VentanaConProgreso_BotónCancelarTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// VentanaDeFaltaDeConectividad uses three keys: a SinConexión description, a SinConexión
        /// title and a window-level Título.
        /// </summary>
        public static string MAMBAshared_Xaml_VentanaDeFaltaDeConectividad_SinConexiónDescripción {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_VentanaDeFaltaDeConectividad_SinConexiónDescripción", resourceCulture);
            }
        }
        
        public static string MAMBAshared_Xaml_VentanaDeFaltaDeConectividad_SinConexiónTítulo {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_VentanaDeFaltaDeConectividad_SinConexiónTítulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The window-level title key ends directly in _Título, with no control segment before it.
        /// </summary>
        public static string MAMBAshared_Xaml_VentanaDeFaltaDeConectividad_Título {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_VentanaDeFaltaDeConectividad_Título", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is one of the longest keys. The split "...CasillaDeDesacti" +
        /// "vaciónDeAdvertenciaAyuda" joins to the full property name.
        /// </summary>
        public static string MAMBAshared_Xaml_VentanaDeParámetrosGlobalesDeBancosDePrecios_CasillaDeDesactivaciónDeAdvertenciaAyuda {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_VentanaDeParámetrosGlobalesDeBancosDePrecios_CasillaDeDesacti" +
                            "vaciónDeAdvertenciaAyuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// This uses the same split point but ends in Contenido instead of Ayuda, so the two
        /// checkbox keys are separate entries.
        /// </summary>
        public static string MAMBAshared_Xaml_VentanaDeParámetrosGlobalesDeBancosDePrecios_CasillaDeDesactivaciónDeAdvertenciaContenido {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_VentanaDeParámetrosGlobalesDeBancosDePrecios_CasillaDeDesacti" +
                            "vaciónDeAdvertenciaContenido", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for the same window as the two checkbox keys above. Its key is a single literal.
        /// </summary>
        public static string MAMBAshared_Xaml_VentanaDeParámetrosGlobalesDeBancosDePrecios_Título {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_VentanaDeParámetrosGlobalesDeBancosDePrecios_Título", resourceCulture);
            }
        }
    }
}
