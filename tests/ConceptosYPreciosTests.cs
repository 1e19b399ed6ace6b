/*
 * Tests the document model by running the VistaModeloBase commands the way the desktop does, then
 * checking the resulting tree of decompositions, concepts, codes, prices, amounts, technical data,
 * specification sections and exported files. Each test builds a document through
 * DetrásDeLaAutorización, either new (a single root decomposition) or opened from a BC3 file.
 * Several commands finish on background tasks, so the tests poll with SpinWait.SpinUntil under a
 * timeout instead of asserting straight after Execute. The configuration singleton is shared by
 * every test in the "Configuración de la aplicación" collection, which xUnit does not run in
 * parallel. Tests that change it put it back in a finally block: an export template, the key-note
 * flags, and the loaded price banks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.VistasModelo;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Word = DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace BrivaTo.MAMBA.Tests
{
    /// <summary>
    /// Trabajos sobre un documento tras las comprobaciones de autorización de uso (DetrásDeLaAutorización): conceptos,
    /// códigos y rótulos, precios, información técnica y claves, pliegos, y la exportación a Word, PDF y notas clave, por
    /// los comandos de la vista-modelo como los llama el escritorio.
    /// </summary>
    [Collection("Configuración de la aplicación")]
    public class ConceptosYPreciosTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own uniquely named
        /// temporary folder for the .mba, .bc3, .docx, .txt and .ifc files it writes.
        /// </summary>
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "ConceptosYPreciosTests_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs before every test: creates the folder and makes sure the shared model configuration
        /// exists before any document is built.
        /// </summary>
        public ConceptosYPreciosTests()
        {
            Directory.CreateDirectory(carpeta);
            // The configuration is loaded only while the singleton is still null, so the first
            // test in the process pays for the load and later tests reuse that instance.
            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración == null)
                ConfiguraciónDeModelo.CargarConfiguración();
        }

        /// <summary>
        /// Runs after every test. It resets the authorisation helper's state so the next test does
        /// not inherit it, then deletes the folder recursively together with every file the test
        /// wrote.
        /// </summary>
        public void Dispose()
        {
            DetrásDeLaAutorización.Restablecer();
            Directory.Delete(carpeta, true);
        }

        /// <summary>
        /// A concept's first code is used as its identity in lookups and in expected strings; First
        /// throws if the concept has no codes.
        /// </summary>
        private static string CódigoDe(Concepto concepto) => concepto.Códigos.First().Valor;

        /// <summary>
        /// Espera (con un límite) a que acaben las tareas en segundo plano de la información de progreso.
        /// </summary>
        private static void EsperarTareas() => Assert.True(SpinWait.SpinUntil(() => !InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ColecciónDeTareas.Any(), TimeSpan.FromSeconds(10)));

        /// <summary>
        /// Covers the concept-editing commands end to end: add, replace, duplicate, delete with
        /// undo, purge of zero-yield lines, lock toggling, and case conversion of summaries.
        /// </summary>
        [Fact]
        public void Conceptos_SeAñadenReemplazanDuplicanEliminanPurganBloqueanYCambianDeMayúsculas()
        {
            // A new document holds exactly one root decomposition, whose child concept is the work
            // itself.
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Obra.mba"));
            Descomposición raíz = Assert.Single(documento.DescomposiciónRaiz);
            Concepto obra = raíz.ConceptoHijo;

            // Bajo la raíz, capítulos; bajo un capítulo, conceptos, sin tipo o del tipo del parámetro.
            vistaModelo.AñadirConcepto.Execute(raíz);
            // Passing a Descomposición adds an untyped child under it; under the root the two
            // calls produce two chapters, c1 and c2.
            vistaModelo.AñadirConcepto.Execute(raíz);
            Descomposición c1 = obra.Descomposición[0], c2 = obra.Descomposición[1];
            Assert.True(c1.ConceptoHijo.EsCapítulo && c2.ConceptoHijo.EsCapítulo);
            // Under a chapter the added child is an ordinary line, with type Descompuesto as
            // asserted below.
            vistaModelo.AñadirConcepto.Execute(c1);
            documento.ObjetoSeleccionado = new List<object> { c1 };
            // Passing a concept type instead adds the child under the currently selected object
            // (c1), and the new concept becomes the selected concept.
            vistaModelo.AñadirConcepto.Execute(TiposDeConcepto.Materiales);
            Concepto partida = c1.ConceptoHijo.Descomposición[0].ConceptoHijo, material = c1.ConceptoHijo.Descomposición[1].ConceptoHijo;
            Assert.Same(material, documento.ConceptoSeleccionado);
            Assert.False(partida.EsCapítulo || material.EsCapítulo);
            Assert.Equal(new[] { TipoDeConcepto.Descompuesto, TiposDeConcepto.Materiales }, new[] { partida.Tipo, material.Tipo });
            // Five distinct codes: the work, the two chapters, the line item and the material, so
            // each new concept received its own code.
            Assert.Equal(5, documento.Conceptos.ColecciónObservable.Select(CódigoDe).Distinct().Count());

            // Reemplazar la partida seleccionada por el material; duplicar una descomposición la repite, con el mismo concepto, a continuación.
            documento.ObjetoSeleccionado = new List<object> { c1.ConceptoHijo.Descomposición[0] };
            // With c1's first line selected, replacing by the material makes both of c1's lines
            // point at the same material concept.
            vistaModelo.ReemplazarConcepto.Execute(material);
            Assert.All(c1.ConceptoHijo.Descomposición, d => Assert.Same(material, d.ConceptoHijo));
            // The duplicate is appended after the existing lines, at index 2, and shares the
            // concept of the line it copies.
            vistaModelo.DuplicarConcepto.Execute(new List<object> { c1.ConceptoHijo.Descomposición[1] });
            Assert.Equal(3, c1.ConceptoHijo.Descomposición.Count);
            Assert.Same(material, c1.ConceptoHijo.Descomposición[2].ConceptoHijo);

            // Eliminar una descomposición quita también su concepto, que ya no se usa; deshacer devuelve los dos.
            vistaModelo.AñadirConcepto.Execute(c2);
            Concepto eliminado = c2.ConceptoHijo.Descomposición.Single().ConceptoHijo;
            string códigoEliminado = CódigoDe(eliminado);
            vistaModelo.EliminarObjetos.Execute(new List<object> { c2.ConceptoHijo.Descomposición.Single() });
            // Deletion completes asynchronously: the test waits until the code is gone and no undo
            // batch is still open, so the undo below reverts the whole batch.
            Assert.True(SpinWait.SpinUntil(() => !documento.Conceptos.IntentarObtenerConcepto(códigoEliminado, out _) && !documento.DeshacerRehacer.HayUnLoteEnCurso, TimeSpan.FromSeconds(10)));
            Assert.Empty(c2.ConceptoHijo.Descomposición);
            // Undo brings back the same Descomposición object and re-registers the concept under
            // its original code.
            vistaModelo.DeshacerOperaciones.Execute(null);
            Assert.Same(eliminado, c2.ConceptoHijo.Descomposición.Single().ConceptoHijo);
            Assert.True(documento.Conceptos.IntentarObtenerConcepto(códigoEliminado, out _));

            // Purgar: en el capítulo 2, una partida descompuesta con rendimiento 0 se va (con su material); la de rendimiento 4 queda.
            Descomposición sinRendimiento = c2.ConceptoHijo.Descomposición.Single();
            // A second line under c2, at index 1, receives yield 4.
            vistaModelo.AñadirConcepto.Execute(c2);
            Descomposición conRendimiento = c2.ConceptoHijo.Descomposición[1];
            conRendimiento.Rendimiento = 4;
            // Each of the two lines gets one material with yield 2, so both are decomposed items
            // and only their own yield differs.
            foreach (Descomposición partidaDescompuesta in new[] { sinRendimiento, conRendimiento })
            {
                documento.ObjetoSeleccionado = new List<object> { partidaDescompuesta };
                vistaModelo.AñadirConcepto.Execute(TiposDeConcepto.Materiales);
                partidaDescompuesta.ConceptoHijo.Descomposición.Single().Rendimiento = 2;
            }
            // Kept so the test can check that the purge also removes the zero-yield item's
            // material from the concept collection.
            Concepto materialPurgado = sinRendimiento.ConceptoHijo.Descomposición.Single().ConceptoHijo;
            // Afterwards only conRendimiento remains under c2, the removed item's concept and its
            // material no longer exist, and the kept item's material still has yield 2.
            vistaModelo.PurgarDescomposicionesSinRendimiento.Execute(null);
            Assert.Same(conRendimiento, c2.ConceptoHijo.Descomposición.Single());
            Assert.False(documento.Conceptos.Existe(eliminado, false));
            Assert.False(documento.Conceptos.Existe(materialPurgado, false));
            Assert.Equal(2, conRendimiento.ConceptoHijo.Descomposición.Single().Rendimiento);

            // Bloquear y desbloquear el capítulo (con lo que tiene debajo).
            documento.ObjetoSeleccionado = new List<object> { c1 };
            // With c1 selected, the first toggle locks the chapter and the material beneath it;
            // the second toggle unlocks both.
            vistaModelo.AlternarEstadoDeBloqueo.Execute(null);
            Assert.False(c1.ConceptoHijo.Desbloqueado || material.Desbloqueado);
            vistaModelo.AlternarEstadoDeBloqueo.Execute(null);
            Assert.True(c1.ConceptoHijo.Desbloqueado && material.Desbloqueado);

            // Mayúsculas y minúsculas del resumen del concepto de cada descomposición seleccionada (capítulos, una partida y un material), cada uno el suyo.
            Descomposición[] seleccionadas = { c1, c2, conRendimiento, c1.ConceptoHijo.Descomposición[0] };
            // Each summary contains its own concept's code, so the checks below prove every
            // concept was converted separately and none received another's text.
            foreach (Descomposición seleccionada in seleccionadas) seleccionada.ConceptoHijo.Resumen = "Resumen de " + CódigoDe(seleccionada.ConceptoHijo);
            documento.ObjetoSeleccionado = seleccionadas.ToList<object>();
            // Case conversion applies to all selected objects and runs in the background, hence
            // the polling on both conversions.
            vistaModelo.ConvertirTextoDePropiedadAMayúsculas.Execute(null);
            Assert.True(SpinWait.SpinUntil(() => seleccionadas.All(s => s.ConceptoHijo.Resumen == ("Resumen de " + CódigoDe(s.ConceptoHijo)).ToUpper()), TimeSpan.FromSeconds(10)));
            vistaModelo.ConvertirTextoDePropiedadAMinúsculas.Execute(null);
            Assert.True(SpinWait.SpinUntil(() => seleccionadas.All(s => s.ConceptoHijo.Resumen == ("Resumen de " + CódigoDe(s.ConceptoHijo)).ToLower()), TimeSpan.FromSeconds(10)));
        }

        /// <summary>
        /// Covers code labels and identification labels: adding and removing codes per label, and
        /// how the selected label changes the code and price that are shown.
        /// </summary>
        [Fact]
        public void CódigosYRótulos_SeAñadenEliminanYVacíanYElRótuloSeleccionadoCambiaElCódigoYElPrecioQueSeVen()
        {
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Obra.mba"));
            Descomposición raíz = Assert.Single(documento.DescomposiciónRaiz);
            DatosGenerales datosGenerales = documento.DatosGenerales;
            vistaModelo.AñadirConcepto.Execute(raíz);
            Descomposición capítulo = raíz.ConceptoHijo.Descomposición.Single();
            vistaModelo.AñadirConcepto.Execute(capítulo);
            Descomposición línea = capítulo.ConceptoHijo.Descomposición.Single();
            Concepto partida = línea.ConceptoHijo;
            // The code the line item received at creation, before any code label existed.
            string códigoInicial = CódigoDe(partida);

            // Rótulos de códigos: el primero toma el código que ya tienen los conceptos.
            foreach (string rótulo in new[] { "CPV", "Propio", "Otro" })
            {
                // The test waits for background tasks after each label so the labels are added in
                // order; the first label then takes the code the concepts already had.
                vistaModelo.AñadirRótuloDeCódigos.Execute(rótulo);
                EsperarTareas();
            }
            Assert.Equal(new[] { "CPV", "Propio", "Otro" }, datosGenerales.RótulosDeCódigos.Select(r => r.Valor));
            Assert.Equal("CPV", partida.Códigos.Single().RótuloDeCódigo.Valor);

            // Códigos del concepto seleccionado: cada uno va al primer rótulo que el concepto no usa.
            documento.ObjetoSeleccionado = new List<object> { línea };
            // CPV is already used by the initial code, so P-01 goes to Propio and P-02 to Otro.
            vistaModelo.AñadirCódigo.Execute("P-01");
            vistaModelo.AñadirCódigo.Execute("P-02");
            Assert.Equal(new[] { códigoInicial + "/CPV", "P-01/Propio", "P-02/Otro" }, partida.Códigos.Select(c => c.Valor + "/" + c.RótuloDeCódigo.Valor));
            // Codes[1] is P-01; removing it leaves the initial code and P-02.
            vistaModelo.EliminarCódigo.Execute(partida.Códigos[1]);
            Assert.Equal(new[] { códigoInicial, "P-02" }, partida.Códigos.Select(c => c.Valor));
            vistaModelo.AñadirCódigo.Execute("P-01");
            // Emptying the codes keeps only the initial code, the one under the first label.
            vistaModelo.VaciarCódigos.Execute(null);
            Assert.Equal(códigoInicial, partida.Códigos.Single().Valor);
            // P-01 goes back to Propio, the first label this concept no longer uses, and the next
            // checks rely on it.
            vistaModelo.AñadirCódigo.Execute("P-01");

            // El rótulo de códigos seleccionado decide el código que se ve.
            vistaModelo.ModificarRótuloDeCódigosSeleccionado.Execute("Propio");
            Assert.Equal("P-01", partida.ValorDeCódigoAsociadoARótuloSeleccionado);
            vistaModelo.ModificarRótuloDeCódigosSeleccionado.Execute(datosGenerales.RótulosDeCódigos[0]);
            Assert.Equal(códigoInicial, partida.ValorDeCódigoAsociadoARótuloSeleccionado);

            // Eliminar un rótulo quita los códigos que llevaba; vaciarlos, todos.
            vistaModelo.EliminarRótuloDeCódigos.Execute(datosGenerales.RótulosDeCódigos[1]);
            Assert.True(SpinWait.SpinUntil(() => partida.Códigos.Count == 1, TimeSpan.FromSeconds(5)));
            Assert.Equal(new[] { "CPV", "Otro" }, datosGenerales.RótulosDeCódigos.Select(r => r.Valor));
            vistaModelo.VaciarRótulosDeCódigos.Execute(null);
            EsperarTareas();
            Assert.Empty(datosGenerales.RótulosDeCódigos);

            // Rótulos de identificación: el primero toma los precios que ya hay; el seleccionado decide el precio que se ve.
            vistaModelo.AñadirRótuloDeIdentificación.Execute("2024");
            vistaModelo.AñadirRótuloDeIdentificación.Execute("2025");
            vistaModelo.AñadirRótuloDeIdentificación.Execute("2026");
            Assert.Equal(new[] { "2024", "2025", "2026" }, datosGenerales.RótulosDeIdentificación.Select(r => r.Valor));
            Assert.Equal("2024", partida.Precios.Single().RótuloDeIdentificación.Valor);
            partida.Precios.Single().ValorDePrecio = 10m;
            // Adds a price for the selected label of the selected concept (línea is still
            // selected); the lookup below finds it under 2026, the label selected at this point.
            vistaModelo.AñadirPrecio.Execute(null);
            partida.Precios.Single(p => p.RótuloDeIdentificación.Valor == "2026").ValorDePrecio = 12m;
            línea.Rendimiento = 2;
            // Under 2026 the price is 12; with yield 2 the amount is 12 × 2 = 24.
            Assert.True(SpinWait.SpinUntil(() => línea.Precio == 12m && línea.Importe == 24m, TimeSpan.FromSeconds(10)));
            vistaModelo.ModificarRótuloDeIdentificaciónSeleccionado.Execute("2024");
            // Switching to 2024 shows price 10, giving 10 × 2 = 20; the root total is 20 because
            // this is the document's only line.
            Assert.True(SpinWait.SpinUntil(() => línea.Precio == 10m && línea.Importe == 20m && raíz.Importe == 20m, TimeSpan.FromSeconds(10)));
            // Index 1 is 2025; removal finishes in the background, hence the wait on the count.
            vistaModelo.EliminarRótuloDeIdentificación.Execute(datosGenerales.RótulosDeIdentificación[1]);
            Assert.True(SpinWait.SpinUntil(() => datosGenerales.RótulosDeIdentificación.Count == 2, TimeSpan.FromSeconds(5)));
            Assert.Equal(new[] { "2024", "2026" }, datosGenerales.RótulosDeIdentificación.Select(r => r.Valor));
            vistaModelo.VaciarRótulosDeIdentificación.Execute(null);
            EsperarTareas();
            Assert.Empty(datosGenerales.RótulosDeIdentificación);
        }

        /// <summary>
        /// Covers price commands and how prices, yields and the price-decimals setting produce
        /// line, chapter and root amounts.
        /// </summary>
        [Fact]
        public void Precios_SeAñadenDuplicanEliminanYVacíanYCambianLosImportesDeLosCapítulosConSusDecimales()
        {
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Obra.mba"));
            Descomposición raíz = Assert.Single(documento.DescomposiciónRaiz);
            DatosGenerales datosGenerales = documento.DatosGenerales;
            vistaModelo.AñadirConcepto.Execute(raíz);
            Descomposición capítulo = raíz.ConceptoHijo.Descomposición.Single();
            vistaModelo.AñadirConcepto.Execute(capítulo);
            vistaModelo.AñadirConcepto.Execute(capítulo);
            Descomposición línea1 = capítulo.ConceptoHijo.Descomposición[0], línea2 = capítulo.ConceptoHijo.Descomposición[1];
            Concepto partida1 = línea1.ConceptoHijo, partida2 = línea2.ConceptoHijo;
            vistaModelo.AñadirRótuloDeIdentificación.Execute("2024");
            vistaModelo.AñadirRótuloDeIdentificación.Execute("2025");
            // The first label, 2024, took the lines' existing prices (worth 0); 2025 is the
            // selected label from here on, as asserted after the duplication.
            RótuloDeIdentificación r2024 = datosGenerales.RótulosDeIdentificación[0], r2025 = datosGenerales.RótulosDeIdentificación[1];

            // Un precio para el rótulo seleccionado del concepto seleccionado.
            documento.ObjetoSeleccionado = new List<object> { línea1 };
            // Each call adds a 2025 price to the concept currently selected, so both items get
            // one.
            vistaModelo.AñadirPrecio.Execute(null);
            documento.ObjetoSeleccionado = new List<object> { línea2 };
            vistaModelo.AñadirPrecio.Execute(null);
            partida1.ObtenerPrecio(r2025).ValorDePrecio = 10m;
            partida2.ObtenerPrecio(r2025).ValorDePrecio = 5m;
            partida1.ObtenerPrecio(r2024).ValorDePrecio = 9m;
            línea1.Rendimiento = 3;
            línea2.Rendimiento = 2;
            // 3 × 10 = 30 and 2 × 5 = 10; the chapter and the root both add up to 40.
            Assert.True(SpinWait.SpinUntil(() => línea1.Importe == 30m && línea2.Importe == 10m && capítulo.Importe == 40m && raíz.Importe == 40m, TimeSpan.FromSeconds(10)));

            // Un precio cambiado cambia los importes de los capítulos de encima.
            partida1.ObtenerPrecio(r2025).ValorDePrecio = 12m;
            // 3 × 12 = 36, plus 10 gives 46 on the chapter and on the root.
            Assert.True(SpinWait.SpinUntil(() => capítulo.Importe == 46m && raíz.Importe == 46m, TimeSpan.FromSeconds(10)));

            // Los decimales de precios de los datos generales redondean los importes.
            partida1.ObtenerPrecio(r2025).ValorDePrecio = 12.346m;
            datosGenerales.DecimalesDePrecios = 2;
            Assert.True(SpinWait.SpinUntil(() => línea1.Importe == 37.05m && raíz.Importe == 47.05m, TimeSpan.FromSeconds(10)));
            // With 1 decimal: 12.3 × 3 = 36.9, and the root is 36.9 + 10 = 46.9.
            datosGenerales.DecimalesDePrecios = 1;
            Assert.True(SpinWait.SpinUntil(() => línea1.Importe == 36.9m && raíz.Importe == 46.9m, TimeSpan.FromSeconds(10)));

            // Duplicar los precios del rótulo seleccionado en un rótulo nuevo.
            vistaModelo.DuplicarPrecios.Execute("2026");
            Assert.True(SpinWait.SpinUntil(() => partida1.Precios.Count == 3 && partida2.Precios.Count == 3 && !documento.DeshacerRehacer.HayUnLoteEnCurso, TimeSpan.FromSeconds(10)));
            Assert.Equal(new[] { "2024", "2025", "2026" }, datosGenerales.RótulosDeIdentificación.Select(r => r.Valor));
            // The stored prices keep their full precision (12.346); the decimal setting only
            // affects the computed amounts.
            Assert.Equal(new[] { 9m, 12.346m, 12.346m }, partida1.Precios.Select(p => p.ValorDePrecio));
            // partida2's 2024 price is the one inherited from its initial price and never set, so
            // it stays 0.
            Assert.Equal(new[] { 0m, 5m, 5m }, partida2.Precios.Select(p => p.ValorDePrecio));
            Assert.Same(r2025, documento.RótuloDeIdentificaciónSeleccionado);

            // Eliminar el precio del rótulo seleccionado del concepto seleccionado, o el precio del parámetro; vaciar deja el primero.
            documento.ObjetoSeleccionado = new List<object> { línea2 };
            // With a null parameter the removed price is partida2's price for the selected label,
            // 2025; the line amount drops to 0 and the root keeps only línea1's 36.9.
            vistaModelo.EliminarPrecio.Execute(null);
            Assert.Equal(new[] { "2024", "2026" }, partida2.Precios.Select(p => p.RótuloDeIdentificación.Valor));
            Assert.True(SpinWait.SpinUntil(() => línea2.Importe == 0m && raíz.Importe == 36.9m, TimeSpan.FromSeconds(10)));
            // Passing a price removes that exact one; Precios[1] is partida1's 2025 price.
            vistaModelo.EliminarPrecio.Execute(partida1.Precios[1]);
            Assert.Equal(new[] { "2024", "2026" }, partida1.Precios.Select(p => p.RótuloDeIdentificación.Valor));
            documento.ObjetoSeleccionado = new List<object> { línea1 };
            // Emptying leaves only the first price, 2024, which still holds 9.
            vistaModelo.VaciarPrecios.Execute(null);
            Assert.Equal(9m, partida1.Precios.Single().ValorDePrecio);
        }

        /// <summary>
        /// Covers document technical information, the data pairs of concepts, and concept keys, and
        /// checks that they survive a save as BC3 followed by a reopen.
        /// </summary>
        [Fact]
        public void InformaciónTécnica_SusParesDeDatosYLasClavesSeAñadenEliminanYVacían()
        {
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Obra.mba"));
            Descomposición raíz = Assert.Single(documento.DescomposiciónRaiz);
            DatosGenerales datosGenerales = documento.DatosGenerales;
            vistaModelo.AñadirConcepto.Execute(raíz);
            Descomposición capítulo = raíz.ConceptoHijo.Descomposición.Single();
            vistaModelo.AñadirConcepto.Execute(capítulo);
            vistaModelo.AñadirConcepto.Execute(capítulo);
            Descomposición línea1 = capítulo.ConceptoHijo.Descomposición[0], línea2 = capítulo.ConceptoHijo.Descomposición[1];
            Concepto partida1 = línea1.ConceptoHijo, partida2 = línea2.ConceptoHijo;
            // Renders each pair as CODE=value so a whole concept can be compared in one assertion;
            // an empty value shows as "CODE=".
            static IEnumerable<string> Pares(Concepto concepto) => concepto.ParesDeDatosDeInformaciónTécnica.Select(par => par.InformaciónTécnica.CódigoIT + "=" + par.Valor);

            // Informaciones técnicas del documento: con el código del parámetro o uno generado.
            vistaModelo.AñadirInformaciónTécnica.Execute("PESO");
            vistaModelo.AñadirInformaciónTécnica.Execute("COLOR");
            // A null parameter creates an entry with a generated code, distinct from PESO and
            // COLOR, as the Distinct count of 3 shows.
            vistaModelo.AñadirInformaciónTécnica.Execute(null);
            Assert.Equal(3, datosGenerales.InformacionesTécnicas.Select(it => it.CódigoIT).Distinct().Count());
            Assert.Equal(new[] { "PESO", "COLOR" }, datosGenerales.InformacionesTécnicas.Take(2).Select(it => it.CódigoIT));
            InformaciónTécnica peso = datosGenerales.InformacionesTécnicas[0], color = datosGenerales.InformacionesTécnicas[1];

            // Pares de datos del concepto seleccionado, por código o por información técnica, con el valor que se escribe luego.
            documento.ObjetoSeleccionado = new List<object> { línea1 };
            // The parameter can be a code string or the InformaciónTécnica object; the value is
            // assigned afterwards and can be a number or text.
            vistaModelo.AñadirParDeDatosDeInformaciónTécnica.Execute("PESO");
            vistaModelo.AñadirParDeDatosDeInformaciónTécnica.Execute(color);
            partida1.ParesDeDatosDeInformaciónTécnica[0].Valor = 12.5m;
            partida1.ParesDeDatosDeInformaciónTécnica[1].Valor = "Rojo";
            Assert.Equal(new[] { "PESO=12.5", "COLOR=Rojo" }, Pares(partida1));

            // Alternar en los dos conceptos seleccionados: se quita donde está y se añade donde no.
            documento.ObjetoSeleccionado = new List<object> { línea1, línea2 };
            // partida1 had COLOR, so it loses it; partida2 did not, so it gains an empty COLOR
            // pair.
            vistaModelo.AlternarAñadirEliminarInformaciónTécnica.Execute("COLOR");
            Assert.Equal(new[] { "PESO=12.5" }, Pares(partida1));
            Assert.Equal(new[] { "COLOR=" }, Pares(partida2));
            vistaModelo.EliminarParDeDatosDeInformaciónTécnica.Execute(partida2.ParesDeDatosDeInformaciónTécnica.Single());
            Assert.Empty(partida2.ParesDeDatosDeInformaciónTécnica);
            documento.ObjetoSeleccionado = new List<object> { línea2 };
            vistaModelo.AñadirParDeDatosDeInformaciónTécnica.Execute(peso);
            vistaModelo.AñadirParDeDatosDeInformaciónTécnica.Execute(color);
            // Emptying clears the pairs of the selected concept only (línea2 is selected).
            vistaModelo.VaciarParesDeDatosDeInformacionesTécnicas.Execute(null);
            Assert.Empty(partida2.ParesDeDatosDeInformaciónTécnica);

            // Eliminar una información técnica la quita de los conceptos que la tienen; vaciarlas quita los pares y deja las informaciones.
            vistaModelo.AñadirParDeDatosDeInformaciónTécnica.Execute(color);
            // COLOR is removed from the document and from partida2's pair it had just received.
            vistaModelo.EliminarInformaciónTécnica.Execute(color);
            Assert.DoesNotContain(color, datosGenerales.InformacionesTécnicas);
            Assert.Empty(partida2.ParesDeDatosDeInformaciónTécnica);
            // The clear runs in the background; partida1 loses its PESO pair, and the document
            // keeps two entries, PESO and the generated one, once COLOR is gone.
            vistaModelo.VaciarInformacionesTécnicas.Execute(null);
            EsperarTareas();
            Assert.Empty(partida1.ParesDeDatosDeInformaciónTécnica);
            Assert.Equal(2, datosGenerales.InformacionesTécnicas.Count);

            // Claves del concepto seleccionado.
            vistaModelo.AñadirClave.Execute("Hormigón");
            vistaModelo.AñadirClave.Execute("Zapata");
            // A repeated key is not added a second time.
            vistaModelo.AñadirClave.Execute("Zapata");
            Assert.Equal(new[] { "Hormigón", "Zapata" }, partida2.Claves.Select(clave => clave.Valor));
            vistaModelo.EliminarClave.Execute(partida2.Claves[0]);
            Assert.Equal("Zapata", partida2.Claves.Single().Valor);
            vistaModelo.AñadirClave.Execute("Cimentación");
            vistaModelo.VaciarClaves.Execute(null);
            Assert.Empty(partida2.Claves);

            // Las informaciones técnicas, los pares de datos con su valor y las claves vuelven a estar tras guardar como BC3 y
            // abrir de nuevo (los códigos se leen limpios de caracteres no permitidos; los valores, como texto).
            vistaModelo.AñadirParDeDatosDeInformaciónTécnica.Execute(peso);
            partida2.ParesDeDatosDeInformaciónTécnica.Single().Valor = 7.25m;
            vistaModelo.AñadirClave.Execute("Hormigón");
            vistaModelo.AñadirClave.Execute("Zapata");
            documento.ObjetoSeleccionado = new List<object> { capítulo };
            vistaModelo.AñadirParDeDatosDeInformaciónTécnica.Execute(peso);
            capítulo.ConceptoHijo.ParesDeDatosDeInformaciónTécnica.Single().Valor = 3;
            string bc3 = Path.Combine(carpeta, "Guardado.bc3");
            // Saving as BC3 and reopening with a fresh view model, so nothing comes from the
            // in-memory document.
            vistaModelo.GuardarDocumentoComo.Execute(bc3);
            Documento reabierto = DetrásDeLaAutorización.AbrirDocumento(new VistaModeloBase(), bc3);
            Assert.Equal(datosGenerales.InformacionesTécnicas.Select(it => it.CódigoIT), reabierto.DatosGenerales.InformacionesTécnicas.Select(it => it.CódigoIT));
            // Concepts are looked up by their code passed through
            // Código.ReemplazarCaracteresInválidos, because that form is what the reopened
            // document holds.
            Assert.True(reabierto.Conceptos.IntentarObtenerConcepto(Código.ReemplazarCaracteresInválidos(CódigoDe(partida2)), out Concepto partidaReabierta));
            Assert.Equal(new[] { "Hormigón", "Zapata" }, partidaReabierta.Claves.Select(clave => clave.Valor));
            // The decimal 7.25 and the integer 3 both come back as their text forms.
            Assert.Equal(new[] { "PESO=7.25" }, Pares(partidaReabierta));
            Assert.True(reabierto.Conceptos.IntentarObtenerConcepto(Código.ReemplazarCaracteresInválidos(CódigoDe(capítulo.ConceptoHijo)), out Concepto capítuloReabierto));
            Assert.Equal(new[] { "PESO=3" }, Pares(capítuloReabierto));
        }

        /// <summary>
        /// Covers specification types in the document, and sections of those types on concepts.
        /// </summary>
        [Fact]
        public void Pliegos_TiposYSeccionesSeAñadenEliminanYVacían()
        {
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Obra.mba"));
            Descomposición raíz = Assert.Single(documento.DescomposiciónRaiz);
            DatosGenerales datosGenerales = documento.DatosGenerales;
            vistaModelo.AñadirConcepto.Execute(raíz);
            Descomposición capítulo = raíz.ConceptoHijo.Descomposición.Single();
            vistaModelo.AñadirConcepto.Execute(capítulo);
            Descomposición línea = capítulo.ConceptoHijo.Descomposición.Single();
            Concepto partida = línea.ConceptoHijo;

            // Tipos de pliego del documento: con el código del parámetro o uno generado.
            vistaModelo.AñadirTipoDePliego.Execute("FAC");
            vistaModelo.AñadirTipoDePliego.Execute("TEC");
            // A null parameter creates a type with a generated code, distinct from FAC and TEC.
            vistaModelo.AñadirTipoDePliego.Execute(null);
            Assert.Equal(new[] { "FAC", "TEC" }, datosGenerales.TiposDePliego.Take(2).Select(tipo => tipo.Código));
            Assert.Equal(3, datosGenerales.TiposDePliego.Select(tipo => tipo.Código).Distinct().Count());
            TipoDePliego facultativo = datosGenerales.TiposDePliego[0], técnico = datosGenerales.TiposDePliego[1];

            // Secciones del concepto seleccionado: del tipo del parámetro, o del primero; una por tipo.
            documento.ObjetoSeleccionado = new List<object> { línea };
            // With a null parameter the section takes the first type, FAC; the second TEC call is
            // ignored because a concept holds one section per type.
            vistaModelo.AñadirSecciónDePliego.Execute(null);
            vistaModelo.AñadirSecciónDePliego.Execute(técnico);
            vistaModelo.AñadirSecciónDePliego.Execute(técnico);
            Assert.Equal(new[] { "FAC", "TEC" }, partida.SeccionesDePliego.Select(sección => sección.TipoDePliego.Código));
            vistaModelo.EliminarSecciónDePliego.Execute(partida.SeccionesDePliego[0]);
            Assert.Equal("TEC", partida.SeccionesDePliego.Single().TipoDePliego.Código);
            // The concept gets a FAC section again just before the sections are emptied.
            vistaModelo.AñadirSecciónDePliego.Execute(facultativo);
            vistaModelo.VaciarSeccionesDePliego.Execute(null);
            Assert.Empty(partida.SeccionesDePliego);

            // Eliminar un tipo quita sus secciones de los conceptos; vaciarlos deja el documento sin tipos.
            vistaModelo.AñadirSecciónDePliego.Execute(técnico);
            // Removing TEC also removes the TEC section from the concept that had it.
            vistaModelo.EliminarTipoDePliego.Execute(técnico);
            Assert.DoesNotContain(técnico, datosGenerales.TiposDePliego);
            Assert.Empty(partida.SeccionesDePliego);
            // A FAC section is added first so that emptying the types, which runs in the
            // background, can be seen to remove it as well.
            vistaModelo.AñadirSecciónDePliego.Execute(facultativo);
            vistaModelo.VaciarTiposDePliego.Execute(null);
            Assert.True(SpinWait.SpinUntil(() => !datosGenerales.TiposDePliego.Any(), TimeSpan.FromSeconds(10)));
            Assert.Empty(partida.SeccionesDePliego);
        }

        /// <summary>
        /// Un párrafo con un texto y un campo por ruta de propiedad, como los escribe la ventana de plantillas (atributos pr:type y pr:path).
        /// </summary>
        private static Word.Document Párrafo(string texto, params string[] rutas)
        {
            // The paragraph starts with a plain text run holding the literal text.
            var párrafo = new Word.Paragraph(new Word.Run(new Word.Text(texto)));
            foreach (string ruta in rutas)
            {
                // The field run shows «path» as visible placeholder text; Space = Preserve keeps
                // XML whitespace handling from trimming it.
                var campo = new Word.Run(new Word.Text("«" + ruta + "»") { Space = SpaceProcessingModeValues.Preserve });
                // The two attributes in the urn:mamba:plantillas namespace, with prefix pr, mark
                // the run as a property field and give the path read from the iterated object.
                campo.SetAttribute(new OpenXmlAttribute("pr", "type", "urn:mamba:plantillas", "property"));
                campo.SetAttribute(new OpenXmlAttribute("pr", "path", "urn:mamba:plantillas", ruta));
                // Each field is preceded by a single space run, which is why exported paragraphs
                // read like "Capítulo C01 Cimentación 1,140.00" in the export test.
                párrafo.Append(new Word.Run(new Word.Text(" ") { Space = SpaceProcessingModeValues.Preserve }), campo);
            }
            // Wrapped in a Document with a Body, the type that OrdenDeInserciónDePárrafo.Documento
            // takes.
            return new Word.Document(new Word.Body(párrafo));
        }

        /// <summary>
        /// Checks that parametric lines inserted in one call are processed as they are edited, and
        /// that RENDIMIENTO references add the named concepts to the derived concept's
        /// decomposition.
        /// </summary>
        [Fact]
        public void DefiniciónParamétrica_LasLíneasInsertadasDeUnaVezSeProcesanAlEditarlasYSusRendimientosAñadenSusConceptos()
        {
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Paramétrica.mba"));
            Descomposición raíz = Assert.Single(documento.DescomposiciónRaiz);
            vistaModelo.AñadirConcepto.Execute(raíz);
            Descomposición capítulo = raíz.ConceptoHijo.Descomposición.Single();
            // Four line items: the first receives the parametric lines and the other three are
            // referenced by them.
            foreach (int _ in new[] { 1, 2, 3, 4 }) vistaModelo.AñadirConcepto.Execute(capítulo);
            Concepto[] partidas = capítulo.ConceptoHijo.Descomposición.Select(d => d.ConceptoHijo).ToArray();

            // Una opción, un rendimiento sin campos (uno por uno), uno con sus dos cantidades y un comentario, insertados de
            // una vez; el comentario se cambia después por un rendimiento cuyo código solo se encuentra sin su "#".
            partidas[0].InsertarLíneasParamétricas(new[] { @"A=\x\;{""a""}", $"R=RENDIMIENTO({CódigoDe(partidas[1])}).X", $"T=RENDIMIENTO({CódigoDe(partidas[3])}:2:3).X", @"# ""c""" }, 0);
            // Replacing the comment line's value turns it into a third reference, to partidas[2],
            // written with a trailing "#" after the code.
            partidas[0].LíneasParamétricas[3].Valor = $"S=RENDIMIENTO({CódigoDe(partidas[2])}#).X";

            // The expected lines follow the order of the parametric lines: partidas[1] with 1 and
            // 1, partidas[3] with factor 2 and yield 3, then partidas[2] with 1 and 1; the option
            // line adds none.
            Assert.Equal(new[] { (partidas[1], 1m, 1m), (partidas[3], 2m, 3m), (partidas[2], 1m, 1m) },
                         partidas[0].ConceptoDerivado.Descomposición.Select(d => (d.ConceptoHijo, d.FactorDeRendimiento, d.Rendimiento)));
        }

        /// <summary>
        /// Checks that a decomposed item read from BC3 takes its price from its components, not
        /// from the price written in its own record.
        /// </summary>
        [Fact]
        public void PartidaDescompuestaConPrecioPropio_SuPrecioEsElDeSusComponentesAunqueNoSeHayaLeídoNingúnImporte()
        {
            // S02 trae su propio precio (145.00) y se descompone en MT02 (45.00) y 5 h de MO01 (20.00): no se suman los dos.
            string bc3 = Path.Combine(carpeta, "Descompuesta.bc3");
            // A minimal FIEBDC-3 file: header, decimals record, five concepts, and decompositions
            // of work → chapter, chapter → S02 with yield 3, and S02 → MT02 ×1 and MO01 ×5.
            File.WriteAllLines(bc3, new[]
            {
                @"~V|MAMBA|FIEBDC-3/2020|MAMBA|1|ANSI||2||||", @"~K|\2\2\3\2\2\2\2\EUR\|0|",
                @"~C|OBRA##||Obra|435.00|010125|0|", @"~C|CAP2#||Capitulo 2|435.00|010125|0|", @"~C|S02|ud|Partida|145.00|010125|0|",
                @"~C|MT02|ud|Material|45.00|010125|3|", @"~C|MO01|h|Oficial|20.00|010125|1|",
                @"~D|OBRA##|CAP2#\1\1\|", @"~D|CAP2#|S02\1\3\|", @"~D|S02|MT02\1\1\MO01\1\5\|",
            });
            Documento documento = DetrásDeLaAutorización.AbrirDocumento(new VistaModeloBase(), bc3);
            Descomposición capítulo = documento.DescomposiciónRaiz.Single().ConceptoHijo.Descomposición.Single();
            // 45 × 1 + 20 × 5 = 145, which equals S02's own figure; adding both would give 290.
            Assert.Equal(145m, capítulo.ConceptoHijo.Descomposición.Single().Precio);
            // The chapter holds S02 with yield 3: 145 × 3 = 435.
            Assert.Equal(435m, capítulo.Importe);
        }

        /// <summary>
        /// Builds an export template with nested chapter and item iterations, then checks the text
        /// of the Word file and the Word file written by the PDF export.
        /// </summary>
        [Fact]
        public void ExportarAWordYAPdf_EscribenLosCapítulosYPartidasDelDocumento()
        {
            var vistaModelo = new VistaModeloBase();
            // The sample BC3 is copied to the test output folder under Datos/Bc3.
            Documento documento = DetrásDeLaAutorización.AbrirDocumento(vistaModelo, Path.Combine(AppContext.BaseDirectory, "Datos", "Bc3", "Obra.bc3"));

            // Plantilla: un bloque de texto y una iteración de capítulos con su bloque y, anidada, una de sus partidas.
            vistaModelo.AñadirPlantillaDeExportación.Execute("Presupuesto " + Guid.NewGuid().ToString("N"));
            PlantillaDeInforme plantilla = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.PlantillasDeInforme.Last();
            try
            {
                // The template gets one section; its first body item is the text block and its
                // second is the chapter iteration.
                vistaModelo.AñadirSecciónDePlantilla.Execute(plantilla);
                SecciónDeDocumento sección = plantilla.SeccionesDelDocumento.Single();
                vistaModelo.AñadirBloqueDeTexto.Execute(sección);
                ((OrdenDeInserciónDePárrafo)sección.Cuerpo[0]).Documento = Párrafo("Presupuesto de la obra");
                vistaModelo.AñadirIteración.Execute(sección);
                OrdenDeIteración capítulos = (OrdenDeIteración)sección.Cuerpo[1];
                capítulos.ObjetoSubyacenteDeIteración = CapítuloDeOrdenDeIteración.InstanciaÚnica;
                // Paths are resolved on each chapter's Descomposición: the code under the selected
                // label and the summary come from ConceptoHijo, the amount from the decomposition
                // itself.
                capítulos.Hijos.Add(new OrdenDeInserciónDePárrafo(capítulos) { Documento = Párrafo("Capítulo", "ConceptoHijo/ValorDeCódigoAsociadoARótuloSeleccionado", "ConceptoHijo/Resumen", "Importe") });
                // The item iteration is nested by passing the chapter iteration to its constructor
                // and then adding it to that iteration's children, so it runs once per chapter.
                var partidas = new OrdenDeIteración(capítulos) { ObjetoSubyacenteDeIteración = UnidadDeObraDeOrdenDeIteración.InstanciaÚnica };
                partidas.Hijos.Add(new OrdenDeInserciónDePárrafo(partidas) { Documento = Párrafo("Partida", "ConceptoHijo/ValorDeCódigoAsociadoARótuloSeleccionado", "ConceptoHijo/Resumen", "Importe") });
                capítulos.Hijos.Add(partidas);
                // The export commands use the document's active template.
                documento.PlantillaDeDocumentoActiva = plantilla;

                string ruta = Path.Combine(carpeta, "Presupuesto.docx");
                vistaModelo.ExportarAWord.Execute(ruta);
                // Empty paragraphs are dropped before comparing. C01 totals 1020 + 120 = 1140, and
                // amounts are written as N2 in the current culture.
                using (WordprocessingDocument word = WordprocessingDocument.Open(ruta, false))
                    Assert.Equal(new[]
                    {
                        "Presupuesto de la obra",
                        "Capítulo C01 Cimentación " + 1140m.ToString("N2"),
                        "Partida U01 Hormigón de limpieza " + 1020m.ToString("N2"),
                        "Partida U02 Encofrado de zapatas " + 120m.ToString("N2"),
                        "Capítulo C02 Estructura " + 380m.ToString("N2"),
                        "Partida U03 Acero B500S " + 380m.ToString("N2"),
                    }, word.MainDocumentPart.Document.Body.Elements<Word.Paragraph>().Select(párrafo => párrafo.InnerText).Where(texto => texto.Length > 0));

                // Sin conversor a PDF se escribe el documento de Word junto a la ruta pedida.
                vistaModelo.ExportarAPdf.Execute(Path.Combine(carpeta, "Presupuesto2.pdf"));
                using (WordprocessingDocument word = WordprocessingDocument.Open(Path.Combine(carpeta, "Presupuesto2.docx"), false))
                    Assert.Contains("Partida U03 Acero B500S", word.MainDocumentPart.Document.Body.InnerText);
            }
            finally
            {
                // Removes the test template from the shared configuration even when an assertion
                // fails.
                vistaModelo.EliminarPlantillaDeExportación.Execute(plantilla);
            }
        }

        /// <summary>
        /// Checks the key-note export for the whole document and for the selected decomposition
        /// with its descendants.
        /// </summary>
        [Fact]
        public void ExportarNotasClave_EscribeLasDeLasDescomposicionesSeleccionadasODeTodoElDocumento()
        {
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Obra.mba"));
            Descomposición raíz = Assert.Single(documento.DescomposiciónRaiz);
            vistaModelo.AñadirConcepto.Execute(raíz);
            vistaModelo.AñadirConcepto.Execute(raíz);
            Descomposición c1 = raíz.ConceptoHijo.Descomposición[0], c2 = raíz.ConceptoHijo.Descomposición[1];
            vistaModelo.AñadirConcepto.Execute(c1);
            vistaModelo.AñadirConcepto.Execute(c2);
            Descomposición p1 = c1.ConceptoHijo.Descomposición.Single(), p2 = c2.ConceptoHijo.Descomposición.Single();
            documento.ObjetoSeleccionado = new List<object> { p2 };
            // Adds a material under p2 (the selected object), so the tree has a simple concept
            // below a line item.
            vistaModelo.AñadirConcepto.Execute(TiposDeConcepto.Materiales);
            Descomposición m2 = p2.ConceptoHijo.Descomposición.Single();
            // Each decomposition gets a distinct summary so that every expected note line is
            // unique.
            var resúmenes = new Dictionary<Descomposición, string> { [c1] = "Cimentación", [c2] = "Estructura", [p1] = "Zapata", [p2] = "Pilar", [m2] = "Acero" };
            foreach (var (descomposición, resumen) in resúmenes)
                descomposición.ConceptoHijo.Resumen = resumen;
            // Expected line format: the concept's first code, a tab, the summary and a colon.
            string Nota(Descomposición descomposición) => CódigoDe(descomposición.ConceptoHijo) + "\t" + resúmenes[descomposición] + ":";

            // Las notas de conceptos auxiliares y simples se escriben si la configuración lo pide.
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarNotasClaveDeConceptosAuxiliares = true;
            // With both flags on, the material m2 is expected in the file as well.
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarNotasClaveDeConceptosSimples = true;
            try
            {
                string notas = Path.Combine(carpeta, "Notas.txt");
                // With no selection the whole document is exported.
                documento.ObjetoSeleccionado = null;
                vistaModelo.ExportarNotasClave.Execute(notas);
                string[] todas = File.ReadAllLines(notas);
                // Assert.Subset checks that every expected note is among the file's lines; the
                // file may hold other lines as well, such as the work concept's.
                Assert.Subset(todas.ToHashSet(), resúmenes.Keys.Select(Nota).ToHashSet());

                documento.ObjetoSeleccionado = new List<object> { c2 };
                // With c2 selected the same file is rewritten with c2's branch only: c2, p2 and
                // m2, with no line for c1 or p1.
                vistaModelo.ExportarNotasClave.Execute(notas);
                string[] delCapítulo = File.ReadAllLines(notas);
                Assert.Subset(delCapítulo.ToHashSet(), new[] { c2, p2, m2 }.Select(Nota).ToHashSet());
                Assert.DoesNotContain(Nota(c1), delCapítulo);
                Assert.DoesNotContain(Nota(p1), delCapítulo);
            }
            finally
            {
                // Both flags are set back to false so later tests in the collection see them off.
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarNotasClaveDeConceptosAuxiliares = false;
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ExportarNotasClaveDeConceptosSimples = false;
            }
        }

        /// <summary>
        /// Checks that configuring the global parameters loads the price bank at the document's
        /// bank path when the document has a BIM measurement rule linked to a concept.
        /// </summary>
        [Fact]
        public void BancosDePrecios_LosParámetrosGlobalesCarganElBancoDeLaRutaDelDocumentoParaSusReglas()
        {
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Obra.mba"));
            string banco = Path.Combine(carpeta, "Banco.bc3");
            // A copy of the sample BC3 serves as the bank, and the document points at it.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "Datos", "Bc3", "Obra.bc3"), banco);
            documento.RutaDeBancoDePrecios = banco;

            // Una regla que mide los muros exteriores de un modelo (otra marca de tiempo en la cabecera: otra caché de parámetros).
            string modelo = Path.Combine(carpeta, "Planta.ifc");
            // The replacement targets the fixed timestamp literal in the sample IFC header,
            // putting the current UTC time in its place.
            File.WriteAllText(modelo, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Datos", "Ifc", "Planta.ifc")).Replace("2026-01-01T00:00:00", DateTime.UtcNow.ToString("o")));
            // El almacén avisa del número de categorías cuando termina de leer los parámetros del modelo.
            int avisos = 0;
            // Interlocked keeps the count correct if the notification is raised on a background
            // thread.
            documento.AlmacénDeElementosBim.PropertyChanged += (_, argumentos) => { if (argumentos.PropertyName == nameof(AlmacénDeElementosBim.NúmeroDeCategoríasBim)) Interlocked.Increment(ref avisos); };
            vistaModelo.AñadirModeloBimLocal.Execute(modelo);
            // Waits up to 20 seconds for the model's parameters to be read before any rule uses
            // them.
            Assert.True(SpinWait.SpinUntil(() => avisos > 0, TimeSpan.FromSeconds(20)));
            vistaModelo.AñadirReglaDeMediciónADocumento.Execute("Muros exteriores");
            ReglaDeMedición regla = documento.ReglasDeMedición.Single();
            vistaModelo.AñadirCondición.Execute(regla);
            CondiciónDeFiltroBim condición = regla.FiltroBim.Condiciones.Single();
            // The condition filters on IsExternal in Pset_WallCommon.
            condición.IdentificadorDeParámetro = "IsExternal";
            condición.NombreDeGrupoDeParámetro = "Pset_WallCommon";
            // The condition is selected so that AñadirValor adds "true" to it; the rule is then
            // selected so that the linked concept is added to the rule.
            documento.ObjetoSeleccionado = new List<object> { condición };
            vistaModelo.AñadirValor.Execute("true");
            documento.ObjetoSeleccionado = new List<object> { regla };
            vistaModelo.AñadirConceptoVinculado.Execute(null);
            // Cada cambio del filtro encola un refresco de la regla, que vacía sus elementos (y la quita de las reglas del almacén)
            // antes de volver a añadirlos: el primero que acaba ya da 2, pero el banco se pide cuando no queda ninguno por hacer.
            Assert.True(SpinWait.SpinUntil(() => !InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ColecciónDeTareas.Any(tarea => tarea.Documento == documento && tarea.TipoDeTarea == TipoDeTareaAsíncrona.ModelosBim) && documento.AlmacénDeElementosBim.ObtenerElementosPorRegla(regla).Count() == 2, TimeSpan.FromSeconds(20)));

            // El comando carga (construye) el banco en segundo plano: la autorización de construir documentos dura hasta que está.
            Documento bancoCargado = DetrásDeLaAutorización.Construir(() =>
            {
                vistaModelo.ConfigurarParámetrosGlobalesDeBancosDePrecios.Execute(null);
                // Loaded banks are kept in the shared configuration, keyed by their path.
                SpinWait.SpinUntil(() => ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.BancosDePreciosEnMemoria.ContainsKey(banco), TimeSpan.FromSeconds(20));
                return ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.BancosDePreciosEnMemoria.TryGetValue(banco, out Documento cargado) ? cargado : null;
            });
            try
            {
                Assert.True(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SeHanConfiguradoLosParámetrosGlobales);
                Assert.NotNull(bancoCargado);
                Assert.True(bancoCargado.Conceptos.IntentarObtenerConcepto("U01", out Concepto hormigón));
                // U01's first price in the sample bank is 25.50.
                Assert.Equal(25.50m, hormigón.Precios.First().ValorDePrecio);
            }
            finally
            {
                // The loaded banks are cleared from the shared configuration so later tests start
                // without them.
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.VaciarBancosDePrecios();
            }
        }
    }
}
