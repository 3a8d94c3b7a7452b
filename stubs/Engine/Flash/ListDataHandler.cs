// Stand-in: the engine's list control item contract (Ixtarex.Engine.UI.Controls.List): a list hands each
// item the data of its row.
namespace Ixtarex.Engine.UI.Controls.List
{
    public interface IListDataHandler
    {
        void SetData(object data);
    }
}
