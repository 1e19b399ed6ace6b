/*
 * Modifier-key bit flags that combine by bitwise OR.
 */
using System;
namespace BrivaTo.MAMBA.Keyboard.Clases.Modelos
{
    [Flags]
    public enum TeclasModificadoras
    {
        /// <summary>
        /// Powers of two keep bits distinct: Control | Shift is 6.
        /// </summary>
        Alt = 1,
        Control = 2,
        Shift = 4,
        WindowsKey = 8
    }
}
