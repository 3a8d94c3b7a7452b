// Stand-in: the engine's UI list control hands each item view the data it shows through this interface.
namespace Ixtarex.Engine.UI.Controls.List
{
    public interface IListDataHandler
    {
        void SetData(object data);
    }
}
