namespace ZenveVik.Platform
{
    /// <summary>
    /// A set of settings that a Switcher applies to its component.
    /// </summary>
    public interface ISwitcherProperty<T>
    {
        void Apply(T component);
    }
}
