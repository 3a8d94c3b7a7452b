namespace UserInterface
{
    public class UnityEngine
    {
        public static UnityEngine.RandomType Random { get; set; }

        public class RandomType
        {
            public float Range(float value0, float value1)
            {
                return default;
            }
        }
    }
}
