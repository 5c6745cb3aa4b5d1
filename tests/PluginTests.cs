/*
 * Loads the plugin's assembly and enables the plugin once for the whole class. Before each test it
 * resets the plugin's static IsPostInit flag and the defaults list, and captures console output.
 * The tests then run the stubbed post-init and check what the plugin registered and logged.
 */
using System.Reflection;
using BepInEx;
using DressMySlugcat;
using Xunit;

public class PluginTests
{
    static readonly Type PluginType = Assembly.Load("TheMother").GetTypes().Single(t => t.IsDefined(typeof(BepInPlugin)));
    readonly StringWriter console = new StringWriter();

    /// <summary>
    /// A static constructor runs only once, so OnEnable, and whatever it attaches to the hook,
    /// happens once across all tests.
    /// </summary>
    static PluginTests()
    {
        var plugin = Activator.CreateInstance(PluginType);
        PluginType.GetMethod("OnEnable", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(plugin, null);
    }

    public PluginTests()
    {
        PluginType.GetField("IsPostInit")!.SetValue(null, false);
        SpriteDefinitions.SlugcatDefaults = new List<Customization>();
        Console.SetOut(console);
    }

    [Fact]
    public void PostInitRegistersEachPlayersDefaultOnce()
    {
        new RainWorld().PostModsInit();
        new RainWorld().PostModsInit();

        var log = console.ToString();
        // The game's own line must come first; if either line is missing, IndexOf gives -1 and the
        // range check fails.
        Assert.InRange(log.IndexOf("the game's own PostModsInit"), 0, log.IndexOf("is loaded!"));
        Assert.Equal(new[] { 0, 1, 2, 3 }, SpriteDefinitions.SlugcatDefaults.Select(d => d.PlayerNumber));
        Assert.All(SpriteDefinitions.SlugcatDefaults, d =>
        {
            Assert.Equal("Mother", d.Slugcat);
            Assert.Equal(new[] { "HEAD", "FACE", "BODY", "ARMS", "HIPS", "LEGS", "TAIL", "PIXEL" }, d.CustomSprites.Select(s => s.Sprite));
            Assert.All(d.CustomSprites, s => Assert.Equal("IxdaBex.Mother", s.SpriteSheetID));
        });
    }

    [Fact]
    public void FailedSetupIsLoggedAndNotRetried()
    {
        // Adding a default to a null list throws, and the plugin must catch this and log it as an
        // error.
        SpriteDefinitions.SlugcatDefaults = null!;
        new RainWorld().PostModsInit();
        Assert.Contains("[Error]", console.ToString());

        SpriteDefinitions.SlugcatDefaults = new List<Customization>();
        // The flag stays set after the failure, so this call registers nothing.
        new RainWorld().PostModsInit();
        Assert.Empty(SpriteDefinitions.SlugcatDefaults);
    }
}
