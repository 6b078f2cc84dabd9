using System;

namespace Mechanicus.Saves
{
    /// <summary>
    /// An object known across saves by its guid.
    /// </summary>
    public interface IObjectUnique
    {
        Guid GetGuid();
    }
}
