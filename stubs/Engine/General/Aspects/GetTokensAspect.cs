// Stand-in: the engine aspect that reads a clip's child by its fast token: the member marked [FastToken] whose name is
// the token, or ends with it after a non-digit (TeamButtons: token "3" gives btnTeam3); null when none is.
using System.Reflection;
using Ixtarex.Engine;

namespace Ixtarex.Aspects
{
    public static class GetTokensAspect
    {
        public static void GetTokenValue(object target, string token, out object fieldValue)
        {
            fieldValue = null;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (FieldInfo field in target.GetType().GetFields(flags))
            {
                foreach (FastTokenAttribute attribute in field.GetCustomAttributes<FastTokenAttribute>())
                {
                    string name = attribute.Name;
                    if (name == null || !name.EndsWith(token))
                        continue;
                    if (name.Length == token.Length || !char.IsDigit(name[name.Length - token.Length - 1]))
                    {
                        fieldValue = field.GetValue(target);
                        return;
                    }
                }
            }
        }
    }
}
