/*
 * Declares the singleton single-camera system, adding nothing to BaseCameraSystem.
 */
using System;
using Ixtarex.Util;
using Ixtarex.Engine;
using Ixtarex.Aspects;

namespace Game
{
    [Aspect(Ixtarex.Aspects.Aspect.Type.Singleton)]
    public class SingleCameraSystem : BaseCameraSystem
    {   
    }
}
