// Stand-in for the Blur helper script (a fast box blur of a texture): the stand-in texture has no
// pixels, so the blurred copy is a new texture of the same size.
using UnityEngine;

public class Blur
{
    public Texture2D FastBlur(Texture2D image, int radius, int iterations)
    {
        return new Texture2D(image.width, image.height);
    }
}
