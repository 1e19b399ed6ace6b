/*
 * Declares a handler signature that receives the sending Mementor and its event arguments.
 */
namespace BrivaTo.MAMBA.Memento.Clases.Modelos.Eventos
{
	public delegate void MementorModificado(Mementor remitente, ArgumentosDelEventoDeMementorModificado argumentosDelEventoDeMementorModificado);
}
