// Stand-in: the engine's game language ids (Ixtarex.Engine.Localization.EGameLanguages). The ids come
// from the data (a language button's value, the saved setting), so no names are listed here.
namespace Ixtarex.Engine.Localization
{
    public enum EGameLanguages
    {
    }
}
