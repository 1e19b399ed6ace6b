using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Cell = DocumentFormat.OpenXml.Spreadsheet.Cell;
using Row = DocumentFormat.OpenXml.Spreadsheet.Row;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Representa una hoja particular de un Documento de Excel, en particular para documentos <see cref="DocumentoExcel"/>
    /// </summary>
    public class HojaDeExcel
    {
        #region Propiedades
        /// <summary>
        /// Nombre de la hoja de Excel actual
        /// </summary>
        public string Nombre => (string)hojaActual.Name;
        #endregion

        #region Metodos
        #region Public
        /// <summary>
        /// Deletes this sheet and what depends on it: shared-string cells, pivot caches whose
        /// source is this sheet, the sheet part, defined names that point at it, and its
        /// calculation chain entries. The cell list is copied with ToList so cells can be removed
        /// while looping.
        /// </summary>
        public void Eliminar()
        {
            // Eliminación de Celdas con Fórmulas Compartidas
            foreach (Cell cualquierCelda in workSheetPartActual.Worksheet.GetFirstChild<SheetData>().Descendants<Cell>().ToList())
            {
                // Only cells typed as shared strings are removed one by one, so the parent
                // document can lower its count for each shared-string index they held.
                if ((cualquierCelda.DataType is not null) && (cualquierCelda.DataType.Value == CellValues.SharedString))
                {
                    EliminarCeldaConFormulaCompartida(cualquierCelda);
                }
            }

            // Eliminación de Referencias en Tablas Dinámicas
            IEnumerable<PivotTableCacheDefinitionPart> conjuntoAIterar = documentoActual.WorkbookPart.PivotTableCacheDefinitionParts;
            // Matching caches are collected first and deleted in a second loop, because deleting a
            // part while enumerating PivotTableCacheDefinitionParts would change the collection
            // being walked.
            var diccionariosARemover = new Dictionary<PivotTableCacheDefinitionPart, string>();
            foreach (PivotTableCacheDefinitionPart tablaDinamicaActual in conjuntoAIterar)
            {
                // A cache matches when any CacheSource names this sheet in its WorksheetSource.
                // The comparison is by sheet name, so it must run while Nombre can still be read.
                if (tablaDinamicaActual.PivotCacheDefinition
                    .Descendants<CacheSource>()
                    .Where(lalala => (string)lalala.WorksheetSource.Sheet == Nombre)
                    .Count() > 0)
                {
                    diccionariosARemover.Add(tablaDinamicaActual, documentoActual.WorkbookPart.GetIdOfPart(tablaDinamicaActual));
                }
            }

            // Runs only after enumeration has finished. The value is the part's relationship id, so
            // the workbook's PivotCache entry for it goes with the part.
            foreach (KeyValuePair<PivotTableCacheDefinitionPart, string> entradaDeDiccionario in diccionariosARemover)
            {
                documentoActual.WorkbookPart.Workbook.PivotCaches?.Elements<PivotCache>().FirstOrDefault(cache => (string)cache.Id == entradaDeDiccionario.Value)?.Remove();
                // A PivotCaches list must hold at least one entry, so it goes with its last one.
                if (documentoActual.WorkbookPart.Workbook.PivotCaches?.HasChildren == false)
                {
                    documentoActual.WorkbookPart.Workbook.PivotCaches.Remove();
                }
                documentoActual.WorkbookPart.DeletePart(entradaDeDiccionario.Key);
            }

            // Remover la Worksheet actual
            var WorksheetAQuitar = (WorksheetPart)documentoActual.WorkbookPart.GetPartById((string)hojaActual.Id);
            // The Sheet element is detached from the workbook before its part is deleted. The
            // detached element keeps its attributes, so Nombre and SheetId can still be read
            // further down.
            hojaActual.Remove();
            // The part is looked up by the relationship id before removal, because the id is only
            // reachable through the Sheet element.
            documentoActual.WorkbookPart.DeletePart(WorksheetAQuitar);

            // Remover la entrada de referencias definidas de la hoja
            DefinedNames refencias = documentoActual.WorkbookPart.Workbook.Descendants<DefinedNames>().FirstOrDefault();
            // Workbooks without defined names have no DefinedNames element, so this step is
            // skipped for them.
            if (refencias is not null)
            {
                // Names are gathered first and removed afterwards, because removing a child while
                // iterating its parent would break the enumeration.
                var nombresARemover = new List<DefinedName>();
                foreach (DefinedName nombreDefinido in refencias)
                {
                    // A name matches when its formula text refers to this sheet, bare or quoted
                    // with inner quotes doubled: for Datos, "Datos!$A$1" and "'Datos'!$A$1" match,
                    // "MisDatos!$A$1" does not.
                    if (Regex.IsMatch(nombreDefinido.Text, $"(?<![\\w.'\\]])({Regex.Escape(Nombre)}|'{Regex.Escape(Nombre.Replace("'", "''"))}')!"))
                    {
                        nombresARemover.Add(nombreDefinido);
                    }
                }

                foreach (DefinedName aRemover in nombresARemover)
                {
                    aRemover.Remove();
                }
            }

            // Remover calculos
            CalculationChainPart calculationChainPart = documentoActual.WorkbookPart.CalculationChainPart;
            // The calculation chain part is optional. It exists only when the workbook has
            // formulas that Excel has calculated.
            if (calculationChainPart != null)
            {
                // Entries are matched by the numeric SheetId of the removed Sheet element. ToList
                // fixes the set before removal.
                foreach (CalculationCell cell in calculationChainPart.CalculationChain.Descendants<CalculationCell>().Where(c => (string)c.SheetId == (string)hojaActual.SheetId).ToList())
                {
                    cell.Remove();
                }

                //Check if there are any other CalculationCell entries in the CalculationChain. If not, delete the CalculationChainPart.
                if (calculationChainPart.CalculationChain.Count() == 0)
                {
                    // An empty chain part is deleted instead of being left with no entries.
                    documentoActual.WorkbookPart.DeletePart(calculationChainPart);
                }
            }

            // The workbook is saved before this object is taken out of the parent's list, so the
            // parent never holds a sheet that is still present in the saved workbook.
            documentoActual.WorkbookPart.Workbook.Save();
            // Quitar la Hoja de Excel de sí mismo
            documentoAncestral.Hojas.Remove(this);
        }

        #region Escritura
        #region EscribirColumna
        /// <summary>
        /// Escribe en la columna de esta hoja de Excel
        /// </summary>
        /// <param name="contenido"></param>
        /// <param name="referenciaDeLaCeldaDeInicio">Referencia a la celda desde donde empezar a escribir</param>
        public void EscribirColumna(List<string> contenido, string referenciaDeLaCeldaDeInicio)
        {
            // "C4" becomes [3, 4]: column index first, then row.
            int[] celda = ObtenerIndicesDeColumnaYFilaAPartirDeUnaReferenciaACelda(referenciaDeLaCeldaDeInicio);
            EscribirColumna(contenido, celda[0], celda[1]);
        }
        /// <summary>
        /// Escribe en la columna de esta hoja de Excel
        /// </summary>
        /// <param name="contenido"></param>
        /// <param name="indiceDeColumnaDeInicio">Columna en la cual escribir</param>
        /// <param name="indiceDeFilaDeInicio">Fila desde la cual empezar a escribir (inclusivo)</param>
        public void EscribirColumna(List<string> contenido, int indiceDeColumnaDeInicio = (int)1, int indiceDeFilaDeInicio = (int)1)
        {
            // Writes down one column, one cell per item, starting at the given row. An empty list
            // writes nothing.
            int indiceColumna = indiceDeColumnaDeInicio;
            int indiceFila = indiceDeFilaDeInicio;
            foreach (string celda in contenido)
            {
                EscribirCelda(celda, indiceColumna, indiceFila);
                indiceFila += 1;
            }
        }
        /// <summary>
        /// Escribe en la columna de esta hoja de Excel
        /// </summary>
        /// <param name="contenido"></param>
        /// <param name="referenciaDeLaCeldaDeInicio">Referencia a la celda desde donde empezar a escribir</param>
        public void EscribirColumna(List<double> contenido, string referenciaDeLaCeldaDeInicio)
        {
            int[] celda = ObtenerIndicesDeColumnaYFilaAPartirDeUnaReferenciaACelda(referenciaDeLaCeldaDeInicio);
            EscribirColumna(contenido, celda[0], celda[1]);
        }
        /// <summary>
        /// Escribe en la columna de esta hoja de Excel
        /// </summary>
        /// <param name="contenido"></param>
        /// <param name="indiceDeColumnaDeInicio">Columna en la cual escribir</param>
        /// <param name="indiceDeFilaDeInicio">Fila desde la cual empezar a escribir (inclusivo)</param>
        public void EscribirColumna(List<double> contenido, int indiceDeColumnaDeInicio = (int)1, int indiceDeFilaDeInicio = (int)1)
        {
            // Same layout as the string version. Each value goes through the Number branch of
            // EscribirCelda.
            int indiceColumna = indiceDeColumnaDeInicio;
            int indiceFila = indiceDeFilaDeInicio;
            foreach (double celda in contenido)
            {
                EscribirCelda(celda, indiceColumna, indiceFila);
                indiceFila += 1;
            }
        }
        /// <summary>
        /// Escribe en la columna de esta hoja de Excel
        /// </summary>
        /// <param name="contenido"></param>
        /// <param name="referenciaDeLaCeldaDeInicio">Referencia a la celda desde donde empezar a escribir</param>
        public void EscribirColumna(List<int> contenido, string referenciaDeLaCeldaDeInicio)
        {
            int[] celda = ObtenerIndicesDeColumnaYFilaAPartirDeUnaReferenciaACelda(referenciaDeLaCeldaDeInicio);
            EscribirColumna(contenido, celda[0], celda[1]);
        }
        /// <summary>
        /// Escribe en la columna de esta hoja de Excel
        /// </summary>
        /// <param name="contenido"></param>
        /// <param name="indiceDeColumnaDeInicio">Columna en la cual escribir</param>
        /// <param name="indiceDeFilaDeInicio">Fila desde la cual empezar a escribir (inclusivo)</param>
        public void EscribirColumna(List<int> contenido, int indiceDeColumnaDeInicio = (int)1, int indiceDeFilaDeInicio = (int)1)
        {
            int indiceColumna = indiceDeColumnaDeInicio;
            int indiceFila = indiceDeFilaDeInicio;
            foreach (int celda in contenido)
            {
                // Widened to double so the value takes the object overload as a number.
                double celdaComoDoble = celda;
                EscribirCelda(celdaComoDoble, indiceColumna, indiceFila);
                indiceFila += 1;
            }
        }
        #endregion
        #region EscribirCelda
        /// <summary>
        /// Escribe en una celda particular de esta hoja de Excel
        /// </summary>
        /// <param name="referenciaDeLaCelda">Referencia a la celda a escribir (como en "B3")</param>
        /// <param name="contenido">Contenido a escribir en la celda</param>
        public void EscribirCelda(string referenciaDeLaCelda, object contenido)
        {
            // An existing cell has its old shared-string use released before it is overwritten. A
            // missing cell is created in row and column order.
            Cell celdaAManipular = ObtenerCeldaPorReferencia(referenciaDeLaCelda);
            if (celdaAManipular is not null)
            {
                // Clears the value and reports any shared-string index it held to the parent
                // document.
                QuitarFormatoCompartido(celdaAManipular);
            }
            else
            {
                celdaAManipular = CrearCelda(referenciaDeLaCelda);
            }

            //Por si la celda ya existia y su tipo de dato es un shared string
            SharedStringTablePart sharedStringTablePart = documentoActual.WorkbookPart.GetPartsOfType<SharedStringTablePart>().Count() > 0
                ? documentoActual.WorkbookPart.GetPartsOfType<SharedStringTablePart>().First()
                : documentoActual.WorkbookPart.AddNewPart<SharedStringTablePart>();

            // Strings are stored once in the shared string table. The cell keeps only the index of
            // that string.
            if (contenido is string)
            {
                var contenidoStr = contenido as string;
                int index = InsertarSharedStringItem(contenidoStr, sharedStringTablePart);
                celdaAManipular.CellValue = new CellValue(index.ToString());
                celdaAManipular.DataType = new EnumValue<CellValues>(CellValues.SharedString);
            }
            else if (contenido is DateTime)
            {
                DateTime fechaASetear = (DateTime)contenido;
                // The DateTime overload of CellValue writes the date in its own text form, and the
                // cell is typed as Date.
                celdaAManipular.CellValue = new CellValue(fechaASetear);
                celdaAManipular.DataType = new EnumValue<CellValues>(CellValues.Date);
            }
            else if (contenido is double or int or long or float or decimal)
            {
                // These numeric types end up typed as Number, written with the invariant '.' that the
                // format takes whatever the culture. Any other numeric type falls through to the last branch.
                celdaAManipular.CellValue = new CellValue(Convert.ToString(contenido, CultureInfo.InvariantCulture));
                celdaAManipular.DataType = new EnumValue<CellValues>(CellValues.Number);
            }
            else if (contenido is bool)
            {
                // The format stores a boolean as 1 or 0, which is what LeerCelda reads as "true" or "false".
                celdaAManipular.CellValue = new CellValue((bool)contenido ? "1" : "0");
                celdaAManipular.DataType = new EnumValue<CellValues>(CellValues.Boolean);
            }
            else
            {
                // Any other type is stored as its text and typed as Error. A null content throws
                // here, because ToString is called directly.
                celdaAManipular.CellValue = new CellValue(contenido.ToString());
                celdaAManipular.DataType = new EnumValue<CellValues>(CellValues.Error);
            }

            //Guardar cambios en la hoja de Excel
            workSheetPartActual.Worksheet.Save();
        }

        /// <summary>
        /// Escribe en una celda particular de esta hoja de Excel
        /// </summary>
        /// <param name="contenido">Contenido a escribir en la celda</param>
        /// <param name="indiceDeColumnaDeInicio"></param>
        /// <param name="indiceDeFilaDeInicio"></param>
        public void EscribirCelda(object contenido, int indiceDeColumnaDeInicio = (int)1, int indiceDeFilaDeInicio = (int)1)
        {
            // Turns indices into an A1 reference. Column 28, row 3 gives "AB3".
            string referenciaACelda = ObtenerNombreDeColumna(indiceDeColumnaDeInicio) + indiceDeFilaDeInicio.ToString();
            Cell celdaAManipular = ObtenerCeldaPorReferencia(referenciaACelda);
            if (celdaAManipular is not null)
            {
                QuitarFormatoCompartido(celdaAManipular);
            }
            else
            {
                celdaAManipular = CrearCelda(referenciaACelda);
            }

            //Por si la celda ya existia y su tipo de dato es un shared string
            SharedStringTablePart sharedStringTablePart = documentoActual.WorkbookPart.GetPartsOfType<SharedStringTablePart>().Count() > 0
                ? documentoActual.WorkbookPart.GetPartsOfType<SharedStringTablePart>().First()
                : documentoActual.WorkbookPart.AddNewPart<SharedStringTablePart>();

            if (contenido is string)
            {
                var contenidoStr = contenido as string;
                int index = InsertarSharedStringItem(contenidoStr, sharedStringTablePart);
                celdaAManipular.CellValue = new CellValue(index.ToString());
                celdaAManipular.DataType = new EnumValue<CellValues>(CellValues.SharedString);
            }
            else if (contenido is DateTime)
            {
                DateTime fechaASetear = (DateTime)contenido;
                celdaAManipular.CellValue = new CellValue(fechaASetear);
                celdaAManipular.DataType = new EnumValue<CellValues>(CellValues.Date);
            }
            else if (contenido is double or int or long or float or decimal)
            {
                celdaAManipular.CellValue = new CellValue(Convert.ToString(contenido, CultureInfo.InvariantCulture));
                celdaAManipular.DataType = new EnumValue<CellValues>(CellValues.Number);
            }
            else if (contenido is bool)
            {
                celdaAManipular.CellValue = new CellValue((bool)contenido ? "1" : "0");
                celdaAManipular.DataType = new EnumValue<CellValues>(CellValues.Boolean);
            }
            else
            {
                // Unlike the string-reference overload, a null content gets a null value here
                // instead of throwing.
                celdaAManipular.CellValue = new CellValue(contenido?.ToString());
                celdaAManipular.DataType = new EnumValue<CellValues>(CellValues.Error);
            }

            //Guarda los cambios en la hoja de Excel
            workSheetPartActual.Worksheet.Save();
        }
        #endregion
        #region EscribirFila
        /// <summary>
        /// Escribe en la fila de esta hoja de Excel
        /// </summary>
        /// <param name="celdas"></param>
        /// <param name="indiceDeColumnaDeInicio">Columna desde la cual empezar a escribir (inclusivo)</param>
        /// <param name="indiceDeFilaDeInicio">Fila en la cual escribir</param>
        public void EscribirFila(List<object> celdas, int indiceDeColumnaDeInicio = (int)1, int indiceDeFilaDeInicio = (int)1)
        {
            // Writes across one row, starting at the given column. Each item takes the type
            // handling of EscribirCelda.
            int indiceColumna = indiceDeColumnaDeInicio;
            int indiceFila = indiceDeFilaDeInicio;
            foreach (object celda in celdas)
            {
                EscribirCelda(celda, indiceColumna, indiceFila);
                indiceColumna += 1;
            }
        }
        /// <summary>
        /// Escribe en la fila de esta hoja de Excel
        /// </summary>
        /// <param name="celdas"></param>
        /// <param name="referenciaDeLaCeldaDeInicio">Referencia a la celda desde donde empezar a escribir</param>
        public void EscribirFila(List<object> celdas, string referenciaDeLaCeldaDeInicio)
        {
            // The start reference gives both the first column and the fixed row.
            int[] celda = ObtenerIndicesDeColumnaYFilaAPartirDeUnaReferenciaACelda(referenciaDeLaCeldaDeInicio);
            int indiceColumna = celda[0];
            int indiceFila = celda[1];
            foreach (object cualquierCelda in celdas)
            {
                EscribirCelda(cualquierCelda, indiceColumna, indiceFila);
                indiceColumna += 1;
            }
        }
        #endregion
        #region EscribirRango
        /// <summary>
        /// Escribe en la esta hoja de Excel
        /// </summary>
        /// <param name="filas">En forma de una lista de filas siendo cada una de estas una lista de celdas</param>
        /// <param name="indiceDeColumnaDeInicio">Columna desde la cual empezar a escribir (inclusivo)</param>
        /// <param name="indiceDeFilaDeInicio">Fila desde la cual empezar a escribir (inclusivo)</param>
        public void EscribirRango(List<List<object>> filas, int indiceDeColumnaDeInicio = (int)1, int indiceDeFilaDeInicio = (int)1)
        {
            // Each inner list is one row. Rows may have different lengths, and each one starts at
            // the same column.
            foreach (List<object> fila in filas)
            {
                EscribirFila(fila, indiceDeColumnaDeInicio, indiceDeFilaDeInicio);
                // The start row is advanced here. It is a copy of the argument, so the caller's
                // value does not change.
                indiceDeFilaDeInicio += 1;
            }
        }
        #endregion
        #endregion
        #region Lectura
        /// <summary>
        /// Devuelve el contenido de la celda indicada por su columna y su fila
        /// </summary>
        /// <param name="numeroDeColumna">Número de la columna de la celda</param>
        /// <param name="numeroDeFila">Número de la fila de la celda</param>
        /// <returns>El contenido como <see langword="string"/>, independientemente del tipo de dato detectado en la revisión. Si la celda no tiene datos se devuelve un <see langword="string"/> vacío</returns>
        public string LeerCelda(int numeroDeColumna, int numeroDeFila)
        {
            // Column 2, row 3 reads "B3".
            string celda = ObtenerNombreDeColumna(numeroDeColumna) + numeroDeFila.ToString();
            return LeerCelda(celda);
        }
        /// <summary>
        /// Devuelve el contenido de la celda cuya referencia se indica en <paramref name="referenciaDeLaCelda"/>
        /// </summary>
        /// <param name="referenciaDeLaCelda">Referencia a la celda que se quiere leer (como en "B3")</param>
        /// <returns>El contenido como <see langword="string"/>, independientemente del tipo de dato detectado en la revisión. Si la celda no tiene datos se devuelve un <see langword="string"/> vacío</returns>
        public string LeerCelda(string referenciaDeLaCelda)
        {
            // A cell that does not exist reads as an empty string, not null.
            string leido = string.Empty;
            Cell celdaALeer = ObtenerCeldaPorReferencia(referenciaDeLaCelda);
            if (celdaALeer is not null)
            {
                // For a shared string this is the index into the table, not the text itself. A cell
                // with a formula reads as its cached value.
                leido = celdaALeer.CellFormula is null ? celdaALeer.InnerText : celdaALeer.CellValue?.Text;
                if (celdaALeer.DataType is not null)
                {
                    switch (celdaALeer.DataType.Value)
                    {
                        case CellValues v when v == CellValues.SharedString:
                            // Without a shared string table, the raw index text is returned.
                            SharedStringTablePart sharedStringTablePart = documentoActual.WorkbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
                            if (sharedStringTablePart is not null)
                            {
                                // The stored number is the position of the item among the table's
                                // children. "2" gives the text of the third item.
                                leido = sharedStringTablePart.SharedStringTable.ElementAt(int.Parse(leido)).InnerText;
                            }
                            break;
                        case CellValues v when v == CellValues.Date:
                            break;
                        case CellValues v when v == CellValues.Number:
                            break;
                        case CellValues v when v == CellValues.Boolean:
                            // The stored 1 (or the text "TRUE") becomes "true". Any other stored
                            // text gives "false".
                            leido = leido == "1" || leido == "TRUE" ? "true" : "false";
                            break;
                        case CellValues v when v == CellValues.Error:
                            break;
                        case CellValues v when v == CellValues.InlineString:
                            break;
                        case CellValues v when v == CellValues.String:
                            break;
                    }
                }
                else if (celdaALeer.StyleIndex is not null)
                {
                    // An untyped cell with a style is looked up in CellFormats by its StyleIndex
                    // position, to read its number format id.
                    uint formatParaNumeros = ((CellFormat)documentoActual.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.ChildElements[(int)celdaALeer.StyleIndex.Value]).NumberFormatId;
                    // Built-in number formats 14 to 22 are date and time formats. The value is an
                    // OLE Automation date, so 45000 becomes a day in 2023, written as dd/MM/yyyy.
                    if (formatParaNumeros >= 14 && formatParaNumeros <= 22) leido = DateTime.FromOADate(double.Parse(leido, CultureInfo.InvariantCulture)).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                }
            }

            return leido;
        }
        /// <summary>
        /// Devuelve el total de filas de la columna indicada<example>Se puede indicar "B" como columna, "AA"</example>
        /// </summary>
        /// <param name="referenciaDeColumna">Referencia a la columna que se quiere leer (por ejemplo: "B" o "AA")</param>
        /// <returns>Las celdas como registros de texto, independientemente del tipo de dato detectado en la revisión</returns>
        public List<string> LeerColumna(string referenciaDeColumna)
        {
            // Only letters are accepted, in either case. "aa" gives the same index as "AA".
            if (!Regex.IsMatch(referenciaDeColumna, @"^[A-Za-z]+$"))
            {
                throw new Exception("Se recibio una referencia invalida de columna: " + referenciaDeColumna + ". . . Se requiere una referencia de columna que solo contenga letras");
            }

            // "F" becomes 6, and "AA" becomes 27.
            int primerIndiceDeColumna = ConvertirNombreDeColumnaAIndice(referenciaDeColumna);
            return LeerColumna(primerIndiceDeColumna);
        }
        /// <summary>
        /// Devuelve el total de filas de la columna indicada <example>Se puede indicar 6 para "F"</example>
        /// </summary>
        /// <param name="numeroDeColumna">Referencia a la columna que se quiere leer (por ejemplo: 6)</param>
        /// <returns>Las celdas como registros de texto, independientemente del tipo de dato detectado en la revisión</returns>
        public List<string> LeerColumna(int numeroDeColumna)
        {
            var leido = new List<string>();
            // The bounds come from the worksheet's dimension element, or from its cells when it has
            // none, as [first column letters, first row, last column letters, last row].
            string[] celdas = ObtenerPrimeraYUltimaCeldaDeUnaReferenciaDeHoja((string)workSheetPartActual.Worksheet.SheetDimension?.Reference ?? ObtenerReferenciaDeLasCeldasPresentes());
            // Min and Max make the check work even if the dimension names its corners in reverse
            // order.
            if(numeroDeColumna < Math.Min(ConvertirNombreDeColumnaAIndice(celdas[0]), ConvertirNombreDeColumnaAIndice(celdas[2]))|| numeroDeColumna > Math.Max(ConvertirNombreDeColumnaAIndice(celdas[0]), ConvertirNombreDeColumnaAIndice(celdas[2])))
            {
                throw new Exception("No existe la columna indicada en esta hoja de Excel: " + Nombre);
            }

            // Every row in the dimension is read, so empty cells appear as empty strings and the
            // list length equals the row span.
            int primeraFilaNumerica = int.Parse(celdas[1]);
            int ultimaFilaAPartirDeReferencia = int.Parse(celdas[3]);
            for (int fila = primeraFilaNumerica; fila <= ultimaFilaAPartirDeReferencia; fila++)
            {
                leido.Add(LeerCelda(numeroDeColumna, fila));
            }

            return leido;
        }
        /// <summary>
        /// Guarda en <paramref name="filaLeída"/> el total de columnas de la fila indicada por <paramref name="numeroDeFila"/>
        /// </summary>
        /// <param name="numeroDeFila">Referencia a la fila que se quiere leer</param>
        /// <param name="filaLeída">Se almacenan como registros de texto de tamaño variable, independientemente del tipo de dato detectado en la revisión</param>
        /// <returns>.T. si pudo Leer la fila, .F. en caso contrario</returns>
        public bool LeerFila(int numeroDeFila, out List<string> filaLeída)
        {
            // The dimension (or, without one, the cells present) decides how far the sheet
            // extends. Rows below its last row report false.
            string[] primeraYultimaCeldaDeReferenciaDeHoja = ObtenerPrimeraYUltimaCeldaDeUnaReferenciaDeHoja((string)workSheetPartActual.Worksheet.SheetDimension?.Reference ?? ObtenerReferenciaDeLasCeldasPresentes());
            // Only the upper bound is checked. A row above the first dimension row is still read,
            // cell by cell.
            if(numeroDeFila > int.Parse(primeraYultimaCeldaDeReferenciaDeHoja[3]))
            {
                filaLeída = null;
                return false;
            }
            else
            {
                filaLeída = new List<string>();
                // The row is read across the full column span of the dimension, so every returned
                // row has the same length.
                int primeraColumnaNumerica = ConvertirNombreDeColumnaAIndice(primeraYultimaCeldaDeReferenciaDeHoja[0]);
                int ultimaColumnaNumerica = ConvertirNombreDeColumnaAIndice(primeraYultimaCeldaDeReferenciaDeHoja[2]);
                for (int columna = primeraColumnaNumerica; columna <= ultimaColumnaNumerica; columna++)
                {
                    filaLeída.Add(LeerCelda(columna, numeroDeFila));
                }
                return true;
            }            
        }
        /// <summary>
        /// Devuelve en forma de una lista de filas (siendo cada una una lista de celdas) el contenido de la hoja de Excel como tal en el rango indicado, o entero sin argumentos.
        /// </summary>
        /// <param name="referenciaDelRango">Referencia a las celdas que se quiere leer en la hoja (por ejemplo: "B2:D5")</param>
        /// <returns>Un <see langword="List"> de Filas constituidas por un <see langword="List"> de celdas</see>, independientemente del tipo de dato detectado en la revisión. Si una celda no tiene datos se colocará un texto nulo en su lugar</see></returns>
        public List<List<string>> LeerRango(string referenciaDelRango = null)
        {
            // The range must be two cell references joined by ":" and the row must not start with
            // 0. "A1:B5" passes, but "A0:B5" and "A1" do not.
            if (referenciaDelRango != null && !Regex.IsMatch(referenciaDelRango, @"^[A-Za-z]+[1-9][0-9]*:[A-Za-z]+[1-9][0-9]*$"))
            {
                throw new Exception("Se recibio una referencia invalida de rango de celda: "+ referenciaDelRango + ". . . Se requiere una referencia de celda con forma [columna][fila]:[columna][fila] (ej: A1:B5)");
            }

            // A worksheet without a dimension element returns null instead of an empty list.
            string referenciaDelRangoDeHoja = (string)workSheetPartActual.Worksheet.SheetDimension?.Reference;
            if (referenciaDelRangoDeHoja == null)
            {
                return null;
            }
            // The sheet's own extent. For "B2:D5" this is [2, 2, 4, 5].
            int[] celdas = ObtenerIndicesDeUnRangoDeCeldas(referenciaDelRangoDeHoja);
            int primerIndiceDeColumna = celdas[0];
            int primerIndiceDeFila = celdas[1];
            int ultimoIndiceDeColumna = celdas[2];
            int ultimoIndiceDeFila = celdas[3];
            if (referenciaDelRango != null)
            {
                int[] celdasDelRango = ObtenerIndicesDeUnRangoDeCeldas(referenciaDelRango);
                int columnaInicioDeReferenciaDeCelda = celdasDelRango[0];
                int filaInicioReferenciaDeCelda = celdasDelRango[1];
                int columnaFinDeReferenciaDeCelda = celdasDelRango[2];
                int filaFinReferenciaDeCelda = celdasDelRango[3];
                // Both corners of the requested range must lie inside the sheet's extent. Any
                // corner outside it throws.
                if (columnaInicioDeReferenciaDeCelda < Math.Min(primerIndiceDeColumna, ultimoIndiceDeColumna) || columnaInicioDeReferenciaDeCelda > Math.Max(primerIndiceDeColumna, ultimoIndiceDeColumna) ||
                    columnaFinDeReferenciaDeCelda < Math.Min(primerIndiceDeColumna, ultimoIndiceDeColumna) || columnaFinDeReferenciaDeCelda > Math.Max(primerIndiceDeColumna, ultimoIndiceDeColumna) ||
                    filaInicioReferenciaDeCelda < Math.Min(primerIndiceDeFila, ultimoIndiceDeFila) || filaInicioReferenciaDeCelda > Math.Max(primerIndiceDeFila, ultimoIndiceDeFila) ||
                    filaFinReferenciaDeCelda < Math.Min(primerIndiceDeFila, ultimoIndiceDeFila) || filaFinReferenciaDeCelda > Math.Max(primerIndiceDeFila, ultimoIndiceDeFila))
                {
                    throw new Exception("No existe el rango indicado en esta hoja de Excel: " + Nombre);
                }
                // A reversed range such as "D5:B2" passes the check but gives an empty list,
                // because the loops count upward.
                return LeerRango(columnaInicioDeReferenciaDeCelda, filaInicioReferenciaDeCelda, columnaFinDeReferenciaDeCelda, filaFinReferenciaDeCelda);
            }
            return LeerRango(primerIndiceDeColumna, primerIndiceDeFila, ultimoIndiceDeColumna, ultimoIndiceDeFila);
        }
        /// <summary>
        /// Devuelve en forma de una lista de filas (siendo cada una una lista de celdas), con los parámetros indicados el contenido del rango en la hoja de Excel como tal
        /// </summary>
        /// <param name="primerIndiceDeColumna">Número con la posición inicial de las columnas del rango que se pretende leer. Por ejemplo, si el rango de celdas que se pretende leer es "B:E", el argumento de "primerIndiceDeColumna" será el número "2", si quisiéramos leer el rango "D:H", el argumento de "primerIndiceDeColumna" sería "4"</param>
        /// <param name="primerIndiceDeFila">Número con la posición inicial de las filas del rango que se pretende leer. Por ejemplo, si el rango de celdas que se pretende leer es "9:C45", el argumento de "primerIndiceDeFila" será el número "9", si quisiéramos leer el rango "6:12", el argumento de "primerIndiceDeFila" sería "6"</param>
        /// <param name="ultimoIndiceDeColumna">Número con la posición final de las columnas del rango que se pretende leer. Por ejemplo, si el rango de celdas que se pretende leer es "B:E", el argumento de "primerIndiceDeColumna" será el número "5", si quisiéramos leer el rango "D:H", el argumento de "primerIndiceDeColumna" sería "8"</param>
        /// <param name="ultimoIndiceDeFila">Número con la posición final de las filas del rango que se pretende leer. Por ejemplo, si el rango de celdas que se pretende leer es "9:C45", el argumento de "primerIndiceDeFila" será el número "45", si quisiéramos leer el rango "6:12", el argumento de "primerIndiceDeFila" sería "12"</param>
        /// <returns>Un <see langword="List"> de Filas constituidas por un <see langword="List"> de <see langword="string"/>correspondiente a las celdas, independientemente del tipo de dato detectado en la revisión. Si una celda no tiene datos se colocará un texto nulo en su lugar</returns>
        public List<List<string>> LeerRango(int primerIndiceDeColumna, int primerIndiceDeFila, int ultimoIndiceDeColumna, int ultimoIndiceDeFila)
        {
            // Rows are the outer list and columns the inner list. Every cell in the rectangle is
            // read, including empty ones.
            var leido = new List<List<string>>();
            for (int indiceDeFilaActual = primerIndiceDeFila; indiceDeFilaActual <= ultimoIndiceDeFila; indiceDeFilaActual++)
            {
                var filaActual = new List<string>();
                for (int indiceDeColumnaActual = primerIndiceDeColumna; indiceDeColumnaActual <= ultimoIndiceDeColumna; indiceDeColumnaActual++)
                {
                    filaActual.Add(LeerCelda(indiceDeColumnaActual, indiceDeFilaActual));
                }
                leido.Add(filaActual);
            }
            return leido;
        }
        #endregion

        #region Privados
        /// <summary>
        /// Empties the value of a cell about to be rewritten. If it held a shared string, the index
        /// is passed to the parent document after the save.
        /// </summary>
        private void QuitarFormatoCompartido(Cell cualquierCelda)
        {
            int indiceCompartido = -1;
            bool fueEliminada = false;
            // TryParse keeps a cell with a non-numeric value from throwing. Such a cell is cleared
            // without notifying the parent.
            if (cualquierCelda.DataType is not null && cualquierCelda.DataType.Value == CellValues.SharedString && int.TryParse(cualquierCelda.CellValue.Text, out indiceCompartido))
            {
                fueEliminada = true;
            }
            // The DataType is left as it is. The caller sets the new type after this.
            cualquierCelda.CellValue = new CellValue("");
            workSheetPartActual.Worksheet.Save();
            if (fueEliminada)
            {
                documentoAncestral.EliminarTextoDelDocumento(indiceCompartido);
            }
        }
        /// <summary>
        /// Removes the cell from the sheet. When the cell is a shared string, it tells the parent
        /// which index lost a user.
        /// </summary>
        private void EliminarCeldaConFormulaCompartida(Cell cualquierCelda)
        {
            int indiceCompartido = -1;
            bool fueEliminada = false;
            if (cualquierCelda.DataType is not null && cualquierCelda.DataType.Value == CellValues.SharedString)
            {
                fueEliminada = true;
                // Parse throws if a shared-string cell holds non-numeric text.
                indiceCompartido = int.Parse(cualquierCelda.CellValue.Text);
            }
            cualquierCelda.Remove();
            workSheetPartActual.Worksheet.Save();
            if (fueEliminada)
            {
                documentoAncestral.EliminarTextoDelDocumento(indiceCompartido);
            }
        }
        /// <summary>
        /// Intenta recuperar la celda con referencia <paramref name="referenciaDeLaCelda"/> y si no la hay la crea.
        /// </summary>
        /// <param name="referenciaDeLaCelda"></param>
        /// <returns></returns>
        private Cell CrearCelda(string referenciaDeLaCelda)
        {
            // Returns the existing cell for the reference, or creates it, keeping rows and cells
            // in the order that spreadsheet files expect.
            Cell retorno;
            string incluido = referenciaDeLaCelda.ToUpper();
            var hojaActual = workSheetPartActual.Worksheet;
            var sheetData = hojaActual.GetFirstChild<SheetData>();
            int numeroFila;

            // Only the row number is taken from the reference. "C7" gives row 7.
            numeroFila = ObtenerIndicesDeColumnaYFilaAPartirDeUnaReferenciaACelda(incluido)[1];

            Row fila;
            if (sheetData.Elements<Row>().Where(cualquierFila => (int)cualquierFila.RowIndex.Value == numeroFila).Count() != 0)
            {
                fila = sheetData.Elements<Row>().Where(cualqueirFila => (int)cualqueirFila.RowIndex.Value == numeroFila).First();
            }
            else
            {
                // The new row goes before the first row with a higher index. When there is none,
                // InsertBefore with null appends it at the end.
                Row filaAnteriorACual = sheetData.Elements<Row>().Where(cualquierFila => (int)cualquierFila.RowIndex.Value > numeroFila).OrderBy(cualquierFila => cualquierFila.RowIndex).FirstOrDefault();
                fila = new Row() { RowIndex = (uint)numeroFila };
                sheetData.InsertBefore(fila, filaAnteriorACual);
            }

            // An existing cell is matched by its exact reference text, uppercased as the lookup by
            // reference does.
            if (fila.Elements<Cell>().Where(cualquierCelda => ((string)cualquierCelda.CellReference == incluido)).Count() > 0)
            {
                return fila.Elements<Cell>().Where(cualquierCelda => (cualquierCelda.CellReference.Value == incluido)).First();
            }
            else
            {
                Cell previa = null;
                foreach (Cell celdaActual in fila.Elements<Cell>())
                {
                    // In one row a longer reference is a later column, and references of the same
                    // length compare case-insensitively. "C5" goes before "D5" and "AA5". When no
                    // cell sorts after it, the new cell is appended, because previa stays null.
                    if (celdaActual.CellReference.Value.Length > incluido.Length || celdaActual.CellReference.Value.Length == incluido.Length && string.Compare(celdaActual.CellReference.Value, incluido, true) > 0)
                    {
                        previa = celdaActual;
                        break;
                    }
                }
                retorno = new Cell { CellReference = incluido };
                fila.InsertBefore(retorno, previa);
                // Saved right away so a later lookup by reference finds the new cell.
                hojaActual.Save();
                return retorno;
            }
        }

        /// <summary>
        /// Returns the index of the text in the shared string table, appending it when it is
        /// missing. Equal texts share one index.
        /// </summary>
        private static int InsertarSharedStringItem(string valorBuscado, SharedStringTablePart sharedStringTablePart)
        {
            // Si no hay Shared String Table, la creamos.
            if (sharedStringTablePart.SharedStringTable == null)
            {
                // A new part has no table yet, so one is created before the first item is added.
                sharedStringTablePart.SharedStringTable = new SharedStringTable();
            }

            int index = 0;
            foreach (SharedStringItem item in sharedStringTablePart.SharedStringTable.Elements<SharedStringItem>())
            {
                if (item.InnerText == valorBuscado)// El valor a escribir ya está en la Shared String Table, lo devolvemos
                {
                    // The position among the items is the index that the cell stores.
                    return index;
                }

                index++;
            }

            // El texto a escribir no estaba, por lo que lo agregamos
            sharedStringTablePart.SharedStringTable.AppendChild(new SharedStringItem(new Text(valorBuscado)));
            // After the loop, index equals the number of existing items. With 3 items the new one
            // is stored at index 3.
            sharedStringTablePart.SharedStringTable.Save();

            // Devolvemos el índice del último valor escrito
            return index;
        }

        private Cell ObtenerCeldaPorReferencia(string referenciaACelda)
        {
            // The reference is uppercased before the lookup, so "b3" finds "B3". Every cell on the
            // sheet is scanned, so each lookup takes longer as the sheet grows.
            return workSheetPartActual.Worksheet.Descendants<Cell>().Where(c => c.CellReference.Equals(referenciaACelda.ToUpper())).FirstOrDefault();
        }

        /// <summary>
        /// For a worksheet without a dimension element, the extent of its cells as "B2:D5". An empty
        /// sheet gives "A1", as Excel writes for one.
        /// </summary>
        private string ObtenerReferenciaDeLasCeldasPresentes()
        {
            int[][] indices = workSheetPartActual.Worksheet.Descendants<Cell>().Select(celda => ObtenerIndicesDeColumnaYFilaAPartirDeUnaReferenciaACelda(celda.CellReference.Value)).DefaultIfEmpty(new[] { 1, 1 }).ToArray();
            return ObtenerNombreDeColumna(indices.Min(indice => indice[0])) + indices.Min(indice => indice[1]) + ":" + ObtenerNombreDeColumna(indices.Max(indice => indice[0])) + indices.Max(indice => indice[1]);
        }

        private static string[] ObtenerPrimeraYUltimaCeldaDeUnaReferenciaDeHoja(string referenciaDelRangoDeHoja)
        {
            string[] retorno = new string[4];
            // A single-cell dimension such as "A1" has no ":". Taking the last element then makes
            // the first and last cell the same.
            string[] promedio = referenciaDelRangoDeHoja.Split(':');
            string[] primeraCelda = ObtenerReferenciaDeColumnaYFilaDeUnaReferenciaCompletaACelda(promedio[0]);
            string[] ultimaCelda = ObtenerReferenciaDeColumnaYFilaDeUnaReferenciaCompletaACelda(promedio[promedio.Length - 1]);
            retorno[0] = primeraCelda[0];
            retorno[1] = primeraCelda[1];
            retorno[2] = ultimaCelda[0];
            retorno[3] = ultimaCelda[1];
            return retorno;
        }

        /// <summary>
        /// Same splitting as above, but gives numbers. "B2:D5" becomes [2, 2, 4, 5].
        /// </summary>
        private int[] ObtenerIndicesDeUnRangoDeCeldas(string referenciaDelRangoDeHoja)
        {
            int[] retorno = new int[4];
            string[] rangoSeparado = referenciaDelRangoDeHoja.Split(':');
            int[] primeraCelda = ObtenerIndicesDeColumnaYFilaAPartirDeUnaReferenciaACelda(rangoSeparado[0]);
            int[] ultimaCelda = ObtenerIndicesDeColumnaYFilaAPartirDeUnaReferenciaACelda(rangoSeparado[rangoSeparado.Length - 1]);
            retorno[0] = primeraCelda[0];
            retorno[1] = primeraCelda[1];
            retorno[2] = ultimaCelda[0];
            retorno[3] = ultimaCelda[1];
            return retorno;
        }

        /// <summary>
        /// Each character is sorted as a digit or a non-digit. "AB12" gives letters "AB" and digits
        /// "12", so the result is [28, 12]. Parse throws when there are no digits.
        /// </summary>
        private static int[] ObtenerIndicesDeColumnaYFilaAPartirDeUnaReferenciaACelda(string celda)
        {
            int[] retorno = new int[2];
            string letrasEncontradas = string.Empty;
            string numerosEncontrados = string.Empty;
            foreach (char caracterActual in celda)
            {
                if (!int.TryParse(caracterActual.ToString(), out _))
                {
                    letrasEncontradas += caracterActual.ToString();
                }
                else
                {
                    numerosEncontrados += caracterActual.ToString();
                }
            }

            retorno[0] = ConvertirNombreDeColumnaAIndice(letrasEncontradas);
            retorno[1] = int.Parse(numerosEncontrados);
            return retorno;
        }
        /// <summary>
        /// Same split as above, but the letters and digits are kept as text. "AB12" becomes ["AB",
        /// "12"].
        /// </summary>
        private static string[] ObtenerReferenciaDeColumnaYFilaDeUnaReferenciaCompletaACelda(string celda)
        {
            string[] retorno = new string[2];
            string letrasEncontradas = string.Empty;
            string numerosEncontrados = string.Empty;
            foreach (char caracterActual in celda)
            {
                if (!int.TryParse(caracterActual.ToString(), out _))
                {
                    letrasEncontradas += caracterActual.ToString();
                }
                else
                {
                    numerosEncontrados += caracterActual.ToString();
                }
            }

            retorno[0] = letrasEncontradas;
            retorno[1] = numerosEncontrados;
            return retorno;
        }
        /// <summary>
        /// Converts a 1-based index to letters, like a base-26 number with no zero digit. 28: 28 %
        /// 26 = 2 gives "B", then 28 / 26 = 1 gives "A", so the result is "AB". An index of 0 or
        /// less gives an empty string.
        /// </summary>
        public static string ObtenerNombreDeColumna(int indiceDeColumna)
        {
            string nombreColumna = string.Empty;
            while (indiceDeColumna > (int)0)
            {
                int columnaActualNumerica = indiceDeColumna % 26;
                if (columnaActualNumerica != 0)
                {
                    nombreColumna = new string((char)(columnaActualNumerica + 64), 1) + nombreColumna;
                    indiceDeColumna /= 26;
                }
                else
                {
                    // A remainder of 0 means "Z", so one is borrowed from the next place. 52 gives
                    // "Z", then 52 / 26 - 1 = 1 gives "A", so the result is "AZ".
                    nombreColumna = "Z" + nombreColumna;
                    indiceDeColumna = indiceDeColumna / 26 - 1;
                }
            }

            return nombreColumna;
        }
        private static int ConvertirNombreDeColumnaAIndice(string nombreColumna)
        {
            int retorno = 0;
            for (int indiceDeSalida = 0; indiceDeSalida < (int)nombreColumna.Length; indiceDeSalida++)
            {
                // Each letter's ASCII code minus 64 makes 'A' = 1. "AB" gives 1 * 26 + 2 = 28.
                // Lowercase letters are uppercased first, so "ab" gives 28 too.
                retorno = retorno * 26 + Encoding.ASCII.GetBytes(nombreColumna.ToUpperInvariant())[indiceDeSalida] - 64;
            }
            return retorno;
        }
        #endregion
        #endregion
        #endregion

        #region Constructor(es)
        /// <summary>
        /// The parent document, the package, the Sheet element and its part are all passed in.
        /// Eliminar needs them all to remove the sheet from both the package and the parent's list.
        /// </summary>
        public HojaDeExcel(DocumentoExcel documentoExcelAncestro, SpreadsheetDocument spreadsheetDocument, Sheet sheet, WorksheetPart worksheetPart)
        {
            documentoAncestral = documentoExcelAncestro;
            hojaActual = sheet;
            workSheetPartActual = worksheetPart;
            documentoActual = spreadsheetDocument;
        }
        #endregion

        #region Campos
        private readonly Sheet hojaActual;
        private readonly DocumentoExcel documentoAncestral;
        private readonly SpreadsheetDocument documentoActual;
        private readonly WorksheetPart workSheetPartActual;
        #endregion
    }
}
