/*
 * Runs the expression evaluator over operator precedence, variables, saving and loading, and error
 * messages, and checks each result against a literal. The Evaluador helper builds the evaluator
 * with implicit multiplication turned off. The theories pair each input with its expected decimal
 * value or its exact exception message. Each test builds its own evaluator, so variables added in
 * one case never reach another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrivaTo.MAMBA.Parser.Clases.Modelos;
using Xunit;

namespace BrivaTo.MAMBA.Tests
{
    public class ParserTests
    {
        // Como lo crea la biblioteca (ElementoBim, Medición, ValorDeParámetro): sin multiplicación implícita.
        private static EvaluadorDeExpresiones Evaluador() => new EvaluadorDeExpresiones { MultiplicaciónImplícita = false };

        /// <summary>
        /// The expected values follow the usual precedence rules. In "2+3*4", the product 12 is
        /// added to 2, giving 14. "8-3-2" gives 3, which is (8-3)-2, so subtraction groups from the
        /// left. "2*3^2" gives 18, so the power is applied before the product. In the comparison
        /// row, 1+0+1+0=2 shows that a true comparison counts as 1 and a false one as 0.
        /// </summary>
        [Theory]
        [InlineData("2+3*4", 14)]
        [InlineData("(2+3)*4", 20)]
        [InlineData("8-3-2", 3)]
        [InlineData("2*-3+1", -5)]
        [InlineData("1.5*2/4", 0.75)]
        [InlineData("1.5e3+2e-2", 1500.02)]
        [InlineData("2*3^2", 18)]
        [InlineData("@(0)+#(0)+'(0)", 1)]
        [InlineData("$(0)", 1)]
        [InlineData("fpart(2.75)+_(2.1)+§(2.9)", 5.75)]
        [InlineData("?(5)", 15)]
        [InlineData("(3=3)+(3≠3)+(2≤3)+(2≥3)", 2)]
        [InlineData("((1=1)&(1=2))+((1=1)|(1=2))+((1=2)v(1=1))+!(0)", 3)]
        public void Evaluar_OperadoresYPrecedencia(string expresión, double esperado)
            => Assert.Equal((decimal)esperado, Evaluador().Evaluar(expresión));

        [Fact]
        public void Evaluar_VariablesNuméricasYDeCadena()
        {
            var evaluador = Evaluador();
            evaluador.DiccionarioDeValores.Add("a", 2m);
            // A string value is read as an expression, not as text, so "2.5" becomes the number
            // 2.5.
            evaluador.DiccionarioDeValores.Add("b", "2.5");
            // A string value can refer to other variables: c works out to 2*(2.5+1)=7, so "c+a*2"
            // gives 7+4=11.
            evaluador.DiccionarioDeValores.Add("c", "a*(b+1)");
            Assert.Equal(11m, evaluador.Evaluar("c+a*2"));
        }

        [Fact]
        public void Expresión_GuardadaYCargadaConservaSusConstantes()
        {
            // El programa admite BinaryFormatter (EnableUnsafeBinaryFormatterSerialization del escritorio).
            AppContext.SetSwitch("System.Runtime.Serialization.EnableUnsafeBinaryFormatterSerialization", true);
            using var flujo = new MemoryStream();
            // An empty operator table and an empty constant table are enough to turn the literal
            // "2.5" into an Expresión, which is then written to the stream.
            new EvaluadorDeÁrbol(new Dictionary<string, Operador>(), new Dictionary<string, decimal>()).Evaluar("2.5").Save(flujo);
            // Rewinds the stream so that Load reads from the start of what Save wrote.
            flujo.Position = 0;
            var cargada = new Expresión();
            cargada.Load(flujo);
            // The loaded expression is evaluated by a separate evaluator, so the constant 2.5 must
            // come from the stream itself.
            Assert.Equal(2.5m, Evaluador().EvaluarExpresión(cargada));
        }

        [Theory]
        [InlineData(" ", "El argumento es nulo o está vacío.")]
        [InlineData("(2+3", "Los paréntesis no coinciden.")]
        [InlineData("@2", "Faltan los paréntesis requeridos en '@2'.")]
        [InlineData("2*", "El número de argumentos del operador '*' es incorrecto.")]
        [InlineData("2*/3", "Error de sintaxis en '*/3'.")]
        [InlineData("a+1", "No hay valor asignado a la variable 'a'.")]
        [InlineData("2+d", "El número de argumentos es incorrecto.")]
        public void Evaluar_ErroresDelEvaluador(string expresión, string mensaje)
        {
            var evaluador = Evaluador();
            // d is bound to an empty string, so "2+d" reaches the operator with one operand and
            // fails with the argument-count message, not the unassigned-variable one that "a+1"
            // gets.
            evaluador.DiccionarioDeValores.Add("d", string.Empty);
            Assert.Equal(mensaje, Assert.Throws<ExcepcionesDelEvaluador>(() => evaluador.Evaluar(expresión)).Message);
        }
    }
}
