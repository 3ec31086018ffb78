/*
 * Declares a memento that rebuilds and returns saved state of type T.
 */
namespace UndoRedo
{
	public interface IMemento<T>
	{
		T Restore();
	}
}
