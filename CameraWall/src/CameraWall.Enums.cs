namespace CameraWall;

/// <summary>
/// How a ROI outline is stroked; Dash uses the dash and gap lengths given with it.
/// </summary>
public enum RoiLineStyle
{
  Solid,
  Dash,
}

/// <summary>
/// The kinds of overlay the wall keeps for a camera or a cell.
/// </summary>
public enum CameraOverlayKind
{
  None,
  Roi,
  FancyBox,
  Rectangle,
  TrackLine,
  Segment,
  Sprite,
  Circle,
  Line,
  Text,
}
