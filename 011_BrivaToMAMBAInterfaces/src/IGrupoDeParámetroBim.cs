/*
 * A named, categorized group into which BIM parameters are gathered.
 */
using System;

namespace BrivaTo.MAMBA.Interfaces
{
    public interface IGrupoDeParámetroBim
    {
        String Identificador { get; }

        String Nombre { get; }

        String Categoría { get; }

        String Descripción { get; }
    }
}
