/*
 * An empty class in the input system namespace, with no fields, methods or behaviour.
 */
namespace Framework.InputSystem
{
	public class Cursors
	{
	}
}
