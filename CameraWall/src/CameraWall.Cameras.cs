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
    IntPtr hglobalUni = Marshal.StringToHGlobalUni(url);
    try
    {
      Module1.VW_AddCamera(mHandle, cameraId, (char*) hglobalUni.ToPointer(), hardwareDecoding);
    }
    finally
    {
      Marshal.FreeHGlobal(hglobalUni);
    }
    GC.KeepAlive((object) this);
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
    int num1 = 0;
    int num2 = 0;
    bool resolution = Module1.VW_GetCameraSourceResolution(mHandle, cameraId, &num1, &num2);
    GC.KeepAlive((object) this);
    if (!resolution)
      return false;
    width = num1;
    height = num2;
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
    ulong num = 0;
    Bitmap frame = (Bitmap) null;
    bool latestAiFrame = Module1.VW_TryGetLatestAiFrame(mHandle, cameraId, lastFrameId, &num, ref frame);
    GC.KeepAlive((object) this);
    if (!latestAiFrame)
      return false;
    latestFrameId = num;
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
    bool flag = Module1.VW_SetCameraSegments(mHandle, cameraId, sourceWidth, sourceHeight, polygons, options);
    GC.KeepAlive((object) this);
    return flag;
  }
}
