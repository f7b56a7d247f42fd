/*
 * A plain settings holder with no logic; its three properties start as false, false and null.
 */
namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// Check-in sound settings (Config\CheckInConfig.json).
    /// </summary>
    public class CheckInConfig
    {
        public bool UseSoundEffect { get; set; }
        public bool IsUseDefaultRing { get; set; }
        public string CustomRingPath { get; set; }
    }
}
