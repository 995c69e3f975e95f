namespace sdk.ad.position
{
    /// <summary>
    /// An ad placement, handed to the ad filters.
    /// </summary>
    public class AdPosition
    {
    }
}
