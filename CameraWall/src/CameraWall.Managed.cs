/*
 * Wraps a native video-wall object held as a raw pointer. The constructor creates it, Initialize
 * binds it to a window, and the remaining methods forward layout, camera-to-cell,
 * region-of-interest and overlay-clearing calls to native functions with that same pointer. Each
 * forwarding method first tests the pointer and returns a neutral result (nothing, false or -1)
 * once it is null, so calls after Dispose do nothing. GC.KeepAlive after each native call keeps
 * the wrapper reachable until the call returns, and Dispose stops, destroys and nulls the native
 * object.
 */
namespace CameraWall;

using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class CameraWall : IDisposable
{
  /// <summary>
  /// Set by the constructor and cleared by ReleaseHandle; a null value marks the wrapper as
  /// released, and every forwarding method checks it before touching native code.
  /// </summary>
  private unsafe void* m_handle;

  public unsafe CameraWall()
  {
    this.m_handle = NativeVideoWall.VW_Create();
    GC.KeepAlive(this);
  }

  private unsafe void ReleaseHandle()
  {
    // Returns early when already released, which makes repeated Dispose calls harmless.
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    // Stop is issued before Destroy, and the field is nulled afterwards so later calls hit the
    // null check instead of a freed pointer.
    NativeVideoWall.VW_Stop(mHandle);
    NativeVideoWall.VW_Destroy(this.m_handle);
    this.m_handle = null;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool Initialize(IntPtr hwnd)
  {
    // Returns false instead of throwing when the native object is gone, so callers cannot tell a
    // released wrapper from a native failure.
    if (this.m_handle == null)
      return false;
    // The window handle is passed as a raw pointer, and the native success flag is returned
    // unchanged.
    bool initialized = NativeVideoWall.VW_Initialize(this.m_handle, hwnd.ToPointer());
    GC.KeepAlive(this);
    return initialized;
  }

  public unsafe void Resize(int width, int height)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    // Width and height are forwarded without any range check.
    NativeVideoWall.VW_Resize(mHandle, width, height);
    GC.KeepAlive(this);
  }

  public unsafe void Start()
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    NativeVideoWall.VW_Start(mHandle);
    GC.KeepAlive(this);
  }

  public unsafe void Stop()
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    NativeVideoWall.VW_Stop(mHandle);
    GC.KeepAlive(this);
  }

  public unsafe void RemoveCamera(int cameraId)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    NativeVideoWall.VW_RemoveCamera(mHandle, cameraId);
    GC.KeepAlive(this);
  }

  public unsafe void SetGridLayout(int rows, int cols)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    NativeVideoWall.VW_SetGridLayout(mHandle, rows, cols);
    GC.KeepAlive(this);
  }

  public unsafe void SetStandardLayout(int count)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    NativeVideoWall.VW_SetStandardLayout(mHandle, count);
    GC.KeepAlive(this);
  }

  public unsafe void SetWideLayout(int count)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    NativeVideoWall.VW_SetWideLayout(mHandle, count);
    GC.KeepAlive(this);
  }

  public unsafe void AssignCameraToCell(int cellId, int cameraId)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    NativeVideoWall.VW_AssignCameraToCell(mHandle, cellId, cameraId);
    GC.KeepAlive(this);
  }

  public unsafe void ClearCell(int cellId)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    NativeVideoWall.VW_ClearCell(mHandle, cellId);
    GC.KeepAlive(this);
  }

  public unsafe int GetCellAt(int x, int y)
  {
    void* mHandle = this.m_handle;
    // -1 is returned as the no-cell value when the wrapper has been released.
    if (mHandle == null)
      return -1;
    int cellAt = NativeVideoWall.VW_GetCellAt(mHandle, x, y);
    GC.KeepAlive(this);
    return cellAt;
  }

  public unsafe void ClearOverlaySelection()
  {
    void* mHandle = this.m_handle;
    // Unlike the methods above, these three clear-methods wrap the call in a positive test and
    // call KeepAlive on both branches; the observable effect is the same.
    if (mHandle != null)
      NativeVideoWall.VW_ClearOverlaySelection(mHandle);
    GC.KeepAlive(this);
  }

  public unsafe void ClearCellSprites(int cellId)
  {
    void* mHandle = this.m_handle;
    if (mHandle != null)
      NativeVideoWall.VW_ClearCellSprites(mHandle, cellId);
    GC.KeepAlive(this);
  }

  public unsafe void ClearCellGraphics(int cellId)
  {
    void* mHandle = this.m_handle;
    if (mHandle != null)
      NativeVideoWall.VW_ClearCellGraphics(mHandle, cellId);
    GC.KeepAlive(this);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool SetCameraRoiFromDisplayRect(
    int cameraId,
    int x1,
    int y1,
    int x2,
    int y2,
    int argb,
    float thickness)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return false;
    // The cast to uint keeps the bits of the ARGB value, for example Color.Lime.ToArgb() is
    // -16711936 and arrives as 0xFF00FF00.
    bool roiSet = NativeVideoWall.VW_SetCameraRoiFromDisplayRect(mHandle, cameraId, x1, y1, x2, y2, (uint) argb, thickness);
    GC.KeepAlive(this);
    return roiSet;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool SetCameraRoiFromSourceQuad(
    int cameraId,
    int sourceWidth,
    int sourceHeight,
    int x1,
    int y1,
    int x2,
    int y2,
    int x3,
    int y3,
    int x4,
    int y4,
    int argb,
    float thickness,
    RoiLineStyle lineStyle,
    float dashLength,
    float gapLength)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return false;
    // The line style enum is passed as its integer value along with the dash and gap lengths to
    // the extended native entry point.
    bool roiSet = NativeVideoWall.VW_SetCameraRoiFromSourceQuadEx(mHandle, cameraId, sourceWidth, sourceHeight, x1, y1, x2, y2, x3, y3, x4, y4, (uint) argb, thickness, (int) lineStyle, dashLength, gapLength);
    GC.KeepAlive(this);
    return roiSet;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool SetCameraRoiFromSourceQuad(
    int cameraId,
    int sourceWidth,
    int sourceHeight,
    int x1,
    int y1,
    int x2,
    int y2,
    int x3,
    int y3,
    int x4,
    int y4,
    int argb,
    float thickness)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return false;
    // This shorter overload calls the plain native function rather than the extended one with
    // default style values.
    bool roiSet = NativeVideoWall.VW_SetCameraRoiFromSourceQuad(mHandle, cameraId, sourceWidth, sourceHeight, x1, y1, x2, y2, x3, y3, x4, y4, (uint) argb, thickness);
    GC.KeepAlive(this);
    return roiSet;
  }

  public unsafe void ClearCameraRoi(int cameraId)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    NativeVideoWall.VW_ClearCameraRoi(mHandle, cameraId);
    GC.KeepAlive(this);
  }

  public unsafe void ClearCameraFancyBoxes(int cameraId)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    NativeVideoWall.VW_ClearCameraFancyBoxes(mHandle, cameraId);
    GC.KeepAlive(this);
  }

  public unsafe void ClearCameraRectangles(int cameraId)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    NativeVideoWall.VW_ClearCameraRectangles(mHandle, cameraId);
    GC.KeepAlive(this);
  }

  public unsafe void ClearCameraTrackLines(int cameraId)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    NativeVideoWall.VW_ClearCameraTrackLines(mHandle, cameraId);
    GC.KeepAlive(this);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool SetCameraSegments(
    int cameraId,
    int sourceWidth,
    int sourceHeight,
    SegmentPolygonDto[] polygons)
  {
    // Uses a fresh SegmentDrawOptions, so text, segment, rectangle and corners are all drawn,
    // nothing is selected, padding is 0 and fill alpha is 100.
    return this.SetCameraSegments(cameraId, sourceWidth, sourceHeight, polygons, new SegmentDrawOptions());
  }

  public unsafe void ClearCameraSegments(int cameraId)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    NativeVideoWall.VW_ClearCameraSegments(mHandle, cameraId);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // Both branches release the native object; only the disposing path also suppresses
    // finalization.
    if (disposing)
    {
      this.ReleaseHandle();
      GC.SuppressFinalize(this);
    }
    else
    {
      this.ReleaseHandle();
    }
  }

  public void Dispose()
  {
    // Releases the native object through the disposing path.
    this.Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
