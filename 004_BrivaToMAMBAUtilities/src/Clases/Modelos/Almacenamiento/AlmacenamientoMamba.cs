using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento
{
    /// <summary>
    /// Process-wide singleton that maps each kind of stored data to a folder under the per-user or
    /// the machine-wide application data root.
    /// </summary>
    public class AlmacenamientoMamba
    {
        public enum TipoDeDatosAlmacén
        {
            Log, Configuración, EspacioDeTrabajoPersistente, EspaciosDeTrabajoTemporales, Instalador, Documentación, ModelosBim, PlantillasInformes
        }

        /// <summary>
        /// Created eagerly when the type is first used, so both root paths are fixed for the life
        /// of the process.
        /// </summary>
        private static readonly AlmacenamientoMamba InstanciaÚnicaDeAlmacenamientoMamba = new AlmacenamientoMamba();
        public static AlmacenamientoMamba InstanciaÚnica => InstanciaÚnicaDeAlmacenamientoMamba;

        private readonly DirectoryInfo CondicionalesDelUsuario;
        private readonly DirectoryInfo CondicionalesComunesDeLaMáquina;

        /// <summary>
        /// The flag picks the machine-wide root instead of the per-user one. An undefined enum
        /// value returns an empty string, which later calls combine into a relative path based on
        /// the current directory.
        /// </summary>
        private string ObtenerRutaDeAlmacén(TipoDeDatosAlmacén tipoDeDatos, bool paraTodosLosUsuarios = false)
        {
            switch (tipoDeDatos)
            {
                case TipoDeDatosAlmacén.Log:
                    return Path.Combine(paraTodosLosUsuarios ? CondicionalesComunesDeLaMáquina.FullName : CondicionalesDelUsuario.FullName, "Logs");
                case TipoDeDatosAlmacén.Configuración:
                    return Path.Combine(paraTodosLosUsuarios ? CondicionalesComunesDeLaMáquina.FullName : CondicionalesDelUsuario.FullName, "Configuración");
                case TipoDeDatosAlmacén.EspacioDeTrabajoPersistente:
                    return Path.Combine(paraTodosLosUsuarios ? CondicionalesComunesDeLaMáquina.FullName : CondicionalesDelUsuario.FullName, "Espacio de Trabajo", "Almacén Externo");
                case TipoDeDatosAlmacén.EspaciosDeTrabajoTemporales:
                    return Path.Combine(paraTodosLosUsuarios ? CondicionalesComunesDeLaMáquina.FullName : CondicionalesDelUsuario.FullName, "Espacio de Trabajo", "Almacén Interno");
                case TipoDeDatosAlmacén.Instalador:
                    return Path.Combine(paraTodosLosUsuarios ? CondicionalesComunesDeLaMáquina.FullName : CondicionalesDelUsuario.FullName, "Instalador");
                case TipoDeDatosAlmacén.Documentación:
                    // Documentation is stored in a folder named "Registros", not after the enum
                    // name.
                    return Path.Combine(paraTodosLosUsuarios ? CondicionalesComunesDeLaMáquina.FullName : CondicionalesDelUsuario.FullName, "Registros");
                case TipoDeDatosAlmacén.ModelosBim:
                    return Path.Combine(paraTodosLosUsuarios ? CondicionalesComunesDeLaMáquina.FullName : CondicionalesDelUsuario.FullName, "Modelos");
                case TipoDeDatosAlmacén.PlantillasInformes:
                    return Path.Combine(paraTodosLosUsuarios ? CondicionalesComunesDeLaMáquina.FullName : CondicionalesDelUsuario.FullName, "Informes");
                default:
                    return string.Empty;
            }
        }

        private bool ExisteDirectorioDeAlmacén(TipoDeDatosAlmacén tipoDeDatos, bool paraTodosLosUsuarios = false)
        {
            // Path.Combine with a single argument returns that argument unchanged.
            return Directory.Exists(Path.Combine(ObtenerRutaDeAlmacén(tipoDeDatos, paraTodosLosUsuarios)));
        }

        /// <summary>
        /// Verifica el estada de un archivo cualquiera en la ruta relativa del almacén que se desee.
        /// </summary>
        /// <param name="rutaRelativaArchivo">Ruta relativa de donde se encuentra el archivo.</param>
        /// <param name="tipoDeDatos">Tipo de almacén donde se encuentra el archivo.</param>
        /// <param name="paraTodosLosUsuarios">Indica si es para todos los usuarios.</param>
        /// <returns>True o False</returns>
        public bool ExisteArchivo(string rutaRelativaArchivo, TipoDeDatosAlmacén tipoDeDatos, bool paraTodosLosUsuarios = false)
        {
            // An empty or null relative path returns false instead of testing the store folder
            // itself.
            return !string.IsNullOrEmpty(rutaRelativaArchivo) && File.Exists(Path.Combine(ObtenerRutaDeAlmacén(tipoDeDatos, paraTodosLosUsuarios), rutaRelativaArchivo));
        }

        /// <summary>
        /// Crea un directorio para el almacén en donde se planea guardar información
        /// </summary>
        /// <param name="tipoDeDatos">Tipo de almacén</param>
        /// <returns>True o False</returns>
        public bool CrearDirectorio(TipoDeDatosAlmacén tipoDeDatos, bool paraTodosLosUsuarios = false)
        {
            if (!ExisteDirectorioDeAlmacén(tipoDeDatos, paraTodosLosUsuarios))
            {
                // Returns true only when this call created the folder; an existing folder gives
                // false.
                Directory.CreateDirectory(ObtenerRutaDeAlmacén(tipoDeDatos, paraTodosLosUsuarios));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Construye la ruta hacia la ubicación de cualquier archivo en el almacén elegido.
        /// </summary>
        /// <param name="rutaRelativaArchivo">Ruta relativa de donde se encuentra el archivo.</param>
        /// <param name="tipoDeDatos">Tipo de almacén donde se encuentra el archivo.</param>
        /// <param name="paraTodosLosUsuarios">Indica si es para todos los usuarios.</param>
        /// <returns>Ruta del archivo</returns>
        public string ObtenerRutaDeArchivo(string rutaRelativaArchivo, TipoDeDatosAlmacén tipoDeDatos, bool paraTodosLosUsuarios = false)
        {
            // If the relative path is rooted, Path.Combine returns it unchanged and the store
            // folder is ignored.
            return Path.Combine(ObtenerRutaDeAlmacén(tipoDeDatos, paraTodosLosUsuarios), rutaRelativaArchivo);
        }

        /// <summary>
        /// Obtiene el texto de un archivo cualquiera en la ruta relativa del almacén que se desee.
        /// </summary>
        /// <param name="rutaRelativaArchivo">Ruta relativa de donde se encuentra el archivo.</param>
        /// <param name="tipoDeDatos">Tipo de almacén donde se encuentra el archivo.</param>
        /// <param name="paraTodosLosUsuarios">Indica si es para todos los usuarios.</param>
        /// <returns>Cadena string del texto encontrado</returns>
        public string ObtenerTextoDeArchivo(string rutaRelativaArchivo, TipoDeDatosAlmacén tipoDeDatos, bool paraTodosLosUsuarios = false)
        {
            string temporal = string.Empty;
            // The load result is ignored, so a missing or unreadable file returns an empty string,
            // while a stored "undefined" returns null. The new Uri needs an absolute path, so an
            // empty store path throws here.
            MétodosEstáticos.CargarMatrizBinariaDesdeArchivo(ref temporal, new Uri(Path.Combine(ObtenerRutaDeAlmacén(tipoDeDatos, paraTodosLosUsuarios), rutaRelativaArchivo)));
            return temporal;
        }

        /// <summary>
        /// Guarda un contenido textual en un archivo cualquiera al que se puede acceder en la ruta relativa del almacén que se desee seleccionar.
        /// </summary>
        /// <param name="rutaRelativaArchivo">Ruta relativa de donde se encuentra el archivo.</param>
        /// <param name="contenido">Texto que se guardará en el archivo.</param>
        /// <param name="tipoDeDatos">Tipo de almacén donde se encuentra el archivo.</param>
        /// <param name="paraTodosLosUsuarios">Indica si es para todos los usuarios.</param>
        /// <returns>True o False</returns>
        public bool GuardarContenidoEnArchivo(string rutaRelativaArchivo, string contenido, TipoDeDatosAlmacén tipoDeDatos, bool paraTodosLosUsuarios = false)
        {
            // Creates the folder the file goes in: the store folder and any subfolders named in the relative path.
            if (!Directory.Exists(Path.GetDirectoryName(ObtenerRutaDeArchivo(rutaRelativaArchivo, tipoDeDatos, paraTodosLosUsuarios))))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(ObtenerRutaDeArchivo(rutaRelativaArchivo, tipoDeDatos, paraTodosLosUsuarios)));
            }
            // Saves compressed; the text is read back with ObtenerTextoDeArchivo.
            return contenido.GuardarComoMatrizBinariaEnArchivo(new Uri(Path.Combine(ObtenerRutaDeAlmacén(tipoDeDatos, paraTodosLosUsuarios), rutaRelativaArchivo)), false);
        }

        /// <summary>
        /// Guarda un contenido en forma de arreglo de bytes en un archivo cualquiera al que se puede acceder en la ruta relativa del almacén que se desee seleccionar.
        /// </summary>
        /// <param name="rutaRelativaArchivo">Ruta relativa de donde se encuentra el archivo.</param>
        /// <param name="contenido">Texto que se guardará en el archivo.</param>
        /// <param name="tipoDeDatos">Tipo de almacén donde se encuentra el archivo.</param>
        /// <param name="paraTodosLosUsuarios">Indica si es para todos los usuarios.</param>
        /// <returns>True o False</returns>
        public bool GuardarContenidoEnArchivo(string rutaRelativaArchivo, byte[] contenido, TipoDeDatosAlmacén tipoDeDatos, bool paraTodosLosUsuarios = false)
        {
            if (!Directory.Exists(Path.GetDirectoryName(ObtenerRutaDeArchivo(rutaRelativaArchivo, tipoDeDatos, paraTodosLosUsuarios))))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(ObtenerRutaDeArchivo(rutaRelativaArchivo, tipoDeDatos, paraTodosLosUsuarios)));
            }
            try
            {
                // Raw bytes are written without compression, so ObtenerTextoDeArchivo cannot read
                // this file back.
                File.WriteAllBytes(Path.Combine(ObtenerRutaDeAlmacén(tipoDeDatos, paraTodosLosUsuarios), rutaRelativaArchivo), contenido);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Elimina un archivo cualquiera que se encuentre en la ubicación del almacén que se seleccione
        /// </summary>
        /// <param name="rutaRelativaArchivo">Ruta relativa de donde se encuentra el archivo.</param>
        /// <param name="tipoDeDatos">Tipo de almacén donde se encuentra el archivo.</param>
        /// <param name="paraTodosLosUsuarios">Indica si es para todos los usuarios.</param>
        public void EliminarArchivo(string rutaRelativaArchivo, TipoDeDatosAlmacén tipoDeDatos, bool paraTodosLosUsuarios = false)
        {
            DirectoryInfo carpeta = new DirectoryInfo(ObtenerRutaDeAlmacén(tipoDeDatos, paraTodosLosUsuarios));
            if (!carpeta.Exists)
            {
                return;
            }

            // The relative path is used as a search pattern, so wildcards can delete several
            // files. Nothing is deleted if the store folder does not exist.
            foreach (FileInfo archivo in carpeta.GetFiles(rutaRelativaArchivo))
            {
                archivo.Delete();
            }
        }

        /// <summary>
        /// Elimina todos los archivos de un determinado tipo de datos a los que se pueda acceder en el almacén.
        /// </summary>
        /// <param name="tipoDeDatos">Tipo de almacén donde se encuentra el archivo.</param>
        /// <param name="paraTodosLosUsuarios">Indica si es para todos los usuarios.</param> 
        public void EliminarTodosLosArchivosDeUnTipo(TipoDeDatosAlmacén tipoDeDatos, bool paraTodosLosUsuarios = false)
        {
            if (Directory.Exists(ObtenerRutaDeAlmacén(tipoDeDatos, paraTodosLosUsuarios)))
            {
                // Deletes the whole store folder recursively, including subfolders, not only the
                // files in it.
                Directory.Delete(ObtenerRutaDeAlmacén(tipoDeDatos, paraTodosLosUsuarios), true);
            }
        }

        /// <summary>
        /// Obtiene la lista de nombres de los archivos guardados en cualquier tipo de almacén
        /// </summary>
        /// <param name="tipoDeDatos">Tipo de almacén donde se encuentra el archivo.</param>
        /// <param name="paraTodosLosUsuarios">Indica si es para todos los usuarios.</param> 
        /// <returns>Lista de nombres de archivos</returns>
        public IEnumerable<string> NombresDeArchivosExistentesPorTipoDedatos(TipoDeDatosAlmacén tipoDeDatos, bool paraTodosLosUsuarios = false)
        {
            if (!Directory.Exists(ObtenerRutaDeAlmacén(tipoDeDatos, paraTodosLosUsuarios)))
            {
                return new List<string>();
            }
            // Lazy: the folder is enumerated only when the caller iterates, and top-level file
            // names come back without their paths.
            IEnumerable<string> listaDeDDD = Directory.EnumerateFiles(ObtenerRutaDeAlmacén(tipoDeDatos, paraTodosLosUsuarios)).Select(cualquerRuta => new FileInfo(cualquerRuta).Name);
            return listaDeDDD;
        }

        /// <summary>
        /// Constructor privado para no enlazar externamente la instancia
        /// </summary>
        private AlmacenamientoMamba()
        {
            CondicionalesDelUsuario = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Northwind Tools (Direct Access)"));
            CondicionalesComunesDeLaMáquina = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Northwind Tools", "Northwind Tools Admin Account (Direct Access)"));
        }
    }
}
