// Example start: does the host's part on the stand-ins in stubs/ (the plugin loader creates the plugin,
// Unity enables it, the game runs its post-init twice), then prints the defaults the plugin registered.
using System.Reflection;
using BepInEx;
using DressMySlugcat;

var pluginType = Assembly.Load("TheMother").GetTypes().Single(t => t.IsDefined(typeof(BepInPlugin)));
var plugin = Activator.CreateInstance(pluginType);
pluginType.GetMethod("OnEnable", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(plugin, null);

new RainWorld().PostModsInit();
new RainWorld().PostModsInit();

foreach (var d in SpriteDefinitions.SlugcatDefaults)
    Console.WriteLine($"{d.Slugcat}, player {d.PlayerNumber}: " + string.Join(", ", d.CustomSprites.Select(s => $"{s.Sprite} from {s.SpriteSheetID}")));
