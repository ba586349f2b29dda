// Stand-in for UnityEngine (the engine is not available): a sprite, such as a build piece's icon. No art is
// loaded, so a sprite is blank and only has its name.
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
    }
}
