using System;
using System.IO;
using System.IO.Compression;

namespace BrivaTo.MAMBA.Bcf
{
    /// <summary>
    /// Nombres y valores fijos con los que se leen y escriben los archivos BCF.
    /// </summary>
    public static class AppConfig
    {
        public static class BCF
        {
            /// <summary>
            /// Versión del esquema BCF que se escribe.
            /// </summary>
            public const string VERSION = "2.0";

            /// <summary>
            /// Finales de los nombres de las entradas del ZIP de un BCF.
            /// </summary>
            public static class ZipEntry
            {
                public const string PROJECT_XML_FILE_NAME = "project.bcfp";
                public const string VERSION_XML_FILE_NAME = "bcf.version";
                public const string MARKUP_XML_FILE_NAME = "markup.bcf";
                public const string VIEWPOINT_XML_FILE_NAME = ".bcfv";
                public const string SNAPSHOT_PNG_FILE_NAME = ".png";
            }

            public static class Folder
            {
                /// <summary>
                /// Carpeta en la que se guardan los BCF creados.
                /// </summary>
                public static readonly string BCF_FOLDER_PATH = Path.GetTempPath();
            }

            public static class File
            {
                /// <summary>
                /// Ruta del BCF que crea BCF.Crear.
                /// </summary>
                public static readonly string FILE_PATH = Path.Combine(Folder.BCF_FOLDER_PATH, "MAMBA.bcf");
            }

            public static class Model3D
            {
                public const string MODEL_NAME = "MAMBA.ifc";
                public const string GUID = "8c2f1e9a-3d4b-4f6e-9a1c-2b7d5e8f0a13";
                public const string GuidCompound = "5e7a9c1b-2f4d-4c8e-b6a0-9d3f1e2c4b57";
                public const string M1_GUID = "a41d6b3e-7c9f-4e2a-8b5d-0f1c3e5a7d92";
            }

            public static class Topic
            {
                public const string STATUS_OPEN = "Open";
                public const string TYPE_UNDEFINED = "Undefined";
            }

            public static class Snapshot
            {
                public const string SNAPSHOT_NAME = "snapshot.png";
            }

            public static class Viewpoint
            {
                public const string VIEWPOINT_NAME = "viewpoint.bcfv";
            }
        }

        public static class NLog
        {
            /// <summary>
            /// Clave con la que se adjunta la excepción a un suceso del registro.
            /// </summary>
            public const string PROPERTIES_KEY_EXCEPTION = "excepción";
        }

        public static class Snapshot
        {
            /// <summary>
            /// Imagen que acompaña a la incidencia de un BCF creado.
            /// </summary>
            public static readonly string DEFAULT_SNAPSHOT_PATH = Path.Combine(AppContext.BaseDirectory, BCF.Snapshot.SNAPSHOT_NAME);
        }

        public static class XmlSerializer
        {
            /// <summary>
            /// Atributo que lleva el identificador de un nodo BCF.
            /// </summary>
            public const string FIELD_GUID = "Guid";
        }

        /// <summary>
        /// Identificador de la carpeta (la del tópico) que contiene una entrada del ZIP; Guid.Empty si no es un identificador.
        /// </summary>
        public static Guid ExtractGuidFolderName(this ZipArchiveEntry entrada)
        {
            string[] partes = entrada.FullName.Split('/', '\\');
            return partes.Length > 1 && Guid.TryParse(partes[partes.Length - 2], out Guid carpeta) ? carpeta : Guid.Empty;
        }
    }
}
