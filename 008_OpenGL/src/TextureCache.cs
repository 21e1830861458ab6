/*
 * Keeps one GL texture per name and counts how many callers hold it. When a name is already known,
 * both loaders bump its count and return the cached id. Otherwise they rotate the image, upload it
 * as a 2D RGBA texture, set filtering by quality and register the new id with a count of 1.
 * ReleaseTexture decrements the count and, at zero, deletes the texture and clears it from the
 * list and the name map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using OpenTK.Graphics.OpenGL;
using System.IO;
using DravoVia.Geometry;

internal class TextureCache
{
    /// <summary>
    /// Shared instance; the name and count maps stay consistent only if every load and release for
    /// a texture goes through the same cache.
    /// </summary>
    public static readonly TextureCache Instance = new TextureCache();

    /// <summary>
    /// Returns the live list, not a copy, so changes made by a caller alter the cache's own record.
    /// </summary>
    public List<int> TextureIds
    {
        get
        {
            return textures;
        }
    }

    #region Private members
    /// <summary>
    /// Ids of the textures currently held.
    /// </summary>
    private List<int> textures = new List<int>();
    /// <summary>
    /// Name to id; a second load under a known name returns this id instead of uploading again.
    /// </summary>
    private Dictionary<String, int> textureNames = new Dictionary<string, int>();
    /// <summary>
    /// Holders per id; the texture is deleted once this drops to 0.
    /// </summary>
    private Dictionary<int, int> textureRefCount = new Dictionary<int, int>();
    #endregion

    #region Public members
    /// <summary>
    /// Returns 0 without touching GL for empty data or an empty name. A previousIndex other than -1
    /// is released before anything else, so swapping one texture for another in a single call keeps
    /// the counts balanced.
    /// </summary>
    public int LoadTextureFromBytes(Byte[] fileData, ref int width, ref int height, eTextureQuality quality, string textureName, int previousIndex = -1)
    {
        if (fileData.Length == 0)
        {
            return 0;
        }
        if (string.IsNullOrEmpty(textureName))
        {
            return 0;
        }

        if (previousIndex != -1)
        {
            ReleaseTexture(previousIndex);
        }

        if (!string.IsNullOrEmpty(textureName))
        {
            if (this.textureNames.ContainsKey(textureName))
            {
                // Cache hit: the count goes up and the existing id is returned, with width and
                // height left as the caller passed them.
                this.textureRefCount[this.textureNames[textureName]]++;
                return this.textureNames[textureName];
            }
        }

        int textureIndex = -1;
        Bitmap bmp;

        // The stream is disposed once the pixels are uploaded; the bitmap itself is not disposed here.
        MemoryStream ms = new MemoryStream(fileData);
        bmp = new Bitmap(ms);

        // Rotate90FlipNone turns the image 90 degrees clockwise before upload, so the reported
        // size is the rotated one: a 256x128 image yields width 128 and height 256.
        bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
        width = bmp.Width;
        height = bmp.Height;

        textureIndex = GL.GenTexture();
        GL.BindTexture(TextureTarget.Texture2D, textureIndex);
        // The return value is discarded; the call only clears a pending error flag.
        GL.GetError();

        // Format32bppArgb stores each pixel in memory as blue, green, red and alpha bytes, which
        // is why the upload declares Bgra.
        System.Drawing.Imaging.BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, data.Width, data.Height, 0, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
        GL.GetError();
        bmp.UnlockBits(data);
        ms.Dispose();

        // High builds mipmaps through the direct-state calls on the id and samples trilinearly
        // across levels 0 to 10. Medium sets linear filtering and mirror-clamp wrapping on the
        // bound texture, and Low uses nearest filtering. Any other quality leaves the GL defaults.
        if (quality == eTextureQuality.High)
        {
            int baseLevel = 0;
            int maxLevel = 10;

            GL.GenerateTextureMipmap(textureIndex);
            GL.TextureParameterI(textureIndex, (All)TextureParameterName.TextureBaseLevel, ref baseLevel);
            GL.TextureParameterI(textureIndex, (All)TextureParameterName.TextureMaxLevel, ref maxLevel);
            int param = (int)TextureMinFilter.LinearMipmapLinear;
            GL.TextureParameterI(textureIndex, (All)TextureParameterName.TextureMinFilter, ref param);
            param = (int)TextureMagFilter.Linear;
            GL.TextureParameterI(textureIndex, (All)TextureParameterName.TextureMagFilter, ref param);
        }
        else if (quality == eTextureQuality.Medium)
        {
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMinFilter.Linear);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)OpenTK.Graphics.OpenGL.All.MirrorClampToEdge);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)OpenTK.Graphics.OpenGL.All.MirrorClampToEdge);
        }
        else if (quality == eTextureQuality.Low)
        {
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMinFilter.Nearest);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Nearest);
        }


        this.textures.Add(textureIndex);
        if (!string.IsNullOrEmpty(textureName))
        {
            this.textureNames.Add(textureName, textureIndex);
        }
        // The count starts at 1 for the caller that triggered the upload.
        this.textureRefCount[textureIndex] = 1;
        return textureIndex;
    }
    /// <summary>
    /// Same flow as LoadTextureFromBytes, except that the caller's bitmap is used directly and
    /// Medium sets no wrap mode. The bitmap is rotated in place, so loading the same bitmap again
    /// under a new name rotates it a further 90 degrees.
    /// </summary>
    public int LoadTextureFromBitmap(Bitmap bmp, ref int width, ref int height, eTextureQuality quality, string textureName, int previousIndex = -1)
    {
        if (string.IsNullOrEmpty(textureName))
        {
            return 0;
        }

        if (previousIndex != -1)
        {
            ReleaseTexture(previousIndex);
        }
        if (!string.IsNullOrEmpty(textureName))
        {
            if (this.textureNames.ContainsKey(textureName))
            {
                this.textureRefCount[this.textureNames[textureName]]++;
                return this.textureNames[textureName];
            }
        }

        int textureIndex = -1;

        bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
        width = bmp.Width;
        height = bmp.Height;

        textureIndex = GL.GenTexture();
        GL.BindTexture(TextureTarget.Texture2D, textureIndex);
        GL.GetError();
        GL.GetError();

        System.Drawing.Imaging.BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, data.Width, data.Height, 0, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
        GL.GetError();
        bmp.UnlockBits(data);

        if (quality == eTextureQuality.High)
        {
            int baseLevel = 0;
            int maxLevel = 10;

            GL.GenerateTextureMipmap(textureIndex);
            GL.TextureParameterI(textureIndex, (All)TextureParameterName.TextureBaseLevel, ref baseLevel);
            GL.TextureParameterI(textureIndex, (All)TextureParameterName.TextureMaxLevel, ref maxLevel);
            int param = (int)TextureMinFilter.LinearMipmapLinear;
            GL.TextureParameterI(textureIndex, (All)TextureParameterName.TextureMinFilter, ref param);
            param = (int)TextureMagFilter.Linear;
            GL.TextureParameterI(textureIndex, (All)TextureParameterName.TextureMagFilter, ref param);
        }
        else if (quality == eTextureQuality.Medium)
        {
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMinFilter.Linear);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
        }
        else if (quality == eTextureQuality.Low)
        {
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMinFilter.Nearest);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Nearest);
        }


        this.textures.Add(textureIndex);
        if (!string.IsNullOrEmpty(textureName))
        {
            this.textureNames.Add(textureName, textureIndex);
        }
        this.textureRefCount[textureIndex] = 1;
        return textureIndex;
    }
    /// <summary>
    /// Unknown ids are ignored. When the count falls to 0, the GL texture is deleted, each name
    /// mapped to the id is removed along with the count entry, and the id leaves the list. ToList
    /// copies the matches because the name map is modified inside the loop.
    /// </summary>
    public void ReleaseTexture(int textureIndex)
    {
        TextureReleaseFilter releaseFilter = new TextureReleaseFilter();
        releaseFilter.TextureId = textureIndex;

        if (this.textureRefCount.ContainsKey(releaseFilter.TextureId))
        {
            this.textureRefCount[releaseFilter.TextureId]--;

            if (this.textureRefCount[releaseFilter.TextureId] <= 0)
            {
                GL.DeleteTexture(releaseFilter.TextureId);
                foreach (KeyValuePair<string, int> kvp in this.textureNames.Where(releaseFilter.MatchesTextureId).ToList())
                {
                    this.textureNames.Remove(kvp.Key);
                    this.textureRefCount.Remove(releaseFilter.TextureId);
                }
                this.textures.Remove(releaseFilter.TextureId);
            }
        }
    }
    #endregion

    /// <summary>
    /// Holds the id so that MatchesTextureId can serve as the Where predicate over name entries.
    /// </summary>
    private sealed class TextureReleaseFilter
    {
        public int TextureId;

        internal bool MatchesTextureId(KeyValuePair<string, int> x)
        {
            return x.Value == this.TextureId;
        }
    }
}
