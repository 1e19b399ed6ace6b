/*
 * Models one waste entry, or a group of nested entries, for export, with each exported value
 * exposed as an attributed property listed under the export record it belongs to. The constructor
 * stores the raw description, mass and volume and looks up treatment and destination by LER code
 * once. Most other properties are recomputed on every read. Groups take their mass, volume, bond
 * amount and part of their concepts from their nested entries, while bond rates and limits come
 * from the owning document's general data. Concepts are added after construction through
 * AñadirConceptos and read back through ObtenerConceptos.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class ResiduoDeExportación
    {
        #region Private fields

        /// <summary>
        /// Never read in the constructor, but every bond property dereferences its DatosGenerales
        /// on each access, so a null document only fails when those properties are read.
        /// </summary>
        private readonly Documento docParaRefODoc;
        /// <summary>
        /// Raw values passed to the constructor; the public properties fall back to them only when
        /// the dictionary lookup or the nested entries give nothing.
        /// </summary>
        private readonly string descripciónPrimitivo;
        private readonly decimal masaTotalPrimitivo;
        private readonly decimal volumenTotalPrimitivo;
        /// <summary>
        /// Fixed at construction from the LER code, so changing nested entries later does not
        /// affect them.
        /// </summary>
        private readonly TipoDeTratamientoDeResiduo tratamiento;
        private readonly TipoDeDestinoDeResiduo destino;

        #endregion Private fields

        #region Global properties

        /// <summary>
        /// Construye un objeto ResiduoDeExportación [Fecha de creación: 5/12/17, última revisión: 12/7/2021]
        /// </summary>
        /// <param name="documento">Documento al que pertenece este residuo</param>
        /// <param name="nivel">Nivel del residuo</param>
        /// <param name="códigoLer">Código LER del residuo</param>
        /// <param name="descripción">Tipo de residuo, basado en <see cref="Residuos"/></param>
        /// <param name="masaTotal">Suma de masas de todos los residuos en toneladas</param>
        /// <param name="volumenTotal">Suma de volúmenes de todos los residuos</param>
        /// <param name="residuosAnidados">Listado de objetos anidados, para utilizar cuando se trata de un residuo por grupos</param>
        /// <param name="umbralParaSeparaciónSelectiva">Parámetro para aplicar la regla abreviada para la identificación del tipo de separación selectiva</param>
        public ResiduoDeExportación(Documento documento, NivelDeResiduo nivel, string códigoLer, string descripción, decimal masaTotal, decimal volumenTotal, IList<ResiduoDeExportación> residuosAnidados = default, decimal umbralParaSeparaciónSelectiva = default)
        {
            docParaRefODoc = documento;
            Nivel = nivel;
            CódigoLer = códigoLer;
            this.descripciónPrimitivo = descripción;
            this.masaTotalPrimitivo = masaTotal;
            this.volumenTotalPrimitivo = volumenTotal;
            // ReadOnlyCollection wraps the caller's list rather than copying it. When no list is
            // given, an empty collection is used, which makes the entry a single waste rather than
            // a group.
            ResiduosAnidados = residuosAnidados != default ? new ReadOnlyCollection<ResiduoDeExportación>(residuosAnidados) : new ReadOnlyCollection<ResiduoDeExportación>(new ResiduoDeExportación[0]);
            Conceptos = new HashSet<Concepto>();
            UmbralParaSeparaciónSelectiva = umbralParaSeparaciónSelectiva;
            // Uses the raw mass, not MasaTotal. A mass of zero or more takes the treatment mapped
            // to the LER code, or SinValorPosible when the code is absent. A negative mass, for
            // example -1, gets the enum's default value.
            this.tratamiento = this.masaTotalPrimitivo >= decimal.Zero ? Residuos.DiccionarioDeTratamientosDeResiduoPorCódigoLer.ContainsKey(CódigoLer) ? Residuos.DiccionarioDeTratamientosDeResiduoPorCódigoLer[CódigoLer] : TipoDeTratamientoDeResiduo.SinValorPosible : default;
            // Same rule as the treatment: lookup by LER code for a non-negative raw mass,
            // SinValorPosible when the code is absent, and the default value for a negative mass.
            this.destino = this.masaTotalPrimitivo >= decimal.Zero ? Residuos.DiccionarioDeDestinosDeResiduoPorCódigoLer.ContainsKey(CódigoLer) ? Residuos.DiccionarioDeDestinosDeResiduoPorCódigoLer[CódigoLer] : TipoDeDestinoDeResiduo.SinValorPosible : default;
        }

        #endregion Global properties

        #region Propiedades de exportación

        #region Registro 32

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_NivelTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public NivelDeResiduo Nivel { get; private set; }

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_CódigoLerTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string CódigoLer { get; private set; }

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_DescripciónTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string Descripción => Residuos.Diccionario.TryGetValue(CódigoLer, out string valor) ? valor : this.descripciónPrimitivo;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_MasaTotalTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Masa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal MasaTotal => ResiduosAnidados.Any() ? ResiduosAnidados.Sum(cualquierResiduo => cualquierResiduo.MasaTotal) : this.masaTotalPrimitivo;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_VolumenTotalTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Volumen, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal VolumenTotal => ResiduosAnidados.Any() ? ResiduosAnidados.Sum(cualquierResiduo => cualquierResiduo.VolumenTotal) : this.volumenTotalPrimitivo;

        /// <summary>
        /// Read-only for this class, but it reflects later changes to the list that was passed in.
        /// </summary>
        public ReadOnlyCollection<ResiduoDeExportación> ResiduosAnidados { get; private set; }

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_EsAgrupaciónDeResiduosTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public bool EsAgrupaciónDeResiduos => ResiduosAnidados.Any();

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_ConceptosTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Residuo, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public HashSet<Concepto> Conceptos { get; private set; }

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_CódigosDeConceptosTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string CadenasDeCódigosDeConceptos => string.Join(Environment.NewLine, ObtenerConceptos().Select(cualquierConcepto => cualquierConcepto.ValorDeCódigoAsociadoARótuloSeleccionado));

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_UmbralParaSeparaciónSelectivaTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Masa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal UmbralParaSeparaciónSelectiva { get; private set; }

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_TipoDeSeparaciónSelectivaTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string TipoDeSeparaciónSelectiva => MasaTotal >= UmbralParaSeparaciónSelectiva && UmbralParaSeparaciónSelectiva > decimal.Zero ? Resources.MAMBAlibrary_General_CualquierClase_Obligatoria : Resources.MAMBAlibrary_General_CualquierClase_NoObligatoria;

        #endregion Registro 32

        #region Registros 35 y 33

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_CuantíaDeFianzaTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal CuantíaDeFianza => Nivel is NivelDeResiduo.I ? docParaRefODoc.DatosGenerales.CuantíaDeFianzaParaResiduosDeNivel1 :
            Nivel is NivelDeResiduo.II ? docParaRefODoc.DatosGenerales.CuantíaDeFianzaParaResiduosDeNivel2 :
            /* El nivel 3 no tiene fianza */ decimal.Zero;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_ImporteMínimoDeFianzaTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal ImporteMínimoDeFianza => Nivel is NivelDeResiduo.I ? docParaRefODoc.DatosGenerales.ImporteMínimoDeFianzaParaResiduosDeNivel1 :
            Nivel is NivelDeResiduo.II ? docParaRefODoc.DatosGenerales.ImporteMínimoDeFianzaParaResiduosDeNivel2 :
            /* El nivel 3 no tiene fianza */ decimal.Zero;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_ImporteMáximoDeFianzaTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal ImporteMáximoDeFianza => Nivel is NivelDeResiduo.I ? docParaRefODoc.DatosGenerales.ImporteMáximoDeFianzaParaResiduosDeNivel1 :
            Nivel is NivelDeResiduo.II ? docParaRefODoc.DatosGenerales.ImporteMáximoDeFianzaParaResiduosDeNivel2 :
            /* El nivel 3 no tiene fianza */ decimal.Zero;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_CuantíaTotalDeResiduosParaCálculoDeFianzaTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Volumen, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal CuantíaTotalDeResiduosParaCálculoDeFianza => docParaRefODoc.DatosGenerales.CalcularFianzaSobreVolumenRCD ? VolumenTotal : MasaTotal;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_UnidadDeCuantíaTotalDeResiduosParaCálculoDeFianzaTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string UnidadDeCuantíaTotalDeResiduosParaCálculoDeFianza => !docParaRefODoc.DatosGenerales.CalcularFianzaSobreVolumenRCD ? docParaRefODoc.DatosGenerales.InformacionesTécnicas.FirstOrDefault(cualquierIT => cualquierIT.CódigoIT is "30")?.UnidadDeMedida ?? string.Empty :
            docParaRefODoc.DatosGenerales.InformacionesTécnicas.FirstOrDefault(cualquierIT => cualquierIT.CódigoIT is "35")?.UnidadDeMedida ?? string.Empty;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_ImporteDeFianzaTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public decimal ImporteDeFianza => Nivel is NivelDeResiduo.Ambos ? ResiduosAnidados.Sum(cualquierResiduo => cualquierResiduo.ImporteDeFianza) :
            Math.Min(Math.Max(CuantíaTotalDeResiduosParaCálculoDeFianza * CuantíaDeFianza, ImporteMínimoDeFianza), ImporteMáximoDeFianza);

        #endregion Registros 35 y 33

        #region Registros 36 y 34

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_TratamientoTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string Tratamiento => !EsAgrupaciónDeResiduos ? this.tratamiento.ToString() : string.Empty;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ResiduoDeExportación_DestinoTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string Destino => !EsAgrupaciónDeResiduos ? TiposDeDestinosDeResiduos.Tipos[this.destino] : string.Empty;

        #endregion Registros 36 y 34

        #region Métodos de ayuda

        /// <summary>
        /// Mutates Conceptos in place. Because the concept-based properties are computed on read,
        /// concepts added later show up in every subsequent export.
        /// </summary>
        public void AñadirConceptos(IEnumerable<Concepto> conceptosAAñadir) => Conceptos.AddRange(conceptosAAñadir);

        /// <summary>
        /// Goes only one level deep: it takes each nested entry's own Conceptos, not theirs
        /// recursively. Concat does not deduplicate, so a concept held by both this entry and a
        /// child appears twice.
        /// </summary>
        public IEnumerable<Concepto> ObtenerConceptos() => Conceptos.Concat(ResiduosAnidados.SelectMany(cualquierResiduoAnidado => cualquierResiduoAnidado.Conceptos));

        #endregion Métodos de ayuda

        #endregion Propiedades de exportación
    }
}
