// Stands in for the native video-wall library (renderer and camera decoder) that the CameraWall
// wrapper calls. Nothing is drawn and no video is decoded: a camera's url names an image file or a
// folder of images, each image is one frame (in name order, ids 1, 2, ...), and layouts, ROI,
// segments and overlays are only kept in a managed state object behind the wall's handle.
namespace CameraWall;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

internal static unsafe class NativeVideoWall
{
  private static readonly string[] ImageExtensions = { ".bmp", ".png", ".jpg", ".jpeg", ".gif", ".tif", ".tiff" };

  private sealed class Wall
  {
    public void* Window;
    public bool Running;
    public int Width;
    public int Height;
    public int Rows = 1;
    public int Cols = 1;
    public int Count = 1;
    public readonly Dictionary<int, int> CellCameras = new Dictionary<int, int>();
    public readonly Dictionary<int, Camera> Cameras = new Dictionary<int, Camera>();
  }

  private sealed class Camera
  {
    public string[] Files;
    public Size Size;
    public int FrameId;
    public Bitmap Frame;
    public readonly Dictionary<CameraOverlayKind, object> Overlays = new Dictionary<CameraOverlayKind, object>();
  }

  private sealed class Roi
  {
    public Point[] Points;
    public bool InSource;
    public int SourceWidth;
    public int SourceHeight;
    public uint Argb;
    public float Thickness;
    public RoiLineStyle Style;
    public float DashLength;
    public float GapLength;
  }

  private sealed class Segments
  {
    public SegmentPolygonDto[] Polygons;
    public int SourceWidth;
    public int SourceHeight;
    public SegmentDrawOptions Options;
    public int SelectedIndex;
  }

  private static Wall W(void* wall) => (Wall) GCHandle.FromIntPtr((IntPtr) wall).Target;

  public static void* VW_Create() => GCHandle.ToIntPtr(GCHandle.Alloc(new Wall())).ToPointer();

  public static void VW_Destroy(void* wall)
  {
    GCHandle handle = GCHandle.FromIntPtr((IntPtr) wall);
    Wall w = (Wall) handle.Target;
    lock (w)
    {
      foreach (Camera c in w.Cameras.Values)
        c.Frame?.Dispose();
      w.Cameras.Clear();
    }
    handle.Free();
  }

  public static bool VW_Initialize(void* wall, void* hwnd)
  {
    W(wall).Window = hwnd;
    return hwnd != null;
  }

  public static void VW_Resize(void* wall, int width, int height)
  {
    Wall w = W(wall);
    w.Width = width;
    w.Height = height;
  }

  public static void VW_Start(void* wall) => W(wall).Running = true;

  public static void VW_Stop(void* wall) => W(wall).Running = false;

  public static void VW_AddCamera(void* wall, int cameraId, char* url, bool hardwareDecoding)
  {
    string path = new string(url);
    string[] files = Directory.Exists(path)
      ? Directory.GetFiles(path).Where(f => ImageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal).ToArray()
      : (File.Exists(path) ? new[] { path } : new string[0]);
    Camera camera = new Camera { Files = files };
    // Opening the source tells its size before the first frame is decoded.
    if (files.Length > 0)
    {
      using (FileStream stream = File.OpenRead(files[0]))
      using (Image image = Image.FromStream(stream, false, false))
        camera.Size = image.Size;
    }
    Wall w = W(wall);
    lock (w)
    {
      VW_RemoveCamera(wall, cameraId);
      w.Cameras[cameraId] = camera;
    }
  }

  public static void VW_RemoveCamera(void* wall, int cameraId)
  {
    Wall w = W(wall);
    lock (w)
    {
      if (w.Cameras.TryGetValue(cameraId, out Camera camera))
        camera.Frame?.Dispose();
      w.Cameras.Remove(cameraId);
    }
  }

  public static bool VW_GetCameraSourceResolution(void* wall, int cameraId, int* width, int* height)
  {
    Wall w = W(wall);
    lock (w)
    {
      if (!w.Cameras.TryGetValue(cameraId, out Camera camera) || camera.Size.IsEmpty)
        return false;
      *width = camera.Size.Width;
      *height = camera.Size.Height;
      return true;
    }
  }

  /// <summary>
  /// The decoder moves on to the next image only while the wall runs and only once the caller has
  /// seen the latest frame, so every image is handed once, in order; lastFrameId 0 always gets the
  /// latest frame. After the last image no newer frame comes.
  /// </summary>
  public static bool VW_TryGetLatestAiFrame(void* wall, int cameraId, ulong lastFrameId, ulong* latestFrameId, ref Bitmap bitmap)
  {
    Wall w = W(wall);
    lock (w)
    {
      if (!w.Cameras.TryGetValue(cameraId, out Camera camera))
        return false;
      if (w.Running && (ulong) camera.FrameId <= lastFrameId && camera.FrameId < camera.Files.Length)
      {
        Bitmap frame;
        using (FileStream stream = File.OpenRead(camera.Files[camera.FrameId]))
        using (Image image = Image.FromStream(stream))
          frame = new Bitmap(image);
        camera.Frame?.Dispose();
        camera.Frame = frame;
        camera.Size = frame.Size;
        ++camera.FrameId;
      }
      if (camera.Frame == null || (ulong) camera.FrameId <= lastFrameId)
        return false;
      *latestFrameId = (ulong) camera.FrameId;
      bitmap = new Bitmap(camera.Frame);
      return true;
    }
  }

  public static void VW_SetGridLayout(void* wall, int rows, int cols)
  {
    Wall w = W(wall);
    w.Rows = Math.Max(rows, 1);
    w.Cols = Math.Max(cols, 1);
    w.Count = w.Rows * w.Cols;
  }

  /// <summary>
  /// Standard: the smallest near-square grid holding count cells, filled row by row.
  /// </summary>
  public static void VW_SetStandardLayout(void* wall, int count)
  {
    Wall w = W(wall);
    w.Count = Math.Max(count, 1);
    w.Cols = (int) Math.Ceiling(Math.Sqrt(w.Count));
    w.Rows = (w.Count + w.Cols - 1) / w.Cols;
  }

  /// <summary>
  /// Wide: like the standard layout but with about 16/9 as many columns as rows.
  /// </summary>
  public static void VW_SetWideLayout(void* wall, int count)
  {
    Wall w = W(wall);
    w.Count = Math.Max(count, 1);
    w.Cols = Math.Min(w.Count, (int) Math.Ceiling(Math.Sqrt(w.Count * 16.0 / 9.0)));
    w.Rows = (w.Count + w.Cols - 1) / w.Cols;
  }

  public static void VW_AssignCameraToCell(void* wall, int cellId, int cameraId) => W(wall).CellCameras[cellId] = cameraId;

  public static void VW_ClearCell(void* wall, int cellId) => W(wall).CellCameras.Remove(cellId);

  public static int VW_GetCellAt(void* wall, int x, int y)
  {
    Wall w = W(wall);
    if (x < 0 || y < 0 || x >= w.Width || y >= w.Height)
      return -1;
    int cell = y * w.Rows / w.Height * w.Cols + x * w.Cols / w.Width;
    return cell < w.Count ? cell : -1;
  }

  private static bool SetOverlay(void* wall, int cameraId, CameraOverlayKind kind, object overlay)
  {
    Wall w = W(wall);
    lock (w)
    {
      if (!w.Cameras.TryGetValue(cameraId, out Camera camera))
        return false;
      if (overlay == null)
        camera.Overlays.Remove(kind);
      else
        camera.Overlays[kind] = overlay;
      return true;
    }
  }

  public static bool VW_SetCameraRoiFromDisplayRect(void* wall, int cameraId, int x1, int y1, int x2, int y2, uint argb, float thickness)
  {
    if (x1 == x2 || y1 == y2)
      return false;
    Point[] points = { new Point(x1, y1), new Point(x2, y1), new Point(x2, y2), new Point(x1, y2) };
    return SetOverlay(wall, cameraId, CameraOverlayKind.Roi, new Roi { Points = points, Argb = argb, Thickness = thickness });
  }

  public static bool VW_SetCameraRoiFromSourceQuadEx(void* wall, int cameraId, int sourceWidth, int sourceHeight, int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4, uint argb, float thickness, int lineStyle, float dashLength, float gapLength)
  {
    if (sourceWidth <= 0 || sourceHeight <= 0)
      return false;
    Roi roi = new Roi
    {
      Points = new[] { new Point(x1, y1), new Point(x2, y2), new Point(x3, y3), new Point(x4, y4) },
      InSource = true,
      SourceWidth = sourceWidth,
      SourceHeight = sourceHeight,
      Argb = argb,
      Thickness = thickness,
      Style = (RoiLineStyle) lineStyle,
      DashLength = dashLength,
      GapLength = gapLength,
    };
    return SetOverlay(wall, cameraId, CameraOverlayKind.Roi, roi);
  }

  public static bool VW_SetCameraRoiFromSourceQuad(void* wall, int cameraId, int sourceWidth, int sourceHeight, int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4, uint argb, float thickness)
  {
    return VW_SetCameraRoiFromSourceQuadEx(wall, cameraId, sourceWidth, sourceHeight, x1, y1, x2, y2, x3, y3, x4, y4, argb, thickness, (int) RoiLineStyle.Solid, 0.0f, 0.0f);
  }

  public static bool VW_SetCameraSegments(void* wall, int cameraId, int sourceWidth, int sourceHeight, SegmentPolygonDto[] polygons, SegmentDrawOptions options)
  {
    if (sourceWidth <= 0 || sourceHeight <= 0)
      return false;
    Segments segments = new Segments
    {
      Polygons = (SegmentPolygonDto[]) polygons?.Clone() ?? new SegmentPolygonDto[0],
      SourceWidth = sourceWidth,
      SourceHeight = sourceHeight,
      Options = options,
      SelectedIndex = options.SelectedIndex,
    };
    return SetOverlay(wall, cameraId, CameraOverlayKind.Segment, segments);
  }

  public static void VW_ClearCameraRoi(void* wall, int cameraId) => SetOverlay(wall, cameraId, CameraOverlayKind.Roi, null);

  public static void VW_ClearCameraSegments(void* wall, int cameraId) => SetOverlay(wall, cameraId, CameraOverlayKind.Segment, null);

  public static void VW_ClearCameraFancyBoxes(void* wall, int cameraId) => SetOverlay(wall, cameraId, CameraOverlayKind.FancyBox, null);

  public static void VW_ClearCameraRectangles(void* wall, int cameraId) => SetOverlay(wall, cameraId, CameraOverlayKind.Rectangle, null);

  public static void VW_ClearCameraTrackLines(void* wall, int cameraId) => SetOverlay(wall, cameraId, CameraOverlayKind.TrackLine, null);

  /// <summary>
  /// The wrapper sets no cell sprites or graphics (circles, lines, texts), so a cell holds none to
  /// clear.
  /// </summary>
  public static void VW_ClearCellSprites(void* wall, int cellId)
  {
  }

  public static void VW_ClearCellGraphics(void* wall, int cellId)
  {
  }

  /// <summary>
  /// Segments are the only overlays that carry a selection here.
  /// </summary>
  public static void VW_ClearOverlaySelection(void* wall)
  {
    Wall w = W(wall);
    lock (w)
    {
      foreach (Camera camera in w.Cameras.Values)
      {
        if (camera.Overlays.TryGetValue(CameraOverlayKind.Segment, out object segments))
          ((Segments) segments).SelectedIndex = -1;
      }
    }
  }
}
