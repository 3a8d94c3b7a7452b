/*
 * Serializable description of a moment: a .tx template, a condition, a duration and actor
 * triggers. The last two are hidden from the property browser and ignored by templates. Outside
 * code can write these properties but not read them.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Util;
using System.Collections.Generic;
using System.ComponentModel;

namespace Game
{
    [Serializable]
    public class MomentTemplate
    {
        [FileName("filter:*.tx")]
        public string Template { set; private get; }

        public MomentConditionalCheck Condition { set; private get; }

        [Browsable(false)]
        [TemplateIgnore(true)]
        public float Duration { private get; set; }

        [Browsable(false)]
        [TemplateIgnore(true)]
        public List<ReactionShotComponent.ActorTriggerData> ActorTriggers { private get; set; }
    }
}
