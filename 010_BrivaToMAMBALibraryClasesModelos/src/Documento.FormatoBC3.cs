/*
 * Saves a document as BC3 text and loads one back from disk. Saving builds the whole text in
 * memory first: general data, then each entity, then a recursive walk of the concept tree from the
 * root chapter. Only after that does it touch the disk: it renumbers the backup copies, moves the
 * current file to ~BCK0~ and writes the new text in code page 1252. Loading copies the file into
 * memory in chunks, reporting progress, decodes it and hands the string to ProcesarCadenaBC3. Both
 * methods check for cancellation between steps and return false on cancellation or on a caught
 * exception.
 */
namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using BrivaTo.MAMBA.Library.Interfaces;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
    using BrivaTo.MAMBA.Utilities.Recursos;
    using NLog;

    public sealed partial class Documento : NotificaciónAVistas, IReglasDeMedición, IRutaDeBancoDePrecios
    {
        /// <summary>
        /// A null certification saves the document itself. A given certification is passed to the
        /// generators and adds its code to the target file name. Returns true only when the text
        /// has been written.
        /// </summary>
        public bool GuardarEnFormatoBC3(Certificación certificación, bool añadirIdentificadorDeCapítulo = true, bool usarArchivosExternos = true, TareaAsíncrona tareaQueLlamaAlMétodo = null, string rutaDeArchivo = null)
        {
            if (!string.IsNullOrEmpty(rutaDeArchivo))
            {
                // Every later path is taken from RutaDeDocumento: the directory, and the file-name
                // tail after the document name.
                this.RutaDeDocumento = rutaDeArchivo;
            }

            var BC3Generado = new StringBuilder();
            var exportados = new HashSet<Concepto>();
            var directorioDelDocumento = Path.GetDirectoryName(this.RutaDeDocumento);
            // The backup list is taken before any text is generated. It keeps names ending in
            // ~BCK, digits, ~ and the configured extension.
            string[] bc3DeCopiasDeSeguridad = Directory.GetFiles(directorioDelDocumento).Where(s => Regex.IsMatch(Path.GetFileName(s), $@"~BCK\d+~.{ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExtensiónDeFichero}$")).ToArray();

            // General data records are written first, so they head the output, followed by
            // entities and then concepts.
            BC3Generado.Append(this.DatosGenerales.GenerarRegistrosBC3(this.DatosGenerales.Versión, certificación));

            foreach (Entidad entidad in this.Entidades)
            {
                if (tareaQueLlamaAlMétodo != null && tareaQueLlamaAlMétodo.SeHaSolicitadoCancelación)
                {
                    break;
                }

                BC3Generado.Append(entidad.GenerarRegistrosBC3(this.DatosGenerales.Versión));
            }

            // Until the backup rotation below, nothing on disk has changed, so a cancellation here
            // leaves every existing file as it was.
            if (tareaQueLlamaAlMétodo != null && tareaQueLlamaAlMétodo.SeHaSolicitadoCancelación)
            {
                return false;
            }

            // The recursive walk appends to the same builder and receives the set of exported
            // concepts, both by reference.
            this.Conceptos.CapítuloRaiz.GenerarRegistrosBC3Recursivamente(this.DatosGenerales.Versión, ref BC3Generado, ref exportados, certificación, añadirIdentificadorDeCapítulo, usarArchivosExternos, tareaQueLlamaAlMétodo);

            for (int i = bc3DeCopiasDeSeguridad.Length - 1; i > -1; i--)
            {
                string rutaDelFicheroAMover = bc3DeCopiasDeSeguridad[i];
                // The lookbehind and lookahead capture only the digits between ~BCK and ~.bc3. For
                // example, Obra~BCK2~.bc3 gives 2.
                int númeroDelFichero = (int.Parse(Regex.Match(bc3DeCopiasDeSeguridad[i], @"(?<=~BCK)\d+(?=~.bc3$)").Value));

                // If the maximum is 3, copy 2 is renamed to copy 3 using the configured number
                // format, and a copy numbered 3 or higher is deleted.
                if (númeroDelFichero < ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMáximoDeCopiasDeSeguridad)
                {
                    File.Move(Path.Combine(directorioDelDocumento, rutaDelFicheroAMover), Path.Combine(directorioDelDocumento, Regex.Replace(rutaDelFicheroAMover, @"(?<=~BCK)\d+(?=~.bc3$)", (++númeroDelFichero).ToString(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.FormatoNúmeroFichero))));
                }
                else
                {
                    // The delete is waited for, so the file is gone before the next lower copy
                    // is renamed onto its name.
                    Task.Run(() => BorrarFichero(directorioDelDocumento, rutaDelFicheroAMover)).Wait();
                }
            }

            // The target name is the document name, plus the separator and certification code when
            // a certification is given. Its tail is the rest of the document's file name after its
            // name (the extension). The current file is renamed to ~BCK0~ only after the older
            // copies have moved up, so BCK0 is always free at this point.
            if (File.Exists(Path.Combine(directorioDelDocumento, $@"{(certificación == null ? this.NombreDeDocumento : $@"{this.NombreDeDocumento}{ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SeparadorDeNombreDeFichero}{certificación.Código}")}{Path.GetFileName(this.RutaDeDocumento).Substring(this.NombreDeDocumento.Length)}"))) // Si el documentoActual ya tiene un archivo y hay que guardarlo, crea una copia de seguridad.
            {
                File.Move(Path.Combine(directorioDelDocumento, $@"{(certificación == null ? this.NombreDeDocumento : $@"{this.NombreDeDocumento}{ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SeparadorDeNombreDeFichero}{certificación.Código}")}{Path.GetFileName(this.RutaDeDocumento).Substring(this.NombreDeDocumento.Length)}"), Path.Combine(directorioDelDocumento, $@"{(certificación == null ? this.NombreDeDocumento : $@"{this.NombreDeDocumento}{ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SeparadorDeNombreDeFichero}{certificación.Código}")}~BCK0~.bc3"));
            }

            // A cancellation here comes after the rotation, so the previous content remains only
            // as the ~BCK0~ copy.
            if (tareaQueLlamaAlMétodo != null && tareaQueLlamaAlMétodo.SeHaSolicitadoCancelación)
            {
                return false;
            }

            try
            {
                // The target name is the same one checked and moved just above, so the new text
                // takes the old file's place.
                File.WriteAllText(Path.Combine(directorioDelDocumento, $@"{(certificación == null ? this.NombreDeDocumento : $@"{this.NombreDeDocumento}{ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SeparadorDeNombreDeFichero}{certificación.Código}")}{Path.GetFileName(this.RutaDeDocumento).Substring(this.NombreDeDocumento.Length)}"), BC3Generado.ToString(), Encoding.GetEncoding(1252));
            }
            catch (Exception ex)
            {
                // The failure is logged with the exception attached and shown on the status bar,
                // and the method reports false.
                Documento.Registro.Error(new LogEventInfo() { Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(GuardarEnFormatoBC3)), Properties = { { Resources.MAMBAlibrary_CualquierClase_Excepcion, ex } } });
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorGuardandoArchivo, 3000);
                return false;
            }

            // Only a plain save marks the document as unmodified. A certification save writes a
            // separately named file and leaves the flag alone.
            if (certificación == null)
            {
                this.SeHaModificado = false;
            }

            return true;
        }

        /// <summary>
        /// The out value is null when the file does not exist. Otherwise it is the new document,
        /// even when reading fails or is cancelled, so callers must check the return value and not
        /// only the out value.
        /// </summary>
        public static bool CargarFormatoBC3(string rutaDeDocumento, out Documento documentoCargado, bool procesarConceptosParamétricos = true, TareaAsíncrona tareaQueLlamaAlMétodo = null, bool esBancoDePrecios = false)
        {
            documentoCargado = null;

            if (File.Exists(rutaDeDocumento))
            {
                string bc3EnFormatoString = string.Empty;

                documentoCargado = new Documento(rutaDeDocumento, false);

                try
                {
                    Encoding encodingDelFichero;
                    // This reader is only used to detect a byte-order mark. Peek forces the
                    // detection, and without a BOM Windows-1252 is kept, the encoding the writer
                    // uses (Encoding.Default, the system's ANSI page on Windows, is UTF-8 on .NET).
                    using (var sr = new StreamReader(rutaDeDocumento, Encoding.GetEncoding(1252), true))
                    {
                        // Peek forces the reader to look for a byte-order mark before
                        // CurrentEncoding is read.
                        sr.Peek();
                        encodingDelFichero = sr.CurrentEncoding;
                    }

                    // For a 20000-byte file, reads of 8192, 8192 and 3616 bytes report progress at
                    // 8192, 16384 and 20000 bytes out of 20000.
                    byte[] buffer = new byte[8192];
                    using (FileStream fs = new FileStream(rutaDeDocumento, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            int cantidadDeBytesLeidos;
                            long cantidadDeBytesTotales = fs.Length;
                            int cantidadDeBytesCopiados = 0;

                            while ((cantidadDeBytesLeidos = fs.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                // Cancellation is checked once per chunk, before the chunk is
                                // counted or stored.
                                if (tareaQueLlamaAlMétodo != null && tareaQueLlamaAlMétodo.SeHaSolicitadoCancelación)
                                {
                                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                                    return false;
                                }

                                cantidadDeBytesCopiados += cantidadDeBytesLeidos;
                                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ActualizarProgreso(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Documento_CargandoArchivo, rutaDeDocumento), cantidadDeBytesCopiados, cantidadDeBytesTotales, true);
                                ms.Write(buffer, 0, cantidadDeBytesLeidos);
                            }

                            // This final report sets progress to the full size. For an empty file
                            // it is the only report, because the loop body never runs.
                            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ActualizarProgreso(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Documento_CargandoArchivo, rutaDeDocumento), cantidadDeBytesTotales, cantidadDeBytesTotales, true);
                            // The whole file is decoded at once from the collected bytes with the
                            // encoding detected above.
                            bc3EnFormatoString = encodingDelFichero.GetString(ms.ToArray());
                        }
                    }
                }
                catch (Exception ex)
                {
                    Documento.Registro.Error(new LogEventInfo() { Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(CargarFormatoBC3)), Properties = { { Resources.MAMBAlibrary_CualquierClase_Excepcion, ex } } });
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(ex.Message, 3000);
                    return false;
                }

                // Parsing happens outside the try block, so exceptions thrown while processing the
                // string are not caught here.
                return documentoCargado.ProcesarCadenaBC3(bc3EnFormatoString, procesarConceptosParamétricos, true, tareaQueLlamaAlMétodo, esBancoDePrecios);
            }

            return false;
        }
    }
}
