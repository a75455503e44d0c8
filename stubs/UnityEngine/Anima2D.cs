// Stand-in of Anima2D's sprite mesh (not the package itself): only the colour the game sets.
using UnityEngine;

namespace Anima2D
{
    public class SpriteMeshInstance : Behaviour
    {
        public Color color = Color.white;
    }
}
