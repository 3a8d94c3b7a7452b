namespace UserInterface.Menus.Customization
{
    public class StoreManager
    {
        public bool GetBat(object elementId)
        {
            return default;
        }

        public bool GetBat(object id, out object value1)
        {
            value1 = default;
            return default;
        }

        public object GetBatsList()
        {
            return default;
        }

        public StoreManager.Character GetCharacter(object id)
        {
            return default;
        }

        public class Character
        {
            public string FirstName { get; set; }

            public string LastName { get; set; }
        }

        public bool GetEyeBlack(object elementId)
        {
            return default;
        }

        public bool GetEyeBlack(object id, out object value1)
        {
            value1 = default;
            return default;
        }

        public object GetEyeBlackList()
        {
            return default;
        }

        public bool GetGlove(object elementId)
        {
            return default;
        }

        public bool GetGlove(object id, out object value1)
        {
            value1 = default;
            return default;
        }

        public object GetGloveList()
        {
            return default;
        }

        public bool GetHelmet(object elementId)
        {
            return default;
        }

        public bool GetHelmet(object id, out object value1)
        {
            value1 = default;
            return default;
        }

        public object GetHelmetsList()
        {
            return default;
        }

        public bool GetMitt(object elementId)
        {
            return default;
        }

        public bool GetMitt(object id, out object value1)
        {
            value1 = default;
            return default;
        }

        public object GetMittsList()
        {
            return default;
        }

        public bool GetPants(object elementId)
        {
            return default;
        }

        public bool GetPants(object id, out object value1)
        {
            value1 = default;
            return default;
        }

        public object GetPantsList()
        {
            return default;
        }

        public bool GetShoe(object elementId)
        {
            return default;
        }

        public bool GetShoe(object id, out object value1)
        {
            value1 = default;
            return default;
        }

        public object GetShoesList()
        {
            return default;
        }

        public bool GetSleeve(object elementId)
        {
            return default;
        }

        public bool GetSleeve(object id, out object value1)
        {
            value1 = default;
            return default;
        }

        public object GetSleevesList()
        {
            return default;
        }
    }
}
