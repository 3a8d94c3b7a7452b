using System;
using System.Collections.Generic;

using Ixtarex.Engine;
using Ixtarex.Util;

#if GLF_VSS
using Ixtarex.Util;
using System.Collections.Generic;
using Ixtarex.Engine.Math;
using Ixtarex.Templates;
using Ixtarex.Logs;
#endif

//[MANUAL]BEGIN
using Newtonsoft.Json;
using Ixtarex.Sequences;
//[MANUAL]END


namespace Ixtarex.VSS
{
    public class AudioVariableDefinition
    {
        private string label;
        private float mini;
        private float maxi;
        private float def;

        public string Label
        {
            set { label = value; }
        }
        public float Minimum
        {
            set { mini = value; }
        }
        public float Maximum
        {
            set { maxi = value; }
        }
        public float Default
        {
            set { def = value; }
        }
    }

    public class AudioStateSetDefinition
    {
        private string label;
        private List<string> states;

        public string Label
        {
            set { label = value; }
        }

        public List<string> States
        {
            set { states = value; }
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class AudioActionAttribute : Attribute
    {
        public AudioActionAttribute() { }
    }


}    // namespace Ixtarex.VSS
