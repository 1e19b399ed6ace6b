/*
 * Represents an export node that iterates over one kind of object and produces document content
 * through it. The chosen kind is stored as a class-name string that is serialized, and it is
 * resolved to that class's single shared instance each time the property is read. The nodes that
 * may be chosen depend on the ancestor: a document section gets a fixed top-level list, and a
 * nested iteration gets whatever its parent's object offers for nesting. Content generation hands
 * the conditions, the child nodes and this node to the chosen object. After deserialization, a
 * legacy member is converted into the class-name form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Interfaces;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using System.Runtime.Serialization;
using Newtonsoft.Json.Serialization;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class OrdenDeIteración : OrdenDeExportaciónBase
    {
        /// <summary>
        /// Holds the runtime class name of the chosen iteration object, and is the only serialized
        /// record of that choice. The public property below maps it back to an instance.
        /// </summary>
        [JsonProperty(PropertyName = "objetoSubyacenteDeIteración")]
        private string _objetoSubyacenteDeIteración;
        [JsonIgnore]
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDisponiblesParaIteración
        {
            get
            {
                // A node placed directly under a document section is offered this fixed list of
                // ten top-level singletons.
                if (Ancestro is SecciónDeDocumento)
                {
                    return new List<IObjetoDeOrdenDeIteración>
                    {
                        CapítuloDeOrdenDeIteración.InstanciaÚnica,
                        ConceptoDeOrdenDeIteración.InstanciaÚnica,
                        DescomposiciónDeOrdenDeIteración.InstanciaÚnica,
                        EntidadDeOrdenDeIteración.InstanciaÚnica,
                        TipoDePliegoDeOrdenDeIteración.InstanciaÚnica,
                        ResiduoDeOrdenDeIteración.InstanciaÚnica,
                        NaturalezaDeResiduoDeOrdenDeIteración.InstanciaÚnica,
                        ReglaDeMediciónDeOrdenDeIteración.InstanciaÚnica,
                        CertificaciónDeOrdenDeIteración.InstanciaÚnica,
                        ModeloBimDeOrdenDeIteración.InstanciaÚnica
                    };
                }
                // Otherwise the choices come from the parent iteration's chosen object, so the
                // options narrow as nodes are nested. An ancestor of any other type yields null.
                return (Ancestro as OrdenDeIteración)?.ObjetoSubyacenteDeIteración.ObjetosDiponiblesParaIteraciónAnidada;
            }
        }
        [JsonIgnore]
        public IObjetoDeOrdenDeIteración ObjetoSubyacenteDeIteración
        {
            get
            {
                // A null or empty stored name means nothing has been chosen yet, so the getter
                // returns null.
                if (!string.IsNullOrEmpty(_objetoSubyacenteDeIteración))
                {
                    // Matching is exact, case-sensitive string equality against each class's
                    // nameof. For example, "ConceptoDeOrdenDeIteración" returns
                    // ConceptoDeOrdenDeIteración.InstanciaÚnica. A name absent from this list
                    // falls through to null. The list is wider than the top-level ten because
                    // nested nodes can hold more kinds.
                    switch (_objetoSubyacenteDeIteración)
                    {
                        case var capítuloDeOrdenDeIteración when capítuloDeOrdenDeIteración == nameof(CapítuloDeOrdenDeIteración):
                            return CapítuloDeOrdenDeIteración.InstanciaÚnica;
                        case var conceptoDeOrdenDeIteración when conceptoDeOrdenDeIteración == nameof(ConceptoDeOrdenDeIteración):
                            return ConceptoDeOrdenDeIteración.InstanciaÚnica;
                        case var conceptoVinculadoDeOrdenDeIteración when conceptoVinculadoDeOrdenDeIteración == nameof(ConceptoVinculadoDeOrdenDeIteración):
                            return ConceptoVinculadoDeOrdenDeIteración.InstanciaÚnica;
                        case var condiciónDeFiltroBimDeOrdenDeIteración when condiciónDeFiltroBimDeOrdenDeIteración == nameof(CondiciónDeFiltroBimDeOrdenDeIteración):
                            return CondiciónDeFiltroBimDeOrdenDeIteración.InstanciaÚnica;
                        case var descomposiciónDeOrdenDeIteración when descomposiciónDeOrdenDeIteración == nameof(DescomposiciónDeOrdenDeIteración):
                            return DescomposiciónDeOrdenDeIteración.InstanciaÚnica;
                        case var documentoAdjuntoDeOrdenDeIteración when documentoAdjuntoDeOrdenDeIteración == nameof(DocumentoAdjuntoDeOrdenDeIteración):
                            return DocumentoAdjuntoDeOrdenDeIteración.InstanciaÚnica;
                        case var elementoBimDeOrdenDeIteración when elementoBimDeOrdenDeIteración == nameof(ElementoBimDeOrdenDeIteración):
                            return ElementoBimDeOrdenDeIteración.InstanciaÚnica;
                        case var nivelBimDeOrdenDeIteración when nivelBimDeOrdenDeIteración == nameof(NivelBimDeOrdenDeIteración):
                            return NivelBimDeOrdenDeIteración.InstanciaÚnica;
                        case var espacioBimDeOrdenDeIteración when espacioBimDeOrdenDeIteración == nameof(EspacioBimDeOrdenDeIteración):
                            return EspacioBimDeOrdenDeIteración.InstanciaÚnica;
                        case var entidadDeOrdenDeIteración when entidadDeOrdenDeIteración == nameof(EntidadDeOrdenDeIteración):
                            return EntidadDeOrdenDeIteración.InstanciaÚnica;
                        case var faxDeOrdenDeIteración when faxDeOrdenDeIteración == nameof(FaxDeOrdenDeIteración):
                            return FaxDeOrdenDeIteración.InstanciaÚnica;
                        case var filialDeOrdenDeIteración when filialDeOrdenDeIteración == nameof(FilialDeOrdenDeIteración):
                            return FilialDeOrdenDeIteración.InstanciaÚnica;
                        case var medicionDeOrdenDeIteración when medicionDeOrdenDeIteración == nameof(MediciónDeOrdenDeIteración):
                            return MediciónDeOrdenDeIteración.InstanciaÚnica;
                        case var naturalezaDeResiduoDeOrdenDeIteración when naturalezaDeResiduoDeOrdenDeIteración == nameof(NaturalezaDeResiduoDeOrdenDeIteración):
                            return NaturalezaDeResiduoDeOrdenDeIteración.InstanciaÚnica;
                        case var parDeDatosDeOrdenDeIteración when parDeDatosDeOrdenDeIteración == nameof(ParDeDatosDeOrdenDeIteración):
                            return ParDeDatosDeOrdenDeIteración.InstanciaÚnica;
                        case var personaDeOrdenDeIteración when personaDeOrdenDeIteración == nameof(PersonaDeOrdenDeIteración):
                            return PersonaDeOrdenDeIteración.InstanciaÚnica;
                        case var reglaDeMediciónDeOrdenDeIteración when reglaDeMediciónDeOrdenDeIteración == nameof(ReglaDeMediciónDeOrdenDeIteración):
                            return ReglaDeMediciónDeOrdenDeIteración.InstanciaÚnica;
                        case var residuoDeOrdenDeIteración when residuoDeOrdenDeIteración == nameof(ResiduoDeOrdenDeIteración):
                            return ResiduoDeOrdenDeIteración.InstanciaÚnica;
                        case var secciónDePliegoDeOrdenDeIteración when secciónDePliegoDeOrdenDeIteración == nameof(SecciónDePliegoDeOrdenDeIteración):
                            return SecciónDePliegoDeOrdenDeIteración.InstanciaÚnica;
                        case var teléfonoDeOrdenDeIteración when teléfonoDeOrdenDeIteración == nameof(TeléfonoDeOrdenDeIteración):
                            return TeléfonoDeOrdenDeIteración.InstanciaÚnica;
                        case var tipoDePliegoDeOrdenDeIteración when tipoDePliegoDeOrdenDeIteración == nameof(TipoDePliegoDeOrdenDeIteración):
                            return TipoDePliegoDeOrdenDeIteración.InstanciaÚnica;
                        case var unidadDeObraDeOrdenDeIteración when unidadDeObraDeOrdenDeIteración == nameof(UnidadDeObraDeOrdenDeIteración):
                            return UnidadDeObraDeOrdenDeIteración.InstanciaÚnica;
                        case var valorDeParámetroDeOrdenDeIteración when valorDeParámetroDeOrdenDeIteración == nameof(ValorDeParámetroDeOrdenDeIteración):
                            return ValorDeParámetroDeOrdenDeIteración.InstanciaÚnica;
                        case var certificaciónDeOrdenDeIteración when certificaciónDeOrdenDeIteración == nameof(CertificaciónDeOrdenDeIteración):
                            return CertificaciónDeOrdenDeIteración.InstanciaÚnica;
                        case var autorDeOrdenDeIteración when autorDeOrdenDeIteración == nameof(AutorDeOrdenDeIteración):
                            return AutorDeOrdenDeIteración.InstanciaÚnica;
                        case var agenteDeOrdenDeIteración when agenteDeOrdenDeIteración == nameof(AgenteDeOrdenDeIteración):
                            return AgenteDeOrdenDeIteración.InstanciaÚnica;
                        case var modeloBimDeOrdenDeIteración when modeloBimDeOrdenDeIteración == nameof(ModeloBimDeOrdenDeIteración):
                            return ModeloBimDeOrdenDeIteración.InstanciaÚnica;
                        default:
                            return null;
                    }
                }
                return null;
            }
            set
            {
                // The comparison is by runtime type name, not by reference. Assigning another
                // object of the already stored class therefore changes nothing and raises no
                // notification.
                if (value?.GetType().Name != _objetoSubyacenteDeIteración)
                {
                    _objetoSubyacenteDeIteración = value.GetType().Name;
                    // The new name is read back through the getter, so only classes listed in the
                    // getter's switch can be assigned here. For example, choosing the concept
                    // singleton formats the resource text with that singleton's Nombre.
                    Nombre = string.Format(Utilities.Recursos.Resources.MAMBAlibrary_General_OrdenDeIteración_IteraciónDe, ObjetoSubyacenteDeIteración.Nombre);
                    NotificarAVistaCambioEnLaPropiedad(nameof(ObjetoSubyacenteDeIteración));
                }
            }
        }
        /// <summary>
        /// Child export nodes nested under this iteration. They are passed to the chosen object
        /// when content is generated and are cloned along with this node.
        /// </summary>
        [JsonProperty(PropertyName = "Hijos")]
        public ColecciónObservableConcurrente<OrdenDeExportaciónBase> Hijos { get; protected set; }

        //https://docs.microsoft.com/en-us/previous-versions/windows/apps/hh781579(v=win.10)

        /// <summary>
        /// Determina si el objeto esta expandido.
        /// </summary>
        [JsonIgnore]
        public bool Expandida
        {
            // This is a view-only state and is not serialized, so a deserialized node starts
            // collapsed unless it is built through the ancestor constructor.
            get => _expandida;
            set
            {
                // The view is notified only on a real change, which avoids redundant updates when
                // the same value is assigned again.
                if (value != _expandida)
                {
                    _expandida = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Expandida));
                }
            }
        }
        [JsonIgnore]
        private bool _expandida;

        /// <summary>
        /// Conditions applied to the iteration. They are passed to the chosen object during content
        /// generation and are relinked to its properties after a legacy load.
        /// </summary>
        [JsonProperty(PropertyName = "Condiciones")]
        public ColecciónObservableConcurrente<CondiciónDeIteración> Condiciones { get; protected set; }
        /// <summary>
        /// Plain stored flag with no change notification, unlike Expandida. Both constructors
        /// default it to true.
        /// </summary>
        [JsonProperty(PropertyName = "PermitirDuplicados")]
        public bool PermitirDuplicados
        {
            get => _permitirDuplicados;
            set => _permitirDuplicados = value;
        }
        [JsonIgnore]
        private bool _permitirDuplicados;

        /// <summary>
        /// Also a plain stored flag, defaulting to true in both constructors and copied by Clonar.
        /// </summary>
        [JsonProperty(PropertyName = "PermitirRecursividad")]
        public bool PermitirRecursividad
        {
            get => _permitirRecursividad;
            set => _permitirRecursividad = value;
        }
        [JsonIgnore]
        private bool _permitirRecursividad;

        /// <summary>
        /// Sort keys stored as property paths. Unlike the other collections, the setter is private.
        /// </summary>
        [JsonProperty(PropertyName = "PropiedadesDeOrdenación")]
        public ColecciónObservableConcurrente<PropiedadDeOrdenación> PropiedadesDeOrdenación { get; private set; }

        /// <summary>
        /// Propiedad usada para no perder los datos al cargar JSON serializados con una versión antigua de la librería. Desde la versión 22.0.0 se usa 'ObjetoSubyacenteDeIteración'.
        /// </summary>
        [JsonProperty(PropertyName = "tipoDeObjeto")]
        [Obsolete("Desde versión 22.0.0. Usar 'objetoSubyacenteDeIteración' para guardar el nombre de la clase.")]
        private IObjetoDeOrdenDeIteración _tipoDeObjeto;

        /// <summary>
        /// Json.NET uses this constructor, and no ancestor reaches the base here. The collections
        /// are created empty so that the deserializer can fill them, and Expandida remains false.
        /// </summary>
        [JsonConstructor]
        public OrdenDeIteración() : base()
        {
            Hijos = new ColecciónObservableConcurrente<OrdenDeExportaciónBase>();
            Condiciones = new ColecciónObservableConcurrente<CondiciónDeIteración>();
            Nombre = string.Empty;
            PermitirDuplicados = true;
            PermitirRecursividad = true;
            PropiedadesDeOrdenación = new ColecciónObservableConcurrente<PropiedadDeOrdenación>();
        }

        /// <summary>
        /// Used when a node is created in code under a given ancestor. It starts expanded, and its
        /// name is the resource text formatted with an empty string until an object is chosen.
        /// </summary>
        public OrdenDeIteración(object ancestro) : base(ancestro)
        {
            _expandida = true;
            Hijos = new ColecciónObservableConcurrente<OrdenDeExportaciónBase>();
            Condiciones = new ColecciónObservableConcurrente<CondiciónDeIteración>();
            Nombre = string.Format(Utilities.Recursos.Resources.MAMBAlibrary_General_OrdenDeIteración_IteraciónDe, string.Empty);
            PermitirDuplicados = true;
            PermitirRecursividad = true;
            PropiedadesDeOrdenación = new ColecciónObservableConcurrente<PropiedadDeOrdenación>();
        }

        /// <summary>
        /// Runs after Json.NET has populated the fields. It upgrades data that has only the legacy
        /// _tipoDeObjeto member and leaves newer data untouched.
        /// </summary>
        [OnDeserialized]
        public void ActualizarMiembrosObsoletos(StreamingContext c)
        {
            if(_tipoDeObjeto != null)
            {
                // Going through the property setter stores the class name, renames the node and
                // notifies the view. The legacy field is then cleared so the conversion is not
                // repeated.
                ObjetoSubyacenteDeIteración = _tipoDeObjeto;
                _tipoDeObjeto = null;
                foreach (CondiciónDeIteración condición in Condiciones)
                {
                    // Each condition is relinked to the property of the new object whose path
                    // equals the condition's stored path. If no path matches, FirstOrDefault
                    // leaves the condition's property null.
                    condición.Propiedad = ObjetoSubyacenteDeIteración.Propiedades.FirstOrDefault(cualquierPropiedad => cualquierPropiedad.ObtenerRuta().Equals(condición.RutaDePropiedad));
                }
            }
        }

        public override void ObtenerContenido(MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, string fuenteAUtilizar, object ancestro = null)
        {
            // A fresh set is created on each call and passed by ref along with this node, so
            // whatever the chosen object records in it lasts for this one generation only. When no
            // object is chosen, nothing is added to contenido.
            HashSet<object> contenidoYaProcesado = new HashSet<object>();
            ObjetoSubyacenteDeIteración?.ObtenerContenido(ancestro, fuenteAUtilizar, Condiciones, Hijos.Cast<OrdenDeExportaciónBase>(), documentoEnProceso, ref contenido, ref contenidoYaProcesado, this);
        }

        public override OrdenDeExportaciónBase Clonar(object nuevoAncestro)
        {
            // The initializer runs after the constructor. Setting ObjetoSubyacenteDeIteración
            // therefore replaces the placeholder name with one built from the copied object's
            // Nombre.
            OrdenDeIteración nuevaOrdenDeIteración = new OrdenDeIteración(nuevoAncestro) 
            { 
                ObjetoSubyacenteDeIteración = ObjetoSubyacenteDeIteración, 
                Expandida = Expandida, 
                PermitirDuplicados = PermitirDuplicados, 
                PermitirRecursividad = PermitirRecursividad 
            };
            // Children and conditions are cloned with the new node as their ancestor, so the
            // copies point to the clone and not to the original. Sort properties take no ancestor.
            // Each list is built completely before AddRange appends it to the clone's empty
            // collections.
            List<OrdenDeExportaciónBase> hijosClonados = Hijos.Select(cualquierHijo => cualquierHijo.Clonar(nuevaOrdenDeIteración)).ToList();
            List<CondiciónDeIteración> condicionesClonadas = Condiciones.Select(cualquierCondición => cualquierCondición.Clonar(nuevaOrdenDeIteración)).ToList();
            List<PropiedadDeOrdenación> propiedadesDeOrdenaciónClonadas = PropiedadesDeOrdenación.Select(cualquierPropiedad => cualquierPropiedad.Clonar()).ToList();
            nuevaOrdenDeIteración.Hijos.AddRange(hijosClonados);
            nuevaOrdenDeIteración.Condiciones.AddRange(condicionesClonadas);
            nuevaOrdenDeIteración.PropiedadesDeOrdenación.AddRange(propiedadesDeOrdenaciónClonadas);
            return nuevaOrdenDeIteración;
        }

        /// <summary>
        /// Adds a blank condition owned by this node. Both of its other arguments are null and are
        /// left to be filled in later.
        /// </summary>
        public void AñadirCondición()
        {
            CondiciónDeIteración nuevaCondición = new CondiciónDeIteración(this, null, null);
            Condiciones.Add(nuevaCondición);
        }

        /// <summary>
        /// Returns true only if the condition was present and has been removed. A condition that is
        /// not in the list leaves the collection unchanged and yields false.
        /// </summary>
        public bool EliminarCondición(CondiciónDeIteración condiciónAEliminar)
        {
            if (Condiciones.Contains(condiciónAEliminar))
            {
                Condiciones.Remove(condiciónAEliminar);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The |= operator does not short-circuit, so removal is attempted for every item. The
        /// result is true if at least one item was removed. For example, if only b of [a, b] is
        /// present, the result is false | true = true.
        /// </summary>
        public bool EliminarCondición(IList<CondiciónDeIteración> condicionesAEliminar)
        {
            bool condiciónEliminada = false;

            for (int i = 0; i < condicionesAEliminar.Count; i++)
            {
                condiciónEliminada |= EliminarCondición(condicionesAEliminar[i]);
            }
            return condiciónEliminada;
        }

        /// <summary>
        /// Removes all conditions at once, with no per-item result.
        /// </summary>
        public void VaciarCondiciones()
        {
            Condiciones.Clear();
        }

        /// <summary>
        /// A new key sorts ascending on the path of the first property of the chosen object. This
        /// requires an object to be chosen and to have at least one property.
        /// </summary>
        public void AñadirPropiedadDeOrdenación()
        {
            PropiedadDeOrdenación nuevaPropiedadDeOrdenación = new PropiedadDeOrdenación() 
            {
                OrdenaciónDescendente = false, 
                Ruta = ObjetoSubyacenteDeIteración.Propiedades.FirstOrDefault().ObtenerRuta() 
            };
            PropiedadesDeOrdenación.Add(nuevaPropiedadDeOrdenación);
        }

        /// <summary>
        /// Mirrors EliminarCondición: the method returns whether the key was present and removed.
        /// </summary>
        public bool EliminarPropiedadDeOrdenación(PropiedadDeOrdenación propiedadDeOrdenaciónAEliminar)
        {
            if (PropiedadesDeOrdenación.Contains(propiedadDeOrdenaciónAEliminar))
            {
                PropiedadesDeOrdenación.Remove(propiedadDeOrdenaciónAEliminar);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every key in the list is attempted, and the method returns true if any of them was
        /// removed, using the same non-short-circuit |= as the condition overload.
        /// </summary>
        public bool EliminarPropiedadDeOrdenación(IList<PropiedadDeOrdenación> propiedadesDeOrdenaciónAEliminar)
        {
            bool propiedadEliminada = false;

            for (int i = 0; i < propiedadesDeOrdenaciónAEliminar.Count; i++)
            {
                propiedadEliminada |= EliminarPropiedadDeOrdenación(propiedadesDeOrdenaciónAEliminar[i]);
            }
            return propiedadEliminada;
        }

        /// <summary>
        /// Clears every sort key, so content will be generated without any ordering keys on this
        /// node.
        /// </summary>
        public void VaciarPropiedadDeOrdenación()
        {
            PropiedadesDeOrdenación.Clear();
        }
    }
}
