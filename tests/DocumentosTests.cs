/*
 * Exercises document handling end to end through the view-model commands and the
 * DetrásDeLaAutorización helper: opening the test BC3 and altered copies of it, creating new
 * documents, saving as BC3 and .mba, reading ~V records back, closing, recent files, undo and
 * redo, and a failed load. Each test gets its own temporary folder, and the shared
 * ConfiguraciónDeModelo singleton is loaded by the first test that finds it missing. Dispose
 * resets the helper and deletes the folder after every test. ComprobarObra holds the expected
 * tree, which several tests check after opening or reopening a file. The collection attribute
 * keeps these tests from running in parallel with others in the same collection, since they read
 * and change the same configuration singleton.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Shared.Clases.VistasModelo;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using Xunit;

namespace BrivaTo.MAMBA.Tests
{
    /// <summary>
    /// Documentos tras las comprobaciones de autorización de uso (DetrásDeLaAutorización): nuevo, abrir un BC3,
    /// guardar, cerrar, recientes, deshacer y rehacer, por los comandos de la vista-modelo como los llama el escritorio.
    /// </summary>
    [Collection("Configuración de la aplicación")]
    public class DocumentosTests : IDisposable
    {
        /// <summary>
        /// Obra.bc3 de las pruebas con las posiciones de sus líneas ~M como rutas desde la raíz (1\1\ para U01 en C01),
        /// que es como las escribe y las busca MAMBA (Descomposición.ObtenerPosición, Documento.DescomposiciónEnRuta).
        /// </summary>
        private static readonly string obra = Path.Combine(AppContext.BaseDirectory, "Datos", "Documentos", "ObraMedida.bc3");

        /// <summary>
        /// A GUID in "N" format adds 32 hex digits without hyphens. xUnit builds a new instance for
        /// each test, so each test writes files such as Nuevo.mba into a folder of its own.
        /// </summary>
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "DocumentosTests_" + Guid.NewGuid().ToString("N"));

        public DocumentosTests()
        {
            Directory.CreateDirectory(carpeta);
            // The configuration is loaded only while the singleton is null. Later tests reuse the
            // instance, including its recent files and edit setting.
            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración == null)
                ConfiguraciónDeModelo.CargarConfiguración();
        }

        public void Dispose()
        {
            // Runs after every test, because xUnit disposes each instance. The recursive delete
            // removes every file the test wrote into the folder.
            DetrásDeLaAutorización.Restablecer();
            Directory.Delete(carpeta, true);
        }

        private static Concepto ConceptoDe(Documento documento, string código)
        {
            // If the code is missing, the test fails with "Falta" and the code, so callers can use
            // the result without a null check.
            Assert.True(documento.Conceptos.IntentarObtenerConcepto(código, out Concepto concepto), "Falta " + código);
            return concepto;
        }

        /// <summary>
        /// Lo que da la obra: capítulos C01 (U01 25.50 × 40, U02 12.00 × 10) y C02 (U03 0.76 × 500) bajo la raíz, con las
        /// líneas de medición cuyas cantidades suman esos rendimientos.
        /// </summary>
        private static void ComprobarObra(Documento documento)
        {
            // The amounts are traced as follows: C01 = 25.50 × 40 + 12.00 × 10 = 1020 + 120 =
            // 1140, C02 = 0.76 × 500 = 380, and the root = 1140 + 380 = 1520.
            Descomposición raíz = Assert.Single(documento.DescomposiciónRaiz);
            Assert.Same(ConceptoDe(documento, "OBRA"), raíz.ConceptoHijo);
            Assert.Equal("Obra de prueba", raíz.ConceptoHijo.Resumen);
            Assert.Equal(new[] { "C01", "C02" }, raíz.ConceptoHijo.Descomposición.Select(d => d.ConceptoHijo.Códigos.First().Valor));
            Assert.Equal(1520.00m, raíz.Importe);
            // La raíz es del tipo que da su ~C: sus descomposiciones (de tres campos) no traen código de porcentaje.
            Assert.Equal(TiposDeConcepto.SinClasificar, raíz.ConceptoHijo.Tipo);

            // The order of the root's Descomposición list matches the order C01, C02 in the root's
            // ~D record.
            Descomposición c01 = raíz.ConceptoHijo.Descomposición[0], c02 = raíz.ConceptoHijo.Descomposición[1];
            Assert.True(c01.ConceptoHijo.EsCapítulo);
            Assert.Equal("Cimentación", c01.ConceptoHijo.Resumen);
            Assert.Equal(1140.00m, c01.Importe);
            Assert.Equal(380.00m, c02.Importe);

            // Chaining C01's children before C02's gives U01, U02, U03, so index 1 is U02 and
            // index 2 is U03 in the assertions below.
            var partidas = c01.ConceptoHijo.Descomposición.Concat(c02.ConceptoHijo.Descomposición).ToArray();
            Assert.Equal(new[] { "U01", "U02", "U03" }, partidas.Select(d => d.ConceptoHijo.Códigos.First().Valor));
            Assert.Equal(new[] { "m3", "m2", "kg" }, partidas.Select(d => d.ConceptoHijo.Unidad));
            Assert.Equal(new[] { "Hormigón de limpieza", "Encofrado de zapatas", "Acero B500S" }, partidas.Select(d => d.ConceptoHijo.Resumen));
            Assert.Equal(new[] { 25.50m, 12.00m, 0.76m }, partidas.Select(d => d.ConceptoHijo.Precios.Single().ValorDePrecio));
            Assert.All(partidas, d => Assert.Equal(new DateTime(2025, 1, 1), d.ConceptoHijo.Precios.Single().Fecha));
            Assert.Equal(new[] { 40m, 10m, 500m }, partidas.Select(d => d.Rendimiento));
            Assert.Equal(new[] { 1020.00m, 120.00m, 380.00m }, partidas.Select(d => d.Importe));
            Assert.Equal("Encofrado de madera para zapatas.", partidas[1].ConceptoHijo.Descripción);
            Assert.Equal("Acero corrugado B500S en barras.", partidas[2].ConceptoHijo.Descripción);

            // U01 has two measurement lines: 2 × 5 × 2 = 20 and 1 × 10 × 2 = 20. Their sum, 40, is
            // U01's Rendimiento.
            Assert.Equal(new[] { "Zapata A", "Zapata B" }, partidas[0].Mediciones.Select(m => m.ComentarioDeEjemplar));
            Assert.Equal(new decimal?[] { 2, 1 }, partidas[0].Mediciones.Select(m => m.Unidades));
            Assert.Equal(new decimal?[] { 5, 10 }, partidas[0].Mediciones.Select(m => m.Longitud));
            Assert.Equal(new decimal?[] { 2, 2 }, partidas[0].Mediciones.Select(m => m.Altura));
            Assert.Equal(new decimal?[] { 20, 20 }, partidas[0].Mediciones.Select(m => m.MediciónParcial));
            // Skip(1) leaves U02 and U03. Each has one line whose partial measurement equals its
            // Rendimiento.
            Assert.Equal(new decimal?[] { 10, 500 }, partidas.Skip(1).Select(d => Assert.Single(d.Mediciones).MediciónParcial));
        }

        [Fact]
        public void AbrirBc3_TraeConceptosÁrbolPreciosTextosEImportes()
        {
            var vistaModelo = new VistaModeloBase();

            Documento documento = DetrásDeLaAutorización.AbrirDocumento(vistaModelo, obra);

            // Opening adds the document to DocumentosAbiertos. The view-model has no other
            // document, so it is the only one.
            Assert.Same(documento, Assert.Single(vistaModelo.DocumentosAbiertos));
            ComprobarObra(documento);
            // ~V|propiedad|versión|programa de emisión|cabecera\rótulos|…
            Assert.Equal("MAMBA", documento.DatosGenerales.ProgramaDeEmisión);
            Assert.Equal("1", documento.DatosGenerales.Cabecera);
        }

        [Fact]
        public void AbrirBc3_UnConceptoCuyaLíneaAcabaTrasElPrecioTraeSuPrecio()
        {
            string bc3 = Path.Combine(carpeta, "SinFecha.bc3");
            // U02 acaba en su precio; U03, en el separador que lo cierra.
            File.WriteAllText(bc3, File.ReadAllText(obra, Encoding.Latin1).Replace("12.00|010125|0|", "12.00").Replace("0.76|010125|0|", "0.76|"), Encoding.Latin1);

            // In the copy, U02's price field ends the line and U03's price is followed only by its
            // separator. Neither has the fields that follow the price.
            Documento documento = DetrásDeLaAutorización.AbrirDocumento(new VistaModeloBase(), bc3);

            // With no date field, each price is dated DateTime.Today. The value is still read, as
            // the chapter amounts 1140 and 380 below confirm.
            Assert.Equal(new[] { (12.00m, DateTime.Today), (0.76m, DateTime.Today) },
                         new[] { "U02", "U03" }.Select(código => ConceptoDe(documento, código).Precios.Single()).Select(precio => (precio.ValorDePrecio, precio.Fecha)));
            Assert.Equal(new[] { 1140.00m, 380.00m }, Assert.Single(documento.DescomposiciónRaiz).ConceptoHijo.Descomposición.Select(capítulo => capítulo.Importe));
        }

        [Fact]
        public void AbrirBc3_SinRegistroVYConUnaInformaciónTécnicaEnUsoSeAbre()
        {
            // Skip(1) drops the first line of the test file, the ~V record. A general ~X record
            // and an ~X record for U01 are then added at the end.
            string bc3 = Path.Combine(carpeta, "SinV.bc3");
            // Sin ~V, con una información técnica general (~X sin código) que U01 usa (su ~X).
            File.WriteAllLines(bc3, File.ReadAllLines(obra, Encoding.Latin1).Skip(1).Append(@"~X||RES\Resistencia\N/mm2\|").Append(@"~X|U01|RES\25\|"), Encoding.Latin1);

            // Neither the missing ~V nor the ~X records change the tree, prices or measurements
            // that ComprobarObra expects.
            ComprobarObra(DetrásDeLaAutorización.AbrirDocumento(new VistaModeloBase(), bc3));
        }

        [Fact]
        public void AbrirBc3_LasUnidadesConSuperíndiceSonLasDeVolumenYSuperficie()
        {
            string bc3 = Path.Combine(carpeta, "Superíndices.bc3");
            // U01 and U02 are given superscript units and U03 a unit outside that pair.
            File.WriteAllText(bc3, File.ReadAllText(obra, Encoding.Latin1).Replace("|U01|m3|", "|U01|m³|").Replace("|U02|m2|", "|U02|m²|").Replace("|U03|kg|", "|U03|kW/mes|"), Encoding.Latin1);

            Documento documento = DetrásDeLaAutorización.AbrirDocumento(new VistaModeloBase(), bc3);

            // m³ and m² are read as m3 and m2, and kW/mes is read as "ud".
            Assert.Equal(new[] { "m3", "m2", "ud" }, new[] { "U01", "U02", "U03" }.Select(código => ConceptoDe(documento, código).Unidad));
        }

        [Fact]
        public void AbrirBc3_UnaRaízCuyaLíneaDeDescomposiciónNoTraeHijosSeAbreSinDescomposición()
        {
            string bc3 = Path.Combine(carpeta, "RaízSinHijos.bc3");
            // The root's ~D record is cut down to its code field, leaving no field for its
            // children.
            File.WriteAllText(bc3, File.ReadAllText(obra, Encoding.Latin1).Replace(@"~D|OBRA##|C01#\1\1\C02#\1\1\|", "~D|OBRA##"), Encoding.Latin1);

            Documento documento = DetrásDeLaAutorización.AbrirDocumento(new VistaModeloBase(), bc3);

            // The file still opens, and the root concept is left with an empty decomposition.
            Assert.Empty(ConceptoDe(documento, "OBRA").Descomposición);
        }

        [Fact]
        public void NuevoDocumento_TieneSuCapítuloRaízYSeGuardaEnBc3YEnMba()
        {
            var vistaModelo = new VistaModeloBase();

            // The new document becomes the active one. It holds one concept, the root, which is
            // also the only child of DescomposiciónRaiz.
            Documento documento = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Nuevo.mba"));

            Assert.Same(documento, vistaModelo.DocumentoActivo);
            Concepto raíz = Assert.Single(documento.Conceptos.ColecciónObservable);
            Assert.True(raíz.EsRaiz);
            Assert.Same(raíz, Assert.Single(documento.DescomposiciónRaiz).ConceptoHijo);

            // Un documento nuevo se escribe en BC3 (su registro ~V y el ~C de su raíz, con la marca "##") y en .mba.
            string bc3 = Path.Combine(carpeta, "Nuevo.bc3"), mba = Path.Combine(carpeta, "Nuevo2.mba");
            // The path passed to Execute sets both the target and the format, chosen here by the
            // .bc3 extension.
            vistaModelo.GuardarDocumentoComo.Execute(bc3);
            // The file is read back as Windows-1252. The first record must be ~V, and the root's
            // ~C record carries its code with "##".
            string[] registros = File.ReadAllLines(bc3, Encoding.GetEncoding(1252));
            Assert.StartsWith("~V|", registros[0]);
            Assert.Contains(registros, registro => registro.StartsWith("~C|" + raíz.Códigos.First().Valor + "##|"));
            vistaModelo.GuardarDocumentoComo.Execute(mba);
            // The .mba file is read as plain text only to check that the root's code was written
            // to it.
            Assert.Contains(raíz.Códigos.First().Valor, mba.AbrirMatrizBinariaComoTextoPlano());
        }

        [Fact]
        public void GuardarComoBc3YVolverAAbrir_DaLaMismaObra_YGuardarComoMbaEscribeElArchivo()
        {
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.AbrirDocumento(vistaModelo, obra);
            string bc3 = Path.Combine(carpeta, "Copia.bc3"), mba = Path.Combine(carpeta, "Copia.mba");

            vistaModelo.GuardarDocumentoComo.Execute(bc3);

            // Save As points the document at the new path and clears SeHaModificado.
            Assert.Equal(bc3, documento.RutaDeDocumento);
            Assert.False(documento.SeHaModificado);
            // Los capítulos llevan su marca y cada descomposición medida, un solo registro ~M con todas sus líneas.
            string[] registros = File.ReadAllLines(bc3, Encoding.GetEncoding(1252));
            Assert.Contains(registros, registro => registro.StartsWith(@"~D|OBRA##|C01#\"));
            // Exactly one ~M record exists for U01 under C01, at position 1\1\. Both measurement
            // lines go into that single record, not one record each.
            Assert.Single(registros, registro => registro.StartsWith(@"~M|C01#\U01|1\1\|"));

            Documento releído = DetrásDeLaAutorización.AbrirDocumento(new VistaModeloBase(), bc3);

            // Reopening through a new view-model yields a separate instance, so the checks below
            // look at data read from disk.
            Assert.NotSame(documento, releído);
            ComprobarObra(releído);
            // Sorting the (code, unit, summary) tuples by code makes the comparison independent of
            // the order of each ColecciónObservable.
            Assert.Equal(documento.Conceptos.ColecciónObservable.Select(c => (c.Códigos.First().Valor, c.Unidad, c.Resumen)).OrderBy(c => c.Valor),
                         releído.Conceptos.ColecciónObservable.Select(c => (c.Códigos.First().Valor, c.Unidad, c.Resumen)).OrderBy(c => c.Valor));

            vistaModelo.GuardarDocumentoComo.Execute(mba);

            Assert.True(File.Exists(mba));
            // The .mba text holds the summary and description texts, as the assertions below
            // check.
            string json = mba.AbrirMatrizBinariaComoTextoPlano();
            Assert.Contains("Hormigón de limpieza", json);
            Assert.Contains("Acero corrugado B500S en barras.", json);
        }

        [Fact]
        public void RegistroV_DeclaraLaVersiónPedidaYSusCamposSeLeenDondeSeEscriben()
        {
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Nuevo.mba"));
            Documento otro = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Otro.mba"));
            // The document is set to FIEBDC3_98 so that the records written for the other versions
            // differ from the document's own.
            documento.DatosGenerales.Versión = Versión.FIEBDC3_98;
            documento.DatosGenerales.Comentario = "Presupuesto de prueba";
            documento.DatosGenerales.UrlBase = new Uri("https://anexos.obra.example/");

            // Leídos como los lee la apertura de un BC3, los registros ~V escritos para otra versión que la del documento.
            foreach (Versión versión in new[] { Versión.FIEBDC3_2004, Versión.FIEBDC3_2012 })
            {
                // The output of GenerarRegistrosBC3 is split on Environment.NewLine, and its first
                // line, the ~V record, is read. The seven remaining arguments are passed as null.
                otro.DatosGenerales.LeerFormatoBC3(documento.DatosGenerales.GenerarRegistrosBC3(versión).Split(Environment.NewLine)[0], null, null, null, null, null, null, null);
                // The reader takes the version declared in the record, 2004 or 2012, not the
                // document's 98, and the comment stays in the same field it was written to.
                Assert.Equal((versión, "Presupuesto de prueba"), (otro.DatosGenerales.Versión, otro.DatosGenerales.Comentario));
                // Clearing the comment makes the second pass prove the value was read again, not
                // left over from the first pass.
                otro.DatosGenerales.Comentario = string.Empty;
            }
            // The base URL written by the other document is read back into this one's
            // DatosGenerales.
            Assert.Equal(new Uri("https://anexos.obra.example/"), otro.DatosGenerales.UrlBase);
        }

        [Fact]
        public void RegistroV_LaCabeceraSeLeeConYSinRótulosDeIdentificaciónYNoPasaASerUnRótulo()
        {
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Nuevo.mba"));
            Documento otro = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Otro.mba"));
            documento.DatosGenerales.Cabecera = "Precios";

            // ~V|…|cabecera\rótulo\…\|: la cabecera es el primer subcampo, y los rótulos, los que la siguen.
            foreach (string[] rótulos in new[] { new string[0], new[] { "2024" } })
            {
                // Labels build up on the source document: none on the first pass, "2024" on the
                // second.
                Array.ForEach(rótulos, rótulo => documento.DatosGenerales.AñadirRótuloDeIdentificación(rótulo, out _));
                otro.DatosGenerales.LeerFormatoBC3(documento.DatosGenerales.GenerarRegistrosBC3(Versión.FIEBDC3_2012).Split(Environment.NewLine)[0], null, null, null, null, null, null, null);
                Assert.Equal("Precios", otro.DatosGenerales.Cabecera);
                // The read labels equal exactly the written ones, so the Cabecera "Precios" never
                // appears among them.
                Assert.Equal(rótulos, otro.DatosGenerales.RótulosDeIdentificación.Select(rótulo => rótulo.Valor));
            }
        }

        [Fact]
        public void Cerrar_ActivaElÚltimoQueQuedaYElAbiertoEntraEnLosRecientes()
        {
            var vistaModelo = new VistaModeloBase();
            Documento abierto = DetrásDeLaAutorización.AbrirDocumento(vistaModelo, obra);
            // The new document, opened second, becomes the active one.
            Documento nuevo = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Nuevo.mba"));
            // La carga lo añade a los recientes después de activarlo.
            Assert.True(SpinWait.SpinUntil(() => ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.PresupuestosRecientes.Any(archivo => archivo.Ruta == obra), TimeSpan.FromSeconds(10)));
            // Exactly one recent entry exists for the path. It is kept for removal at the end.
            Archivo reciente = Assert.Single(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.PresupuestosRecientes, archivo => archivo.Ruta == obra);

            // With a null argument, the active document, the new one, is closed and the remaining
            // opened one becomes active.
            vistaModelo.CerrarDocumento.Execute(null);

            Assert.Same(abierto, Assert.Single(vistaModelo.DocumentosAbiertos));
            Assert.Same(abierto, vistaModelo.DocumentoActivo);
            // Passing the document closes that specific one, leaving nothing open or active.
            vistaModelo.CerrarDocumento.Execute(abierto);
            Assert.Empty(vistaModelo.DocumentosAbiertos);
            Assert.False(vistaModelo.HayUnDocumentoActivo);
            // Cerrado, un cambio de la configuración ya no lo refresca (ese refresco es inmediato, en este hilo; otro
            // retrasado de la carga puede llegar aún en otro hilo).
            int refrescos = 0, hilo = Environment.CurrentManagedThreadId;
            // Only refreshes raised on the test thread are counted, as the comment above explains.
            abierto.IniciarRefrescoDeControles += (remitente, argumentos) => { if (Environment.CurrentManagedThreadId == hilo) refrescos++; };
            bool edición = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;
            // The setting is toggled and then restored, so the shared configuration ends as it was
            // for the other tests in the collection.
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = !edición;
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = edición;
            Assert.Equal(0, refrescos);

            // The entry found after the load is removed through the view-model command, and the
            // configuration's list no longer has that path.
            vistaModelo.EliminarDocumentoDeArchivosRecientes.Execute(reciente);
            Assert.DoesNotContain(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.PresupuestosRecientes, archivo => archivo.Ruta == obra);
        }

        [Fact]
        public void DeshacerYRehacer_UnConceptoAñadidoYUnCambioEnLosDatosGenerales()
        {
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Nuevo.mba"));
            Concepto raíz = documento.DescomposiciónRaiz[0].ConceptoHijo;

            // With a null argument, the command adds a new concept as the root's only child, so
            // the document then holds two concepts.
            vistaModelo.AñadirConcepto.Execute(null);
            Concepto añadido = Assert.Single(raíz.Descomposición).ConceptoHijo;
            Assert.Equal(2, documento.Conceptos.ColecciónObservable.Count);

            // Undo removes both the decomposition link and the concept from the document's
            // collection.
            vistaModelo.DeshacerOperaciones.Execute(null);
            Assert.Empty(raíz.Descomposición);
            Assert.Same(raíz, Assert.Single(documento.Conceptos.ColecciónObservable));

            vistaModelo.RehacerOperaciones.Execute(null);
            // Redo restores the same instance, not a copy.
            Assert.Same(añadido, Assert.Single(raíz.Descomposición).ConceptoHijo);
            Assert.Contains(añadido, documento.Conceptos.ColecciónObservable);

            // Setting the property directly is recorded as an undoable step. In a new document,
            // undo brings back the empty string.
            documento.DatosGenerales.Comentario = "Presupuesto de prueba";
            vistaModelo.DeshacerOperaciones.Execute(null);
            Assert.Equal(string.Empty, documento.DatosGenerales.Comentario);
            vistaModelo.RehacerOperaciones.Execute(null);
            Assert.Equal("Presupuesto de prueba", documento.DatosGenerales.Comentario);
        }

        [Fact]
        public void ProcesarCadenaBC3_UnTextoSinRegistrosNoDejaElDocumentoSinDeshacer()
        {
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Nuevo.mba"));

            // Text without records returns false.
            Assert.False(documento.ProcesarCadenaBC3("Texto sin registros"));
            documento.DatosGenerales.Comentario = "Presupuesto de prueba";
            // Undo still works after the failed parse, so the document's history is left usable.
            vistaModelo.DeshacerOperaciones.Execute(null);
            Assert.Equal(string.Empty, documento.DatosGenerales.Comentario);
        }

        [Fact]
        public void AbrirUnaRutaSinArchivo_EjecutaLaAcciónDeErrorYNoAñadeDocumento()
        {
            var vistaModelo = new VistaModeloBase();
            // Its Set method is passed as the error action. The using declaration disposes the
            // event when the test ends.
            using var error = new ManualResetEventSlim();

            DetrásDeLaAutorización.Construir(() =>
            {
                // The path does not exist in the test's folder, so the load calls the error
                // action.
                vistaModelo.CargarDocumentoAsíncronamente(Path.Combine(carpeta, "NoExiste.bc3"), error.Set);
                // The delegate passed to Construir waits up to 30 seconds for the error action and
                // returns whether it ran.
                return error.Wait(TimeSpan.FromSeconds(30));
            });

            // The error action ran, and no document was added or made active.
            Assert.True(error.IsSet);
            Assert.Empty(vistaModelo.DocumentosAbiertos);
            Assert.Null(vistaModelo.DocumentoActivo);
        }
    }
}
