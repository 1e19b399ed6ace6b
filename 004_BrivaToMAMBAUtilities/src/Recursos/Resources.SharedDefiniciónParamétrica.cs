/*
 * Returns localized user-interface texts through static read-only string properties, grouped by
 * the control named in each key's prefix. Every getter makes one call to ResourceManager.GetString
 * with a literal key and the shared resourceCulture, and returns the result as it comes. Nothing
 * is stored or written, so callers may read any property at any time in any order. Each read
 * performs a new lookup. The key literal, not the property name, decides which entry is returned,
 * and from the parametric-definition menu entries onward the two differ.
 */
namespace BrivaTo.MAMBA.Utilities.Recursos {
    public partial class Resources
    {
        /// <summary>
        /// Only a getter is declared, so callers cannot assign a different text. Changing what this
        /// returns means editing the resource entry for the key below, in each culture that defines
        /// it.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualVaciarValoresTítulo
        {
            get {
                // The two literals are compile-time constants, so the compiler joins them into one
                // key ending in "Título" before the call; the split only wraps a long line.
                // GetString searches the resource set for the culture and then its fallback chain.
                // It returns null when no set holds the key, so a misspelled or missing entry
                // reaches the caller as null and not as an exception. An exception comes only when
                // no usable resource set exists at all, not even the neutral one.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeConjuntosDeSelección_MenúContextualVaciarValoresTítul" +
                        "o", resourceCulture);
            }
        }

        /// <summary>
        /// The second argument of every lookup in this class is the same resourceCulture, used as the
        /// culture for the lookup. If it is null, ResourceManager falls back to the thread's
        /// current UI culture, so a Spanish text appears only when that culture resolves to a
        /// Spanish resource set or to the neutral one.
        /// </summary>
        public static string MAMBAshared_Xaml_ControlDeConsolaDeDepuración_BotónBinarioTítulo
        {
            get {
                // Here the key and the property name are identical, as in most getters of this
                // class. Renaming the property alone would not change the looked-up entry, and
                // renaming the key alone would not rename the property.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeConsolaDeDepuración_BotónBinarioTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeConsolaDeDepuración_BotónLimpiarTítulo
        {
            get {
                // This getter keeps no field of its own, so every read repeats the lookup. The
                // ResourceManager keeps the loaded resource sets between calls, which keeps a
                // repeated read cheap. If the culture in effect changes between two reads, the
                // same property can return two different texts.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeConsolaDeDepuración_BotónLimpiarTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeConsolaDeDepuración_ColumnaClaseTítulo
        {
            get {
                // The debug-console column titles from here to the "ColumnaTiempo" key each use
                // their own key. Each column can therefore be given a text per culture without
                // affecting the others. A column that falls back to the neutral resources still
                // shows a text while its neighbours are translated.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeConsolaDeDepuración_ColumnaClaseTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeConsolaDeDepuración_ColumnaExcepciónAyuda
        {
            get {
                // This key and the next share the column prefix and differ only in the last word.
                // They are two independent entries, so editing or removing one leaves the other
                // unchanged. A lookup for one never returns the other.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeConsolaDeDepuración_ColumnaExcepciónAyuda", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeConsolaDeDepuración_ColumnaExcepciónTítulo
        {
            get {
                // Lookup is exact on the full key string, including the accented letters in
                // "Depuración" and "Excepción". A key typed with unaccented letters would find no
                // entry and return null.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeConsolaDeDepuración_ColumnaExcepciónTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeConsolaDeDepuración_ColumnaHiloTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeConsolaDeDepuración_ColumnaHiloTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeConsolaDeDepuración_ColumnaMensajeTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeConsolaDeDepuración_ColumnaMensajeTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeConsolaDeDepuración_ColumnaNivelTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeConsolaDeDepuración_ColumnaNivelTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeConsolaDeDepuración_ColumnaTiempoTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeConsolaDeDepuración_ColumnaTiempoTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeConsolaDeDepuración_Constructor
        {
            get {
                // Like the others, this key is looked up verbatim. GetString receives no arguments
                // besides the key and the culture, so the returned text is whatever the resource
                // holds.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeConsolaDeDepuración_Constructor", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeConsolaDeDepuración_EnBruto
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeConsolaDeDepuración_EnBruto", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeConsolaDeDepuración_Matriz
        {
            get {
                // The returned string is not altered here: no trimming, formatting or null
                // substitution. Whatever the entry holds, including an empty text, is what the
                // caller gets.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeConsolaDeDepuración_Matriz", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeConsolaDeDepuración_MenúContextualExportarTítulo
        {
            get {
                // This key and the next belong to the same context-menu group of the debug
                // console. Each key names its own entry, so the two texts are localized
                // separately.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeConsolaDeDepuración_MenúContextualExportarTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeConsolaDeDepuración_MenúContextualVaciarTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeConsolaDeDepuración_MenúContextualVaciarTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_ColumnaDefiniciónTítulo
        {
            get {
                // The split here falls inside a word ("Tí" + "tulo"), and concatenation restores
                // the whole key before the call. A plain text search of the code for the full key
                // will not match these split literals, so search for a fragment when tracing where
                // a key is read.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_ColumnaDefiniciónTí" +
                        "tulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_ColumnaEstadosAyuda
        {
            get {
                // Appending an empty literal leaves the key unchanged, so the lookup uses exactly
                // the text ending in "ColumnaEstadosAyuda".
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_ColumnaEstadosAyuda" +
                        "", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_ColumnaEstadosTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_ColumnaEstadosTítul" +
                        "o", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_ConceptoDerivadoFormato
        {
            get {
                // The value is returned as stored, and this getter applies no formatting. Any
                // placeholders in the resource text reach the caller unchanged, and the caller
                // must fill them. A placeholder left unfilled is shown as written.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_ConceptoDerivadoForm" +
                        "ato", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_ConceptoDerivadoTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_ConceptoDerivadoTítu" +
                        "lo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_DefiniciónParamétricaTítulo
        {
            get {
                // The key is split in the middle of "Paramétrica". After joining it equals the
                // property name exactly, so this entry follows the name-equals-key pattern despite
                // the wrapping.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_DefiniciónParamétric" +
                        "aTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_FichaLíneasTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_FichaLíneasTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_FichaTextoTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_FichaTextoTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualEliminarLíneaTítulo
        {
            get {
                // The joined key still ends in "Título" and matches the property name. The
                // mismatch between name and key starts with the next getter.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualElimin" +
                        "arLíneaTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsertarCálculoDeErrorTítulo
        {
            get {
                // From here through the four substitution entries, the key lacks the "Título"
                // ending that the property name carries. For example, this property resolves to
                // the key ending in "InsertarCálculoDeError". The resource file must use the key
                // as written here, not the property name.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsert" +
                        "arCálculoDeError", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsertarComentarioDeParámetrosTítulo
        {
            get {
                // This literal is used exactly as written, underscores included. It matches only
                // an entry with the same characters, so renaming either the literal or the
                // resource entry alone makes this property return null.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsert" +
                        "arComentarioPara_lo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsertarComentarioGeneralTítulo
        {
            get {
                // This key also keeps its own spelling, which differs from the property name in
                // more than the dropped suffix. Lookups compare the whole key, so these characters
                // must match the resource entry character for character.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsert" +
                        "arComentarioG_en_ra", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsertarDefiniciónDePrecioTítulo
        {
            get {
                // The joined key ends in "InsertarDefiniciónDePrecio". That is the string to look
                // for in the resource file when changing this menu text.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsert" +
                        "arDefiniciónDePrecio", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsertarDescomposiciónTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsert" +
                        "arDescomposición", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsertarLíneaDebajoTítulo
        {
            get {
                // The insert-below and insert-above entries have separate keys, so each menu item
                // has its own text. They can differ per culture.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsert" +
                        "arLíneaDebajo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsertarLíneaEncimaTítulo
        {
            get {
                // Like its neighbour above, this key drops the "Título" ending. Adding that ending
                // to the literal without renaming the resource entry would turn the result into
                // null.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsert" +
                        "arLíneaEncima", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsertarMatrizAlfabéticaTítulo
        {
            get {
                // The alphabetic and numeric variants of the matrix and variable items each have
                // their own key. They are four separate entries, and a lookup for one never falls
                // back to another.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsert" +
                        "arMatrizAlfabética", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsertarMatrizNuméricaTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsert" +
                        "arMatrizNumérica", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsertarParámetroTítulo
        {
            get {
                // The key ends in "InsertarParámetro". Its accented "á" must match the entry
                // exactly, because the lookup does not normalise characters.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsert" +
                        "arParámetro", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsertarTextoDeErrorTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsert" +
                        "arTextoDeError", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsertarVariableAlfabéticaTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsert" +
                        "arVariableAlfabética", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsertarVariableNuméricaTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualInsert" +
                        "arVariableNumérica", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualSustituciónClavesTítulo
        {
            get {
                // This key and the three that follow share the "MenúContextualSustit" prefix,
                // split at the same point. After joining, each ends in its own word: "Claves",
                // "Pliegos", "Resumen" and "Texto".
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualSustit" +
                        "uciónClaves", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualSustituciónPliegosTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualSustit" +
                        "uciónPliegos", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualSustituciónResumenTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualSustit" +
                        "uciónResumen", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualSustituciónTextoTítulo
        {
            get {
                // This is the last getter whose key drops the "Título" ending. From the next
                // property on, keys match their property names again.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_MenúContextualSustit" +
                        "uciónTexto", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_ResumenConceptoDerivadoFormato
        {
            get {
                // This is a second format-style text of the derived-concept group, and it is
                // returned raw like the first. Any substitution into it happens in the caller, not
                // here.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_ResumenConceptoDeriv" +
                        "adoFormato", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_SelecciónDeParámetrosTítulo
        {
            get {
                // The split falls inside "Parámetros", and the joined key equals the property
                // name.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeDefiniciónParamétricaDeConceptos_SelecciónDeParámetro" +
                        "sTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_AñadirAyuda
        {
            get {
                // The collection-editing getters from here to "VaciarTítulo" use keys identical to
                // their names. Their help ("Ayuda") and title ("Título") texts are paired as
                // separate entries.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_AñadirAyuda", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_AñadirTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_AñadirTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_EditarColecciónAyuda
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_EditarColecciónAyuda", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_ElementosFormato
        {
            get {
                // The text comes back as stored. Any placeholder it holds must be filled by the
                // code that reads it.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_ElementosFormato", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_ElementosTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_ElementosTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_EliminarAyuda
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_EliminarAyuda", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_EliminarTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_EliminarTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_PropiedadesTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_PropiedadesTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_SinElementosTítulo
        {
            get {
                // This getter takes no argument and chooses nothing among the "SinElementos",
                // "UnElemento" and "ElementosFormato" texts. Any choice among them is made by the
                // caller.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_SinElementosTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_Título
        {
            get {
                // The key has only "Título" after the control prefix, so it is the control-level
                // title and not a per-item one. It is still an independent entry like the rest.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_Título", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_UnElementoTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_UnElementoTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_VaciarAyuda
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_VaciarAyuda", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_VaciarTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEdiciónDeColecciones_VaciarTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaAislado
        {
            get {
                // The model-structure state help texts come in four families: Aislado, Bloquear,
                // Congelar and Oculto. Each family has an unnumbered key and keys with the
                // suffixes 1 to 3, sixteen entries in all. The suffix is part of the key string,
                // so each entry is looked up on its own. A missing numbered entry returns null
                // rather than the unnumbered text, because ResourceManager falls back by culture,
                // not by key.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaAislado", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaAislado1
        {
            get {
                // Only the trailing digit separates this key from the one above. A digit dropped
                // in either the literal or the resource file silently points the getter at the
                // other entry.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaAislado1", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaAislado2
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaAislado2", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaAislado3
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaAislado3", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaBloquear
        {
            get {
                // This starts the Bloquear family. It follows the same unnumbered-then-1-to-3
                // layout as the one above it.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaBloquear", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaBloquear1
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaBloquear1", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaBloquear2
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaBloquear2", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaBloquear3
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaBloquear3", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaCongelar
        {
            get {
                // This starts the Congelar family, four more independent keys in the same layout.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaCongelar", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaCongelar1
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaCongelar1", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaCongelar2
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaCongelar2", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaCongelar3
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaCongelar3", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaOculto
        {
            get {
                // This starts the Oculto family, the last four keys of the state-help group.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaOculto", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaOculto1
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaOculto1", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaOculto2
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaOculto2", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaOculto3
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeEstructuraDeModelos_ColumnaEstadoAyudaOculto3", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeGráficosDeConcepto_CertificacionesAyuda
        {
            get {
                // The concept-graphics getters from here to "TiposDeResiduosTítulo" each look up a
                // single key equal to their name. No shared state links them beyond the common
                // ResourceManager and culture.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeGráficosDeConcepto_CertificacionesAyuda", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeGráficosDeConcepto_CódigosDeResiduosTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeGráficosDeConcepto_CódigosDeResiduosTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeGráficosDeConcepto_DistribuciónDePreciosAyuda
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeGráficosDeConcepto_DistribuciónDePreciosAyuda", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeGráficosDeConcepto_EjeCuantíeEImportesTítulo
        {
            get {
                // The key is used as written, with "Cuantíe" included. Any change to the spelling
                // must be made in both the literal and the resource entry.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeGráficosDeConcepto_EjeCuantíeEImportesTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeGráficosDeConcepto_EmisionesYEnergíaAyuda
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeGráficosDeConcepto_EmisionesYEnergíaAyuda", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeGráficosDeConcepto_MasaYVolumenAyuda
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeGráficosDeConcepto_MasaYVolumenAyuda", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeGráficosDeConcepto_ResiduosAyuda
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeGráficosDeConcepto_ResiduosAyuda", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeGráficosDeConcepto_TiposDeResiduosTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeGráficosDeConcepto_TiposDeResiduosTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeImágenesDeCertificación_FormatoNoAdmitido
        {
            get {
                // Like every getter here, this one returns the entry's text unchanged. It does not
                // check, build or format anything, whatever its key says.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImágenesDeCertificación_FormatoNoAdmitido", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeImágenesDeCertificación_MenúContextualAñadirTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImágenesDeCertificación_MenúContextualAñadirTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeImágenesDeCertificación_MenúContextualAsignarIconoTítulo
        {
            get {
                // The split falls inside "Título", and the joined key equals the property name.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImágenesDeCertificación_MenúContextualAsignarIconoTít" +
                        "ulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeImágenesDeCertificación_MenúContextualEliminarTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImágenesDeCertificación_MenúContextualEliminarTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeImágenesDeCertificación_MenúContextualVaciarTítulo
        {
            get {
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImágenesDeCertificación_MenúContextualVaciarTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualAñadirNuevoCapítulosTítulo
        {
            get {
                // This group writes the prefix "MenuContextual" without the accent that other
                // groups use on "Menú". The lookup is exact, so the key must keep this spelling,
                // and a key written with "Menú" would return null. The split after "Tí" is joined
                // back into the full name.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualAñadirNuevoCapítulosTí" +
                        "tulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualAnidarCapítuloTítulo
        {
            get {
                // This key uses the same unaccented "MenuContextual" spelling as its group. That
                // spelling, not the accented one, is what the resource entry must carry.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualAnidarCapítuloTítulo", resourceCulture);
            }
        }

        public static string MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualAsignarPropiedadesTítulo
        {
            get {
                // This is the last getter of the group. Its split key ends in
                // "AsignarPropiedadesTítulo" once joined and is looked up with the same shared
                // culture as every other property.
                return ResourceManager.GetString("MAMBAshared_Xaml_ControlDeImportaciónExcel_MenuContextualAsignarPropiedadesTítu" +
                        "lo", resourceCulture);
            }
        }
    }
}
