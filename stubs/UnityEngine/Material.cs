// Stand-in for Unity's engine (not rebuilt): a material's colour, textures and texture offsets.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = Color.white;
        Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Texture GetTexture(string propertyName)
        {
            return textures.GetValueOrDefault(propertyName);
        }

        public void SetTexture(string propertyName, Texture texture)
        {
            textures[propertyName] = texture;
        }

        public Vector2 GetTextureOffset(string propertyName)
        {
            return offsets.GetValueOrDefault(propertyName);
        }

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            offsets[propertyName] = offset;
        }
    }
}
