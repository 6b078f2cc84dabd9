// Stand-ins for the renderer's image effects (AmplifyBloom, Ist, HBAO_Integrated): plain
// components; nothing is rendered.
using UnityEngine;

namespace AmplifyBloom
{
    public class AmplifyBloomEffect : MonoBehaviour
    {
    }
}

namespace Ist
{
    public class GBufferUtils : MonoBehaviour
    {
    }

    public class ScreenSpaceReflections : MonoBehaviour
    {
    }
}

public class HBAO_Integrated : MonoBehaviour
{
}
