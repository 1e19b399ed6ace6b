/*
 * Exposes each localized text of the library as a read-only static property on the partial
 * Resources class, so callers read Resources.SomeKey instead of passing key literals around. Every
 * getter hands a fixed key, spelled exactly like its property name, to the shared ResourceManager
 * together with the shared resourceCulture, both declared in another part of the same partial
 * class. No field in this file holds a result, so each read performs a fresh lookup and a change
 * to resourceCulture shows on the next read. Keys are grouped by the segment after the
 * MAMBAlibrary_ prefix, first BarraDeEstado and then Constantes, each with further sub-groups.
 */
using System.CodeDom.Compiler;
using System.Text;
using System.Resources;

namespace BrivaTo.MAMBA.Utilities.Recursos;

public partial class Resources
{
    /// <summary>
    /// The key literal repeats the property name character for character; renaming one without the
    /// other, or without the matching resource entry, makes GetString find nothing and return null
    /// instead of throwing, so the mistake only shows where the text is used.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoDesdePortapapeles
    {
        // Runs on every access; ResourceManager keeps a culture's resource set loaded after its
        // first use, so repeated reads cost a dictionary lookup rather than a fresh load from the
        // assembly.
        get
        {
            // resourceCulture is passed as the culture on every lookup. When it is null, ResourceManager
            // uses the current UI culture. When the culture has no entry for the key, it falls
            // back through parent cultures to the neutral resources.
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoDesdePortapapeles", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// Shares its stem with the property above but is a separate key, so the two resolve
    /// independently: one can have a translation for a culture while the other falls back to the
    /// neutral text.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoDesdePortapapelesSinDestino
    {
        get
        {
            // Lookup is case-sensitive unless the manager's IgnoreCase flag is set, so every
            // capital letter in this literal must match the entry in the resources.
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoDesdePortapapelesSinDestino", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// With resourceCulture null and a UI culture such as fr-CA, this read tries fr-CA, then fr,
    /// then the neutral set, and returns the first entry found under this key.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoEnConceptoBloqueado
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoEnConceptoBloqueado", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// Get-only and static: no instance of Resources is needed to read it, and callers cannot
    /// assign a different text; the value changes only through the resources or the culture used
    /// for the lookup.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoMediciones
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoMediciones", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// CurrentUICulture belongs to the running thread, so while resourceCulture is null two threads
    /// with different UI cultures can read different text from this same property at the same
    /// moment.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoSobreDescendencia
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ErrorPegandoSobreDescendencia", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// Each getter body is identical apart from its literal, so a typo in one literal affects only
    /// that one property and nothing else in the class.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorSoltandoSobreDescendiente
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ErrorSoltandoSobreDescendiente", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// If no neutral resources can be found at all for the class, GetString throws
    /// MissingManifestResourceException; that differs from a single missing key, which only yields
    /// null.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_Documento_ErrorUnidadesDeModelo
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ErrorUnidadesDeModelo", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// The returned string is immutable, so a caller that edits the text, for example by appending
    /// an ellipsis, works on a new string and leaves the resource value seen by other callers
    /// unchanged.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_Documento_GenerandoContenidoMultimedia
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_GenerandoContenidoMultimedia", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_BarraDeEstado_Documento_LeyendoArchivo
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_LeyendoArchivo", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// This key contains accented letters; the lookup compares exact characters, so an entry
    /// written with a base letter followed by a combining accent would not match this precomposed
    /// spelling.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_Documento_LíneasDeMediciónAutomáticasNoEliminadas
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_LíneasDeMediciónAutomáticasNoEliminadas", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// A caller that concatenates this value with other text gets no exception when the key is
    /// missing, because string concatenation treats a null operand as empty; the missing text
    /// simply disappears from the message.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_Documento_MidiendoConcepto
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_MidiendoConcepto", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// This key and the PreciosNoImportados key below are independent entries; keeping them
    /// consistent across cultures is up to the resources, since nothing here links one to the
    /// other.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_Documento_PreciosImportados
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_PreciosImportados", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_BarraDeEstado_Documento_PreciosNoImportados
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_PreciosNoImportados", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// The order of properties in this file has no effect on lookup; each key is found by name, so
    /// new properties can go anywhere without changing the results of existing ones.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_Documento_ProcesandoGrupoDeRegistro
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ProcesandoGrupoDeRegistro", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// Passing resourceCulture explicitly, rather than calling the overload without a culture, lets
    /// code that sets that shared field override the thread's UI culture for every property in this
    /// class at once.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_Documento_ProcesandoModeloBim
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ProcesandoModeloBim", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_BarraDeEstado_Documento_ProcesandoRegistro
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ProcesandoRegistro", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// Like every getter here, this one makes no check on the result, so an empty entry in the
    /// resources comes back as an empty string and a missing entry as null.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_Documento_ReglasImportadas
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ReglasImportadas", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_BarraDeEstado_Documento_ReglasNoImportadas
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_Documento_ReglasNoImportadas", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// Key segments after BarraDeEstado differ between groups, and the full literal, with its ñ and
    /// accented letters, must be reproduced exactly when adding an entry to a translated resource
    /// set.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_MediciónDeCategoríaIfc_CategoríaYaAñadida
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_MediciónDeCategoríaIfc_CategoríaYaAñadida", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// Lookup happens on the calling thread with no locking in this file; any thread-safety comes
    /// from ResourceManager itself and from how the shared resourceCulture field is written
    /// elsewhere.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_MetadatosDeModeloBim_ErrorAbriendoArchivo
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_MetadatosDeModeloBim_ErrorAbriendoArchivo", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_BarraDeEstado_MetadatosDeModeloBim_LeyendoArchivo
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_MetadatosDeModeloBim_LeyendoArchivo", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_BarraDeEstado_PlantillaDeDocumento_ErrorCreandoArchivo
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_PlantillaDeDocumento_ErrorCreandoArchivo", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// If this text is used as a format pattern by a caller, placeholders live in the resource
    /// value rather than in this code, so a translation that drops or renumbers them changes what
    /// the caller produces.
    /// </summary>
    public static string MAMBAlibrary_BarraDeEstado_TareaAsíncrona_ActualizaciónDeIteración
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_BarraDeEstado_TareaAsíncrona_ActualizaciónDeIteración", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// From here on, keys carry the Constantes segment instead of BarraDeEstado; they are fetched
    /// the same way, and nothing in this file binds them to any enum, list or numeric value.
    /// </summary>
    public static string MAMBAlibrary_Constantes_AlgoritmosDeRecodificaciónDeConceptos_SobreCódigoActual
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_AlgoritmosDeRecodificaciónDeConceptos_SobreCódigoActual", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// This key extends the one above with a YAnidados suffix; they are distinct entries, and a
    /// culture may translate one and fall back to neutral text for the other.
    /// </summary>
    public static string MAMBAlibrary_Constantes_AlgoritmosDeRecodificaciónDeConceptos_SobreCódigoActualYAnidados
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_AlgoritmosDeRecodificaciónDeConceptos_SobreCódigoActualYAnidados", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_AlgoritmosDeRecodificaciónDeConceptos_SobreDuplicadoDeCódigo
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_AlgoritmosDeRecodificaciónDeConceptos_SobreDuplicadoDeCódigo", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_AlgoritmosDeRecodificaciónDeConceptos_SobreDuplicadoDeCódigoYAnidados
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_AlgoritmosDeRecodificaciónDeConceptos_SobreDuplicadoDeCódigoYAnidados", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// The Comparadores keys only supply text; this file performs no comparison, so whatever
    /// chooses a comparison from this text lives outside this class.
    /// </summary>
    public static string MAMBAlibrary_Constantes_Comparadores_AcabaPor
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_AcabaPor", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Comparadores_Contiene
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_Contiene", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Comparadores_DistintoDe
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_DistintoDe", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Comparadores_EmpiezaPor
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_EmpiezaPor", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// A null return is possible here as with every property, so code that compares this text with
    /// user input or a stored value must allow for it when the key is absent.
    /// </summary>
    public static string MAMBAlibrary_Constantes_Comparadores_IgualA
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_IgualA", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Comparadores_MayorOIgualQue
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_MayorOIgualQue", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Comparadores_MayorQue
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_MayorQue", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Comparadores_MenorOIgualQue
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_MenorOIgualQue", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Comparadores_MenorQue
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_MenorQue", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// The No-prefixed keys, such as NoAcabaPor, NoContiene and NoEmpiezaPor, are separate entries
    /// from their positive forms; changing one text does not change the other.
    /// </summary>
    public static string MAMBAlibrary_Constantes_Comparadores_NoAcabaPor
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_NoAcabaPor", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Comparadores_NoContiene
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_NoContiene", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Comparadores_NoEmpiezaPor
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_NoEmpiezaPor", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Comparadores_NoTieneValor
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_NoTieneValor", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Comparadores_ParámetroNoExiste
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_ParámetroNoExiste", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// Returns only the text stored under this key; no regular expression is built or run by this
    /// property.
    /// </summary>
    public static string MAMBAlibrary_Constantes_Comparadores_Regex
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_Regex", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Comparadores_TieneValor
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Comparadores_TieneValor", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// Divisa keys appear as pairs whose names differ in number, for example BalboaPanameño and
    /// BalboasPanameños; each half of a pair is a separate entry and is resolved on its own.
    /// </summary>
    public static string MAMBAlibrary_Constantes_Divisa_BalboaPanameño
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_BalboaPanameño", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_BalboasPanameños
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_BalboasPanameños", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// Pairs are not always in the same order: here the plural key sits before the singular one,
    /// whereas the Balboa pair above puts the singular first.
    /// </summary>
    public static string MAMBAlibrary_Constantes_Divisa_BolívaresFuertesVenezolanos
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_BolívaresFuertesVenezolanos", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_BolívarFuerteVenezolano
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_BolívarFuerteVenezolano", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_BolivianoBoliviano
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_BolivianoBoliviano", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_BolivianosBolivianos
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_BolivianosBolivianos", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// Chelín and Chelines differ in their accented letter as well as their ending, so a new
    /// translation must copy both literals exactly rather than derive one from the other.
    /// </summary>
    public static string MAMBAlibrary_Constantes_Divisa_ChelínAustríaco
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_ChelínAustríaco", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_ChelinesAustríacos
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_ChelinesAustríacos", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_ColónCostarricense
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_ColónCostarricense", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_ColonesCostarricenses
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_ColonesCostarricenses", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_ColonesSalvadoreños
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_ColonesSalvadoreños", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_ColónSalvadoreño
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_ColónSalvadoreño", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_CórdobaNicaragüense
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CórdobaNicaragüense", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_CórdobasNicaragüenses
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CórdobasNicaragüenses", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// The Corona keys are not grouped by pair: every singular form comes first, then every plural
    /// form, apart from CoronaSueca, which follows CoronasSuecas because of how the names sort.
    /// </summary>
    public static string MAMBAlibrary_Constantes_Divisa_CoronaCheca
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CoronaCheca", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_CoronaDanesa
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CoronaDanesa", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_CoronaEslovaca
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CoronaEslovaca", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_CoronaEstona
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CoronaEstona", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_CoronaIslandesa
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CoronaIslandesa", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_CoronaNoruega
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CoronaNoruega", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_CoronasChecas
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CoronasChecas", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_CoronasDanesas
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CoronasDanesas", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_CoronasEslovacas
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CoronasEslovacas", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_CoronasEstonas
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CoronasEstonas", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_CoronasIslandesas
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CoronasIslandesas", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_CoronasNoruegas
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CoronasNoruegas", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_CoronasSuecas
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CoronasSuecas", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// Placed after CoronasSuecas rather than with the other singular Corona keys; to find a key,
    /// search by its name rather than by its position in the file.
    /// </summary>
    public static string MAMBAlibrary_Constantes_Divisa_CoronaSueca
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_CoronaSueca", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// The Dólar keys follow the same pattern, with singular names first and plural names after,
    /// but with exceptions like the one noted below.
    /// </summary>
    public static string MAMBAlibrary_Constantes_Divisa_DólarAustraliano
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarAustraliano", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólarBahameño
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarBahameño", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólarBarbadense
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarBarbadense", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólarBermudeño
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarBermudeño", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólarCanadiense
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarCanadiense", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólarDeLasIslasSalomón
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarDeLasIslasSalomón", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólarDelCaribeOriental
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarDelCaribeOriental", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólaresAustralianos
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólaresAustralianos", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólaresBahameños
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólaresBahameños", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólaresBarbadenses
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólaresBarbadenses", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólaresBermudeños
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólaresBermudeños", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólaresCanadienses
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólaresCanadienses", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólaresDeLasIslasSalomón
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólaresDeLasIslasSalomón", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólaresDelCaribeOriental
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólaresDelCaribeOriental", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// DólaresEstadounidenses is separated from its singular partner, which comes after
    /// DólaresSingapur; the two still resolve independently whatever their position.
    /// </summary>
    public static string MAMBAlibrary_Constantes_Divisa_DólaresEstadounidenses
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólaresEstadounidenses", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólaresHongKong
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólaresHongKong", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólaresIslasCaimán
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólaresIslasCaimán", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólaresJamaicanos
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólaresJamaicanos", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólaresNeozelandeses
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólaresNeozelandeses", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólaresSingapur
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólaresSingapur", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// DólarEstadounidense sits between DólaresSingapur and DólaresTrinitenses, so when adding a
    /// new Dólar pair, check by name that neither half already exists under a slightly different
    /// spelling.
    /// </summary>
    public static string MAMBAlibrary_Constantes_Divisa_DólarEstadounidense
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarEstadounidense", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// The literal must keep the accented ó of the Dólares stem; an entry without the accent in a
    /// translated resource set would not match, and lookup would fall back to the neutral text.
    /// </summary>
    public static string MAMBAlibrary_Constantes_Divisa_DólaresTrinitenses
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólaresTrinitenses", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólarHongKong
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarHongKong", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólarIslasCaimán
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarIslasCaimán", Resources.resourceCulture);
        }
    }

    public static string MAMBAlibrary_Constantes_Divisa_DólarJamaicano
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarJamaicano", Resources.resourceCulture);
        }
    }

    /// <summary>
    /// Last property in this part of the class; another key goes in as one more property with the
    /// same getter shape, plus a matching entry in the neutral resources so the fallback never ends
    /// in null.
    /// </summary>
    public static string MAMBAlibrary_Constantes_Divisa_DólarNeozelandés
    {
        get
        {
            return Resources.ResourceManager.GetString("MAMBAlibrary_Constantes_Divisa_DólarNeozelandés", Resources.resourceCulture);
        }
    }
}
