/*
 * Reads one classification out of a loaded IFC model through IfcEngine and exposes it as four
 * read-only strings for a property grid. The constructor starts from the native handle it is
 * given, follows an object attribute to a second instance, and then follows another object
 * attribute from that one to a third instance. It reads text attributes at each step, keyed by
 * MAMBAlibrary constants. All values are written once during construction. The display attributes
 * on each property carry resource keys, and the name property is hidden from browsing because
 * ToString already shows it.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using IfcEngine;

namespace BrivaTo.MAMBA.Ifc.Clases.Modelos.Ifc
{
    /// <summary>
    /// Especifica las propiedades de una clasificación Ifc.
    /// </summary>
    public class Clasificación : IClasificación
    {
        //Propiedades	
        private string _nombreDeClasificación;
        /// <summary>
        /// Backing fields like this one are written only through the private setters, so they
        /// change only inside the constructor.
        /// </summary>
        private string _descripciónDeClasificación;
        private string _valor;
        private string _descripciónDeValor;

        /// <summary>
        /// Obtiene el nombre de la clasificación.
        /// </summary>
        [Display(Order = 999)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Clasificación_NombreDeClasificaciónCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Clasificación_NombreDeClasificaciónDescripción")]
        [NombreAMostrar("MAMBAlibrary_Atributos_Clasificación_NombreDeClasificaciónTexto")]
        [Browsable(false)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string NombreDeClasificación
        {
            get => _nombreDeClasificación;
            // The private setter keeps the name fixed after construction, which matters because
            // ToString returns it as the object's label.
            private set => _nombreDeClasificación = value;
        }

        /// <summary>
        /// Obtiene la descripción de la clasificación.
        /// </summary>
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Clasificación_DescripciónDeClasificaciónCategoría")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 999)]
        [Browsable(true)]
        [NombreAMostrar("MAMBAlibrary_Atributos_Clasificación_DescripciónDeClasificaciónTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Clasificación_DescripciónDeClasificaciónDescripción")]
        public string DescripciónDeClasificación
        {
            get => _descripciónDeClasificación;
            private set => _descripciónDeClasificación = value;
        }

        /// <summary>
        /// Obtiene el valor dentro de la clasificación.
        /// </summary>
        [Display(Order = 999)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Clasificación_ValorDeClasificaciónCategoría")]
        [NombreAMostrar("MAMBAlibrary_Atributos_Clasificación_ValorDeClasificaciónTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Clasificación_ValorDeClasificaciónDescripción")]
        [Browsable(true)]
        public string Valor
        {
            get => _valor;
            private set => _valor = value;
        }

        /// <summary>
        /// Obtiene la descripción del valor de la clasificación.
        /// </summary>
        [Display(Order = 999)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Clasificación_DescripciónDeValorDeClasificaciónCategoría")]
        [NombreAMostrar("MAMBAlibrary_Atributos_Clasificación_DescripciónDeValorDeClasificaciónTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Clasificación_DescripciónDeValorDeClasificaciónDescripción")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        public string DescripciónDeValor
        {
            get => _descripciónDeValor;
            private set => _descripciónDeValor = value;
        }

        /// <summary>
        /// Obtiene una representación en texto de la clasificación.
        /// </summary>
        /// <returns>Cadena de texto con los valores de la clasificación.</returns>
        public override string ToString() => NombreDeClasificación;


        /// <summary>
        /// Inicializa una instancia de IfcClASSIFICATION.
        /// </summary>
        /// <param name="posiciónDeMemoriaDeLaColecciónDeClasificaciones">Posición de memoria de la colección de clasificaciones.</param>
        public Clasificación(nint posiciónDeMemoriaDeLaColecciónDeClasificaciones)
        {
            // This is the only read taken directly from the handle passed in. Every later read
            // goes through a referenced instance.
            var nombreIfc = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónDeMemoriaDeLaColecciónDeClasificaciones, MAMBAlibrary.Ifc_Clasificación_NombreDeClasificar);
            // This returns a handle to the instance referenced by the passed object, and the next
            // three reads depend on it, so it must come before them.
            var valorDePosición = IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(posiciónDeMemoriaDeLaColecciónDeClasificaciones, MAMBAlibrary.Ifc_Clasificación_PerteneceAClasificar);
            // The value and its description are both read from the referenced instance rather than
            // from the passed handle.
            var valor = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(valorDePosición, MAMBAlibrary.Ifc_Clasificación_ValorDeClasificar);
            var descripciónDeValor = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(valorDePosición, MAMBAlibrary.Ifc_Clasificación_DescripciónDeValorDeClasificar);
            // This takes two hops. It first resolves the instance that the referenced one points
            // to, then reads its text with the same name key used at the first read.
            var nombreDeClasificación = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(
               IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(valorDePosición, MAMBAlibrary.Ifc_Clasificación_ClasificaciónQuePertenencia),
               MAMBAlibrary.Ifc_Clasificación_NombreDeClasificar);

            // Here the name comes from the third instance in the chain, two hops away from the
            // handle the constructor received.
            NombreDeClasificación = nombreDeClasificación;
            // The description is filled with the text read directly from the passed handle at the
            // start of the constructor.
            DescripciónDeClasificación = nombreIfc;
            Valor = valor;
            // After this assignment all four properties hold whatever the engine returned, and
            // nothing in the class is set after construction.
            DescripciónDeValor = descripciónDeValor;
        }
    }
}
