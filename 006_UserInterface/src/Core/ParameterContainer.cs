using Ixtarex.Casper.Utility;
using System;

namespace UserInterface.Core
{
    public class ParameterContainer
    {
        public ParameterContainer(string value0, Action<ProgressTimer, object> resetCareerStart)
        {
        }

        public T GetParameter<T>(string value0)
        {
            return default;
        }

        public void SetParameter<T>(string kEY_PARENT, int returnMenu)
        {
        }

        public static object KEY_PARENT { get; set; }
    }
}
