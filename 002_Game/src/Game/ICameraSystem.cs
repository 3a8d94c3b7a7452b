/*
 * Contract for camera systems, made up of parameterless Init, Enter and Exit methods.
 */
using Ixtarex.Util;
using Ixtarex.Engine;

namespace Game
{
	public interface ICameraSystem
	{
		void Init();
		void Enter();
		void Exit();
	}
}
