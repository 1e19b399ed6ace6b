/*
 * Model of a selection set: a code, a name, a string of keys, a BIM filter and a version,
 * serialized with Json.NET through private backing fields. The Código, Nombre and Claves setters
 * work in the same order: record the change in the document's undo/redo history, assign the field,
 * flag the document as modified, then notify views. The document is reached only through Ancestro,
 * so a detached set records no undo entry and flags nothing, and its code uniqueness is checked
 * against the global configuration repository. Clonar produces a copy whose code is not already
 * used in the target collection.
 */
using Newtonsoft.Json;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Recursos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ConjuntoDeSelección_NombreDeClaseTexto))]
    public class ConjuntoDeSelección : NotificaciónAVistas, IContenedorDeFiltroBim
    {
        #region Ancestro
        [JsonIgnore]
        public Documento Documento => Ancestro?.Documento;

        [JsonProperty("Ancestro")]
        public IReglasDeMedición Ancestro { get; private set; }
        #endregion

        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public string Código
        {
            get => código;
            set
            {
                // Picks the collection for the uniqueness check: the document's sets, or the
                // global repository when the set is detached.
                var documentoActual = Documento == null
                    ? ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RepositorioDeConjuntosDeSelección
                    : Documento.ConjuntosDeSelección;

                // The change is dropped without notice when the value is unchanged, null or empty,
                // or already used as the code of any set in that collection.
                if (código != value && !string.IsNullOrEmpty(value) && !documentoActual.Any(cualquierConjuntoDeSelección => cualquierConjuntoDeSelección.Código.Equals(value)))
                {
                    // Runs while Código still returns the old value, before the field is assigned.
                    Documento?.DeshacerRehacer.PropiedadModificada<string>(this, () => Código, string.Format(Resources.MAMBAlibrary_Mementor_ConjuntoDeSelección_CódigoCambiado, Nombre, value));
                    código = value;
                    if (Documento != null)
                    {
                        Documento.SeHaModificado = true;
                    }

                    NotificarAVistaCambioEnLaPropiedad(nameof(Código));
                }
            }
        }
        [JsonProperty("código")] private string código;


        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public string Nombre
        {
            get => nombre;
            set
            {
                // Unlike Código, any different value is accepted here, null and empty included,
                // with no uniqueness check.
                if (nombre != value)
                {
                    Documento?.DeshacerRehacer.PropiedadModificada<string>(this, () => Nombre, string.Format(Resources.MAMBAlibrary_Mementor_ConjuntoDeSelección_NombreCambiado, Nombre, value));
                    nombre = value;
                    if (Documento != null)
                    {
                        Documento.SeHaModificado = true;
                    }

                    NotificarAVistaCambioEnLaPropiedad(nameof(Nombre));
                }
            }
        }
        [JsonProperty("nombre")] private string nombre;


        /// <summary>
        /// Las claves separadas por punto y comas
        /// </summary>
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public string Claves
        {
            get => claves;
            set
            {
                if (claves != value)
                {
                    Documento?.DeshacerRehacer.PropiedadModificada<string>(this, () => Claves, string.Format(Resources.MAMBAlibrary_Mementor_ConjuntoDeSelección_ClavesCambiadas, Nombre, value));
                    claves = value;
                    if (Documento != null)
                    {
                        Documento.SeHaModificado = true;
                    }

                    NotificarAVistaCambioEnLaPropiedad(nameof(Claves));
                }
            }
        }
        [JsonProperty("claves")] private string claves;

        /// <summary>
        /// El filtro a aplicar
        /// </summary>
        [JsonProperty("FiltroBim")]
        public FiltroBim FiltroBim { get; internal set; }

        #region Versión
        [JsonIgnore]
        public Version Versión
        {
            get => versión;
            set
            {
                // Versión has no undo entry and does not flag the document as modified; only views
                // are notified.
                if (value != versión)
                {
                    versión = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Versión));
                }
            }
        }
        [JsonProperty("versión")] private Version versión;
        #endregion

        public ConjuntoDeSelección Clonar(IReglasDeMedición ancestro = null, bool mantenerAncestro = true)
        {
            var código = this.código;

            // An empty code is replaced by the formatted "new code" resource. With four sets in
            // the document the argument is 5; with no document it is 1.
            if (string.IsNullOrEmpty(código))
            {
                código = string.Format(Resources.MAMBAlibrary_Basico_NuevoCódigo, (Documento?.ConjuntosDeSelección.Count ?? 0) + 1);
            }

            // Trailing digits of the code, e.g. "CS012" gives "012", and "CS" gives an empty
            // string.
            var sufijo = Regex.Match(código, @"\d+$", RegexOptions.RightToLeft).Value;

            // The sets to stay unique against: those of the given ancestor or of the current one,
            // or the global repository when the ancestor is not kept. If this is null, the code is
            // used without any search.
            var conjuntosDeSelección = mantenerAncestro ? (ancestro ?? Ancestro)?.ConjuntosDeSelección : ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RepositorioDeConjuntosDeSelección;

            // With a three-digit suffix, the number is raised until free: for "CS012" with CS012
            // and CS013 taken, it tries 12, then 13, and settles on "CS014".
            if (!string.IsNullOrEmpty(sufijo) && sufijo.Length == 3)
            {
                var numeroInicial = int.Parse(sufijo);
                while (conjuntosDeSelección != null && conjuntosDeSelección.Any(cualquierRegla => cualquierRegla.Código.Equals(código.Replace(sufijo, numeroInicial.ToString("D3")))))
                {
                    numeroInicial++;
                }

                código = código.Replace(sufijo, numeroInicial.ToString("D3"));
            }
            else
            {
                while (conjuntosDeSelección != null && conjuntosDeSelección.Any(cualquierRegla => cualquierRegla.Código.Equals(código)))
                {
                    // Otherwise the last character is raised by one code point until free, e.g.
                    // "CSA" becomes "CSB". A one-character code "A" becomes "B".
                    código = (código.Length > 1 ? código.Substring(0, código.Length - 1) : string.Empty) + ((char)(código[código.Length - 1] + 1)).ToString();
                }
            }

            // The copy keeps the name and keys and gets its own cloned filter. Its ancestor is
            // null when mantenerAncestro is false.
            return new ConjuntoDeSelección(mantenerAncestro ? ancestro ?? Ancestro : null, código, this);
        }

        public override string ToString()
        {
            return Código;
        }

        #region Constructores
        [JsonConstructor]
        public ConjuntoDeSelección()
        {
            Ancestro = null;
            this.código = string.Empty;
            this.nombre = string.Empty;
            this.claves = string.Empty;
            FiltroBim = null;
        }

        public ConjuntoDeSelección(IReglasDeMedición ancestro, string código, string nombre)
        {
            Ancestro = ancestro;
            this.código = código;
            this.nombre = nombre;
            this.claves = string.Empty;
            FiltroBim = new FiltroBim(this);
            // Versión comes from the assembly whose code called this constructor.
            versión = Assembly.GetCallingAssembly().GetName().Version;
        }

        public ConjuntoDeSelección(IReglasDeMedición ancestro, string código, ConjuntoDeSelección otroConjunto)
        {
            Ancestro = ancestro;
            this.código = código;
            this.nombre = otroConjunto.Nombre;
            this.claves = otroConjunto.Claves;
            // The source must have a filter, or this call throws. The clone is attached to the new
            // set.
            FiltroBim = otroConjunto.FiltroBim.Clonar(this);
            versión = Assembly.GetCallingAssembly().GetName().Version;
        }
        #endregion
    }
}
