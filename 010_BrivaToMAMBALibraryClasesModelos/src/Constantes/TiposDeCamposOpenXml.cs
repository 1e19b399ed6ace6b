/*
 * Pairs the document field kinds of the CampoOpenXml enum with display texts from the resources,
 * in one public table that is filled once when the class is initialized.
 */
using BrivaTo.MAMBA.Utilities.Recursos;

using System.Collections.Concurrent;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// The class holds only this table, so using any member of the class initializes all 28 texts
    /// together.
    /// </summary>
    public static class TiposDeCamposOpenXml
    {
        /// <summary>
        /// There are 28 entries, and the key names use the same upper case as WordprocessingML
        /// field keywords such as PAGE, NUMPAGES and DOCPROPERTY. An enum value left out of this
        /// list is not found, so TryGetValue returns false and the indexer throws
        /// KeyNotFoundException. Marking the field readonly only stops it from being pointed at
        /// another dictionary; its entries can still be changed. Enumeration order on a
        /// ConcurrentDictionary is not guaranteed to follow the order written here, so a list built
        /// from it may need its own sort.
        /// </summary>
        public readonly static ConcurrentDictionary<CampoOpenXml, string>
            CamposOpenXml = new ConcurrentDictionary<CampoOpenXml, string>
            {
                [CampoOpenXml.DATE] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Date,
                [CampoOpenXml.CREATEDATE] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_CreateDate,
                [CampoOpenXml.EDITDATE] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_EditDate,
                [CampoOpenXml.PRINTDATE] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_PrintDate,
                [CampoOpenXml.SAVEDATE] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_SaveDate,
                [CampoOpenXml.TIME] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Time,
                [CampoOpenXml.AUTHOR] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Author,
                [CampoOpenXml.COMMENTS] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Comments,
                [CampoOpenXml.DOCPROPERTY] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_DocProperty,
                [CampoOpenXml.FILENAME] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_FileName,
                [CampoOpenXml.FILESIZE] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_FileSize,
                [CampoOpenXml.KEYWORDS] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Keywords,
                [CampoOpenXml.LASTSAVEDBY] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_LastSavedBy,
                [CampoOpenXml.NUMCHARS] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_NumChars,
                [CampoOpenXml.NUMPAGES] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_NumPages,
                [CampoOpenXml.NUMWORDS] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_NumWords,
                [CampoOpenXml.SUBJECT] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Subject,
                [CampoOpenXml.TEMPLATE] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Template,
                [CampoOpenXml.TITLE] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Title,
                [CampoOpenXml.LISTNUM] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_ListNum,
                [CampoOpenXml.PAGE] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Page,
                [CampoOpenXml.REVNUM] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_RevNum,
                [CampoOpenXml.SECTION] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Section,
                [CampoOpenXml.SECTIONPAGE] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_SectionPage,
                [CampoOpenXml.SEQ] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_Seq,
                [CampoOpenXml.USERADDRESS] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_UserAddress,
                [CampoOpenXml.USERINITIALS] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_UserInitials,
                [CampoOpenXml.USERNAME] = Resources.MAMBAlibrary_Constantes_TiposDeCamposOpenXml_UserName
            };
    }
}
