namespace BrivaTo.MAMBA.Utilities.Clases.Modelos
{
    /// <summary>
    /// Filtros de registros BC3 (sin la tilde inicial) según su tipo, en el orden en que los
    /// recibe el constructor de conceptos desde registros: C, T, A, X, D, P, R, G, F, O y L.
    /// </summary>
    public static class FiltrosDeRegistrosBC3
    {
        public static bool EsRegistroTipoC(string registro) => registro.StartsWith("C|");

        public static bool EsRegistroTipoT(string registro) => registro.StartsWith("T|");

        public static bool EsRegistroTipoA(string registro) => registro.StartsWith("A|");

        public static bool EsRegistroTipoX(string registro) => registro.StartsWith("X|");

        public static bool EsRegistroTipoD(string registro) => registro.StartsWith("D|");

        public static bool EsRegistroTipoP(string registro) => registro.StartsWith("P|");

        public static bool EsRegistroTipoR(string registro) => registro.StartsWith("R|");

        public static bool EsRegistroTipoG(string registro) => registro.StartsWith("G|");

        public static bool EsRegistroTipoF(string registro) => registro.StartsWith("F|");

        public static bool EsRegistroTipoO(string registro) => registro.StartsWith("O|");

        public static bool EsRegistroTipoL(string registro) => registro.StartsWith("L|");

        /// <summary>
        /// Registro de descomposición (D) cuya línea de mediciones se lee.
        /// </summary>
        public static bool EsRegistroTipoDDeMediciones(string registro) => registro.StartsWith("D|");

        /// <summary>
        /// Registro de concepto (C) cuyos precios se leen.
        /// </summary>
        public static bool EsRegistroTipoCDePrecios(string registro) => registro.StartsWith("C|");
    }
}
