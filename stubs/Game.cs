// Stand-in for BepInEx and the RoR2 game.
using System;
using RoR2;

// Gives one player two consumed extra lives, runs the plugin's Awake, then prints the player's
// extra-life count after each of three stage starts.
var player = new PlayerCharacterMasterController();
player.master.inventory.GiveItem(ItemIndex.ExtraLifeConsumed, 2);
PlayerCharacterMasterController.instances = new[] { player };
new DiosRechargeOnStageSwitch.DiosRechargeOnStageSwitch().Awake();
for (int i = 0; i < 3; i++)
{
    new Stage().Start();
    Console.WriteLine(player.master.inventory.GetItemCount(ItemIndex.ExtraLife));
}

namespace BepInEx
{
    public class BaseUnityPlugin { }

    public class BepInPlugin : Attribute { public BepInPlugin(string GUID, string Name, string Version) { } }

    public class BepInDependency : Attribute
    {
        public BepInDependency(string DependencyGUID, DependencyFlags Flags)
        {
        }

        public enum DependencyFlags { HardDependency }
    }
}

namespace RoR2
{
    public enum ItemIndex
    {
        ExtraLife,
        ExtraLifeConsumed
    }

    public class Inventory
    {
        int[] items = new int[2];

        public int GetItemCount(ItemIndex index)
        {
            return items[(int)index];
        }

        public void GiveItem(ItemIndex index, int count)
        {
            items[(int)index] += count;
        }
    }

    public class CharacterMaster { public Inventory inventory = new Inventory(); }

    public class PlayerCharacterMasterController
    {
        public static PlayerCharacterMasterController[] instances;
        public CharacterMaster master = new CharacterMaster();
    }

    public class Stage { public void Start() { On.RoR2.Stage.Start(self => { }, this); } }
}

namespace On.RoR2
{
    public class Stage { public static Action<Action<global::RoR2.Stage>, global::RoR2.Stage> Start; }
}
