/*
 * Engine component that holds a GameEventManager in a private field.
 */
using Ixtarex.Engine;

namespace Game
{
  public class GameEventManagerComponent: Component
  {
    #region Implementation

    GameEventManager m_gameEventManager;

    #endregion
  }
}
