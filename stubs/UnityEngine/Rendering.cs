// Stand-in for Unity's rendering (UnityEngine and UnityEngine.UI): nothing is drawn. Cameras,
// canvases, sprites and texts keep the values the game sets and reads; a Sprite is a blank
// placeholder with a name and a size; Texture2D encodes a valid blank PNG of its size.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
  public class Camera : Behaviour
  {
    public float orthographicSize = 5;
    public RenderTexture targetTexture;
    /// <summary>
    /// Draws nothing, so targetTexture keeps whatever it held, unlike Unity, which renders the
    /// camera's view into it.
    /// </summary>
    public void Render() { }
    public static Camera[] allCameras {
      get {
        List<Camera> list = new List<Camera>();
        foreach (GameObject go in Engine.objects) {
          Camera c = go.GetComponent<Camera>();
          if (c && c.isActiveAndEnabled) list.Add(c);
        }
        return list.ToArray();
      }
    }
  }

  public class Canvas : Behaviour
  {
    public Camera worldCamera;
    public float planeDistance = 100;
  }

  public class Sprite : Object
  {
    public Rect rect;
    public Sprite() { }
    public Sprite(string name, float width, float height) { this.name = name; rect = new Rect(0, 0, width, height); }
    /// <summary>
    /// The rect's size is taken as world units centred on the origin, unlike Unity, which divides
    /// by pixelsPerUnit and places the box by the pivot.
    /// </summary>
    public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width, rect.height, 0)); } }
  }

  public class Material : Object
  {
    public Color color = Color.white;
  }

  public class Renderer : Component
  {
    public bool enabled = true;
    Material mat;
    public Material material { get { if (mat == null) mat = new Material(); return mat; } set { mat = value; } }
    public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
  }

  public class SpriteRenderer : Renderer
  {
    public Sprite sprite;
    public Color color = Color.white;
    public override Bounds bounds {
      get {
        if (sprite == null) return new Bounds(transform.position, Vector3.zero);
        Vector3 s = transform.lossyScale;
        return new Bounds(transform.position, new Vector3(sprite.rect.width * Math.Abs(s.x), sprite.rect.height * Math.Abs(s.y), 0));
      }
    }
  }

  public class Font : Object
  {
    /// <summary>The characters the font can draw, as in Unity's Font.characterInfo.</summary>
    public CharacterInfo[] characterInfo = new CharacterInfo[0];
    public Font() { }
    public Font(string name) { this.name = name; }
    public bool HasCharacter(char c) {
      foreach (CharacterInfo info in characterInfo) if (info.index == c) return true;
      return false;
    }
  }

  public struct CharacterInfo
  {
    public int index;
  }

  public class Texture
  {
    public int width, height;
    public FilterMode filterMode;
  }

  public class RenderTexture : Texture
  {
    public int antiAliasing = 1;
    public bool autoGenerateMips = true;
    public static RenderTexture active;
    public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { this.width = width; this.height = height; }
  }

  public class Texture2D : Texture
  {
    public Texture2D(int width, int height, TextureFormat format, bool mipChain) { this.width = width; this.height = height; }
    /// <summary>
    /// Copies nothing, unlike Unity, which reads from the active render target, so EncodeToPNG
    /// stays black.
    /// </summary>
    public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
    public void Apply(bool updateMipmaps) { }

    /// <summary>A valid PNG of the texture's size, every pixel black.</summary>
    public byte[] EncodeToPNG() {
      MemoryStream png = new MemoryStream();
      png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
      byte[] header = new byte[13];
      BigEndian(header, 0, (uint)width);
      BigEndian(header, 4, (uint)height);
      header[8] = 8;
      header[9] = 2;
      Chunk(png, "IHDR", header);
      MemoryStream raw = new MemoryStream();
      using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Optimal, true)) {
        byte[] row = new byte[1 + width * 3];
        for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
      }
      Chunk(png, "IDAT", raw.ToArray());
      Chunk(png, "IEND", new byte[0]);
      return png.ToArray();
    }

    static void BigEndian(byte[] b, int at, uint v) {
      b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
    }

    static void Chunk(Stream s, string type, byte[] data) {
      byte[] b = new byte[12 + data.Length];
      BigEndian(b, 0, (uint)data.Length);
      for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
      Array.Copy(data, 0, b, 8, data.Length);
      uint crc = 0xFFFFFFFF;
      for (int i = 4; i < 8 + data.Length; i++) {
        crc ^= b[i];
        for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
      }
      BigEndian(b, 8 + data.Length, ~crc);
      s.Write(b, 0, b.Length);
    }
  }
}

namespace UnityEngine.UI
{
  public class Graphic : Behaviour
  {
    public Color color = Color.white;
  }

  public class Text : Graphic
  {
    public string text = "";
    public int fontSize = 40;
    public Font font;
    /// <summary>Each character is taken as wide as half the font size.</summary>
    public float preferredWidth { get { return (text ?? "").Length * fontSize * 0.5f; } }
  }
}
