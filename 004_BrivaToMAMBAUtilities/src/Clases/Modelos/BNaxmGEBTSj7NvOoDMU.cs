namespace BrivaTo.MAMBA.Utilities.Clases.Modelos
{
    /// <summary>
    /// Filtros de registros BC3 (sin la tilde inicial) según su tipo, en el orden en que los
    /// recibe el constructor de conceptos desde registros: C, T, A, X, D, P, R, G, F, O y L.
    /// </summary>
    public static class BNaxmGEBTSj7NvOoDMU
    {
        public static bool zsAT4Gm717h9RZninYH(string registro) => registro.StartsWith("C|");

        public static bool ErrT8VPAm2f44nBgnwW(string registro) => registro.StartsWith("T|");

        public static bool SoHTvIzkRTPWB8OyJF5(string registro) => registro.StartsWith("A|");

        public static bool Pd7TAaLGa3aWVsHdhsu(string registro) => registro.StartsWith("X|");

        public static bool i86TTRBLTB3gAi8fMCW(string registro) => registro.StartsWith("D|");

        public static bool SHXTqijEgou394PIUkw(string registro) => registro.StartsWith("P|");

        public static bool QYXTeadIuwpKagq3KSa(string registro) => registro.StartsWith("R|");

        public static bool HWGThkrgNG23xUcgRqh(string registro) => registro.StartsWith("G|");

        public static bool AXnTx8v9mOb2f6XQV2O(string registro) => registro.StartsWith("F|");

        public static bool YeXTOSJFlMb9uxaxX39(string registro) => registro.StartsWith("O|");

        public static bool DgbThW2NSU97iqx2Ev9(string registro) => registro.StartsWith("L|");

        /// <summary>
        /// Registro de descomposición (D) cuya línea de mediciones se lee.
        /// </summary>
        public static bool s5QT582oK8NhWQYNoDl(string registro) => registro.StartsWith("D|");

        /// <summary>
        /// Registro de concepto (C) cuyos precios se leen.
        /// </summary>
        public static bool SC9TDUcQZS9ddxFsp4k(string registro) => registro.StartsWith("C|");
    }
}
