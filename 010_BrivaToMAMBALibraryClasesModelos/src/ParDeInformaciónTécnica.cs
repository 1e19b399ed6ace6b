/*
 * Holds one technical-information entry of a concept: which technical information it refers to and
 * its value. Both setters change state only while the owning concept is unlocked. Before each
 * change they record an undo entry in the concept's document, then assign, mark the document
 * modified and notify views. The JSON attributes serialize the backing fields directly, so
 * deserialization and the constructors bypass undo and change tracking. Clonar copies the pair,
 * giving special treatment to a value stored as an encrypted, serialized list of locations.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Geoutility.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// El par de información técnica.
    /// </summary>
    [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ParDeInformaciónTécnica_NombreDeClaseTexto))]
    public class ParDeInformaciónTécnica : NotificaciónAVistas
    {
        #region Atributos

        /// <summary>
        /// Owning concept; the setters reach the document, the lock state and the
        /// technical-information collection through it.
        /// </summary>
        private Concepto concepto;

        /// <summary>
        /// The private setter means only the constructor or the JSON serializer assigns the owner.
        /// </summary>
        [JsonProperty("Concepto")]
        [Browsable(false)]
        public Concepto Concepto
        {
            get => concepto;

            private set => concepto = value;
        }

        /// <summary>
        /// Gets the informaciones the disponibles técnicas.
        /// </summary>
        /// <value>
        /// The informaciones the disponibles técnicas.
        /// </value>
        [JsonIgnore]
        [Browsable(false)]
        public System.Collections.Generic.IEnumerable<InformaciónTécnica> InformacionesTécnicasDisponibles => Concepto.InformacionesTécnicasDisponibles;

        /// <summary>
        /// Serialized directly so that loading does not run the public setter's undo and
        /// notification logic.
        /// </summary>
        [JsonProperty("informaciónTécnica")]
        private InformaciónTécnica informaciónTécnica;

        /// <summary>
        /// Obtiene el tipo de información técnica asociado a este par.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        [DisponibilidadEnExportación(TipoDeValorMamba.InformacionesTécnicas, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public InformaciónTécnica InformaciónTécnica
        {
            get => informaciónTécnica;
            set
            {
                // The comparison is by reference, so a different instance with the same code still
                // counts as a change.
                if (!ReferenceEquals(informaciónTécnica, value) && Concepto.Desbloqueado)
                {
                    // The undo message uses the current code, the concept's code and the new code,
                    // so it is built before the field is overwritten.
                    Concepto.Documento.DeshacerRehacer.PropiedadModificada(this, () => InformaciónTécnica, string.Format(Resources.MAMBAlibrary_Mementor_ParDeInformaciónTécnica_InformaciónTécnicaCambiada, informaciónTécnica.CódigoIT, Concepto.ValorDeCódigoAsociadoARótuloSeleccionado, value.CódigoIT), Concepto.EsCapítulo ? "ModificarCapítulo" : "ModificarUD");

                    informaciónTécnica = value;
                    Concepto.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(InformaciónTécnica), "InformaciónTécnicaAsociada");
                }
            }
        }

        /// <summary>
        /// Serialized directly for the same reason as the technical-information field; it is
        /// internal, so same-assembly code can also set it without undo tracking.
        /// </summary>
        [JsonProperty("valor")]
        internal object valor;

        /// <summary>
        /// Obtiene el valor de la información técnica.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.ParesDeInformaciónTécnica, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ParDeInformaciónTécnica_ValorCategoría))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [AlturaVariable(true)]
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ParDeInformaciónTécnica_ValorTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ParDeInformaciónTécnica_ValorDescripción))]
        public object Valor { get => valor; set
            {
                // A change needs a non-null value, a concept that is unlocked, and a value that
                // differs either by Equals or by its string form. For example, an int 5 replaced
                // by the string "5" fails Equals and is accepted, while decimal 5 replaced by
                // decimal 5 is ignored. When the technical information is computed recursively,
                // the value's text must also parse as a number.
                if (value != null && (!Equals(valor, value) || valor?.ToString() != value.ToString()) && Concepto.Desbloqueado && (!InformaciónTécnica.CalcularRecursivamente || value.ToString().EsNúmero(out decimal? _)))
                {
                    // The undo entry is recorded before the field is assigned, so it captures the
                    // previous value. Chapters get the chapter icon instead of the unit-of-work
                    // icon.
                    Concepto.Documento.DeshacerRehacer.PropiedadModificada(this, () => Valor, string.Format(Resources.MAMBAlibrary_Mementor_ParDeInformaciónTécnica_ValorCambiado, informaciónTécnica.CódigoIT, Concepto.ValorDeCódigoAsociadoARótuloSeleccionado), Concepto.EsCapítulo ? "ModificarCapítulo" : "ModificarUD");

                    valor = value;
                    Concepto.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Valor));
                    // The concept's technical-information collection is told which code changed,
                    // so dependants of that entry can react.
                    Concepto.InformacionesTécnicas.NotificarCambios(informaciónTécnica.CódigoIT);

                    // The visual controls are refreshed only after the value and all notifications
                    // are in place.
                    Concepto.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                }
            } }

        #endregion Atributos

        /// <summary>
        /// Clona los datos de este par.
        /// </summary>
        /// <returns>El par clonado.</returns>
        public ParDeInformaciónTécnica Clonar(Concepto conceptoAsociado = default, InformaciónTécnica informaciónTécnicaAsociada = default)
        {
            // The clone's value type depends on the target technical information, or on this
            // pair's own if none is given.
            object nuevoValor;

            // For the TTitulo code, the value is decrypted with that constant and deserialized
            // into a location collection. Each location is cloned and the collection is
            // re-serialized and re-encrypted, so the clone shares no location objects.
            if ((informaciónTécnicaAsociada ?? InformaciónTécnica).CódigoIT.Equals(Constantes.Constantes.TTitulo))
            {
                nuevoValor = Library.Clases.Modelos.Ayudantes.Encriptación.EncriptarCadena(JsonConvert.SerializeObject(new ColecciónObservableConcurrente<Ubicación>(JsonConvert.DeserializeObject<ColecciónObservableConcurrente<Ubicación>>(Library.Clases.Modelos.Ayudantes.Encriptación.DesencriptarCadena(valor as string, Constantes.Constantes.TTitulo)).Select(cualquierCoordenada => cualquierCoordenada.Clonar()))), Constantes.Constantes.TTitulo);
            }
            else if (valor is string)
            {
                // Strings are immutable, so the clone can share the same instance.
                nuevoValor = valor as string;
            }
            else if (valor is bool)
            {
                nuevoValor = (bool)valor;
            }
            else if (valor is int)
            {
                nuevoValor = (int)valor;
            }
            else if (valor is double)
            {
                nuevoValor = (double)valor;
            }
            else if (valor is decimal)
            {
                nuevoValor = (decimal)valor;
            }
            else if (valor == null)
            {
                nuevoValor = null;
            }
            else
            {
                // Any other type is copied shallowly through its parameterless constructor and
                // public properties, so nested references stay shared.
                nuevoValor = Activator.CreateInstance(valor.GetType());

                foreach (PropertyInfo propertyInfo in valor.GetType().GetProperties())
                {
                    propertyInfo.SetValue(nuevoValor, propertyInfo.GetValue(valor));
                }
            }

            // Omitted arguments default to this pair's own concept and technical information.
            return new ParDeInformaciónTécnica(conceptoAsociado ?? Concepto, informaciónTécnicaAsociada ?? informaciónTécnica, nuevoValor);
        }

        #region Constructores

        /// <summary>
        /// Initializes a new instance of the <see cref="ParDeInformaciónTécnica"/> class.
        /// </summary>
        [JsonConstructor]
        public ParDeInformaciónTécnica()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParDeInformaciónTécnica"/> class.
        /// </summary>
        /// <param name="concepto">El concepto.</param>
        /// <param name="informaciónTécnica">La información técnica.</param>
        /// <param name="valor">El valor.</param>
        public ParDeInformaciónTécnica(Concepto concepto, InformaciónTécnica informaciónTécnica, object valor)
        {
            // The fields are assigned directly, so construction records no undo entry and does not
            // mark the document modified.
            Concepto = concepto;
            this.informaciónTécnica = informaciónTécnica;
            this.valor = valor;
        }

        #endregion Constructores
    }
}
