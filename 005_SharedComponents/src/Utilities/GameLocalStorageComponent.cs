/*
 * Subclass of LocalStorageComponent that adds nothing beyond an empty constructor.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using System.Xml.Serialization;
using Ixtarex.Aspects;
using System.Security.Cryptography;

namespace SharedComponents.Utilities
{
    public class GameLocalStorageComponent : LocalStorageComponent
    {
        // Constructor
        public GameLocalStorageComponent()
        {
        }
    }
}
