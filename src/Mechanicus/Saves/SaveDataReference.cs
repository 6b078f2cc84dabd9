using System.Collections.Generic;
using Object = UnityEngine.Object;

namespace Mechanicus.Saves
{
    /// <summary>
    /// The engine objects that a save part refers to, in the order the part was written with.
    /// </summary>
    public class SaveDataReference
    {
        public List<Object> unityObjects;

        public SaveDataReference(List<Object> unityObjects)
        {
            this.unityObjects = unityObjects;
        }
    }
}
