// Stand-in for the game's own classes (Valheim's assembly, not available): structural wear and support of placed pieces.
using System.Runtime.CompilerServices;
using UnityEngine;

public class WearNTear : MonoBehaviour
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool HaveSupport()
    {
        return true;
    }
}

public class CraftingStation : MonoBehaviour
{
    public string m_name = string.Empty;
}
