/*
 * Lets a caller ask whether an object uses a given tk2dSpriteCollectionData, and tell that object
 * to force a rebuild.
 */
using UnityEngine;

namespace tk2dRuntime
{
        public interface ISpriteCollectionForceBuild
        {
                bool UsesSpriteCollection( tk2dSpriteCollectionData spriteCollection );
                void ForceBuild();
        }
}
