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
    }
}
