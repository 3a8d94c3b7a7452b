/*
 * Gathers engine services behind static members. GetPlatformServices returns an object that
 * answers dynamic-cutout and LAN-game queries and whose StopGameCenter takes a completion callback
 * of GameEvent, SharedObjectId and GameEventArgs. AudioManager stops background music, and
 * CasperSharedCore resolves a service by type through GetService<T>. Both of these are settable
 * statics with no initializer, so they are null until assigned.
 */
using Game;
using System;

namespace UserInterface.Menus.Main
{
    public class CasperEngine
    {
        public static CasperEngine.GetPlatformServicesResult GetPlatformServices()
        {
            return default;
        }

        public static CasperEngine.AudioManagerType AudioManager { get; set; }

        public static CasperEngine.CasperSharedCoreType CasperSharedCore { get; set; }

        public class AudioManagerType
        {
            public void StopBackgroundMusic()
            {
            }
        }

        public class CasperSharedCoreType
        {
            public T GetService<T>()
            {
                return default;
            }
        }

        public class GetPlatformServicesResult
        {
            public bool HasDynamicCutout()
            {
                return default;
            }

            public bool IsLANGame()
            {
                return default;
            }

            public void StopGameCenter(Action<GameEvent, SharedObjectId, GameEventArgs> onGameCenterDidFinished)
            {
            }
        }
    }
}
