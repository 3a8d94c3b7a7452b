/* Stand-in for the engine's native input: gamepads keep the button and stick values given to them. */
#include <stdlib.h>
#include "natives.h"

typedef void (*ButtonChanged)(int gamepadIndex, int button, bool value);
typedef void (*StickChanged)(int gamepadIndex, int stick, float x, float y);

typedef struct Gamepad {
    int index;
    ButtonChanged onButton;
    StickChanged onStick;
    bool buttons[32];
    float sticks[2][2];
    bool connected;
} Gamepad;

EXPORT void *Gamepad_Construct(int index, ButtonChanged onButton, StickChanged onStick)
{
    Gamepad *g = calloc(1, sizeof(Gamepad));
    g->index = index;
    g->onButton = onButton;
    g->onStick = onStick;
    return g;
}

EXPORT void Gamepad_Destruct(void *self) { free(self); }

EXPORT bool Gamepad_GetIsConnected(void *self) { return ((Gamepad *)self)->connected; }

EXPORT bool Gamepad_IsButtonDown(void *self, int button)
{
    return button >= 0 && button < 32 && ((Gamepad *)self)->buttons[button];
}

EXPORT void Gamepad_GetStickValue(void *self, int stick, float *ret)
{
    Gamepad *g = self;
    ret[0] = stick >= 0 && stick < 2 ? g->sticks[stick][0] : 0;
    ret[1] = stick >= 0 && stick < 2 ? g->sticks[stick][1] : 0;
}

EXPORT void *Gamepad_GetAppleControllerButtonSymbol_private(void *self, int btn) { return NULL; }
EXPORT void *Gamepad_GetAppleControllerStickSymbol_private(void *self, int stick) { return NULL; }
EXPORT void Gamepad_Vibrate(void) { }

/* The device's side: a button or stick of the gamepad changes, and the gamepad is told. */
EXPORT void Gamepad_SetButton(void *self, int button, bool down)
{
    Gamepad *g = self;
    if (button < 0 || button >= 32) return;
    g->buttons[button] = down;
    g->connected = true;
    if (g->onButton) g->onButton(g->index, button, down);
}

EXPORT void Gamepad_SetStick(void *self, int stick, float x, float y)
{
    Gamepad *g = self;
    if (stick < 0 || stick >= 2) return;
    g->sticks[stick][0] = x;
    g->sticks[stick][1] = y;
    g->connected = true;
    if (g->onStick) g->onStick(g->index, stick, x, y);
}
