namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Tipos de concepto con los que se compara Concepto.Tipo, por su nombre de uso: cada uno es
    /// el código FIEBDC-3 de <see cref="TiposDeConcepto"/> que tiene ese significado.
    /// </summary>
    public static class TipoDeConcepto
    {
        /// <summary>Concepto sin clasificar: descompuestos y partidas.</summary>
        public const string Descompuesto = TiposDeConcepto.SinClasificar;
        /// <summary>Mano de obra.</summary>
        public const string ManoDeObra = TiposDeConcepto.ManoDeObra;
        /// <summary>Maquinaria.</summary>
        public const string MaquinariaMotorizada = TiposDeConcepto.Maquinaria;
        /// <summary>Materiales.</summary>
        public const string Material = TiposDeConcepto.Materiales;
        /// <summary>Herramientas.</summary>
        public const string EquipoAuxiliar = TiposDeConcepto.Herramientas;
        /// <summary>Medios auxiliares.</summary>
        public const string OtrosMedios = TiposDeConcepto.MediosAuxiliares;
        /// <summary>Unidad de obra sin descomposición: FIEBDC-3 no le da código propio, es un concepto sin clasificar.</summary>
        public const string UnidadDeObraSimple = TiposDeConcepto.SinClasificar;
        /// <summary>Unidad de obra descompuesta: concepto sin clasificar.</summary>
        public const string UnidadDeObraCompuesta = TiposDeConcepto.SinClasificar;
        /// <summary>Cuadrícula de unidades de obra: sin código propio en FIEBDC-3, concepto sin clasificar.</summary>
        public const string Cuadricula = TiposDeConcepto.SinClasificar;
        /// <summary>Concepto simple que se mide por unidades (partida sin descomponer): concepto sin clasificar.</summary>
        public const string Unitario = TiposDeConcepto.SinClasificar;
        /// <summary>Concepto cuyo precio es un porcentaje de los demás (%): no lleva precio propio.</summary>
        public const string Precio = TiposDeConcepto.MediosAuxiliares;
    }
}
