/*
 * Part of the Concepto class that holds a concept's prices, decomposition lines,
 * technical-information pairs and locations, and exposes its amount. The amount is read from or
 * written to one of three places, depending on the concept. A simple non-root concept uses its own
 * price for the document's selected label. The root uses the document's first root decomposition
 * line, and any other concept uses the decomposition line its first parent keeps for it.
 * Description edits go through the document's undo history, mark the document modified and raise
 * notifications, while locations are built lazily from a technical-information pair and cached in
 * _Ubicaciones.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Geoutility.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using static BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.Constantes;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Implementa un concepto de un presupuesto.
    /// </summary>
    public partial class Concepto : NotificaciónAVistas, ILíneasParamétricas, ICustomTypeDescriptor, IAncestroDeImagen
    {
        /// <summary>
        /// Gets los precios de este concepto.
        /// </summary>
        [JsonProperty("Precios")]
        [Browsable(true)]
        [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_PreciosTexto))]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_PreciosCategoría))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_PreciosDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 11)]
        public ColecciónObservableConcurrente<Precio> Precios
        {
            get
            {
                return _Precios;
            }
            // Only code inside the class can replace the collection instance; outside callers can
            // only change its contents.
            private set
            {
                _Precios = value;
            }
        }

        /// <summary>
        /// Gets or sets el importe de este concepto para el rótulo seleccionado actualmente.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_ImporteTexto))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_ImporteDescripción))]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_ImporteCategoría))]
        [Browsable(true)]
        [DisponibilidadEnExportación(Constantes.TipoDeValorMamba.Divisa, Constantes.TiposDeObjetoDeOrdenDeIteración.Descomposición)]
        [Display(Order = 11)]
        [JsonIgnore]
        public Decimal Importe
        {
            // The amount is computed on every read rather than stored, so for a simple concept a
            // different selected label on the document yields a different amount.
            get
            {
                // Simple concepts that are not of the root type own their prices, so their amount
                // is the price for the label currently selected in the document.
                if (EsSimple && Tipo != TRaíz)
                {
                    return PrecioAsociadoARótulo(Documento.RótuloDeIdentificaciónSeleccionado);
                }
                else
                {
                    // Other concepts keep no price of their own; their amount lives on the
                    // decomposition line linking them to a parent. Only the first parent is
                    // searched, so under several parents the first one's line decides the value,
                    // and with no parents the null-conditional yields null.
                    Descomposición descomposiciónDelConcepto = ConceptosPadre.FirstOrDefault()?.Descomposición.FirstOrDefault(x => x.ConceptoHijo == this);

                    // A null result means no first-parent line was found, which is the expected
                    // case for the root, whose line is the first entry of the document's root
                    // decomposition.
                    if (descomposiciónDelConcepto == null)
                    {
                        //Si el primero de los elementos es la raíz significa que nos piden el importe de la raíz.
                        if (Documento.DescomposiciónRaiz[0].ConceptoHijo != this)
                        {
                            // A concept that is neither under a parent line nor the child of the
                            // first root line reads as zero instead of failing.
                            return 0;
                        }

                        return Documento.DescomposiciónRaiz[0].Precio;
                    }
                    else
                    {
                        return descomposiciónDelConcepto.Precio;
                    }
                }
            }
            // The setter follows the same three cases. For non-simple concepts it requires that
            // the target line exists, because First throws InvalidOperationException on an empty
            // root decomposition, a concept with no parent, or a first parent without a line for
            // this concept.
            set
            {
                if (EsSimple && Tipo != TRaíz)
                {
                    // The value goes into the ValorDePrecio of the Precio returned for the
                    // selected label, which is the same label the getter reads.
                    ObtenerPrecio(Documento.RótuloDeIdentificaciónSeleccionado).ValorDePrecio = value;
                }
                else
                {
                    // Here the root is detected with EsRaiz, and its amount is stored on the first
                    // root decomposition line.
                    if (EsRaiz)
                    {
                        Documento.DescomposiciónRaiz.First().Precio = value;
                    }
                    else
                    {
                        // This writes to the line under the first parent, which is the line the
                        // getter reads, so a set followed by a get stays consistent.
                        ConceptosPadre.First().Descomposición.First(x => x.ConceptoHijo == this).Precio = value;
                    }
                }
            }
        }

        /// <summary>
        /// Gets la cadena del importe de este concepto para el rótulo seleccionado actualmente.
        /// </summary>
        [DisponibilidadEnExportación(Constantes.TipoDeValorMamba.Texto, Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)]
        [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_CadenaDeImporteTexto))]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_CadenaDeImporteCategoría))]
        [Browsable(false)]
        [JsonIgnore]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_CadenaDeImporteDescripción))]
        public String CadenaDeImporte => Importe.APalabras(Constantes.Divisa.ObtenerNombreDeDivisaEnSingular(Documento.DatosGenerales.Divisa), Constantes.Divisa.ObtenerNombreDeDivisaEnPlural(Documento.DatosGenerales.Divisa), Resources.MAMBAlibrary_General_Certificación_Céntimo, Resources.MAMBAlibrary_General_Certificación_Céntimos).ToLower();

        /// <summary>
        /// Gets or sets la descripción de este concepto.
        /// </summary>
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_DescripciónDescripción))]
        [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_DescripciónTexto))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DisponibilidadEnExportación(Constantes.TipoDeValorMamba.Texto, Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)]
        [AlturaVariable(true)]
        [Display(Order = 5), JsonIgnore]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_DescripciónCategoría))]
        [Browsable(true)]
        public String Descripción
        {
            get
            {
                return _Descripción;
            }

            set
            {
                // Nothing is recorded or raised when the value is unchanged or the _Desbloqueado flag
                // is false, so undo history and change events only reflect real edits.
                if (_Descripción != value && _Desbloqueado)
                {
                    // The previous text is kept so the change event can report both old and new
                    // values after the field is overwritten.
                    String oldValue = _Descripción;

                    // The undo entry is registered before the field changes, while the old value
                    // is still in place; its message includes the code for the selected label, and
                    // the argument after it is chosen by whether the concept is a chapter.
                    Documento.DeshacerRehacer.PropiedadModificada(this, () => Descripción, String.Format(Resources.MAMBAlibrary_Mementor_Concepto_DescripciónCambiada, ValorDeCódigoAsociadoARótuloSeleccionado), EsCapítulo ? TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-2079495553 ^ -2079501377) : TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-937630981 ^ -937632903), null);
                    _Descripción = value;

                    // This flags the whole document as changed, not only this concept.
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(92519490 << 5 ^ -1334340326));

                    // Subscribers receive the value type String plus the old and new text; the
                    // event is raised only when something has subscribed.
                    EventoDeConceptoModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-742517783 ^ -742519117), typeof(String), oldValue, _Descripción));
                }
            }
        }

        /// <summary>
        /// Gets or sets las descomposiciones de este concepto.
        /// </summary>
        [Browsable(false)]
        [JsonProperty("Descomposición")]
        [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_DescomposiciónTexto))]
        public ColecciónObservableConcurrente<Descomposición> Descomposición
        {
            get
            {
                return _Descomposición;
            }

            private set
            {
                _Descomposición = value;
            }
        }

        /// <summary>
        /// Gets or sets la lista de información técnica.
        /// </summary>
        [JsonProperty("ParesDeDatosDeInformaciónTécnica")]
        [Browsable(true)]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_ParesDeDatosDeInformaciónTécnicaDescripción))]
        [Display(Order = 21)]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_ParesDeDatosDeInformaciónTécnicaCategoría))]
        [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_ParesDeDatosDeInformaciónTécnicaTexto))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public ColecciónObservableConcurrente<ParDeInformaciónTécnica> ParesDeDatosDeInformaciónTécnica
        {
            get
            {
                return _ParesDeInformaciónTécnica;
            }

            private set
            {
                _ParesDeInformaciónTécnica = value;
            }
        }

        /// <summary>
        /// Gets las informaciones técnicas disponibles.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public IEnumerable<InformaciónTécnica> InformacionesTécnicasDisponibles => Documento.DatosGenerales.InformacionesTécnicas.Where(x => ParesDeDatosDeInformaciónTécnica.All(y => y.InformaciónTécnica.CódigoIT != x.CódigoIT));

        /// <summary>
        /// Gets or sets las informaciones técnicas.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public ObjetoExpansible InformacionesTécnicas
        {
            get
            {
                return _Expansor;
            }

            private set
            {
                _Expansor = value;
            }
        }

        /// <summary>
        /// Avisa a las vistas de que el importe del concepto puede haber cambiado.
        /// </summary>
        private void NotificarDisponibilidadDelPresupuesto() => NotificarAVistaCambioEnLaPropiedad(nameof(Importe));

        /// <summary>
        /// Gets or sets the <see cref="ColecciónObservableConcurrente{Ubicación}" /> ubicaciones en esta unidad de obra.
        /// </summary>
        [JsonIgnore]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_UbicacionesCategoría))]
        [Display(Order = 29)]
        [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_UbicacionesTexto))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Concepto_UbicacionesDescripción))]
        public ColecciónObservableConcurrente<Ubicación> Ubicaciones
        {
            // The collection is built once and cached. Later reads return the same instance even
            // if the technical-information pair changes, until the setter replaces it.
            get
            {
                if (_Ubicaciones == null)
                {
                    // Stored locations are kept as the value of the technical-information pair
                    // whose code is TTitulo.
                    ParDeInformaciónTécnica paresDeInformaciónTécnica = ParesDeDatosDeInformaciónTécnica.FirstOrDefault(x => x.InformaciónTécnica.CódigoIT == Constantes.Constantes.TTitulo);

                    // Only simple or root concepts that carry that pair read stored locations;
                    // every other case starts with an empty collection.
                    if ((EsSimple || EsRaiz) && paresDeInformaciónTécnica != null)
                    {
                        try
                        {
                            // An empty value string gives an empty collection. Otherwise the value
                            // is passed to DesencriptarCadena together with TTitulo, and the
                            // result is parsed as JSON into the collection.
                            _Ubicaciones = String.IsNullOrEmpty(paresDeInformaciónTécnica.Valor.ToString()) ? new ColecciónObservableConcurrente<Ubicación>() : Newtonsoft.Json.JsonConvert.DeserializeObject<ColecciónObservableConcurrente<Ubicación>>(Encriptación.DesencriptarCadena(paresDeInformaciónTécnica.Valor.ToString(), Constantes.Constantes.TTitulo));
                        }
                        catch (Exception ex)
                        {
                            // Any failure in decryption or parsing is logged with the exception
                            // attached and does not propagate, so the concept then simply shows no
                            // locations.
                            InstanciaDeMonitorización.Error(new LogEventInfo() { Message = String.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnPropiedad, nameof(Ubicaciones)), Properties = { { TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-810685999 ^ -810683177), ex } } });
                            _Ubicaciones = new ColecciónObservableConcurrente<Ubicación>();
                        }
                    }
                    else
                    {
                        _Ubicaciones = new ColecciónObservableConcurrente<Ubicación>();
                    }
                }

                return _Ubicaciones;
            }

            set
            {
                // Assignments are ignored silently unless the concept is simple, the _Desbloqueado
                // flag is true, the document defines the certification-locations technical
                // information, and the type is one of the three listed.
                if (EsSimple && _Desbloqueado)
                {
                    // The null-conditional chain treats a missing document or missing general data
                    // as not defined, so the assignment is dropped rather than throwing.
                    if (Documento?.DatosGenerales?.InformacionesTécnicas.Any(x => x.CódigoIT == Constantes.Constantes.TTitulo) ?? false)
                    {
                        if (Tipo == TSimple || Tipo == TRaíz || Tipo == TCapítulo)
                        {
                            // The new collection replaces the cached one directly; it is not
                            // written back into the technical-information pair here.
                            _Ubicaciones = value;
                            // Views are told that Importe may have changed, not that Ubicaciones
                            // changed.
                            NotificarDisponibilidadDelPresupuesto();
                        }
                    }
                }
            }
        }
    }
}
