using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Ixtarex.Templates;
using Logs;
using MonoTouch;

namespace Ixtarex.Engine
{
	public partial class Gamepad : IInputDevice, IDisposable, INativeReference
	{
		public enum AxisType
		{
			LeftTrigger,
			RightTrigger
		}

		public enum InputSource : int
		{
			//Sticks
			LeftStickUp,
			LeftStickDown,
			LeftStickLeft,
			LeftStickRight,
			RightStickUp,
			RightStickDown,
			RightStickLeft,
			RightStickRight,
			LeftStickButton,
			RightStickButton,
			//Dpad
			DPadUp,
			DPadDown,
			DPadLeft,
			DPadRight,
			//Buttons
			Action1,
			Action2,
			Action3,
			Action4,
			LeftTrigger,
			RightTrigger,
			LeftBumper,
			RightBumper,
			Start,
			Back,
			Home,
			// The sources that the controller input (005 ControllerInput) names: the gamepad, the left mouse
			// button, and the pad kinds whose digits make a pad's own source. Numbered after Home for its digit
			// arithmetic: a gamepad input that it sends on is a value this enum leaves unnamed (its string is its
			// digits), GAMEPAD's two digits then the button's (2505: button 5); the button's number then a kind's
			// digits is that pad's own source (527 on an Xbox One pad). These meet no named source, but for
			// button 0, whose own source is the kind's value itself. A named source (Action1) has no digits to take.
			GAMEPAD = 25,
			MOUSE_LEFT = 26,
			XBOXONE = 27,
			DUALSHOCK4 = 28
		}

		public enum Stick
		{
			Digital = 0,
			Left = 1,
			Right = 2
		};

		public enum UsedSticks
		{
			MISS = -1,
			Digital,
			Left,
			Right,
			Count,
			// The baseball base-running directions the controller tutorials show.
			TO_HOME,
			TO_BASE1,
			TO_BASE2,
			TO_BASE3
		}

		public enum UsedButtonForRemapping
		{
			MISS = -1,
			Action1,
			Action2,
			Action3,
			Action4,
			L1,
			L2,
			R1,
			R2,
			L3,
			R3,
			Count,
			// The baseball base-running actions the controller tutorials show.
			RUN,
			JUMP,
			SELECT_HOME,
			SELECT_BASE1,
			SELECT_BASE2,
			SELECT_BASE3
		}
		public class Binding : Input.IInputSourceBinding
		{
			public readonly InputSource[] InputSources; //describes all the buttons that this action would execute on. For combined buttons, put all buttons that's needed to press.
			private readonly List<BindingRecord> bindingRecords;

			public Binding(InputSource inputSource, params InputSource[] inputSources)
			{
				InputSources = new InputSource[inputSources.Length + 1];
				InputSources[0] = inputSource;
				Array.Copy(inputSources, 0, InputSources, 1, inputSources.Length);
				bindingRecords = new List<BindingRecord>();
			}

			public void Bind(IInputDevice device, Action<float> action)
			{
#if DEBUG
				if(InputSources.Length == 0)
				{
					Log.Warning("Input source is empty on a gamepad binding, will not register");
					return;
				}
#endif  
				if(device == null)
				{
					Log.Warning("GamepadBinding cannot subscribe to a null device.");
					return;
				}
				Gamepad gamepad = device as Gamepad;
				if(gamepad == null)
				{
					Log.Warning("GamepadBinding cannot subscribe to a non-Gamepad input device. Passed was {0}", device);
					return;
				}
				BindingRecord record = null;
				if(InputSources.Length == 1)
				{
					record = new BindingRecord
					{
						ActionListeners = new Action<float>[] { action },
						BoundAction = action,
						Gamepad = gamepad
					};
					bindingRecords.Add(record);
					gamepad.AddListener(InputSources[0], action);
				}
				else
				{
					//For combined button, we do not want to trigger it until all three buttons have been triggered
					float[] values = new float[InputSources.Length];
					float lastActionValue = 0;
					Action<int, float> combinedAction = (index, val) =>
					{
						values[index] = val;
						//Empty spots means that we haven't got all the values on all the buttons.
						if(Array.Exists(values, (v) => { return v == 0.0f; }))
						{
							if(val == 0.0f && lastActionValue > 0.0f)
							{
								lastActionValue = 0.0f;
								action(val);
							}
							return;
						}
						//Either fire the last action released, or the action triggered by the last button.
						float finalValue = lastActionValue > 0 ? lastActionValue : val;
						lastActionValue = val;
						action(finalValue);
					};
					record = new BindingRecord();
					record.Gamepad = gamepad;
					record.BoundAction = action;
					record.ActionListeners = new Action<float>[InputSources.Length];
					for (int i = 0; i < InputSources.Length; i++)
					{
						int actionIndex = i;
						record.ActionListeners[i] = (float val) => { combinedAction(actionIndex, val); };
						gamepad.AddListener(InputSources[i], record.ActionListeners[i]);
					}
					bindingRecords.Add(record); //note: need to make sure Bind and Unbind are only called on the main thread, otherwise race conditions.
				}
			}

			public void Bind(IInputDevice device, int input, Action<float> action)
			{
				if(device == null)
				{
					Log.Warning("GamepadBinding cannot subscribe to a null device.");
					return;
				}
				Gamepad gamepad = device as Gamepad;
				if(gamepad == null)
				{
					Log.Warning("GamepadBinding cannot subscribe to a non-Gamepad input device. Passed was {0}", device);
					return;
				}
				if(InputSources.Length == 1)
				{
					BindingRecord record = new BindingRecord
					{
						ActionListeners = new Action<float>[] { (float val) => { if(val == input) action(val); } },
						BoundAction = action,
						Gamepad = gamepad
					};
					bindingRecords.Add(record);
					gamepad.AddListener(InputSources[0], record.ActionListeners[0]);
				}
				else
				{
					float[] values = new float[InputSources.Length];
					float lastActionValue = 0;
					Action<int, float> combinedAction = (index, val) =>
					{
						values[index] = val;
						bool allPressed = Array.TrueForAll(values, (v) => { return v == input; });
						if(allPressed)
						{
							action(input);
						}
						else
						{
							if(lastActionValue == input && val != input) action(val);
						}
						lastActionValue = val;
					};
					BindingRecord record = new BindingRecord();
					record.Gamepad = gamepad;
					record.BoundAction = action;
					record.ActionListeners = new Action<float>[InputSources.Length];
					for (int i = 0; i < InputSources.Length; i++)
					{
						int actionIndex = i;
						record.ActionListeners[i] = (float val) => { combinedAction(actionIndex, val); };
						gamepad.AddListener(InputSources[i], record.ActionListeners[i]);
					}
					bindingRecords.Add(record);
				}
			}

			public void Unbind(IInputDevice device, int input, Action<float> action)
			{
				Gamepad gamepad = device as Gamepad;
				if(gamepad == null)
				{
					Log.Warning("GamepadBinding cannot subscribe to a null device.");
					return;
				}
				for (int i = 0; i < bindingRecords.Count; i++)
				{
					BindingRecord record = bindingRecords[i];
					if(record.Gamepad != gamepad || record.BoundAction != action)
					continue;
					for (int j = 0; j < record.ActionListeners.Length; j++)
					{
						gamepad.RemoveListener(InputSources[j], record.ActionListeners[j]);
					}
					bindingRecords.RemoveAt(i);
					i--;
				}
			}

			public void UnbindAll()
			{
				for (int i = 0; i < bindingRecords.Count; i++)
				{
					BindingRecord record = bindingRecords[i];
					for (int j = 0; j < record.ActionListeners.Length; j++)
					{
						record.Gamepad.RemoveListener(InputSources[j], record.ActionListeners[j]);
					}
				}
				bindingRecords.Clear();
			}
			
			private class BindingRecord
			{
				public Action<float>[] ActionListeners;
				public Gamepad Gamepad;
				public Action<float> BoundAction;
			}
		}

		private struct GamepadChange
		{
			public readonly InputSource InputSource;
			public readonly float Value;
			public GamepadChange(InputSource input, float value)
			{
				InputSource = input;
				Value = value;
			}
		}

		private class ChangeNotifier
		{
			public event System.Action<float> OnChanged
			{
				add
				{
					changed += value;
				}
				remove
				{
					changed -= value;
				}
			}
			
			private System.Action<float> changed;
			private float lastValue;

			public void NotifyChange(float newValue)
			{
				if(LastValue != newValue)
				{
					LastValue = newValue;
					if(changed != null) changed(newValue);
				}
			}

			public float LastValue
			{
				get
				{
					return lastValue;
				}
				private set
				{
					lastValue = value;
				}
			}
		}

		public const int NumberOfButtons = 17;

		public const int NumberOfSticks = 2;

		private bool[] previousButtonStates;
		private bool[] currentButtonStates;	

		public int GamepadIndex
		{
			get;
		}

		private readonly int registrationId;

		private readonly Dictionary<InputSource, ChangeNotifier> notifiers;
		private readonly Queue<GamepadChange> changeQueue;
		private readonly Queue<GamepadChange> uniqueChangeQueue;

		private readonly IGamepadMapper translator;
		private readonly GamepadSettings settings;

		private bool remappingMissPresent;
		public event EventHandler InputReceived
		{
			add
			{
				inputReceived += value;
			}
			remove
			{
				inputReceived -= value;
			}
		}
		private EventHandler inputReceived;

		public Gamepad(int gamepadIndex, GamepadSettings settings, IGamepadMapper translator)
		{
			currentButtonStates = new bool[NumberOfButtons];
			previousButtonStates = new bool[NumberOfButtons];
			GamepadIndex = gamepadIndex;
			this.translator = translator;
			this.settings = settings;
			notifiers = new Dictionary<InputSource, ChangeNotifier>();
			changeQueue = new Queue<GamepadChange>();
			uniqueChangeQueue = new Queue<GamepadChange>();

			ConstructNative( gamepadIndex, OnButtonChangedCallbackDelegate, OnStickChangedCallbackDelegate );
			registrationId = GamepadManager.RegisterGamepad(this);
		}

		public void Dispatch(Time dt)
		{
			while( changeQueue.Count > 0 )
			{
				GamepadChange change = changeQueue.Dequeue();
				if( notifiers.ContainsKey( change.InputSource ) )
				{
					notifiers[change.InputSource].NotifyChange(change.Value);
				}
			}
		}

		public void DispatchChanges()
		{
			while(uniqueChangeQueue.Count > 0)
			{
				GamepadChange change = uniqueChangeQueue.Dequeue();
				if(inputReceived != null) inputReceived(this, EventArgs.Empty);
			}
		}

		private void OnButtonChanged(int button, bool value)
		{
			if( ( button == (int)UsedButtonForRemapping.MISS && !remappingMissPresent) || button != (int)UsedButtonForRemapping.MISS )
			{
				translator.OnButtonChanged(button, value, OnInputSourceChanged);
				
				if( button == (int)UsedButtonForRemapping.MISS )
					remappingMissPresent = true;
				// used for registering input change during editor only
				else
					EditorContext.RegisterGamepadInput( GamepadIndex, button, value );
			}
		}

		private void OnStickChanged(int stick, Vector2 value)
		{
			translator.OnStickChanged( stick, value, OnInputSourceChanged);
		}

		private void OnInputSourceChanged(InputSource inputSource, float value)
		{
			GamepadChange change = new GamepadChange(inputSource, value);
			if(change.Value > 0.0f)
			{
				if(!uniqueChangeQueue.Contains(change))
				{
					uniqueChangeQueue.Enqueue(change);
				}

				// used for registering input change during editor only
				EditorContext.RegisterGamepadInput((int)inputSource, value);
			}
			changeQueue.Enqueue(change);
		}

		private void AddListener(InputSource input, Action<float> onChanged)
		{
			if(!notifiers.ContainsKey(input))
			{
				notifiers[input] = new ChangeNotifier();
			}
			notifiers[input].OnChanged += onChanged;
		}

		private void RemoveListener(InputSource input)
		{
			if(!notifiers.ContainsKey(input))
			{
				Log.Warning("Attempting to remove a listener that does not exist!");
				return;
			}
			notifiers.Remove(input);
		}

		private void RemoveListener(InputSource input, Action<float> onChanged)
		{
			if(!notifiers.ContainsKey(input))
			{
				Log.Warning("Attempting to remove a listener that does not exist!");
				return;
			}
			notifiers[input].OnChanged -= onChanged;
		}

		private void PoolButtonsState()
		{
			currentButtonStates.CopyTo(previousButtonStates, 0);
			
			for (int i = 0; i < currentButtonStates.Length; i++)
			{
				currentButtonStates[i] = IsButtonDown(i);
			}
		}

		private void PoolSticksState()
		{
			//use this function when you need to update stick state in a certain time, in order to receive latest info
			Vector2 stickValue = new Vector2();
			for (int i = 0; i <= NumberOfSticks; ++i)
			{
				GetStickValue((Stick)i, out stickValue);
				OnStickChanged(i, stickValue);
			}
		}

		[MonoPInvokeCallback( typeof( OnButtonChangedFunction ) )]
		private static void OnButtonChangedCallback(int gamepadIndex, int button, bool value)
		{
			var gamepad = GamepadManager.GetGamepad(gamepadIndex);
			if(gamepad == null)
			{
				Log.Warning("Gamepad callback called with id that has not been registered!");
				return;
			}
			gamepad.OnButtonChanged(button, value);
		}

		[MonoPInvokeCallback( typeof( OnStickChangedFunction ) )]
		private static void OnStickChangedCallback(int gamepadIndex, int stick, float x, float y)
		{
			var gamepad = GamepadManager.GetGamepad(gamepadIndex);
			if(gamepad == null)
			{
				Log.Warning("Gamepad callback called with id that has not been registered!");
				return;
			}
			gamepad.OnStickChanged(stick, new Vector2(x, y));
		}

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		static extern void Gamepad_Destruct(IntPtr self);
		
		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr Gamepad_Construct(int gamepadIndex, OnButtonChangedFunction buttonChangedCallback, OnStickChangedFunction stickChangedCallback);
		
		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool Gamepad_GetIsConnected(IntPtr self);
		
		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool Gamepad_IsButtonDown(IntPtr self, int button);
		
		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		private static extern void Gamepad_GetStickValue(IntPtr self, Stick stick, IntPtr ret);
		
		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr Gamepad_GetAppleControllerButtonSymbol_private(IntPtr self, int btn);
		
		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr Gamepad_GetAppleControllerStickSymbol_private(IntPtr self, Stick stick);
		
		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		private static extern void Gamepad_Vibrate();
		
		[Ixtarex.Templates.TemplateIgnoreAttribute(true)]
		private System.IntPtr self;
		
		[Ixtarex.Templates.TemplateIgnoreAttribute(true)]
		System.IntPtr INativeReference.Self
		{
			get
			{
				return this.self;
			}
		}
		
		protected event Action Disposing
		{
			add
			{
				this.disposingHandlers = ((Action) System.Delegate.Combine(this.disposingHandlers, value));
			}
			remove
			{
				this.disposingHandlers = ((Action) System.Delegate.Remove(this.disposingHandlers, value));
			}
		}
		private Action disposingHandlers;
		
		private bool autoDestroy = true;
		
		protected void InitSelf(System.IntPtr _self, bool autoDestroy = true)
		{
			this.self = _self;
			this.autoDestroy = autoDestroy && _self != System.IntPtr.Zero;
		}
		
		private void CloseHandle()
		{
			if( ((INativeReference)this).Self != System.IntPtr.Zero )
			{
				if(disposingHandlers != null)
					this.disposingHandlers();
				
				if( this.autoDestroy )
				{
					this.autoDestroy = false;
					Gamepad_Destruct( ((INativeReference)this).Self );
				}
				this.self = System.IntPtr.Zero;
				GC.SuppressFinalize(this);

				GamepadManager.UnregisterGamepad(this, registrationId);
			}
		}
		void System.IDisposable.Dispose()
		{
			Dispose();
			GC.SuppressFinalize(this);
		}
		
		public void Dispose()
		{
			if( ! disposed )
			{
				Dispose2(false);
				CloseHandle();
				disposed = true;
			}
		}
		
		protected virtual void Dispose2(bool disposing)
		{
		}
		
		private bool disposed = false;
		
		protected virtual void ConstructNative(int gamepadIndex, OnButtonChangedFunction buttonChangedCallback, OnStickChangedFunction stickChangedCallback)
		{
			this.InitSelf(Gamepad_Construct(gamepadIndex, buttonChangedCallback, stickChangedCallback));
		}
		
		public bool IsConnected
		{
			get
			{
				return Gamepad_GetIsConnected(((INativeReference)this).Self);
			}
		}
		
		public delegate void OnButtonChangedFunction(int gamepadIndex, int button, [MarshalAs(UnmanagedType.U1)] bool value);
		public delegate void OnStickChangedFunction(int gamepadIndex, int stick, float x, float y);
		
		public static void Vibrate()
		{
			Gamepad_Vibrate();
		}

		private static Gamepad.OnButtonChangedFunction OnButtonChangedCallbackDelegate = Gamepad.OnButtonChangedCallback;
		private static Gamepad instance;
		private static Gamepad.OnStickChangedFunction OnStickChangedCallbackDelegate = Gamepad.OnStickChangedCallback;
	}
}
