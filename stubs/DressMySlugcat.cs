// Stand-in for the DressMySlugcat library: it keeps each default customization it is given.
using System.Collections.Generic;

namespace DressMySlugcat
{
    public static class SpriteDefinitions
    {
        public static List<Customization> SlugcatDefaults = new List<Customization>();

        public static void AddSlugcatDefault(Customization customization) => SlugcatDefaults.Add(customization);
    }

    public class Customization
    {
        public string Slugcat { get; set; }
        public int PlayerNumber { get; set; }
        public List<CustomSprite> CustomSprites { get; set; }
    }

    public class CustomSprite
    {
        public string Sprite { get; set; }
        public string SpriteSheetID { get; set; }
    }
}
