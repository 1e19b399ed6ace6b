using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase que representa un objeto documento de Excel.
    /// </summary>
    public class DocumentoExcel : IDisposable
    {
        #region Atributos
        #region Atributos privados
        /// <summary>
        /// Atributo privado que le da valor a la propiedad <see cref="Hojas"/>.
        /// </summary>
        private ObservableCollection<HojaDeExcel> hojas;

        /// <summary>
        /// Atributo privado que le da valor a la propiedad <see cref="SpreadsheetDocument"/>.
        /// </summary>
        private readonly SpreadsheetDocument spreadsheetDocument;
        #endregion

        #region Propiedades
        /// <summary>
        /// Propiedad que da o devuelve el valor de la propiedad <see cref="hojas"/> usada como el administrador de las hojas que existan en el documento de Excel.
        /// </summary>
        public ObservableCollection<HojaDeExcel> Hojas { get => hojas; set => hojas = value; }
        #endregion
        #endregion

        #region Métodos
        #region Métodos privados
        /// <summary>
        /// Método que se encarga de eliminar una cadena de texto (string) del documento del Excel el cual la cadena no está asociada a ninguna celda.
        /// </summary>
        /// <param name="indiceStringItem">ID del valor. Este especifica el valor asociado a una determinada celda, a través del XML.</param>
        internal void EliminarTextoDelDocumento(int indiceStringItem)
        {
            // This stays true only if no cell in any sheet still points to the given shared-string
            // index. One reference is enough to keep the entry.
            bool eliminarStringTable = true;
            foreach (WorksheetPart worksheetPart in spreadsheetDocument.WorkbookPart.GetPartsOfType<WorksheetPart>())
            {
                // This assumes every worksheet has a SheetData child. A sheet without one would
                // throw here.
                foreach (Cell cell in worksheetPart.Worksheet.GetFirstChild<SheetData>().Descendants<Cell>())
                {
                    if ((cell.DataType != null) && (cell.DataType.Value == CellValues.SharedString) && (cell.CellValue.Text == indiceStringItem.ToString()))
                    {
                        eliminarStringTable = false;
                        break;
                    }
                }
                // This stops the scan of the remaining sheets as soon as one reference is found.
                if (!eliminarStringTable) break;
            }
            if (eliminarStringTable)
            {
                var stringTable = spreadsheetDocument.WorkbookPart.SharedStringTablePart;
                // A workbook without a shared-string part has nothing to remove, so the method
                // returns without saving.
                if (stringTable is null) return;
                // The position counts from zero among the SharedStringItem elements. An index past
                // the end throws instead of giving null, so the null check only guards against a
                // null element.
                var texto = stringTable.SharedStringTable.Elements<SharedStringItem>().ElementAt(indiceStringItem);
                if (texto != null)
                {
                    // Removing an item shifts every later item down by one. The loop below lowers
                    // every cell index above the removed one to match, for example 5 becomes 4
                    // when 3 is removed.
                    texto.Remove();
                    foreach (WorksheetPart worksheetPart in spreadsheetDocument.WorkbookPart.GetPartsOfType<WorksheetPart>())
                    {
                        var worksheet = worksheetPart.Worksheet;

                        foreach (Cell cell in worksheet.GetFirstChild<SheetData>().Descendants<Cell>())
                        {
                            if ((cell.DataType != null) && (cell.DataType.Value == CellValues.SharedString))
                            {
                                // Cells whose text is not a number are skipped. Indexes equal to
                                // or below the removed one keep their value.
                                if (int.TryParse(cell.CellValue.Text, out int cellIndex) && cellIndex > indiceStringItem)
                                {
                                    cell.CellValue.Text = (cellIndex - 1).ToString();
                                }
                            }
                        }

                        // Each worksheet is saved after its cells are renumbered, so the sheets
                        // and the string table stay consistent on disk.
                        worksheet.Save();
                    }
                }
                // This also runs when nothing was removed. In that case it only rewrites the
                // unchanged table.
                stringTable.SharedStringTable.Save();
            }
        }
        #endregion

        #region Métodos públicos

        #region Métodos de clase
        /// <summary>
        /// Método estático que devuelve un documento de Excel en base a su ruta.
        /// </summary>
        /// <param name="ruta">Ruta donde se encuentra el documento de Excel.</param>
        /// <param name="nombreDeLaPrimeraHoja">Atributo opcional que se indica sólo si el documento se desea crear. Este especifica el nombre de la primera hoja en el documento de Excel.</param>
        /// <returns>Un objeto <see cref="DocumentoExcel"/>, indicando la correcta apertura o creación del documento Excel; y <see langword="null"/>, indicando que no ha podido ser posible tanto la apertura de un documento Excel ya existente como la creación de uno nuevo en caso de no existir.</returns>
        public static DocumentoExcel AbrirOCrear(string ruta, string nombreDeLaPrimeraHoja = null) =>
            File.Exists(ruta) ? Abrir(ruta) : Crear(ruta, nombreDeLaPrimeraHoja);

        /// <summary>
        /// Método estático que toma un documento de Excel existente para tratarlo con <see cref="DocumentoExcel"/>.
        /// </summary>
        /// <param name="ruta">Ruta donde se encuentra el documento de Excel.</param>
        /// <returns>Un objeto <see cref="DocumentoExcel"/> existente donde el documento de Excel está abierto; o <see langword="null"/> en caso de no existir o fallar.</returns>
        public static DocumentoExcel Abrir(string ruta)
        {
            // Returning null for a missing file tells the caller there is nothing to open.
            if (!File.Exists(ruta)) return null;
            try
            {
                // The file is opened for editing. Any failure, such as a locked or invalid file,
                // becomes null in the catch below.
                SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Open(ruta, true);
                if (spreadsheetDocument != null)
                {
                    return new DocumentoExcel(spreadsheetDocument);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Método estático que crea un documento de Excel si este no ha sido creado.
        /// </summary>
        /// <param name="ruta">Ruta donde se desea crear el documento de Excel.</param>
        /// <returns>Un objeto <see cref="DocumentoExcel"/> de nueva implementación donde el documento de Excel recién creado está abierto; o <see langword="null"/> en caso de no existir.</returns>
        public static DocumentoExcel Crear(string ruta, string nombreDeLaPrimeraHoja = null)
        {
            // The folder is the parent of the full path. For example, C:\a\b.xlsx gives C:\a, and
            // a relative name resolves against the current folder.
            var directorio = Path.GetDirectoryName(Path.GetFullPath(ruta));
            try
            {
                Directory.CreateDirectory(directorio);
            }
            catch
            {
                return null;
            }
            // These are the characters that sheet names may not contain. A null name is allowed
            // and falls back to the default name below.
            if (nombreDeLaPrimeraHoja != null)
            {
                if (nombreDeLaPrimeraHoja.Contains("\\") ||
                    nombreDeLaPrimeraHoja.Contains("/") ||
                    nombreDeLaPrimeraHoja.Contains("?") ||
                    nombreDeLaPrimeraHoja.Contains("*") ||
                    nombreDeLaPrimeraHoja.Contains("[") ||
                    nombreDeLaPrimeraHoja.Contains("]") ||
                    nombreDeLaPrimeraHoja.Contains(":"))
                {
                    return null;
                }
            }
            try
            {
                // Create replaces any file already at this path.
                SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Create(ruta, SpreadsheetDocumentType.Workbook);

                // Añade la parte del workbook al documento
                WorkbookPart workbookPart = spreadsheetDocument.AddWorkbookPart();
                workbookPart.Workbook = new Workbook();

                // Añade una hoja
                WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                worksheetPart.Worksheet = new Worksheet(new SheetData());

                // Se añaden la hoja al workbook
                Sheets sheets = workbookPart.Workbook.AppendChild(new Sheets());
                // The first sheet always gets SheetId 1, and its Id links it to the worksheet part
                // added above.
                Sheet sheet = new Sheet()
                {
                    Id = workbookPart.GetIdOfPart(worksheetPart),
                    SheetId = 1,
                    Name = nombreDeLaPrimeraHoja ?? "Hoja1"
                };
                sheets.Append(sheet);

                // Save the workbook
                workbookPart.Workbook.Save();

                if (spreadsheetDocument != null)
                {
                    return new DocumentoExcel(spreadsheetDocument);
                }
                return null;
            }
            catch
            {
                // Deleting the half-written file keeps a later open attempt from finding an
                // invalid workbook at this path.
                if (File.Exists(ruta)) File.Delete(ruta);
                return null;
            }
        }

        /// <summary>
        /// Método que carga en ObservableCollection de <see cref="HojaDeExcel"/> las hojas Excel en el documento actual.
        /// </summary>
        private void LeerHojas()
        {
            // Every Sheet element is visited; those whose part is not a worksheet, such as chart
            // sheets, are skipped.
            foreach (Sheet sheet in spreadsheetDocument.WorkbookPart.Workbook.Descendants<Sheet>())
            {
                // The worksheet part is found through the sheet's relationship Id, not through its
                // position, so the part always matches its own Sheet element.
                if (!(spreadsheetDocument.WorkbookPart.GetPartById((string)sheet.Id) is WorksheetPart worksheetPart)) continue;
                Hojas.Add(new HojaDeExcel(this,
                    spreadsheetDocument,
                    sheet,
                    worksheetPart));
            }
        }
        #endregion

        #region Métodos de creación y de eliminación de hojas
        /// <summary>
        /// Método que crea una nueva hoja en el documento de Excel.
        /// </summary>
        /// <param name="nombreDeLaHoja">Atributo que especifica el nombre de la nueva hoja a crear.</param>
        /// <returns>Un objeto <see cref="HojaDeExcel"/>, indicando la correcta creación de la nueva hoja; y <see langword="null"/>, indicando que no ha sido posible la creación de la nueva hoja o que ya existe.</returns>
        public HojaDeExcel CrearHoja(string nombreDeLaHoja)
        {
            Sheets sheetsExistentes = spreadsheetDocument.WorkbookPart.Workbook.GetFirstChild<Sheets>();
            // The name comparison is exact and case-sensitive. A duplicate name returns null,
            // which the caller below uses as a signal to try a suffixed name.
            if (sheetsExistentes.Elements<Sheet>().FirstOrDefault(cualquierHojaExistenteenElDocumento => cualquierHojaExistenteenElDocumento.Name.Equals(nombreDeLaHoja)) != null) return null; //Ya existe una nueva hoja con el nombre especificado
            try
            {
                // Add a blank WorksheetPart.
                WorksheetPart nuevaHoja = spreadsheetDocument.WorkbookPart.AddNewPart<WorksheetPart>();
                nuevaHoja.Worksheet = new Worksheet(new SheetData());
                uint indice = 1;
                // The new SheetId is one more than the highest existing one, not the count, so ids
                // stay unique after a sheet is deleted. For example, ids 1 and 3 give 4.
                if (sheetsExistentes.Elements<Sheet>().Count() > 0)
                    indice = sheetsExistentes.Elements<Sheet>().Select(cualquierHojaExistenteenElDocumento => cualquierHojaExistenteenElDocumento.SheetId.Value).Max() + 1;

                Sheet sheet = new Sheet()
                {
                    Id = spreadsheetDocument.WorkbookPart.GetIdOfPart(nuevaHoja),
                    SheetId = indice,
                    Name = nombreDeLaHoja
                };
                sheetsExistentes.Append(sheet);

                var hojaDeExcel = new HojaDeExcel(this, spreadsheetDocument, sheet, nuevaHoja);
                Hojas.Add(hojaDeExcel);
                return hojaDeExcel;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Crea una nueva hoja en el documento de Excel a partir de otra más una lista de filas.
        /// </summary>
        /// <param name="nombreDeLaNuevaHoja">Nombre de la hoja a crear en el documento Excel.</param>
        /// <param name="listadoDeFilas">Lista de filas de <see cref="Row"/> para la nueva hoja a crear.</param>
        public Sheet CrearNuevaHoja(string nombreDeLaNuevaHoja, IEnumerable<Row> listadoDeFilas)
        {
            // A null result means the name is already taken. In that case the loop below tries
            // "name-1", "name-2" and so on until a free one is accepted.
            var hoja = CrearHoja(nombreDeLaNuevaHoja);

            // The suffix counter starts at 1, so the first retry is "name-1".
            int i = 1; // vuelve a comprobar contra la hoja que acabamos de crear, por lo que aumentamos el indice en 1.
            while (hoja is null)
            {
                hoja = CrearHoja($"{nombreDeLaNuevaHoja}-{i}");
                i++;
            }

            Sheets sheetsExistentes = spreadsheetDocument.WorkbookPart.Workbook.GetFirstChild<Sheets>();

            // CrearHoja appends its Sheet last, so the last element is the sheet just created.
            Sheet sheet = sheetsExistentes.Elements<Sheet>().Last();

            //it takes the worksheet part and the sheetdata of that sheet
            WorksheetPart worksheetPart = (WorksheetPart)spreadsheetDocument.WorkbookPart.GetPartById((string)sheet.Id);
            SheetData spreadSheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();

            // The rows are attached as they are. Row elements that already belong to another
            // SheetData would throw here.
            spreadSheetData.Append(listadoDeFilas);

            // The document stays open, so this instance can still be used after this call.
            spreadsheetDocument.WorkbookPart.Workbook.Save();
            // write the package after the data is added
            spreadsheetDocument.Save();

            return sheet;
        }

        /// <summary>
        /// Método que devuelve una hoja al contenerse en la ObservableCollection de <see cref="HojaDeExcel"/> en el documento de Excel en base al nombre que tenga la hoja.
        /// </summary>
        /// <param name="nombreDeLaHoja">Nombre de la hoja a buscar o a obtener.</param>
        /// <returns>Un objeto <see cref="HojaDeExcel"/> si se ha conseguido encontrar o dar con la hoja; y <see langword="null"/> en caso de que no exista.</returns>
        public HojaDeExcel ObtenerHoja(string nombreDeLaHoja) => Hojas.FirstOrDefault(cualquierHoja => cualquierHoja.Nombre.Equals(nombreDeLaHoja));

        /// <summary>
        /// Método que elimina una hoja con nombre determinado en el documento de Excel.
        /// <para>Este método solo elimina una hoja a la vez, no obstante si deseas eliminar varias hojas con el mismo nombre por error, deberás ejecutar este método varias veces de forma secuencial (Dado que cada documento de Excel no es posible que tengo mínimo dos mismas hojas con el mismo nombre al ser una hoja de Excel equivalente a una llave primaria en base de datos).</para>
        /// </summary>
        /// <param name="nombreDeLaHoja">Nombre de la hoja a eliminar.</param>
        public void EliminarHoja(string nombreDeLaHoja)
        {
            // The lookup uses the in-memory list, so only sheets loaded or created through this
            // instance can be found.
            HojaDeExcel hoja = Hojas.FirstOrDefault(cualquierHoja => cualquierHoja.Nombre.Equals(nombreDeLaHoja));
            if (hoja != null)
            {
                // The sheet removes itself. Saving afterwards writes that removal to the package.
                hoja.Eliminar();
                spreadsheetDocument.Save();
            }
        }
        #endregion

        #region Métodos de lectura de documento y carpeta
        /// <summary>
        /// Método que devuelve un contenido con múltiples <see cref="List{String}"/> (escrito como List{List{String}}) dependiendo de lo que haya en la hoja del documento Excel.
        /// </summary>
        /// <returns>Un <see cref="Dictionary{String, List{List{String}}}">Diccionario</see> con las hojas de Excel que pueda tener, dónde el valor de cada elemento del mismo es un <see cref="List{String}"/> (escrito como List{List{String}}) con la información de celdas de cada hoja del documento de Excel.</returns>
        public Dictionary<string, List<List<string>>> LeerDocumentoCompleto()
        {
            // Adding a second sheet with the same name would throw, because dictionary keys must
            // be unique.
            Dictionary<string, List<List<string>>> retorno = new Dictionary<string, List<List<string>>>();
            foreach (var hoja in Hojas)
            {
                // A null range is passed to read the whole sheet.
                retorno.Add(hoja.Nombre, hoja.LeerRango(null));
            }

            return retorno;
        }
        #endregion

        #region Métodos de guardado
        /// <summary>
        /// This writes pending changes to the file without closing it.
        /// </summary>
        public void Guardar()
        {
            spreadsheetDocument.Save();
        }
        #endregion

        #region Métodos de IDisposable
        /// <summary>
        /// Método que libera el documento de Excel existente y es usado actualmente en <see cref="DocumentoExcel"/>.
        /// </summary>
        public void Dispose()
        {
            // This closes the package. Any later call on this instance that touches the document
            // will throw.
            spreadsheetDocument.Dispose();
        }
        #endregion
        #endregion
        #endregion

        #region Constructores
        /// <summary>
        /// Constructor principal.
        /// </summary>
        /// <param name="spreadsheetDocument">Objeto del documento Excel existente.</param>
        private DocumentoExcel(SpreadsheetDocument spreadsheetDocument)
        {
            // The sheets are read immediately, so a new instance always starts with Hojas matching
            // the workbook's sheets.
            this.spreadsheetDocument = spreadsheetDocument;
            Hojas = new ObservableCollection<HojaDeExcel>();
            LeerHojas();
        }
        #endregion
    }
}
