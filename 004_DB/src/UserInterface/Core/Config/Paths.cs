using Ixtarex.Engine;
using EngineGroup = Ixtarex.Engine.ComponentAttribute;

namespace UserInterface.Core.Config;

[EngineGroup("UI/Paths", false)]
public class Paths : Component
{
    private static DB.Database database;

    private global::Game.DatabaseComponent databaseComponent;

    public global::Game.DatabaseComponent Database
    {
        set => databaseComponent = value;
    }

    public override void OnActivate()
    {
        // A DatabaseComponent assigned through the setter before activation is used; otherwise the
        // world's is looked up.
        databaseComponent = databaseComponent ?? World.GetGlobalComponent<global::Game.DatabaseComponent>();
        databaseComponent.OnLoaded += (DB.Database databaseObject) =>
        {
            // Static, so every Paths instance shares whichever database loaded last.
            Paths.database = databaseObject;
        };
    }
}
