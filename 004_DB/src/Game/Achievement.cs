/*
 * Holds one achievement record: a name, tagline and maximum value loaded from a template, plus the
 * player's current value and whether the achievement is held. Every property is set-only and none
 * has a getter, so the fields can be read only inside the class or through serialization of its
 * fields.
 */
using System;
using Ixtarex.Templates;

namespace Game
{
    [Serializable]
    public class Achievement
    {
        //Template Loaded Fields.
        string m_name;
        string m_tagline;
        int m_maxValue;

        bool m_hasAchievement;

        int m_value;
        [TemplateIgnore(true)]
        public string Name { set { m_name = value; } }
        [TemplateIgnore(true)]
        public string Tagline { set { m_tagline = value; } }
        [TemplateIgnore(true)]
        public int MaxValue { set { m_maxValue = value; } }
        public int Value { set { m_value = value; } }
        public bool HasAchievement { set { m_hasAchievement = value; } }

        public Achievement()
        {
        }
        public Achievement(int value)
        {
        }
        public Achievement(string name, string tagline, int value, int maxValue)
        {
        }

    }

}
