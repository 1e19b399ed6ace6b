using BrivaTo.MAMBA.Parser.Clases.Modelos.Nodos;
using System;
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Parser.Clases.Modelos
{
    // Clase para agrupar todos los operadores en una sola estructura
    public class Operadores
    {
        private readonly IList<Operador> _operadores;

        /// <summary>
        /// Returns the stored list itself, not a copy.
        /// </summary>
        public IList<Operador> TodosLosOperadores => _operadores;

        public static List<Operador> GenerarOperadores()
        {
            // Functions routed through Math work in double and cast back to decimal. That cast
            // throws OverflowException when the result is NaN, infinite or beyond decimal's range.
            // For example, unary & (Math.Log) of 0 gives negative infinity, and G (Math.Sqrt) of
            // -1 gives NaN. Decimal / and H throw DivideByZeroException on a zero right operand,
            // and "visible" does the same when the tangent is 0.
            List<Operador> operadoresMatematicos = new List<Operador>()
            {
                //--------------------------------------------------------------------------------------------------------
                // Operadores básicos.
                //--------------------------------------------------------------------------------------------------------

                new Operador("^", 2, 3, ( p, a, b ) => (decimal)Math.Pow( (double)p.Evaluar(a), (double)( p.Evaluar(b) ) ) ),
                new Operador("+", 2, 6, ( p, a, b ) => ( p.Evaluar(a) + p.Evaluar(b) ) ),
                new Operador("-", 2, 6, ( p, a, b ) => ( p.Evaluar(a) - p.Evaluar(b) ) ),
                new Operador("/", 2, 4, ( p, a, b ) => ( p.Evaluar(a) / p.Evaluar(b) ) ),
                new Operador("*", 2, 4, ( p, a, b ) => ( p.Evaluar(a) * p.Evaluar(b) ) ),
                new Operador("@", 1, 2, ( p, a, b ) => (decimal)Math.Cos((double)p.Evaluar(a))  ),
                new Operador("#", 1, 2, ( p, a, b ) => (decimal)Math.Sin((double)p.Evaluar(a))  ),
                new Operador("$", 1, 2, ( p, a, b ) => (decimal)Math.Exp((double)p.Evaluar(a) ) ),
                new Operador("&", 1, 2, ( p, a, b ) => (decimal)Math.Log((double)p.Evaluar(a) ) ),
                new Operador("'", 1, 2, ( p, a, b ) => (decimal)Math.Tan((double)p.Evaluar(a) ) ),
                new Operador("A", 1, 2, ( p, a, b ) => (decimal)Math.Acos((double)p.Evaluar(a) ) ),
                new Operador("B", 1, 2, ( p, a, b ) => (decimal)Math.Asin((double)p.Evaluar(a) ) ),
                new Operador("C", 1, 2, ( p, a, b ) => (decimal)Math.Atan((double)p.Evaluar(a) ) ),
                // Operadores variables. Deben inicializarse.
                new Operador("I", 1, 2, ( p, a, b ) => a.Valor.ToDecimal()                         ),
                new Operador("J", 1, 2, ( p, a, b ) => a.Valor.ToDecimal()                         ),
                new Operador("D", 1, 2, ( p, a, b ) => (decimal)Math.Cosh((double)p.Evaluar(a) ) ),
                new Operador("E", 1, 2, ( p, a, b ) => (decimal)Math.Sinh((double)p.Evaluar(a) ) ),
                new Operador("F", 1, 2, ( p, a, b ) => (decimal)Math.Tanh((double)p.Evaluar(a) ) ),
                new Operador("G", 1, 2, ( p, a, b ) => (decimal)Math.Sqrt((double)p.Evaluar(a) ) ),
                new Operador("visible",   1, 2, ( p, a, b ) => ( (decimal) 1/(decimal)Math.Tan((double)p.Evaluar(a) ) ) ), 
                new Operador("fpart",  1, 2, ( p, a, b ) => (decimal)(MatemáticasExtra.Fpart((double)p.Evaluar(a) )) ),
                //L(x)= π/2 - ArcTg(x)
                new Operador("L", 1, 2, ( p, a, b ) => ( 1.570796326794895m - (decimal)Math.Atan( (double)p.Evaluar(a) ) )  ),
                new Operador("_", 1, 2, ( p, a, b ) => Math.Ceiling( p.Evaluar(a) )                                                                 ),
                new Operador("§", 1, 2, ( p, a, b ) => Math.Floor( p.Evaluar(a) )                                                                   ),
                new Operador("S", 1, 2, ( p, a, b ) => Math.Floor( p.Evaluar(a) )                                                                   ),
                new Operador("!", 1, 2, ( p, a, b ) => (decimal)MatemáticasExtra.Fac((double)p.Evaluar(a))                                         ),
                new Operador("?", 1, 2, ( p, a, b ) => (decimal)MatemáticasExtra.Sfac((double)p.Evaluar(a))                                        ),
                new Operador("Q", 1, 2, ( p, a, b ) => Math.Abs( p.Evaluar(a) )                                                                     ),
                new Operador("Z", 1, 2, ( p, a, b ) => (decimal)Math.Log10( (double) p.Evaluar(a) )                                                 ),
                new Operador("H",  2, 4, ( p, a, b ) => ( p.Evaluar(a) % p.Evaluar(b) )                                                              ),
                new Operador("K",  1, 2, ( p, a, b ) => Math.Round( p.Evaluar(a), 0 )                                                               ),
                new Operador("R", 2, 7, ( p, a, b ) => ( p.Evaluar(a) > p.Evaluar(b) ) ? 1 : 0                                                      ),
                new Operador("T", 2, 7, ( p, a, b ) => ( p.Evaluar(a) < p.Evaluar(b) ) ? 1 : 0                                                      ),
                new Operador("&", 2, 8, ( p, a, b ) => ( ( p.Evaluar(a) == 1 ) && ( p.Evaluar(b) == 1 ) ) ? 1 : 0                                   ),
                new Operador("|", 2, 8, ( p, a, b ) => ( ( p.Evaluar(a) == 1 ) || ( p.Evaluar(b) == 1 ) ) ? 1 : 0                                   ),
                new Operador("≤", 2, 7, ( p, a, b ) => ( p.Evaluar(a) == p.Evaluar(b) ) ? 1 : 0                                                     ),
                new Operador("=", 2, 7, ( p, a, b ) => ( p.Evaluar(a) == p.Evaluar(b) ) ? 1 : 0                                                     ),
                new Operador("≠", 2, 7, ( p, a, b ) => ( p.Evaluar(a) != p.Evaluar(b) ) ? 1 : 0                                                     ),
                new Operador("!", 2, 7, ( p, a, b ) => ( p.Evaluar(a) != p.Evaluar(b) ) ? 1 : 0                                                     ),
                new Operador("ˆ", 2, 9, ( p, a, b ) => ( ( p.Evaluar(a) == 1 ) || ( p.Evaluar(b) == 1 ) ) ? 1 : 0                                  ),
                new Operador("v", 2, 9, ( p, a, b ) => ( ( p.Evaluar(a) == 1 ) || ( p.Evaluar(b) == 1 ) ) ? 1 : 0                                  ),
                new Operador("!", 1, 1, ( p, a, b ) => ( p.Evaluar(a) == 0 ) ? 1 : 0                                                                ), 
                new Operador("≥", 2, 7, ( p, a, b ) => ( p.Evaluar(a) >= p.Evaluar(b) ) ? 1 : 0                                                     ),
                new Operador("≤", 2, 7, ( p, a, b ) => ( p.Evaluar(a) <= p.Evaluar(b) ) ? 1 : 0                                                     )
            };

            // Comparison and logical entries return 1 or 0. The logical ones treat only exactly 1
            // as true, so & with operands 3 and 1 yields 0. Because && and || short-circuit, b is
            // not evaluated once a decides the result. K uses Math.Round's default to-even rule,
            // so 2.5 gives 2 and 3.5 gives 4. _ rounds toward positive infinity, so -1.5 gives -1,
            // while § and S both floor it to -2.
            return operadoresMatematicos;
        }

        /// <summary>
        /// Each instance builds its own table, so Operador objects are never shared between
        /// instances.
        /// </summary>
        public Operadores()
        {
            _operadores = GenerarOperadores();
        }
    }
}
