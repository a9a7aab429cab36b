/*
 * Forwards camera calls from managed code to the native video wall behind m_handle. Each method
 * reads m_handle, returns early (false, or nothing for AddCamera) when it is null, calls the
 * matching NativeVideoWall function, then calls GC.KeepAlive(this) so the object stays reachable
 * until that native call has returned. Native results go into locals first and are copied into the
 * caller's ref parameters only on success.
 */
namespace CameraWall;

using System;
using System.Drawing;
using System.Runtime.InteropServices;

public sealed partial class CameraWall
{
  public unsafe void AddCamera(int cameraId, string url, [MarshalAs(UnmanagedType.U1)] bool hardwareDecoding = false)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return;
    // The URL is copied into unmanaged UTF-16 memory; the finally block frees it even if the
    // native call throws.
    IntPtr hglobalUni = Marshal.StringToHGlobalUni(url);
    try
    {
      NativeVideoWall.VW_AddCamera(mHandle, cameraId, (char*) hglobalUni.ToPointer(), hardwareDecoding);
    }
    finally
    {
      Marshal.FreeHGlobal(hglobalUni);
    }
    GC.KeepAlive(this);
  }

  /// <summary>
  /// False until the camera's source has shown its size; the refs are left untouched then.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool TryGetCameraSourceResolution(int cameraId, ref int width, ref int height)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return false;
    int sourceWidth = 0;
    int sourceHeight = 0;
    bool hasResolution = NativeVideoWall.VW_GetCameraSourceResolution(mHandle, cameraId, &sourceWidth, &sourceHeight);
    GC.KeepAlive(this);
    if (!hasResolution)
      return false;
    width = sourceWidth;
    height = sourceHeight;
    return true;
  }

  /// <summary>
  /// True only for a frame newer than lastFrameId (0 takes whichever frame is latest); the bitmap
  /// is a new copy that the caller disposes.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool TryGetLatestAiFrameBitmap(
    int cameraId,
    ulong lastFrameId,
    ref ulong latestFrameId,
    ref Bitmap bitmap)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return false;
    ulong frameId = 0;
    Bitmap frame = null;
    // The frame id and bitmap reach the caller only when hasFrame is true.
    bool hasFrame = NativeVideoWall.VW_TryGetLatestAiFrame(mHandle, cameraId, lastFrameId, &frameId, ref frame);
    GC.KeepAlive(this);
    if (!hasFrame)
      return false;
    latestFrameId = frameId;
    bitmap = frame;
    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool SetCameraSegments(
    int cameraId,
    int sourceWidth,
    int sourceHeight,
    SegmentPolygonDto[] polygons,
    SegmentDrawOptions options)
  {
    void* mHandle = this.m_handle;
    if (mHandle == null)
      return false;
    // False here comes from the native call; a null handle also gives false.
    bool segmentsSet = NativeVideoWall.VW_SetCameraSegments(mHandle, cameraId, sourceWidth, sourceHeight, polygons, options);
    GC.KeepAlive(this);
    return segmentsSet;
  }
}
