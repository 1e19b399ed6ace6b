/*
 * Builds a settings object in its constructor by streaming an XML file and copying the text of
 * known elements into properties that only the class can set. It starts from defaults: the
 * assembly version, an empty domain list and a local root path. Each recognized element then
 * overwrites its setting, except allowed domains, which are appended. Any exception during reading
 * is swallowed and ends the loop, so a missing file or bad value leaves the defaults plus whatever
 * was read before it.
 */
namespace BrivaTo.MAMBA.Library.Clases.Modelos.Aplicación
{
    using System.Collections.Generic;
    using System.Reflection;
    using System.Xml;

    /// <summary>
    /// Configuración leída desde recurso externo.
    /// </summary>
    public class ConfiguraciónExterna
    {
        /// <summary>
        /// Versión del recurso.
        /// </summary>
        public System.Version Versión { get; private set; }

        /// <summary>
        /// Dominios permitidos.
        /// </summary>
        public IList<string> DominiosPermitidos { get; private set; }

        /// <summary>
        /// Ruta del instalador general.
        /// </summary>
        public string RutaInstaladorGeneral { get; private set; }

        /// <summary>
        /// Ruta del instalador para desarrollo.
        /// </summary>
        public string RutaInstaladorDesarrollo { get; private set; }

        /// <summary>
        /// Ruta del manual de usuario.
        /// </summary>
        public string RutaManualUsuario { get; private set; }

        /// <summary>
        /// Puerto de comunicación.
        /// </summary>
        public int Puerto { get; private set; }

        /// <summary>
        /// Puerto de almacenamiento de MAMBA.
        /// </summary>
        public int PuertoAlmacenamientoMamba { get; private set; }

        /// <summary>
        /// Ruta principal usada por la aplicación.
        /// </summary>
        public string RutaPrincipal { get; private set; }

        /// <summary>
        /// Recurso para la generación de tokens.
        /// </summary>
        public string RecursoDeToken { get; private set; }

        /// <summary>
        /// Recurso para tareas dirigidas a usuario.
        /// </summary>
        public string RecursoDeUsuario { get; private set; }

        /// <summary>
        /// Recurso para tareas dirigidas a la aplicación.
        /// </summary>
        public string RecursoDeEvaluación { get; private set; }

        /// <summary>
        /// Recurso para tareas dirigidas a MAMBA Desktop.
        /// </summary>
        public string RecursoMambaDesktop { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ConfiguraciónExterna()
        {
            // The version defaults to the executing assembly's and is kept only if the file has no
            // VersiónDelArchivo element.
            this.Versión = Assembly.GetExecutingAssembly().GetName().Version;
            this.DominiosPermitidos = new List<string>();
            // This fallback root path is used when the file lacks a RutaPrincipal element; in that
            // case Puerto and PuertoAlmacenamientoMamba stay 0 and the other paths stay null.
            this.RutaPrincipal = "http://localhost:3000/";

            // The file is not opened here: a missing file throws on the first Read, and the catch
            // below absorbs it.
            XmlTextReader reader = new XmlTextReader(@"Sistema\ConfiguraciónMamba.xml");
            // With no resolver, external DTDs or entities named in the file are not fetched.
            reader.XmlResolver = null;
            try
            {
                while (reader.Read())
                {
                    // Only start tags are matched, with exact names including case and accents;
                    // unknown elements are skipped.
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.Name == "VersiónDelArchivo")
                        {
                            // Read moves to the element's first child, normally its text node,
                            // whose Value is the setting; for an empty element it lands on the
                            // following node instead.
                            reader.Read();
                            // Text such as "2.1.0" becomes Version 2.1.0; malformed text throws
                            // and ends the whole read.
                            this.Versión = new System.Version(reader.Value);
                        }
                        else if (reader.Name == "DominioPermitido")
                        {
                            reader.Read();
                            // Each DominioPermitido element appends, so repeats are kept as
                            // duplicates, while every other setting takes the last value seen.
                            this.DominiosPermitidos.Add(reader.Value);
                        }
                        else if (reader.Name == "RutaInstaladorGeneral")
                        {
                            reader.Read();
                            this.RutaInstaladorGeneral = reader.Value;
                        }
                        else if (reader.Name == "RutaInstaladorDesarrollo")
                        {
                            reader.Read();
                            this.RutaInstaladorDesarrollo = reader.Value;
                        }
                        else if (reader.Name == "RutaManualUsuario")
                        {
                            reader.Read();
                            this.RutaManualUsuario = reader.Value;
                        }
                        else if (reader.Name == "Puerto")
                        {
                            reader.Read();
                            // int.Parse throws on empty, whitespace or non-numeric text, leaving
                            // this and all later settings at their defaults.
                            this.Puerto = int.Parse(reader.Value);
                        }
                        else if (reader.Name == "PuertoAlmacenamientoMamba")
                        {
                            reader.Read();
                            this.PuertoAlmacenamientoMamba = int.Parse(reader.Value);
                        }
                        else if (reader.Name == "RutaPrincipal")
                        {
                            reader.Read();
                            this.RutaPrincipal = reader.Value;
                        }
                        else if (reader.Name == "RecursoDeToken")
                        {
                            reader.Read();
                            this.RecursoDeToken = reader.Value;
                        }
                        else if (reader.Name == "RecursoDeUsuario")
                        {
                            reader.Read();
                            this.RecursoDeUsuario = reader.Value;
                        }
                        else if (reader.Name == "RecursoDeEvaluación")
                        {
                            reader.Read();
                            this.RecursoDeEvaluación = reader.Value;
                        }
                        else if (reader.Name == "RecursoMambaDesktop")
                        {
                            reader.Read();
                            this.RecursoMambaDesktop = reader.Value;
                        }
                    }
                }
            }
            catch {}
        }
    }
}
