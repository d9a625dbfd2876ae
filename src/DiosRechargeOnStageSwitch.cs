/*
 * Hooks stage start so that, once the game's own Start has run, the first listed player who has a
 * consumed extra life gets a usable one back.
 */
using BepInEx;

namespace DiosRechargeOnStageSwitch
{
    [BepInDependency("com.bepis.r2api", BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin("com.examplemodder.DiosRechargeOnStageSwitch", "DiosRechargeOnStageSwitch", "1.0.1")]
    public class DiosRechargeOnStageSwitch : BaseUnityPlugin
    {
        public void Awake()
        {
            On.RoR2.Stage.Start += (orig, self) => {
                orig(self);
                // Only index 0 is read, so in multiplayer only the first listed player is checked.
                RoR2.PlayerCharacterMasterController player = RoR2.PlayerCharacterMasterController.instances[0];
                if (player.master.inventory.GetItemCount(RoR2.ItemIndex.ExtraLifeConsumed) > 0)
                {
                    // Only one life is restored per stage, however many consumed stacks the player
                    // holds.
                    player.master.inventory.GiveItem(RoR2.ItemIndex.ExtraLife, 1);
                    player.master.inventory.GiveItem(RoR2.ItemIndex.ExtraLifeConsumed, -1);
                }
            };
        }
    }
}
