/*
 * Drives VistaModeloBase commands against documents created or opened through
 * DetrásDeLaAutorización and checks the results. Covered are concept images, attachments and
 * locations, entities, manual and parametric measurement lines, clipboard copy, cut and paste, and
 * certifications with their BC3 export and import. Most commands act on
 * Documento.ObjetoSeleccionado or on the active or last certification, so each step sets the
 * selection first. Recalculations, removals, pastes and some certifications finish in the
 * background and are awaited by polling. Each test instance gets its own temp folder, removed in
 * Dispose after DetrásDeLaAutorización is reset, while ConfiguraciónDeModelo is one shared
 * instance loaded on first use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using BrivaTo.MAMBA.Geoutility.Clases.Modelos;
using BrivaTo.MAMBA.Geoutility.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Certificaciones;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Shared.Clases.VistasModelo;
using Xunit;

namespace BrivaTo.MAMBA.Tests
{
    /// <summary>
    /// Trabajos sobre un documento tras las comprobaciones de autorización de uso (DetrásDeLaAutorización): imágenes,
    /// documentos adjuntos y ubicaciones de conceptos, líneas de medición, entidades, portapapeles y certificaciones, por
    /// los comandos de la vista-modelo como los llama el escritorio.
    /// </summary>
    [Collection("Configuración de la aplicación")]
    public class MedicionesYCertificacionesTests : IDisposable
    {
        /// <summary>
        /// One folder per test instance, because xUnit builds a new instance for each test.
        /// </summary>
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "MedicionesYCertificacionesTests_" + Guid.NewGuid().ToString("N"));

        public MedicionesYCertificacionesTests()
        {
            Directory.CreateDirectory(carpeta);
            // ConfiguraciónDeModelo is a single shared instance; it is loaded only on first use
            // and kept for the tests that follow.
            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración == null)
                ConfiguraciónDeModelo.CargarConfiguración();
        }

        public void Dispose()
        {
            // Resets DetrásDeLaAutorización's state, then deletes the folder with everything
            // written into it.
            DetrásDeLaAutorización.Restablecer();
            Directory.Delete(carpeta, true);
        }

        /// <summary>
        /// The code shown for the selected label, used to compare and sort concepts.
        /// </summary>
        private static string CódigoDe(Concepto concepto) => concepto.ValorDeCódigoAsociadoARótuloSeleccionado;

        /// <summary>
        /// Un documento nuevo con un capítulo bajo la raíz y dos partidas sin clasificar bajo el capítulo, añadidos con
        /// AñadirConcepto sobre la descomposición seleccionada, como en el escritorio.
        /// </summary>
        private (Documento documento, Descomposición capítulo, Descomposición primera, Descomposición segunda) NuevoPresupuesto(VistaModeloBase vistaModelo, string nombre)
        {
            // Creates the document at carpeta/nombre.mba; the commands that follow act on it.
            Documento documento = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, nombre + ".mba"));
            // With no type given, the first addition creates the single concept under the root
            // that serves as the chapter.
            vistaModelo.AñadirConcepto.Execute(null);
            Descomposición capítulo = documento.DescomposiciónRaiz.Single().ConceptoHijo.Descomposición.Single();
            // Each addition goes under the selected decomposition, so the chapter is selected
            // before each of the two.
            foreach (int _ in new[] { 1, 2 })
            {
                documento.ObjetoSeleccionado = new List<object> { capítulo };
                vistaModelo.AñadirConcepto.Execute(TiposDeConcepto.SinClasificar);
            }
            Assert.Equal(2, capítulo.ConceptoHijo.Descomposición.Count);
            // The two unclassified items come back in order of addition, together with the
            // chapter.
            return (documento, capítulo, capítulo.ConceptoHijo.Descomposición[0], capítulo.ConceptoHijo.Descomposición[1]);
        }

        [Fact]
        public void ImágenesAdjuntosYUbicaciones_SeAñadenEliminanYVacíanYLasUbicacionesTraenSuDirección()
        {
            var vistaModelo = new VistaModeloBase();
            var (documento, _, primera, _) = NuevoPresupuesto(vistaModelo, "Imágenes");
            Concepto partida = primera.ConceptoHijo;
            string imagenA = Path.Combine(carpeta, "a.png"), imagenB = Path.Combine(carpeta, "b.png"), pliego = Path.Combine(carpeta, "pliego.pdf");
            // a.png holds fixed image bytes, b.png is a byte copy at another path, and the PDF
            // file holds only its header text. The commands take these paths.
            File.WriteAllBytes(imagenA, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg=="));
            File.Copy(imagenA, imagenB);
            File.WriteAllText(pliego, "%PDF-1.4");

            // Imágenes del concepto seleccionado.
            documento.ObjetoSeleccionado = new List<object> { partida };
            vistaModelo.AñadirImagenAConcepto.Execute(imagenA);
            vistaModelo.AñadirImagenAConcepto.Execute(imagenB);
            // Adding the same path a second time keeps a single entry, so the list stays a, then
            // b.
            vistaModelo.AñadirImagenAConcepto.Execute(imagenA);
            Assert.Equal(new[] { imagenA, imagenB }, partida.Imágenes.Select(imagen => imagen.OriginalString));
            // Images are removed by path.
            vistaModelo.EliminarImagenDeConcepto.Execute(imagenA);
            Assert.Equal(imagenB, Assert.Single(partida.Imágenes).OriginalString);
            vistaModelo.VaciarImágenesDeConcepto.Execute(null);
            Assert.Empty(partida.Imágenes);

            // Documentos adjuntos: la descripción es el nombre del archivo.
            vistaModelo.AñadirDocumentoAdjuntoAConcepto.Execute(pliego);
            // Attachments keep their order of addition, and a PNG is accepted as an attachment
            // too.
            vistaModelo.AñadirDocumentoAdjuntoAConcepto.Execute(imagenA);
            Assert.Equal(new[] { "pliego.pdf", "a.png" }, partida.DocumentosAdjuntos.Select(adjunto => adjunto.Descripción));
            // Attachments are removed by object, not by path.
            vistaModelo.EliminarDocumentoAdjuntoDeConcepto.Execute(partida.DocumentosAdjuntos[0]);
            Assert.Equal(imagenA, Assert.Single(partida.DocumentosAdjuntos).Url.OriginalString);
            // The selection is set again before emptying, so the command targets this item.
            documento.ObjetoSeleccionado = new List<object> { partida };
            vistaModelo.VaciarDocumentosAdjuntosDeConcepto.Execute(null);
            Assert.Empty(partida.DocumentosAdjuntos);

            // Ubicaciones: el documento lleva la información técnica de geolocalización. Una se busca por su dirección
            // (como el buscador del mapa) y la otra se marca por sus coordenadas; las dos se geocodifican en Nominatim.
            vistaModelo.AñadirInformaciónTécnica.Execute(TiposDeInformaciónTécnica.Geolocalización);
            // .Result blocks until the search returns, and exactly one match is required.
            Ubicación buscada = Assert.Single(Nominatim.ConsultarDirecciones("Puerta del Sol, Madrid").Result);
            vistaModelo.AñadirUbicación.Execute(buscada);
            // The same coordinates added twice give a single location, so the list holds two.
            vistaModelo.AñadirUbicación.Execute(new Ubicación(41.4036, 2.1744));
            vistaModelo.AñadirUbicación.Execute(new Ubicación(41.4036, 2.1744));
            Assert.Equal(new[] { (40.4168, -3.7038), (41.4036, 2.1744) }, partida.Ubicaciones.Select(ubicación => (ubicación.Latitud, ubicación.Longitud)));
            // The lookup writes the house number last, so a number above zero on both means their
            // streets and cities are filled in.
            Assert.True(SpinWait.SpinUntil(() => partida.Ubicaciones.All(ubicación => ubicación.NúmeroDePolicía > 0), TimeSpan.FromSeconds(10)));
            Assert.Equal(new[] { ("Puerta del Sol", "Madrid"), ("Carrer de Mallorca", "Barcelona") }, partida.Ubicaciones.Select(ubicación => (ubicación.Calle, ubicación.Ciudad)));
            // Locations are removed by object.
            vistaModelo.EliminarUbicación.Execute(partida.Ubicaciones[0]);
            Assert.Equal("Barcelona", Assert.Single(partida.Ubicaciones).Ciudad);
            documento.ObjetoSeleccionado = new List<object> { partida };
            vistaModelo.VaciarUbicaciones.Execute(null);
            Assert.Empty(partida.Ubicaciones);

            // Todo ello se deshace.
            vistaModelo.DeshacerOperaciones.Execute(null);
            // After one undo exactly one location is back: the one present before the emptying.
            Assert.Single(partida.Ubicaciones);
        }

        [Fact]
        public void Entidades_SusConceptosFilialesTeléfonosContactosYUbicaciones()
        {
            var vistaModelo = new VistaModeloBase();
            var (documento, _, primera, segunda) = NuevoPresupuesto(vistaModelo, "Entidades");
            Concepto partidaA = primera.ConceptoHijo, partidaB = segunda.ConceptoHijo;

            // Entities are added by short name, in order.
            vistaModelo.AñadirEntidad.Execute("Constructora");
            vistaModelo.AñadirEntidad.Execute("Promotora");
            Assert.Equal(new[] { "Constructora", "Promotora" }, documento.Entidades.Select(entidad => entidad.NombreAbreviado));
            Entidad constructora = documento.Entidades[0], promotora = documento.Entidades[1];
            // The duplicate goes to the end with the same short name and its own code.
            vistaModelo.DuplicarEntidad.Execute(constructora);
            Entidad copia = documento.Entidades[2];
            Assert.Equal("Constructora", copia.NombreAbreviado);
            Assert.NotEqual(constructora.Código, copia.Código);
            vistaModelo.EliminarEntidad.Execute(copia);
            Assert.Equal(new[] { constructora, promotora }, documento.Entidades);

            // Conceptos de la entidad.
            vistaModelo.AsignarConceptosAEntidad.Execute(new List<object> { constructora, partidaA, partidaB });
            // Sorted by code, because the order of the entity's concepts is not what is being
            // checked.
            Assert.Equal(new[] { partidaA, partidaB }.OrderBy(CódigoDe), constructora.Conceptos.OrderBy(CódigoDe));
            // Assignment is kept on both sides: the entity lists the concept and the concept
            // points back to the entity.
            Assert.Same(constructora, partidaA.Entidad);
            documento.ObjetoSeleccionado = new List<object> { constructora };
            // Removal needs the entity selected, and it also clears the concept's back-reference.
            vistaModelo.EliminarConceptoDeEntidad.Execute(partidaA);
            Assert.Equal(partidaB, Assert.Single(constructora.Conceptos));
            Assert.Null(partidaA.Entidad);
            vistaModelo.VaciarConceptosDeEntidad.Execute(constructora);
            Assert.Empty(constructora.Conceptos);
            documento.ObjetoSeleccionado = new List<object> { partidaA };
            // Associates the selected concept with the entity passed as parameter, updating both
            // sides.
            vistaModelo.AsociarConceptoAEntidad.Execute(promotora);
            Assert.Same(promotora, partidaA.Entidad);
            Assert.Equal(partidaA, Assert.Single(promotora.Conceptos));
            // Passing the entity ends the selected concept's association, on both sides.
            vistaModelo.DesasociarConceptoDeEntidad.Execute(promotora);
            Assert.Null(partidaA.Entidad);
            Assert.Empty(promotora.Conceptos);

            // Filiales, con sus teléfonos, faxes y contactos.
            documento.ObjetoSeleccionado = new List<object> { constructora };
            // Subsidiaries go to the selected entity, named by their sub-name.
            vistaModelo.AñadirFilial.Execute("Sede");
            vistaModelo.AñadirFilial.Execute("Almacén");
            Assert.Equal(new[] { "Sede", "Almacén" }, constructora.Filiales.Select(filial => filial.Subnombre));
            Filial sede = constructora.Filiales[0];
            // A new subsidiary comes with País set to España.
            Assert.Equal("España", sede.País);
            vistaModelo.EliminarFilial.Execute(constructora.Filiales[1]);
            Assert.Equal(sede, Assert.Single(constructora.Filiales));

            documento.ObjetoSeleccionado = new List<object> { sede };
            // Phones, faxes and contacts go to the selected subsidiary, and each list keeps order
            // of addition.
            vistaModelo.AñadirTeléfono.Execute("968000001");
            vistaModelo.AñadirTeléfono.Execute("968000002");
            vistaModelo.AñadirFax.Execute("968000003");
            vistaModelo.AñadirContacto.Execute("Ana Pérez");
            vistaModelo.AñadirContacto.Execute("Luis Gómez");
            Assert.Equal(new[] { "968000001", "968000002" }, sede.Teléfonos.Select(teléfono => teléfono.NúmeroTelefónico));
            Assert.Equal("968000003", Assert.Single(sede.Faxes).NúmeroTelefónico);
            Assert.Equal(new[] { "Ana Pérez", "Luis Gómez" }, sede.PersonasDeContacto.Select(persona => persona.NombreYApellidos));
            // One command removes from either the phone list or the fax list.
            vistaModelo.EliminarTeléfonoOFax.Execute(sede.Teléfonos[0]);
            vistaModelo.EliminarTeléfonoOFax.Execute(sede.Faxes[0]);
            vistaModelo.EliminarContacto.Execute(sede.PersonasDeContacto[1]);
            Assert.Equal("968000002", Assert.Single(sede.Teléfonos).NúmeroTelefónico);
            Assert.Empty(sede.Faxes);
            Assert.Equal("Ana Pérez", Assert.Single(sede.PersonasDeContacto).NombreYApellidos);
            // A fax is added again, so that emptying the faxes acts on a list that is not empty.
            vistaModelo.AñadirFax.Execute("968000004");
            vistaModelo.VaciarTeléfonos.Execute(sede);
            vistaModelo.VaciarFaxes.Execute(sede);
            vistaModelo.VaciarContactos.Execute(sede);
            Assert.Empty(sede.Teléfonos);
            Assert.Empty(sede.Faxes);
            Assert.Empty(sede.PersonasDeContacto);
            vistaModelo.VaciarFiliales.Execute(constructora);
            Assert.Empty(constructora.Filiales);

            // Ubicaciones de la entidad, y su asignación a los conceptos de la entidad (con la información técnica de
            // geolocalización en el documento).
            vistaModelo.AñadirUbicaciónAEntidad.Execute(constructora);
            documento.ObjetoSeleccionado = new List<object> { constructora };
            vistaModelo.AñadirUbicaciónAEntidad.Execute(new Ubicación(39.4699, -0.3763));
            Assert.Equal(new[] { (37.983639, -1.132415), (39.4699, -0.3763) }, constructora.UbicacionesDeEntidad.Select(ubicación => (ubicación.Latitud, ubicación.Longitud)));
            vistaModelo.EliminarUbicaciónDeEntidad.Execute(constructora.UbicacionesDeEntidad[0]);
            Assert.Equal(39.4699, Assert.Single(constructora.UbicacionesDeEntidad).Latitud);

            // Copying locations to concepts needs the geolocation technical information in the
            // document. It also needs the two items assigned to the entity again, since they were
            // removed above.
            vistaModelo.AñadirInformaciónTécnica.Execute(TiposDeInformaciónTécnica.Geolocalización);
            vistaModelo.AsignarConceptosAEntidad.Execute(new List<object> { constructora, partidaA, partidaB });
            vistaModelo.AsignarUbicacionesAConceptos.Execute(constructora);
            // The copy runs in the background, and each item ends with the entity's one remaining
            // location.
            Assert.True(SpinWait.SpinUntil(() => partidaA.Ubicaciones.Count == 1 && partidaB.Ubicaciones.Count == 1, TimeSpan.FromSeconds(10)));
            Assert.Equal((39.4699, -0.3763), (partidaB.Ubicaciones[0].Latitud, partidaB.Ubicaciones[0].Longitud));
            vistaModelo.VaciarUbicacionesDeEntidad.Execute(constructora);
            Assert.Empty(constructora.UbicacionesDeEntidad);

            // Takes no parameter and clears the whole document's list of entities.
            vistaModelo.VaciarEntidades.Execute(null);
            Assert.Empty(documento.Entidades);
        }

        [Fact]
        public void LíneasDeMedición_ManualesYParamétricas_ConSusEnlacesYEstados()
        {
            var vistaModelo = new VistaModeloBase();
            var (documento, capítulo, primera, segunda) = NuevoPresupuesto(vistaModelo, "Mediciones");
            // Prices of the two items: 25 and 12.
            primera.ConceptoHijo.Precios.First().ValorDePrecio = 25m;
            segunda.ConceptoHijo.Precios.First().ValorDePrecio = 12m;

            // Una línea con unidades y dimensiones, y otra con fórmula sobre ellas.
            vistaModelo.AñadirLíneaDeMediciónManual.Execute(primera);
            vistaModelo.AñadirLíneaDeMediciónManual.Execute(primera);
            Medición zapata = primera.MedicionesManuales[0], muro = primera.MedicionesManuales[1];
            zapata.Unidades = 2;
            zapata.Longitud = 5;
            zapata.Latitud = 1;
            zapata.Altura = 2;
            muro.Unidades = 2;
            muro.Longitud = 3;
            muro.TipoDeMedición = TipoDeMedición.Expresión;
            muro.Expresión = "x*b+4";
            // zapata: 2 × 5 × 1 × 2 = 20. muro is an expression with only units 2 and length 3
            // set, which gives 2 × 3 + 4 = 10.
            Assert.Equal((20m, 10m), (zapata.MediciónParcial, muro.MediciónParcial));
            // Los importes se recalculan en segundo plano, tras el retraso de refresco, que vacía las cantidades guardadas.
            Esperar(() => primera.Rendimiento == 30m && capítulo.Importe == 750m && primera.Importe == 750m, () => $"{primera.Rendimiento} {capítulo.Importe} {primera.Importe}");

            // Duplicar la línea seleccionada; vaciar las de una descomposición y las de todo el documento.
            documento.ObjetoSeleccionado = new List<object> { zapata };
            // The selected line, zapata, is copied to the end: 20, 10, 20, yield 50, and chapter
            // 50 × 25 = 1250.
            vistaModelo.DuplicarLíneasDeMediciónManuales.Execute(primera);
            Esperar(() => primera.MedicionesManuales.Select(medición => medición.MediciónParcial).SequenceEqual(new decimal?[] { 20m, 10m, 20m }) && primera.Rendimiento == 50m && capítulo.Importe == 1250m, () => $"{string.Join(" ", primera.MedicionesManuales.Select(medición => medición.MediciónParcial))} {primera.Rendimiento} {capítulo.Importe}");

            vistaModelo.AñadirLíneaDeMediciónManual.Execute(segunda);
            segunda.MedicionesManuales[0].Unidades = 4;
            // Four units on the second item give yield 4 and 4 × 12 = 48, so the chapter is 1250 +
            // 48 = 1298.
            Esperar(() => segunda.Rendimiento == 4m && capítulo.Importe == 1298m, () => $"{segunda.Rendimiento} {capítulo.Importe}");
            // Only the given decomposition loses its lines, and the chapter drops to the second
            // item's 48.
            vistaModelo.VaciarMedicionesManualesDeDescomposición.Execute(primera);
            Assert.Empty(primera.MedicionesManuales);
            Esperar(() => primera.Rendimiento == 0m && capítulo.Importe == 48m, () => $"{primera.Rendimiento} {capítulo.Importe}");
            Assert.Single(segunda.MedicionesManuales);
            // Empties the manual lines of every decomposition in the document.
            vistaModelo.VaciarMedicionesManualesDeDocumento.Execute(null);
            Assert.Empty(segunda.MedicionesManuales);
            Esperar(() => segunda.Rendimiento == 0m, () => $"{segunda.Rendimiento}");
            // Undo brings back the second item's line and its yield of 4.
            vistaModelo.DeshacerOperaciones.Execute(null);
            Assert.Single(segunda.MedicionesManuales);
            Esperar(() => segunda.Rendimiento == 4m, () => $"{segunda.Rendimiento}");

            // Líneas paramétricas del concepto seleccionado: un comentario y un parámetro con sus dos valores.
            Concepto partida = segunda.ConceptoHijo;
            documento.ObjetoSeleccionado = new List<object> { partida };
            // A line starting with # is a comment and adds no parameter.
            vistaModelo.AñadirLíneaParamétrica.Execute("# \"Muro de fábrica\"");
            documento.ObjetoSeleccionado = new List<object> { partida };
            // Braces hold a parameter name followed by its values, and the first parameter gets
            // code A.
            vistaModelo.AñadirLíneaParamétrica.Execute("{Espesor}{10 cm}{20 cm}");
            Assert.Equal(new[] { "# \"Muro de fábrica\"", "{Espesor}{10 cm}{20 cm}" }, partida.LíneasParamétricas.Select(línea => línea.Valor));
            Assert.True(partida.EsParamétrico);
            Variable espesor = Assert.Single(partida.Parámetros);
            Assert.Equal(('A', "Espesor"), (espesor.Código, espesor.Definición));
            Assert.Equal(new[] { "10 cm", "20 cm" }, espesor.ValoresAlfabéticos);
            // Each parametric command acts on the selected concept, so the selection is set right
            // before it.
            documento.ObjetoSeleccionado = new List<object> { partida };
            // Removing the comment line leaves the parameter from the other line in place.
            vistaModelo.EliminarLíneaParamétrica.Execute(partida.LíneasParamétricas[0]);
            Assert.Equal("{Espesor}{10 cm}{20 cm}", Assert.Single(partida.LíneasParamétricas).Valor);
            Assert.Equal("Espesor", Assert.Single(partida.Parámetros).Definición);

            // Enlaces paramétricos de un concepto vinculado a una regla de medición del documento, y sus estados.
            vistaModelo.AñadirReglaDeMediciónADocumento.Execute(null);
            ReglaDeMedición regla = Assert.Single(documento.ReglasDeMedición);
            documento.ObjetoSeleccionado = new List<object> { regla };
            // With the rule selected, the concept passed in becomes linked to that rule.
            vistaModelo.AñadirConceptoVinculado.Execute(partida);
            ConceptoVinculado vinculado = Assert.Single(regla.ConceptosVinculados);
            // El concepto vinculado trae un enlace por parámetro, con un estado por valor.
            EnlaceParamétrico enlace = Assert.Single(vinculado.EnlacesParamétricos);
            Assert.Equal(('A', "Espesor"), (enlace.Código, enlace.Definición));
            Assert.Equal(new[] { "10 cm", "20 cm" }, enlace.Estados.Select(estado => estado.ValorAlfabético));
            // Each new link takes the next letter: B, then C.
            vistaModelo.AñadirEnlaceParamétrico.Execute(vinculado);
            vistaModelo.AñadirEnlaceParamétrico.Execute(vinculado);
            Assert.Equal(new[] { 'A', 'B', 'C' }, vinculado.EnlacesParamétricos.Select(cualquierEnlace => cualquierEnlace.Código));
            // The new state is appended to the two states taken from the values.
            vistaModelo.AñadirEstadoParamétrico.Execute(enlace);
            Assert.Equal(3, enlace.Estados.Count);
            // Removing the first state leaves 20 cm first.
            vistaModelo.EliminarEstadoParamétrico.Execute(enlace.Estados[0]);
            Assert.Equal("20 cm", enlace.Estados[0].ValorAlfabético);
            Assert.Equal(2, enlace.Estados.Count);
            vistaModelo.VaciarEstadosParamétricos.Execute(enlace);
            Assert.Empty(enlace.Estados);
            // After link A is removed from A, B, C, the two links left are relettered A and B.
            vistaModelo.EliminarEnlaceParamétrico.Execute(enlace);
            Assert.Equal(new[] { 'A', 'B' }, vinculado.EnlacesParamétricos.Select(cualquierEnlace => cualquierEnlace.Código));
            vistaModelo.VaciarEnlacesParamétricos.Execute(vinculado);
            Assert.Empty(vinculado.EnlacesParamétricos);
        }

        /// <summary>
        /// valores is called after the wait, so a failure message shows the values at that moment;
        /// the wait gives up after 10 seconds.
        /// </summary>
        private static void Esperar(Func<bool> condición, Func<string> valores) => Assert.True(SpinWait.SpinUntil(condición, TimeSpan.FromSeconds(10)), valores());

        /// <summary>
        /// Waits until the shared progress information holds no task for this document.
        /// </summary>
        private static void EsperarTareas(Documento documento) => Esperar(() => !InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ColecciónDeTareas.Any(tarea => tarea.Documento == documento), () => "Las tareas del documento no terminaron");

        /// <summary>
        /// Sample BC3 file in the output folder, opened by several tests.
        /// </summary>
        private static readonly string obra = Path.Combine(AppContext.BaseDirectory, "Datos", "Bc3", "Obra.bc3");

        private static Concepto ConceptoDe(Documento documento, string código)
        {
            // Fails with the missing code in its message rather than returning a null concept.
            Assert.True(documento.Conceptos.IntentarObtenerConcepto(código, out Concepto concepto), "Falta " + código);
            return concepto;
        }

        /// <summary>
        /// Pegar lee el contenido BC3 del portapapeles en un documento propio, que se construye como cualquier otro, y lo
        /// lleva después al activo.
        /// </summary>
        private static void Pegar(VistaModeloBase vistaModelo) => DetrásDeLaAutorización.Construir(() =>
        {
            vistaModelo.PegarDesdePortapapeles.Execute(null);
            return true;
        });

        [Fact]
        public void Portapapeles_UnCapítuloCopiadoSePegaEnOtroCapítuloYEnOtroDocumentoYLoCortadoSeQuita()
        {
            var vistaModelo = new VistaModeloBase();
            ConfiguraciónDeModelo configuración = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración;
            // The setting is global; its old value is saved here and put back in finally.
            bool copiarMediciones = configuración.CopiarMedicionesEntreDocumentos;
            // The measurement lines pasted into the new document are asserted further down with
            // this setting turned on.
            configuración.CopiarMedicionesEntreDocumentos = true;
            try
            {
                Documento documento = DetrásDeLaAutorización.AbrirDocumento(vistaModelo, obra);
                Concepto raíz = documento.DescomposiciónRaiz.Single().ConceptoHijo;
                // The root's first two children: the cimentación and estructura chapters.
                Descomposición cimentación = raíz.Descomposición[0], estructura = raíz.Descomposición[1];
                documento.ObjetoSeleccionado = new List<object> { cimentación };
                // Copies the selected decomposition, cimentación, with everything under it.
                vistaModelo.CopiarAlPortapapeles.Execute(null);

                // En otro capítulo del mismo documento: los códigos que ya están no se repiten, el capítulo pegado es el
                // mismo concepto, con sus partidas, y el importe del capítulo destino lo suma.
                documento.ObjetoSeleccionado = new List<object> { estructura };
                Pegar(vistaModelo);
                // The paste finishes in the background; estructura ends with its own line plus the
                // pasted chapter.
                Assert.True(SpinWait.SpinUntil(() => estructura.ConceptoHijo.Descomposición.Count == 2, TimeSpan.FromSeconds(10)));
                // Within one document the paste reuses the same Concepto instance rather than a
                // copy.
                Assert.Same(cimentación.ConceptoHijo, estructura.ConceptoHijo.Descomposición[1].ConceptoHijo);
                // The set of codes is unchanged, so nothing pasted gets a duplicate code.
                Assert.Equal(new[] { "C01", "C02", "OBRA", "U01", "U02", "U03" }, documento.Conceptos.ColecciónObservable.Select(CódigoDe).OrderBy(código => código));
                // The 1520 includes the pasted chapter, whose lines come to 25.50 × 40 + 12 × 10 =
                // 1140, per the asserts below.
                Assert.True(SpinWait.SpinUntil(() => estructura.Importe == 1520m, TimeSpan.FromSeconds(10)), "Importe del capítulo: " + estructura.Importe);

                // En un documento nuevo: el capítulo llega con sus partidas, sus precios, sus rendimientos y sus líneas de
                // medición.
                Documento otro = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Otro.mba"));
                Descomposición raízDelOtro = otro.DescomposiciónRaiz.Single();
                otro.ObjetoSeleccionado = new List<object> { raízDelOtro };
                Pegar(vistaModelo);
                Assert.True(SpinWait.SpinUntil(() => raízDelOtro.ConceptoHijo.Descomposición.Any(), TimeSpan.FromSeconds(10)));
                Descomposición pegado = Assert.Single(raízDelOtro.ConceptoHijo.Descomposición);
                Assert.Equal(("C01", "Cimentación"), (CódigoDe(pegado.ConceptoHijo), pegado.ConceptoHijo.Resumen));
                Assert.Equal(new[] { "U01", "U02" }, pegado.ConceptoHijo.Descomposición.Select(partida => CódigoDe(partida.ConceptoHijo)));
                Descomposición hormigón = pegado.ConceptoHijo.Descomposición[0], encofrado = pegado.ConceptoHijo.Descomposición[1];
                // Price and yield travel together: U01 at 25.50 with yield 40, and U02 at 12 with
                // yield 10.
                Assert.Equal((25.50m, 40m), (hormigón.ConceptoHijo.Precios.Single().ValorDePrecio, hormigón.Rendimiento));
                Assert.Equal((12m, 10m), (encofrado.ConceptoHijo.Precios.Single().ValorDePrecio, encofrado.Rendimiento));
                // The lines add up to each yield: 20 + 20 = 40, and 10.
                Assert.Equal(new decimal?[] { 20m, 20m }, hormigón.MedicionesManuales.Select(medición => medición.MediciónParcial));
                Assert.Equal(new decimal?[] { 10m }, encofrado.MedicionesManuales.Select(medición => medición.MediciónParcial));

                // Cortar U03 quita su línea (y el concepto, que queda sin usar); pegado en el primer capítulo, llega con su
                // precio.
                vistaModelo.DocumentoActivo = documento;
                documento.ObjetoSeleccionado = new List<object> { estructura.ConceptoHijo.Descomposición[0] };
                vistaModelo.CortarAlPortapapeles.Execute(null);
                // Cutting removes estructura's first line, the U03 one, and also U03 itself, since
                // nothing else uses it.
                Assert.True(SpinWait.SpinUntil(() => estructura.ConceptoHijo.Descomposición.Count == 1 && !documento.Conceptos.IntentarObtenerConcepto("U03", out _), TimeSpan.FromSeconds(10)));
                documento.ObjetoSeleccionado = new List<object> { cimentación };
                Pegar(vistaModelo);
                Assert.True(SpinWait.SpinUntil(() => cimentación.ConceptoHijo.Descomposición.Count == 3, TimeSpan.FromSeconds(10)));
                // The cut item lands after U01 and U02.
                Assert.Equal(new[] { "U01", "U02", "U03" }, cimentación.ConceptoHijo.Descomposición.Select(partida => CódigoDe(partida.ConceptoHijo)));
                // U03 was no longer in the document, so the paste rebuilds it with its price.
                Assert.Equal(0.76m, ConceptoDe(documento, "U03").Precios.Single().ValorDePrecio);

                // Vaciado el portapapeles, pegar no trae nada.
                vistaModelo.VaciarPortapapeles.Execute(null);
                Pegar(vistaModelo);
                // There is no wait here: an empty clipboard adds nothing, and the count stays at
                // 3.
                Assert.Equal(3, cimentación.ConceptoHijo.Descomposición.Count);
            }
            finally
            {
                configuración.CopiarMedicionesEntreDocumentos = copiarMediciones;
            }
        }

        [Fact]
        public void Certificaciones_SusPersonasEImágenesYLasCuantíasCertificadasDeUnaPartidaMedida()
        {
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.AbrirDocumento(vistaModelo, obra);
            AlmacénDeCertificaciones certificaciones = documento.Certificaciones;

            vistaModelo.AñadirCertificación.Execute(null);
            vistaModelo.AñadirCertificación.Execute(null);
            vistaModelo.DuplicarÚltimaCertificación.Execute(null);
            // Certifications are coded 1, 2, 3 in creation order, and the duplicate of the last
            // takes the next code.
            Assert.Equal(new[] { "1", "2", "3" }, certificaciones.ColecciónDeCertificaciones.Select(certificación => certificación.Código));
            vistaModelo.EliminarÚltimaCertificación.Execute(null);
            // La eliminación corre en segundo plano y activa la última que queda después de quitarla.
            Assert.True(SpinWait.SpinUntil(() => certificaciones.ColecciónDeCertificaciones.Count == 2 && certificaciones.CertificaciónActiva == certificaciones.ColecciónDeCertificaciones[1], TimeSpan.FromSeconds(10)));
            // Codes 1 and 2 are the two that remain.
            Certificación primera = certificaciones.ColecciónDeCertificaciones[0], segunda = certificaciones.ColecciónDeCertificaciones[1];

            // Autores y agentes de la última (las anteriores están cerradas), y su copia a la que se añade después.
            vistaModelo.AñadirAutor.Execute("Ana Pérez");
            vistaModelo.AñadirAutor.Execute("Luis Gómez");
            vistaModelo.AñadirAgente.Execute("Dirección facultativa");
            // Removes the second author, leaving the first.
            vistaModelo.EliminarAutorOAgente.Execute(segunda.Autores[1]);
            Assert.Equal("Ana Pérez", Assert.Single(segunda.Autores).NombreYApellidos);
            Assert.Equal("Dirección facultativa", Assert.Single(segunda.OtrosAgentes).NombreYApellidos);
            // The new certification becomes the last one, tercera.
            vistaModelo.AñadirCertificación.Execute(null);
            Certificación tercera = certificaciones.ÚltimaCertificación;
            // Copies the given people to the last certification, tercera; authors and agents each
            // go to their own list.
            vistaModelo.CopiarAutoresOAgentesAÚltimaCertificación.Execute(segunda.Autores.ToList());
            vistaModelo.CopiarAutoresOAgentesAÚltimaCertificación.Execute(segunda.OtrosAgentes.ToList());
            Assert.Equal("Ana Pérez", Assert.Single(tercera.Autores).NombreYApellidos);
            Assert.Equal("Dirección facultativa", Assert.Single(tercera.OtrosAgentes).NombreYApellidos);
            // AñadirPersona returns false on segunda, which is no longer the last certification.
            Assert.False(segunda.AñadirPersona("Otra persona", true));
            vistaModelo.VaciarAutores.Execute(tercera);
            vistaModelo.VaciarAgentes.Execute(tercera);
            Assert.Empty(tercera.Autores);
            Assert.Empty(tercera.OtrosAgentes);

            // Imágenes de obra e icono de la certificación activa.
            string fotoA = Path.Combine(carpeta, "obraA.jpg"), fotoB = Path.Combine(carpeta, "obraB.jpg");
            vistaModelo.AñadirImagenDeObra.Execute(fotoA);
            vistaModelo.AñadirImagenDeObra.Execute(fotoB);
            Assert.Equal(2, tercera.Imágenes.Count);
            vistaModelo.EliminarImagenDeObra.Execute(fotoA);
            Assert.Equal(fotoB, Assert.Single(tercera.Imágenes).OriginalString);
            vistaModelo.VaciarImágenesDeObra.Execute(null);
            Assert.Empty(tercera.Imágenes);
            // The icon is set on tercera even after its images have been emptied.
            vistaModelo.AsignarIconoDeCertificación.Execute(fotoA);
            Assert.Equal(fotoA, tercera.Imagen.OriginalString);
            vistaModelo.EliminarÚltimaCertificación.Execute(null);
            // Removing tercera makes segunda active again.
            Assert.True(SpinWait.SpinUntil(() => certificaciones.ColecciónDeCertificaciones.Count == 2 && certificaciones.CertificaciónActiva == segunda, TimeSpan.FromSeconds(10)));

            // Cuantías de las líneas de U01 (Zapata A y B, de 20 cada una, a 25.50): 5 y 5 parciales en la primera;
            // en la segunda, 12 a origen en una y 3 parciales en la otra.
            Descomposición hormigón = ConceptoDe(documento, "C01").Descomposición.First(línea => CódigoDe(línea.ConceptoHijo) == "U01");
            Medición zapataA = hormigón.MedicionesManuales[0], zapataB = hormigón.MedicionesManuales[1];
            // Certifying acts on the active certification and on the selected lines.
            certificaciones.CertificaciónActiva = primera;
            documento.ObjetoSeleccionado = new List<object> { zapataA, zapataB };
            // 5 on each of the two selected lines: 10 in total, and 10 × 25.50 = 255.
            vistaModelo.CertificarCuantíaParcial.Execute(5m);
            Assert.Equal((5m, 5m), (zapataA.ObtenerCuantíaCertificadaAOrigen(primera), zapataB.ObtenerCuantíaCertificadaAOrigen(primera)));
            Assert.Equal((10m, 255m), (hormigón.CuantíaCertificadaAOrigen, hormigón.ImporteCertificadoAOrigen));
            Assert.Equal(255m, primera.ImporteCertificadoAOrigen);

            certificaciones.CertificaciónActiva = segunda;
            documento.ObjetoSeleccionado = new List<object> { zapataA };
            // In segunda, zapataA is set to 12 to origin, so its partial is 12 − 5 = 7. zapataB
            // gets a partial of 3, so it reaches 5 + 3 = 8 to origin.
            vistaModelo.CertificarCuantíaAOrigen.Execute(12m);
            documento.ObjetoSeleccionado = new List<object> { zapataB };
            vistaModelo.CertificarCuantíaParcial.Execute(3m);
            Assert.Equal((12m, 7m), (zapataA.ObtenerCuantíaCertificadaAOrigen(segunda), zapataA.ObtenerCuantíaCertificadaParcial(segunda)));
            Assert.Equal((8m, 3m), (zapataB.ObtenerCuantíaCertificadaAOrigen(segunda), zapataB.ObtenerCuantíaCertificadaParcial(segunda)));
            // Totals are 12 + 8 = 20 to origin and 7 + 3 = 10 partial, which at 25.50 give 510 and
            // 255.
            Assert.Equal((20m, 10m), (hormigón.CuantíaCertificadaAOrigen, hormigón.CuantíaCertificadaParcial));
            Assert.Equal((510m, 255m), (hormigón.ImporteCertificadoAOrigen, hormigón.ImporteCertificadoParcial));
            Assert.Equal((510m, 255m), (segunda.ImporteCertificadoAOrigen, segunda.ImporteCertificadoParcial));

            // Sin su valor en la segunda, la línea hereda el de la primera.
            vistaModelo.EliminarValorCertificado.Execute(zapataB);
            Assert.Equal(5m, zapataB.ObtenerCuantíaCertificadaAOrigen(segunda));
            Assert.Equal(17m, hormigón.ObtenerCuantíaCertificadaAOrigen(segunda));

            // La certificación exportada a BC3 lleva en cada partida la cuantía certificada a origen. Su nombre es el del
            // documento (oculto, lee vacío), el separador y el código, y el resto del nombre del archivo.
            string ruta = Path.Combine(carpeta, "Certificación.bc3");
            // The given path is a pattern; the file written has a different name, built below.
            vistaModelo.ExportarCertificaciónABc3.Execute(ruta);
            string exportada = Path.Combine(carpeta, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SeparadorDeNombreDeFichero + "2Certificación.bc3");
            Assert.True(File.Exists(exportada), string.Join(", ", Directory.GetFiles(carpeta)));
            // Read as Latin-1 and split on either line ending, with empty lines dropped.
            string[] registros = File.ReadAllText(exportada, System.Text.Encoding.Latin1).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            // In the ~D record of C01, each child carries a code, a factor and a yield. U01 has
            // 17, its to-origin quantity in segunda, and U02 has 0.
            Assert.Equal("~D|C01#|U01\\1.000000000\\17.000000000\\U02\\1.000000000\\0.000000000\\|", registros.Single(registro => registro.StartsWith("~D|C01#")));

            // Certificar la propia partida U01, y no sus líneas, reparte la cuantía entre ellas (en segundo plano): 8 parciales
            // en la primera (4 y 4); en la segunda, 30 a origen (15 y 15), 22 parciales.
            certificaciones.CertificaciónActiva = primera;
            // Certifying the item instead of its lines replaces primera's 5 and 5 with 8 spread
            // evenly: 4 and 4, and 8 × 25.50 = 204.
            documento.ObjetoSeleccionado = new List<object> { hormigón };
            vistaModelo.CertificarCuantíaParcial.Execute(8m);
            Assert.True(SpinWait.SpinUntil(() => zapataB.ObtenerCuantíaCertificadaAOrigen(primera) == 4m && hormigón.CuantíaCertificadaAOrigen == 8m && primera.ImporteCertificadoAOrigen == 204m, TimeSpan.FromSeconds(10)), "Cuantía e importe de U01: " + hormigón.CuantíaCertificadaAOrigen + ", " + primera.ImporteCertificadoAOrigen);
            Assert.Equal((4m, 204m), (zapataA.ObtenerCuantíaCertificadaAOrigen(primera), hormigón.ImporteCertificadoAOrigen));
            certificaciones.CertificaciónActiva = segunda;
            documento.ObjetoSeleccionado = new List<object> { hormigón };
            // 30 to origin in segunda gives 15 per line and a partial of 30 − 8 = 22, so 22 ×
            // 25.50 = 561. To origin it is 30 × 25.50 = 765.
            vistaModelo.CertificarCuantíaAOrigen.Execute(30m);
            Assert.True(SpinWait.SpinUntil(() => zapataB.ObtenerCuantíaCertificadaAOrigen(segunda) == 15m && hormigón.CuantíaCertificadaParcial == 22m && segunda.ImporteCertificadoParcial == 561m, TimeSpan.FromSeconds(10)), "Cuantía parcial e importe de U01: " + hormigón.CuantíaCertificadaParcial + ", " + segunda.ImporteCertificadoParcial);
            Assert.Equal((15m, 30m, 765m), (zapataA.ObtenerCuantíaCertificadaAOrigen(segunda), hormigón.CuantíaCertificadaAOrigen, hormigón.ImporteCertificadoAOrigen));
            // The partials of the two certifications add back up to the 30: 8 + 22.
            Assert.Equal((765m, hormigón.ObtenerCuantíaCertificadaParcial(primera) + hormigón.ObtenerCuantíaCertificadaParcial(segunda)), (segunda.ImporteCertificadoAOrigen, 30m));

            // El archivo exportado, leído como lo lee la importación (su ~V da el código y la fecha de la certificación), es
            // un documento de certificación con la certificada a origen de U01 como su rendimiento.
            Documento leída = DetrásDeLaAutorización.AbrirDocumento(new VistaModeloBase(), exportada);
            Assert.Equal(TipoDeInformaciónDeDocumento.Certificación, leída.DatosGenerales.TipoDeInformación);
            // The certification comes back with code 2 and with segunda's emission date, without
            // its time of day.
            Assert.Equal(("2", segunda.FechaDeEmisión.Date), (leída.Certificaciones.CertificaciónActiva.Código, leída.Certificaciones.CertificaciónActiva.FechaDeEmisión));
            // U01's yield is 17, its to-origin quantity when the file was exported, not the later
            // 30.
            Assert.Equal(17m, ConceptoDe(leída, "C01").Descomposición.First(línea => CódigoDe(línea.ConceptoHijo) == "U01").Rendimiento);
        }

        [Fact]
        public void EliminarValorCertificado_RecalculaLasCuantíasEImportesCertificados()
        {
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.AbrirDocumento(vistaModelo, obra);
            Descomposición hormigón = ConceptoDe(documento, "C01").Descomposición.First(línea => CódigoDe(línea.ConceptoHijo) == "U01");
            // Las dos líneas de U01 (a 25.50): 5 parciales en la primera certificación y 2 más en la segunda.
            foreach (decimal parcial in new[] { 5m, 2m })
            {
                vistaModelo.AñadirCertificación.Execute(null);
                documento.ObjetoSeleccionado = hormigón.MedicionesManuales.Cast<object>().ToList();
                vistaModelo.CertificarCuantíaParcial.Execute(parcial);
            }
            Certificación segunda = documento.Certificaciones.ÚltimaCertificación;
            EsperarTareas(documento);
            // 7 + 7 = 14 to origin and 14 × 25.50 = 357, all of it counted in segunda's to-origin
            // amount.
            Assert.Equal((14m, 357m, 357m), (hormigón.CuantíaCertificadaAOrigen, hormigón.ImporteCertificadoAOrigen, segunda.ImporteCertificadoAOrigen));

            // Sin el valor de la segunda en una línea, la línea vuelve al de la primera, y la partida y la certificación lo muestran.
            vistaModelo.EliminarValorCertificado.Execute(hormigón.MedicionesManuales[1]);
            Assert.Equal((12m, 306m, 306m), (hormigón.CuantíaCertificadaAOrigen, hormigón.ImporteCertificadoAOrigen, segunda.ImporteCertificadoAOrigen));
        }

        [Fact]
        public void CertificarPorcentajeAOrigen_UnaLíneaSinMedicionesDeUnModeloTomaEsePorcentajeDeSuRendimiento()
        {
            var vistaModelo = new VistaModeloBase();
            // línea is the first item, which holds no manual lines.
            var (documento, capítulo, línea, _) = NuevoPresupuesto(vistaModelo, "Porcentaje");
            vistaModelo.AñadirCertificación.Execute(null);
            Certificación certificación = documento.Certificaciones.CertificaciónActiva;
            // Certifies a percentage to origin for models named Casa.ifc, then waits for the
            // returned task to finish.
            TareaAsíncrona Certificar(decimal porcentaje)
            {
                TareaAsíncrona tarea = línea.CertificarPorcentajeAOrigen(certificación, porcentaje, new List<string> { "Casa.ifc" });
                Esperar(() => tarea.Finalizada, () => "No acabó la certificación del " + porcentaje);
                return tarea;
            }

            // Yield 4 is the base of the percentage.
            línea.Rendimiento = 4m;

            // Sin modelo, la línea no es ningún elemento y no se certifica; con el de su capítulo, un 50 % y después un 0 %.
            Assert.Equal(System.Threading.Tasks.TaskStatus.RanToCompletion, Certificar(0.5m).Tarea.Status);
            Assert.Null(línea.ObtenerValorCertificado(certificación));
            // The chapter gets a model at carpeta/Casa.ifc, whose file name matches the name
            // passed in.
            capítulo.ConceptoHijo.ModeloBim = new MetadatosDeModeloBim(documento, Path.Combine(carpeta, "Casa.ifc"), false);
            Certificar(0.5m);
            // 50 % of the yield of 4 is 2.
            Assert.Equal(2m, línea.ObtenerValorCertificado(certificación).Valor);
            Assert.Equal(System.Threading.Tasks.TaskStatus.RanToCompletion, Certificar(0m).Tarea.Status);
            // 0 % stores a value of 0 rather than leaving the value missing.
            Assert.Equal(0m, línea.ObtenerValorCertificado(certificación).Valor);
        }

        [Fact]
        public void ImportarCertificaciónBc3_LaExportadaYEliminadaVuelveElMismoDíaConSusCuantíasEImportes()
        {
            var vistaModelo = new VistaModeloBase();
            Documento documento = DetrásDeLaAutorización.AbrirDocumento(vistaModelo, obra);
            AlmacénDeCertificaciones certificaciones = documento.Certificaciones;
            // The first two lines of C01: U01 at 25.50 with two manual lines, and U02 at 12 with
            // one.
            Descomposición hormigón = ConceptoDe(documento, "C01").Descomposición[0], encofrado = ConceptoDe(documento, "C01").Descomposición[1];
            // Las líneas de U01 (a 25.50) y U02 (a 12): 5 parciales en la primera y 2 más en la segunda (U01 14, U02 7).
            foreach (decimal parcial in new[] { 5m, 2m })
            {
                vistaModelo.AñadirCertificación.Execute(null);
                // All three lines are selected and certified together on each pass.
                documento.ObjetoSeleccionado = hormigón.MedicionesManuales.Concat(encofrado.MedicionesManuales).Cast<object>().ToList();
                vistaModelo.CertificarCuantíaParcial.Execute(parcial);
            }
            EsperarTareas(documento);
            vistaModelo.ExportarCertificaciónABc3.Execute(Path.Combine(carpeta, "Certificación.bc3"));
            vistaModelo.EliminarÚltimaCertificación.Execute(null);
            // Deletion runs in the background, so the wait also requires the remaining
            // certification to be the active one again.
            Esperar(() => certificaciones.ColecciónDeCertificaciones.Count == 1 && certificaciones.CertificaciónActiva == certificaciones.ÚltimaCertificación, () => "No se eliminó la segunda");
            EsperarTareas(documento);

            // Su archivo, fechado el mismo día que la primera (a medianoche), la trae de nuevo con las cuantías a origen de
            // cada partida y sus importes.
            DetrásDeLaAutorización.ImportarCertificación(vistaModelo, Path.Combine(carpeta, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SeparadorDeNombreDeFichero + "2Certificación.bc3"));
            Assert.Equal(new[] { "1", "2" }, certificaciones.ColecciónDeCertificaciones.Select(certificación => certificación.Código));
            // U01 has 2 lines × 7 = 14, so 14 × 25.50 = 357; U02 has 7, so 7 × 12 = 84.
            Assert.Equal((14m, 357m, 7m, 84m), (hormigón.CuantíaCertificadaAOrigen, hormigón.ImporteCertificadoAOrigen, encofrado.CuantíaCertificadaAOrigen, encofrado.ImporteCertificadoAOrigen));
            // 357 + 84 = 441.
            Assert.Equal(441m, certificaciones.ÚltimaCertificación.ImporteCertificadoAOrigen);
        }
    }
}
