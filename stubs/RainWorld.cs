// Stand-in for the game: its RainWorld class and the generated hook On.RainWorld.PostModsInit.
public class RainWorld
{
    public void PostModsInit() => On.RainWorld.RunPostModsInit(this);
}

namespace On
{
    public static class RainWorld
    {
        public delegate void orig_PostModsInit(global::RainWorld self);
        public delegate void hook_PostModsInit(orig_PostModsInit orig, global::RainWorld self);

        public static event hook_PostModsInit PostModsInit;

        // Each hook gets the rest of the chain as orig; the chain ends in the game's own post-init.
        internal static void RunPostModsInit(global::RainWorld self)
        {
            orig_PostModsInit chain = game => System.Console.WriteLine("RainWorld: the game's own PostModsInit");
            foreach (hook_PostModsInit hook in PostModsInit?.GetInvocationList() ?? new System.Delegate[0])
            {
                var orig = chain;
                chain = game => hook(orig, game);
            }
            chain(self);
        }
    }
}
