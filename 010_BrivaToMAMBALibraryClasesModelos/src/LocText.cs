using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Textos fijos que usa el cálculo de residuos: tipos de concepto, claves de informaciones técnicas y formatos.
    /// </summary>
    public static class LocText
    {
        /// <summary>Tipo de los conceptos simples de materia prima (materiales).</summary>
        public const string Tip_Concepto_MateriaPrima = TiposDeConcepto.Materiales;

        /// <summary>Tipo de los conceptos simples de producto fabricado (en la clasificación BC3, también materiales).</summary>
        public const string Tip_Concepto_ProductoFabricado = TiposDeConcepto.Materiales;

        /// <summary>Clave de la información técnica de masa.</summary>
        public const string Json_Concepto_ITMasa = TiposDeInformaciónTécnica.Masa;

        /// <summary>Clave de la información técnica de volumen.</summary>
        public const string Json_Concepto_ITVolumen = TiposDeInformaciónTécnica.Volumen;

        /// <summary>Clave de la información técnica con el código de residuo (LER).</summary>
        public const string Json_Concepto_Codigo = TiposDeInformaciónTécnica.CódigoDeResiduos;

        /// <summary>Formato del código de un residuo que se resta (masa negativa).</summary>
        public const string Concepto_CódigoItemResiduo = "-{0}";
    }
}
