/*
 * Tests reading and writing BCF archives. Each test writes a zip to a unique temp path, using
 * ZipFile and the Añadir helper, and passes the path to BCF.Cargar; the file is then deleted.
 * Loaded topics are wrapped in Incidencia to check their fields, comment replies, viewpoint
 * components and snapshots. A saved archive is reopened from the stream Serialize returns, to
 * check its entry names. A file that is not a zip must make Cargar return false with a null
 * result.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using BrivaTo.MAMBA.Bcf.Clases.Modelos;
using Xunit;

namespace BrivaTo.MAMBA.Tests
{
    public class BcfTests
    {
        /// <summary>
        /// Writes one entry. The using disposes the entry stream before the caller creates the next
        /// entry, because a ZipArchive in Create mode allows only one open entry stream at a time.
        /// </summary>
        private static void Añadir(ZipArchive zip, string nombre, byte[] contenido)
        {
            using var flujo = zip.CreateEntry(nombre).Open();
            flujo.Write(contenido, 0, contenido.Length);
        }

        [Fact]
        public void Cargar_LeeTópicosComentariosComponentesEImágenes()
        {
            // Random GUIDs name the topic folders and the comments, so each run works on fresh
            // identifiers.
            Guid tópico1 = Guid.NewGuid(), tópico2 = Guid.NewGuid(), pregunta = Guid.NewGuid(), respuesta = Guid.NewGuid();
            byte[] imagen = { 137, 80, 78, 71, 1, 2, 3 };
            string ruta = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bcf");
            // Leaving this block disposes the archive, which finishes writing the zip before
            // Cargar opens it.
            using (var zip = ZipFile.Open(ruta, ZipArchiveMode.Create))
            {
                Añadir(zip, "bcf.version", Encoding.UTF8.GetBytes("<Version VersionId=\"2.0\"><DetailedVersion>2.0</DetailedVersion></Version>"));
                Añadir(zip, "project.bcfp", Encoding.UTF8.GetBytes("<ProjectExtension><Project ProjectId=\"P-1\"><Name>Edificio</Name></Project></ProjectExtension>"));
                // The reply comes before the comment it answers.
                Añadir(zip, $"{tópico1}/markup.bcf", Encoding.UTF8.GetBytes($@"<Markup>
  <Header><File IfcProject=""2O2Fr$t4X7Zf8NOew3FLOH"" IfcSpatialStructureElement=""3hG$ZLyuH0Gw8X$nLUHcPC""><Filename>estructura.ifc</Filename><Date>2024-03-01T10:00:00</Date><Reference>C:\modelos\estructura.ifc</Reference></File></Header>
  <Topic Guid=""{tópico1}"" TopicType=""Error"" TopicStatus=""Open""><Title>Viga cruza el hueco</Title><Priority>Alta</Priority><Index>7</Index><CreationDate>2024-03-02T09:30:00</CreationDate><CreationAuthor>ana@obra.es</CreationAuthor><AssignedTo>luis@obra.es</AssignedTo><Description>Revisar la viga</Description></Topic>
  <Comment Guid=""{respuesta}""><Status>Closed</Status><Date>2024-03-03T12:00:00</Date><Author>luis@obra.es</Author><Comment>Corregido</Comment><ReplyToComment Guid=""{pregunta}"" /></Comment>
  <Comment Guid=""{pregunta}""><VerbalStatus>Abierta</VerbalStatus><Status>Open</Status><Date>2024-03-02T09:30:00</Date><Author>ana@obra.es</Author><Comment>¿Se puede mover?</Comment></Comment>
  <Viewpoints Guid=""{Guid.NewGuid()}""><Viewpoint>viewpoint.bcfv</Viewpoint><Snapshot>snapshot.png</Snapshot></Viewpoints>
</Markup>"));
                Añadir(zip, $"{tópico1}/viewpoint.bcfv", Encoding.UTF8.GetBytes(@"<VisualizationInfo><Components>
  <Component IfcGuid=""1xS3BCk291UvhgP2dvNsgp"" Selected=""true"" Visible=""true""><AuthoringToolId>4711</AuthoringToolId></Component>
  <Component IfcGuid=""0jf0rYHfX3RAB3bSIRjmoa"" Visible=""false"" />
</Components></VisualizationInfo>"));
                // The name matches the Snapshot element in the markup above, and the test expects
                // these bytes back as Base64.
                Añadir(zip, $"{tópico1}/snapshot.png", imagen);
                // A topic with no viewpoint and no index.
                Añadir(zip, $"{tópico2}/markup.bcf", Encoding.UTF8.GetBytes($@"<Markup><Topic Guid=""{tópico2}"" TopicType=""Aviso"" TopicStatus=""Open""><Title>Falta una puerta</Title></Topic>
  <Comment Guid=""{Guid.NewGuid()}""><Date>2024-03-04T08:00:00</Date><Author>ana@obra.es</Author><Comment>Sin puerta</Comment></Comment></Markup>"));
            }

            Assert.True(BCF.Cargar(ruta, out BCF bcf));
            // The file is deleted before the assertions run, so a failing assertion leaves nothing
            // behind in the temp folder.
            File.Delete(ruta);
            Assert.Equal(("2.0", "P-1", "Edificio"), (bcf.Version.VersionId, bcf.Project.Project.ProjectId, bcf.Project.Project.Name));
            var incidencias = bcf.Topics.Select(tópico => new Incidencia(tópico)).ToList();
            // The topics come back in the order their folders were written: the beam topic first,
            // then the door topic.
            Assert.Equal(new[] { tópico1, tópico2 }, incidencias.Select(incidencia => incidencia.Identificador));

            var viga = incidencias[0];
            Assert.Equal(("Viga cruza el hueco", "Error", "Open", 7, "ana@obra.es", "luis@obra.es"), (viga.Título, viga.Tipo, viga.Estado, viga.Índice, viga.Autor, viga.Asignación));
            Assert.Equal(new DateTime(2024, 3, 2, 9, 30, 0), viga.FechaDeCreación);
            // The model path comes from the Reference element, not from Filename. The date comes
            // from the File's Date, and the project GUID from the IfcProject attribute.
            Assert.Equal((@"C:\modelos\estructura.ifc", (DateTime?)new DateTime(2024, 3, 1, 10, 0, 0), "2O2Fr$t4X7Zf8NOew3FLOH"), (viga.RutasModelosIfc.Single(), viga.FechasModelosIfc.Single(), viga.GuidsDeProyecto.Single()));
            var comentarioPregunta = viga.Comentarios.Single(comentario => comentario.Identificador == pregunta);
            // The reply is written before its question in the markup, yet it still ends up as the
            // question's only reply.
            var comentarioRespuesta = Assert.Single(comentarioPregunta.Contestaciones);
            Assert.Equal((respuesta, "Corregido", "Closed"), (comentarioRespuesta.Identificador, comentarioRespuesta.Contenido, comentarioRespuesta.Estado));
            // The reply's ancestor must be the same object found among the topic's comments, not
            // an equal copy.
            Assert.Same(comentarioPregunta, comentarioRespuesta.AncestroDeComentario);
            // The second component has no AuthoringToolId and no Selected attribute, so its Id is
            // null and Seleccionado is false.
            Assert.Equal(new[] { ("1xS3BCk291UvhgP2dvNsgp", "4711", true, true), ("0jf0rYHfX3RAB3bSIRjmoa", null, false, false) },
                         viga.Elementos.Select(componente => (componente.Guid, componente.Id, componente.Seleccionado, componente.Visible)));
            var instantánea = Assert.Single(viga.Imágenes);
            // The image name keeps the topic folder prefix of its zip entry.
            Assert.Equal(($"{tópico1}/snapshot.png", Convert.ToBase64String(imagen)), (instantánea.Nombre, instantánea.Base64));

            var puerta = incidencias[1];
            // With no Index element the topic reports -1, and it has no components and no images
            // because it has no viewpoint.
            Assert.Equal(("Falta una puerta", -1, "Sin puerta"), (puerta.Título, puerta.Índice, puerta.Comentarios.Single().Contenido));
            Assert.Empty(puerta.Elementos);
            Assert.Empty(puerta.Imágenes);
        }

        [Fact]
        public void Serialize_UnBcfCargadoGuardaElTópicoEnSuCarpeta()
        {
            Guid tópico = Guid.NewGuid();
            string ruta = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bcf");
            using (var zip = ZipFile.Open(ruta, ZipArchiveMode.Create))
            {
                // Only a markup and a snapshot are written here; no viewpoint entry is added.
                Añadir(zip, $"{tópico}/markup.bcf", Encoding.UTF8.GetBytes($@"<Markup><Topic Guid=""{tópico}"" TopicType=""Error"" TopicStatus=""Open""><Title>Pilar fuera de eje</Title></Topic></Markup>"));
                Añadir(zip, $"{tópico}/snapshot.png", new byte[] { 137, 80, 78, 71, 4, 5, 6 });
            }
            Assert.True(BCF.Cargar(ruta, out BCF bcf));
            File.Delete(ruta);

            // Guardado, el tópico lleva sus anotaciones y su instantánea en su carpeta, con los nombres que lee Deserialize.
            using var guardado = new ZipArchive(bcf.Serialize());
            // The saved archive also holds a viewpoint.bcfv entry between the markup and the
            // snapshot, even though the loaded one had none. The prefix filter keeps only this
            // topic's entries.
            Assert.Equal(new[] { $"{tópico}/markup.bcf", $"{tópico}/viewpoint.bcfv", $"{tópico}/snapshot.png" }, guardado.Entries.Select(entrada => entrada.FullName).Where(nombre => nombre.StartsWith(tópico.ToString())));
        }

        [Fact]
        public void Cargar_ArchivoQueNoEsBcf_DevuelveFalso()
        {
            // GetTempFileName creates an empty file, which is then overwritten with text that is
            // not a zip archive.
            string ruta = Path.GetTempFileName();
            File.WriteAllText(ruta, "no es un zip");
            // Cargar reports the failure by returning false and sets its out parameter to null
            // instead of throwing.
            Assert.False(BCF.Cargar(ruta, out BCF bcf));
            Assert.Null(bcf);
            File.Delete(ruta);
        }
    }
}
