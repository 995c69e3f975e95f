// Stand-in for MasterAudio (DarkTonic.MasterAudio), which cannot be had here; there is no sound
// output: it keeps the last sound it was told to play.
namespace DarkTonic.MasterAudio
{
    public static class MasterAudio
    {
        public static string lastSound { get; private set; }

        public static void PlaySound(string sType)
        {
            lastSound = sType;
        }
    }
}
