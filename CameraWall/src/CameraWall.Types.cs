/*
 * Plain data carriers with public fields that describe wall cells, drawn boxes, track lines,
 * segmentation polygons, hit results, image sprites and simple shape and text overlays. Colors are
 * stored as signed ARGB integers produced by System.Drawing.Color.ToArgb. Constructors set
 * defaults, such as -1 identifiers, Lime or White colors and 0.5 positions, so a new instance can
 * be passed on after setting only the fields that matter.
 */
namespace CameraWall;

using System;
using System.Drawing;

/// <summary>
/// A cell's identifier, its X, Y, W, H rectangle and the camera shown in it, all defaulting to 0.
/// </summary>
public sealed class CellDto
{
  public int CellId;
  public int X;
  public int Y;
  public int W;
  public int H;
  public int CameraId;
}

public sealed class FancyBoxDto
{
  /// <summary>
  /// Lime gives 0xFF00FF00, stored as the int -16711936; the object id starts at -1 and the stroke
  /// thickness at 4.
  /// </summary>
  public FancyBoxDto() => this.Argb = Color.Lime.ToArgb();

  public int ObjectId = -1;
  public int X;
  public int Y;
  public int Width;
  public int Height;
  public int Argb;
  public float Thickness = 4f;
}

public sealed class TrackLineDto
{
  public TrackLineDto()
  {
    this.TrackId = -1;
    // Points starts null, so a track line has no points until the caller assigns an array.
    this.Points = null;
    this.Argb = Color.Yellow.ToArgb();
    this.Thickness = 3f;
  }

  public int TrackId;
  public Point[] Points;
  public int Argb;
  public float Thickness;
}

public sealed class SegmentPolygonDto
{
  public SegmentPolygonDto()
  {
    this.ClassId = 0;
    this.ClassName = string.Empty;
    this.Confidence = 0.0f;
    this.Rect = Rectangle.Empty;
    // Contour and Corners both start null and Rect starts empty, so a default polygon carries only
    // the class defaults and a Lime color.
    this.Contour = null;
    this.Corners = null;
    this.Argb = Color.Lime.ToArgb();
    this.ObjectId = -1;
  }

  public int ObjectId;
  public int ClassId;
  public string ClassName;
  public float Confidence;
  public Rectangle Rect;
  public Point[] Contour;
  public Point[] Corners;
  public int Argb;
}

public sealed class SegmentDrawOptions
{
  public SegmentDrawOptions()
  {
    this.DrawText = true;
    this.DrawSegment = true;
    this.DrawRect = true;
    this.DrawCorner = true;
    // -1 lies outside any array index, so by default no polygon index is matched as selected.
    this.SelectedIndex = -1;
    this.EdgePadding = 0;
    this.FillAlpha = 100;
  }

  public bool DrawText;
  public bool DrawSegment;
  public bool DrawRect;
  public bool DrawCorner;
  public int SelectedIndex;
  public int EdgePadding;
  public int FillAlpha;
}

public sealed class OverlayHitDto
{
  /// <summary>
  /// No constructor, so every field starts at its type default: 0 ids and index, and the kind's
  /// zero value.
  /// </summary>
  public int CameraId;
  public CameraOverlayKind Kind;
  public int ObjectId;
  public int Index;
}

public sealed class ImageSpriteDto
{
  public ImageSpriteDto()
  {
    this.ImagePath = string.Empty;
    // Both image sources start unset, an empty path and a null bitmap, with the sprite placed at
    // 0.5, 0.5, sized 48 by 48 and fully opaque.
    this.Image = null;
    this.Label = string.Empty;
    this.X = 0.5f;
    this.Y = 0.5f;
    this.Width = 48f;
    this.Height = 48f;
    this.Opacity = 1f;
  }

  public string ImagePath;
  public Bitmap Image;
  public string Label;
  public float X;
  public float Y;
  public float Width;
  public float Height;
  public float Opacity;
}

public sealed class CircleOverlayDto
{
  public CircleOverlayDto()
  {
    // Center at 0.5, 0.5 with radius 50, a 1.5 stroke, outlined and solid by default.
    this.CenterY = 0.5f;
    this.CenterX = 0.5f;
    this.Radius = 50f;
    this.StrokeWidth = 1.5f;
    this.Argb = Color.Lime.ToArgb();
    this.Filled = false;
    this.Dashed = false;
  }

  public float CenterX;
  public float CenterY;
  public float Radius;
  public float StrokeWidth;
  public int Argb;
  public bool Filled;
  public bool Dashed;
}

public sealed class LineOverlayDto
{
  public LineOverlayDto()
  {
    // All four coordinates default to 0.5, so an untouched line starts and ends at the same point
    // and has zero length.
    this.Y2 = 0.5f;
    this.X2 = 0.5f;
    this.Y1 = 0.5f;
    this.X1 = 0.5f;
    this.StrokeWidth = 1.5f;
    this.Argb = Color.Lime.ToArgb();
    this.Dashed = false;
  }

  public float X1;
  public float Y1;
  public float X2;
  public float Y2;
  public float StrokeWidth;
  public int Argb;
  public bool Dashed;
}

public sealed class TextOverlayDto
{
  public TextOverlayDto()
  {
    // Empty white text of size 16 at 0, 0, neither bold nor centered.
    this.Text = string.Empty;
    this.Y = 0.0f;
    this.X = 0.0f;
    this.FontSize = 16f;
    this.Argb = Color.White.ToArgb();
    this.Bold = false;
    this.Centered = false;
  }

  public string Text;
  public float X;
  public float Y;
  public float FontSize;
  public int Argb;
  public bool Bold;
  public bool Centered;
}
