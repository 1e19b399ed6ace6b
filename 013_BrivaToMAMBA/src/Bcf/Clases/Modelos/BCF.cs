/*
 * Reads and writes BCF packages as ZIP archives held in streams. Deserialize walks the archive
 * entries, loading the project and version XML into the BCF object and collecting markup,
 * viewpoint and snapshot entries into Topic objects grouped by each entry's folder GUID; CargarXml
 * loads every XML entry. Serialize does the reverse, writing each present part into a new
 * in-memory archive. Crear builds a one-topic BCF from configuration values and writes it to disk
 * through Serialize. Cargar wraps Deserialize for a file path and turns any failure into a false
 * result with a log entry.
 */
using BrivaTo.MAMBA.Utilities;
using BrivaTo.MAMBA.Utilities.Recursos;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace BrivaTo.MAMBA.Bcf.Clases.Modelos
{
    /// <summary>
    /// Esquema de un BCF.
    /// </summary>
    public class BCF
    {
        #region Metodos

        /// <summary>
        /// Deserialización de un stream con el contenido de un BCF.
        /// </summary>
        /// <param name="BCFZipData">Stream que representa un archivo ZIP.</param>
        /// <returns>El BCF deserializado.</returns>
        public static BCF Deserialize(Stream BCFZipData)
        {
            // The result starts with the empty Topics list from the constructor, so topics can be
            // added directly.
            BCF result = new BCF();
            // topicToAdd is the topic being filled from the current folder; it is held back and
            // added only when an entry from a different folder arrives or the loop ends.
            Topic topicToAdd = null;
            // Folder GUID of topicToAdd, compared against each markup, viewpoint or snapshot entry
            // to detect the start of a new topic.
            Guid topicFolderGuid = Guid.Empty;

            // Entries are read in archive order, so grouping depends on one folder's entries being
            // consecutive; if another folder's entries fall between them, each run becomes a
            // separate Topic.
            ZipArchive archive = new ZipArchive(BCFZipData);
            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                // Project File
                if (entry.FullName.EndsWith(AppConfig.BCF.ZipEntry.PROJECT_XML_FILE_NAME, StringComparison.OrdinalIgnoreCase))
                {
                    // Matching is by name suffix, ignoring case, so the file is found at any
                    // folder depth.
                    result.Project = new ProjectXMLFile(CargarXml(entry.Open()));
                    // continue keeps an entry from being tested against later suffixes; entries
                    // matching none of them are skipped.
                    continue;
                }

                // Version File
                if (entry.FullName.EndsWith(AppConfig.BCF.ZipEntry.VERSION_XML_FILE_NAME, StringComparison.OrdinalIgnoreCase))
                {
                    // Loaded the same way as the project file; a later match replaces an earlier
                    // one.
                    result.Version = new VersionXMLFile(CargarXml(entry.Open()));
                    continue;
                }

                // Markup File
                if (entry.FullName.EndsWith(AppConfig.BCF.ZipEntry.MARKUP_XML_FILE_NAME, StringComparison.OrdinalIgnoreCase))
                {
                    // A folder change closes the current topic: for entries "A/markup.bcf",
                    // "A/viewpoint.bcfv", "B/markup.bcf", topic A is added when B's markup is
                    // reached, and topic B is added after the loop.
                    if (entry.ExtractGuidFolderName() != topicFolderGuid)
                    {
                        if (topicToAdd != null)
                            result.Topics.Add(topicToAdd);

                        // The new folder GUID is recorded before the empty topic is started, so
                        // the following entries from that folder join it.
                        topicFolderGuid = entry.ExtractGuidFolderName();
                        topicToAdd = new Topic();
                    }
                    // A second markup from the same folder replaces the earlier one in this topic.
                    topicToAdd.Markup = new MarkupXMLFile(CargarXml(entry.Open()));

                    continue;
                }

                // Viewpoint File
                if (entry.FullName.EndsWith(AppConfig.BCF.ZipEntry.VIEWPOINT_XML_FILE_NAME, StringComparison.OrdinalIgnoreCase))
                {
                    if (entry.ExtractGuidFolderName() != topicFolderGuid)
                    {
                        if (topicToAdd != null)
                            result.Topics.Add(topicToAdd);

                        topicFolderGuid = entry.ExtractGuidFolderName();
                        topicToAdd = new Topic();
                    }
                    // Same grouping rule as markup; a later viewpoint in the same folder
                    // overwrites the earlier one.
                    topicToAdd.Visualization = new VisualizationXMLFile(CargarXml(entry.Open()));

                    continue;
                }

                // Snapshot File
                if (entry.FullName.EndsWith(AppConfig.BCF.ZipEntry.SNAPSHOT_PNG_FILE_NAME, StringComparison.OrdinalIgnoreCase))
                {
                    // Same grouping rule, but unlike markup and viewpoint, several snapshots in
                    // one folder accumulate in the topic.
                    if (entry.ExtractGuidFolderName() != topicFolderGuid)
                    {
                        if (topicToAdd != null)
                            result.Topics.Add(topicToAdd);

                        topicFolderGuid = entry.ExtractGuidFolderName();
                        topicToAdd = new Topic();
                    }

                    // The entry's bytes are copied fully into memory so the topic keeps them after
                    // the archive is no longer read.
                    using (MemoryStream str = new MemoryStream())
                    {
                        entry.Open().CopyTo(str);

                        // The key is the full entry path, which Serialize reuses unchanged as the
                        // entry name.
                        topicToAdd.Snapshots.Add(new KeyValuePair<string, byte[]>(entry.FullName, str.ToArray()));
                    }

                    continue;
                }
            }

            // The last topic is never closed by a folder change inside the loop, so it is added
            // here.
            if (topicToAdd != null)
                result.Topics.Add(topicToAdd);

            return result;
        }

        /// <summary>
        /// Carga un documento XML sin procesar DTD ni entidades externas.
        /// </summary>
        /// <param name="datos">Stream con el XML.</param>
        /// <returns>El documento XML.</returns>
        private static XDocument CargarXml(Stream datos)
        {
            // With DTD processing prohibited, a document containing a DOCTYPE makes the reader
            // throw XmlException; the null resolver stops external resources from being fetched,
            // and whitespace-only text nodes are dropped.
            XmlReaderSettings settings = new XmlReaderSettings() { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, IgnoreWhitespace = true };
            using (XmlReader reader = XmlReader.Create(datos, settings))
            {
                // The document is fully loaded before the reader is disposed, so the returned
                // XDocument does not depend on the reader.
                return XDocument.Load(reader);
            }
        }

        /// <summary>
        /// Serializa los datos de este BCF a un stream.
        /// </summary>
        /// <returns>El stream con la información del BCF.</returns>
        public Stream Serialize()
        {
            // One serializer per part type, shared by every topic in the loop below.
            XmlSerializer markupSerializer = new XmlSerializer(typeof(MarkupXMLFile));
            XmlSerializer viewpointSerializer = new XmlSerializer(typeof(VisualizationXMLFile));
            XmlSerializer projectSerializer = new XmlSerializer(typeof(ProjectXMLFile));
            XmlSerializer versionSerializer = new XmlSerializer(typeof(VersionXMLFile));

            // The caller receives and owns this stream; it is not disposed here.
            MemoryStream result = new MemoryStream();
            // leaveOpen is true so that disposing the archive, which writes the ZIP central
            // directory, does not close result.
            using (ZipArchive archive = new ZipArchive(result, ZipArchiveMode.Create, true))
            {
                // Project
                if (Project != null)
                {
                    using (Stream str = archive.CreateEntry(AppConfig.BCF.ZipEntry.PROJECT_XML_FILE_NAME).Open())
                    {
                        using (StreamWriter sw = new StreamWriter(str))
                        {
                            projectSerializer.Serialize(sw, Project);
                            // Closing the writer flushes the serialized XML into the entry stream
                            // before it is disposed.
                            sw.Close();
                        }
                    }
                }

                // Version
                if (Version != null)
                {
                    // The version entry name is the configured name with every occurrence of the
                    // configured BCF folder path removed.
                    using (Stream str = archive.CreateEntry(AppConfig.BCF.ZipEntry.VERSION_XML_FILE_NAME.Replace(AppConfig.BCF.Folder.BCF_FOLDER_PATH, string.Empty)).Open())
                    {
                        using (StreamWriter sw = new StreamWriter(str))
                        {
                            versionSerializer.Serialize(sw, Version);
                            sw.Close();
                        }
                    }
                }

                // Topics
                foreach (Topic topicData in Topics)
                {
                    // Markup
                    string entryName = $"{topicData.Markup.Topic.Guid.ToString()}/markup.bcf";
                    // Markup and viewpoint entries go under a folder named by the markup's topic
                    // GUID, so every topic needs Markup and Markup.Topic set.
                    using (Stream str = archive.CreateEntry(entryName).Open())
                    {
                        using (StreamWriter sw = new StreamWriter(str))
                        {
                            markupSerializer.Serialize(sw, topicData.Markup);
                            sw.Close();
                        }
                    }

                    // Viewpoint
                    entryName = $"{topicData.Markup.Topic.Guid.ToString()}/viewpoint.bcfv";
                    using (Stream str = archive.CreateEntry(entryName).Open())
                    {
                        using (StreamWriter sw = new StreamWriter(str))
                        {
                            viewpointSerializer.Serialize(sw, topicData.Visualization);
                            sw.Close();
                        }
                    }

                    // Snapshots
                    foreach (KeyValuePair<string, byte[]> snapshotData in topicData.Snapshots)
                    {
                        // The key is the entry path with the topic folder, as Deserialize reads it
                        // and Crear builds it (for example "g/snapshot.png").
                        string fullPath = snapshotData.Key;

                        // Snapshot entries are written under their stored key unchanged, so a key
                        // without a folder places the image at the archive root.
                        using (Stream str = archive.CreateEntry(fullPath).Open())
                        {
                            using (BinaryWriter bw = new BinaryWriter(str))
                            {
                                bw.Write(snapshotData.Value);
                                bw.Close();
                            }
                        }
                    }
                }
            }

            // Rewinding lets the caller read the archive from the start, as Crear does with
            // CopyTo.
            result.Seek(0, SeekOrigin.Begin);

            return result;
        }

        /// <summary>
        /// Crea un BCF, lo serializa y guarda en la ruta configurada.
        /// </summary>
        /// <param name="nombreDeProyecto">Nombre del Proyecto a asociar al BCF.</param>
        /// <param name="identificadorDeProyecto">Identificador del Proyecto a asociar al BCF.</param>
        /// <param name="autor">Autor del comentario a registrar en el BCF.</param>
        /// <param name="comentario">Contenido de la incidencia a registrar en el BCF.</param>
        /// <returns>El BCF.</returns>
        public static BCF Crear(String nombreDeProyecto, String identificadorDeProyecto, String autor, String comentario)
        {
            // Creamos el BCF
            BCF result = new BCF()
            {
                Project = new ProjectXMLFile()
                {
                    Project = new NodosXml.BCFProject()
                    {
                        Name = nombreDeProyecto,
                        ProjectId = identificadorDeProyecto
                    }
                },
                Version = new VersionXMLFile(AppConfig.BCF.VERSION),
                Topics = new List<Topic>()
                    {
                        new Topic()
                        {
                            // The single topic's markup holds one model file, one open comment and
                            // one viewpoint, all built from configuration values.
                            Markup = new MarkupXMLFile()
                            {
                                Header = new NodosXml.BCFHeader()
                                {
                                    Files = new List<BrivaTo.MAMBA.Bcf.Clases.Modelos.NodosXml.BCFFile>()
                                    {
                                        new NodosXml.BCFFile()
                                        {
                                            // The file date is the local time at creation.
                                            Date = DateTime.Now,
                                            Filename = AppConfig.BCF.Model3D.MODEL_NAME,
                                            IfcProject = AppConfig.BCF.Model3D.GUID,
                                            IfcSpatialStructureElement = AppConfig.BCF.Model3D.GuidCompound
                                        }
                                    }
                                },
                                Comments = new List<NodosXml.BCFComment>()
                                {
                                    new NodosXml.BCFComment(Guid.NewGuid(), Guid.NewGuid(), AppConfig.BCF.Topic.STATUS_OPEN, DateTime.Now, autor, comentario)
                                    {
                                        // The comment's topic reference uses Model3D.GUID, while
                                        // the topic itself is built from M1_GUID below.
                                        Topic = new AttrIDNode(new Guid(AppConfig.BCF.Model3D.GUID))
                                    }
                                },
                                Topic = new NodosXml.BCFTopic(new Guid(AppConfig.BCF.Model3D.M1_GUID), AppConfig.BCF.Topic.TYPE_UNDEFINED),
                                Viewpoints = new List<NodosXml.BCFViewpoint>()
                                {
                                    new NodosXml.BCFViewpoint(Guid.NewGuid())
                                    {
                                        // Snapshot and viewpoint file names come from
                                        // configuration.
                                        Snapshot = AppConfig.BCF.Snapshot.SNAPSHOT_NAME,
                                        Viewpoint = AppConfig.BCF.Viewpoint.VIEWPOINT_NAME
                                    }
                                }
                            },
                            Snapshots = new List<KeyValuePair<String, Byte[]>>()
                            {
                                new KeyValuePair<String, Byte[]>(string.Format("{0}/snapshot.png", AppConfig.BCF.Model3D.M1_GUID), System.IO.File.ReadAllBytes(AppConfig.Snapshot.DEFAULT_SNAPSHOT_PATH))
                            },
                            Visualization = new VisualizationXMLFile()
                        }
                    }
            };

            // Escribimos el BCF en disco
            using (FileStream outFile = System.IO.File.Create(AppConfig.BCF.File.FILE_PATH))
            {
                // The snapshot key's folder is M1_GUID, the GUID given to BCFTopic, so Serialize
                // places it beside the markup; File.Create above replaces any existing file at the
                // configured path.
                result.Serialize().CopyTo(outFile);
                outFile.Close();
            }

            // Devolvemos el BCF
            return result;
        }

        /// <summary>
        /// Intenta de extraer una estructura BCF de un archivo en disco.
        /// </summary>
        /// <param name="ruta">Ruta del archivo BCF.</param>
        /// <param name="incidencia">Estructura BCF deserializable.</param>
        /// <returns>TRUE si el archivo existe y es deserializable, FALSE si no.</returns>
        public static Boolean Cargar(String ruta, out BCF incidencia)
        {
            // Starts as failure; it becomes true only after Deserialize returns without throwing.
            Boolean result = false;
            incidencia = null;

            // A missing path returns false with incidencia null and writes no log entry.
            if (System.IO.File.Exists(ruta))
            {
                try
                {
                    // The file is opened for reading only, so a read-only file loads too.
                    using (FileStream str = new FileStream(ruta, FileMode.Open, FileAccess.Read))
                    {
                        // If Deserialize throws, incidencia stays null because the assignment
                        // never happens.
                        incidencia = Deserialize(str);
                    }

                    result = true;
                }
                catch(Exception ex)
                {
                    // Any exception, from opening the file or from ZIP or XML parsing, is logged
                    // with the exception in the event properties and swallowed, so the caller sees
                    // only false.
                    _log.Error(new LogEventInfo() { Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(Cargar)), Properties = { { AppConfig.NLog.PROPERTIES_KEY_EXCEPTION, ex } } });
                }
            }

            return result;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public BCF() { Topics = new List<Topic>(); }

        #endregion

        #region Propiedades

        /// <summary>
        /// Archivo XML de Proyecto.
        /// </summary>
        public ProjectXMLFile Project { get; set; }

        /// <summary>
        /// Archivo XML de Versión.
        /// </summary>
        public VersionXMLFile Version { get; set; }

        /// <summary>
        /// Lista de Tópicos y sus datos.
        /// </summary>
        public List<Topic> Topics;

        #endregion

        #region Campos Privados

        /// <summary>
        /// Logger.
        /// </summary>
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        #endregion

        #region Campos Protegidos

        #endregion
    }
}
