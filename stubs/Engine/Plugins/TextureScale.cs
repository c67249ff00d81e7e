// Stand-in for the TextureScale helper script (resizes a texture's pixels in place): the stand-in
// texture has no pixels, so only its size changes.
using UnityEngine;

public static class TextureScale
{
    public static void Bilinear(Texture2D tex, int newWidth, int newHeight)
    {
        tex.w = newWidth;
        tex.h = newHeight;
    }
}
