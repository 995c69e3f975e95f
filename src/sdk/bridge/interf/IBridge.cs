namespace sdk.bridge.interf
{
    /// <summary>
    /// The native SDK bridge of a platform; none exists here (IosClass.Create returns null).
    /// </summary>
    public interface IBridge
    {
    }
}
