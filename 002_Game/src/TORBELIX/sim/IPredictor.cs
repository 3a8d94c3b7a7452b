/*
 * Predicts a value moving between two endpoints; its wrapper type must have a parameterless
 * constructor.
 */
namespace TORBELIX.sim
{
    public interface IPredictor<TValue, TValueWrapper> where TValueWrapper : IValueWrapper<TValue>, new()
    {
        void BeginTransition(TValue initial, TValue end, float speed);

        TValue GetPredicted();

        bool Update(float deltaTime);
    }
}
