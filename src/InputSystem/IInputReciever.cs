/*
 * Defines receiver priorities, cursor phases, and an interface for objects that take cursor input
 * and register or unregister themselves.
 */
using UnityEngine;


namespace Framework.InputSystem
{
	public enum RecieverPriority {GUI,SceneObjects}
	
	public enum CursorState {Begin,InProcess,Ended}
	
	public interface IInputReciever
    {
		bool InputIncome(Cursors cursors);	
        void RegisterReciever();
        void UnregisterReciever();
    }
}
