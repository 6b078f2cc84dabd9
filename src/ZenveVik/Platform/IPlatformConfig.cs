namespace ZenveVik.Platform
{
    /// <summary>
    /// Marks a platform configuration; the interfaces it also implements choose the back end.
    /// </summary>
    public interface IPlatformConfig
    {
    }
}
