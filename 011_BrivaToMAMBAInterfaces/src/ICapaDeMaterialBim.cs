/*
 * One layer of material within a BIM element, as yielded by IElementoBim.ObtenerCapasDeMaterial.
 */
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Eventos;
using System;

namespace BrivaTo.MAMBA.Interfaces
{
    public interface ICapaDeMaterialBim
    {
        IElementoBim ElementoBim { get; }

        string Identificador { get; }

        /// <summary>
        /// Position of the layer within the element's sequence of layers; AñadirMaterial passes -1
        /// when the caller gives no order.
        /// </summary>
        int Orden { get; }

        Double Espesor { get; }
    }
}
