// What the controller input (005 ControllerInput) asks of the input manager: the application's manager, input
// raised by code (a mouse click; an event goes to the hooks through TriggerInputEvent), and the families of input
// that a hook takes; and the controller type that 002's HapticComponent names.
namespace Ixtarex.Engine
{
	public partial class InputManager
	{
		/// <summary>The application's input manager (its system).</summary>
		public static InputManager Instance
		{
			get { return GameApplication.Instance?.GetSystem<InputManager>(); }
		}

		/// <summary>A left click raised by code: one button press goes to the hooks (no release follows).</summary>
		public void ManualMouseClick()
		{
			TriggerInputEvent(new MouseEvent(InputEventType.Mouse_Button_Down, MouseButton.Left, 0, 0, 0));
		}

		/// <summary>A game controller (named by a using alias of the haptic feedback; nothing of it is called).</summary>
		public class Controller
		{
		}

		public partial class InputHook
		{
			/// <summary>The families of input the hook takes (the controller input switches them on).</summary>
			public bool KeyboardHook;
			public bool MouseLeftClickHook;
			public bool MouseRightClickHook;
			public bool GamepadHook;
		}
	}
}
