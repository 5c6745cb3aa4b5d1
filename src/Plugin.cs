/*
 * Once all mods have initialized, this plugin registers default DressMySlugcat sprite
 * customizations for the "Mother" slugcat. OnEnable hooks RainWorld.PostModsInit. The hook runs
 * the original method first. The static IsPostInit flag then makes sure setup runs only once.
 * SetupDMSSprites registers one customization per player slot 0 to 3, each pointing eight body
 * parts at the same sprite sheet ID.
 */
using BepInEx;
using BepInEx.Logging;
using DressMySlugcat;
using System.Collections.Generic;
using UnityEngine;

namespace TheMother
{
    /// <summary>
    /// These attributes make BepInEx load the SlugBase and DressMySlugcat plugins before this one,
    /// since the setup calls DressMySlugcat types.
    /// </summary>
    [BepInDependency("slime-cubed.slugbase")]
    [BepInDependency("dressmyslugcat")]
    [BepInPlugin(MOD_ID, "The Mother", "1.0")]
    class Plugin : BaseUnityPlugin
    {
        private const string MOD_ID =  "IxdaBex.Mother";
        /// <summary>
        /// This holds the same string as MOD_ID and is used as the sprite sheet ID in every
        /// CustomSprite below.
        /// </summary>
        private const string DMS_ID =  "IxdaBex.Mother";
        /// <summary>
        /// This is the slugcat name that each customization is assigned to.
        /// </summary>
        private const string SB_ID =   "Mother";
        /// <summary>
        /// The flag is static, so it stays set for the whole process and blocks a second
        /// registration if PostModsInit runs again.
        /// </summary>
        public static bool IsPostInit;

        private void OnEnable()
        {
            Logger.LogDebug("Plugin " + MOD_ID + " is enabled");
            On.RainWorld.PostModsInit += RainWorld_PostModsInit;
        }

        private void RainWorld_PostModsInit(On.RainWorld.orig_PostModsInit orig, RainWorld self)
        {
            // The original runs first, so the game's post-init work is complete before sprites are
            // registered.
            orig(self);
            try
            {
                if (IsPostInit) return;
                IsPostInit = true;

                SetupDMSSprites();

                Logger.LogDebug("Plugin " + MOD_ID + " is loaded!");
            }
            catch (System.Exception e)
            {
                // The exception is logged and not rethrown, so a failed registration does not
                // abort the hooked init call.
                Logger.LogError(e);
            }
        }

        public void SetupDMSSprites()
        {
            // The loop registers one default for each player number from 0 to 3.
            for (int i = 0; i < 4; i++)
            {
                DressMySlugcat.SpriteDefinitions.AddSlugcatDefault(
                    new Customization()
                    { 
                        Slugcat = SB_ID,
                        PlayerNumber = i,
                        CustomSprites = new List<CustomSprite>()
                        {
                        new CustomSprite()
                        {
                            // All eight parts, from HEAD through PIXEL, take their sprite from the
                            // single DMS_ID sheet.
                            Sprite = "HEAD",
                            SpriteSheetID = DMS_ID
                        },
                        new CustomSprite()
                        {
                            Sprite = "FACE",
                            SpriteSheetID = DMS_ID
                        },
                        new CustomSprite()
                        {
                            Sprite = "BODY",
                            SpriteSheetID = DMS_ID
                        },
                        new CustomSprite()
                        {
                            Sprite = "ARMS",
                            SpriteSheetID = DMS_ID
                        },
                        new CustomSprite()
                        {
                            Sprite = "HIPS",
                            SpriteSheetID = DMS_ID
                        },
                        new CustomSprite()
                        {
                            Sprite = "LEGS",
                            SpriteSheetID = DMS_ID
                        },
                        new CustomSprite()
                        {
                            Sprite = "TAIL",
                            SpriteSheetID = DMS_ID
                        },
                        new CustomSprite()
                        {
                            Sprite = "PIXEL",
                            SpriteSheetID = DMS_ID
                        }
                        }
                    }
                );
            }
        }
    }
}
