using System;

namespace BrivaTo.MAMBA.Parser.Clases.Modelos.Nodos
{
    /// <summary>
    /// Funciones matemáticas que <see cref="System.Math"/> no ofrece y que emplean los operadores.
    /// </summary>
    public static class MatemáticasExtra
    {
        /// <summary>
        /// Parte fraccionaria de un número: fpart(2.75) = 0.75, fpart(-2.75) = -0.75.
        /// </summary>
        public static double Fpart(double x) => x - Math.Truncate(x);

        /// <summary>
        /// Factorial n! de un entero no negativo; NaN en otro caso.
        /// </summary>
        public static double Fac(double n) => Producto(n, 1);

        /// <summary>
        /// Semifactorial n!! = n·(n-2)·(n-4)··· de un entero no negativo; NaN en otro caso.
        /// </summary>
        public static double Sfac(double n) => Producto(n, 2);

        private static double Producto(double n, int paso)
        {
            if (n < 0 || n != Math.Floor(n))
                return double.NaN;
            double resultado = 1;
            for (double i = n; i > 1; i -= paso)
                resultado *= i;
            return resultado;
        }
    }
}
