using System.Runtime.CompilerServices;

namespace SOLLENEX;

public class PlateSegmentor
{
	private unsafe YOLOSegmentCpp* m_YOLOSeg;
}

/// <summary>
/// Unknown is 0, so an unset PlateType reads as Unknown.
/// </summary>
public enum PlateType
{
	Unknown,
	Long,
	Short
}
