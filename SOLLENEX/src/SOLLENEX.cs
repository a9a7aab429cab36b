using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SOLLENEX;

public class PlateSegmentor : IDisposable
{
	private unsafe YOLOSegmentCpp* m_YOLOSeg;

	public unsafe PlateSegmentor(string weightPath, string classesPath, int inputWidth, int inputHeight)
	{
		this.m_YOLOSeg = Module1.YOLOSeg_Create(weightPath, classesPath, inputWidth, inputHeight);
		GC.KeepAlive(this);
	}

	public unsafe bool IsLicenseActivated
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			YOLOSegmentCpp* yoloSeg = this.m_YOLOSeg;
			if (yoloSeg == null)
				return false;
			bool flag = Module1.YOLOSeg_IsLicenseActivated(yoloSeg);
			GC.KeepAlive((object) this);
			return flag;
		}
	}

	/// <summary>
	/// Returns null when the native segmenter is gone. Boxes and corners are in image pixels;
	/// corners run top-left, top-right, bottom-right, bottom-left.
	/// </summary>
	public unsafe Segmented Segment(Bitmap image)
	{
		YOLOSegmentCpp* yoloSeg = this.m_YOLOSeg;
		if (yoloSeg == null || image == null)
			return null;
		SegBox* boxes = stackalloc SegBox[64];
		BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
		int count;
		try
		{
			count = Module1.YOLOSeg_Segment(yoloSeg, (byte*) data.Scan0, data.Width, data.Height, data.Stride, boxes, 64);
		}
		finally
		{
			image.UnlockBits(data);
		}
		Segmented segmented = new Segmented();
		segmented.polygons = new Polygon[count];
		for (int i = 0; i < count; i++)
		{
			SegBox* box = boxes + i;
			Polygon polygon = new Polygon();
			polygon.rect = new Rectangle(box->x, box->y, box->width, box->height);
			polygon.corners = new Point[4];
			for (int j = 0; j < 4; j++)
				polygon.corners[j] = new Point(box->corners[j * 2], box->corners[j * 2 + 1]);
			polygon.confident = box->confident;
			polygon.area = box->area;
			segmented.polygons[i] = polygon;
		}
		GC.KeepAlive(this);
		return segmented;
	}

	private unsafe void ReleaseHandle()
	{
		YOLOSegmentCpp* yoloSeg = this.m_YOLOSeg;
		if (yoloSeg == null)
			return;
		Module1.YOLOSeg_Destroy(yoloSeg);
		this.m_YOLOSeg = null;
	}

	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		this.ReleaseHandle();
		if (disposing)
			GC.SuppressFinalize(this);
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.KeepAlive(this);
	}

	~PlateSegmentor()
	{
		this.Dispose(false);
	}
}

/// <summary>
/// Reads one plate image. One caller at a time: PlateReaderMgr pools these.
/// </summary>
public class PlateReader : IDisposable
{
	private unsafe PlateOCRCpp* m_OCR;

	public unsafe PlateReader()
	{
		this.m_OCR = Module1.OCR_Create();
		GC.KeepAlive(this);
	}

	/// <summary>
	/// With multiLine set, a squarish image (a two-row plate) is read as several lines joined by a
	/// space; otherwise the image is read as one line. alphanumeric is "Notfound" when nothing is
	/// read; rect is the box of the text read and area its size. Returns null when the native reader is gone.
	/// </summary>
	public unsafe VehiclePlate Read(Bitmap image, [MarshalAs(UnmanagedType.U1)] bool multiLine)
	{
		PlateOCRCpp* ocr = this.m_OCR;
		if (ocr == null || image == null)
			return null;
		char* text = stackalloc char[128];
		int* box = stackalloc int[4];
		float score = 0.0f;
		BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
		try
		{
			Module1.OCR_Read(ocr, (byte*) data.Scan0, data.Width, data.Height, data.Stride, multiLine, text, 128, &score, box);
		}
		finally
		{
			image.UnlockBits(data);
		}
		VehiclePlate plate = new VehiclePlate();
		plate.text = new string(text);
		char[] alnum = new char[plate.text.Length];
		int n = 0;
		foreach (char c in plate.text)
		{
			if (char.IsLetterOrDigit(c))
				alnum[n++] = char.ToUpperInvariant(c);
		}
		plate.alphanumeric = n > 0 ? new string(alnum, 0, n) : "Notfound";
		plate.scoreText = score;
		plate.rect = new Rectangle(box[0], box[1], box[2], box[3]);
		plate.area = box[2] * box[3];
		GC.KeepAlive(this);
		return plate;
	}

	private unsafe void ReleaseHandle()
	{
		PlateOCRCpp* ocr = this.m_OCR;
		if (ocr == null)
			return;
		Module1.OCR_Destroy(ocr);
		this.m_OCR = null;
	}

	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		this.ReleaseHandle();
		if (disposing)
			GC.SuppressFinalize(this);
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.KeepAlive(this);
	}

	~PlateReader()
	{
		this.Dispose(false);
	}
}

public class Segmented
{
	public Polygon[] polygons;
}

public class Polygon
{
	public Rectangle rect;
	public Point[] corners;
	public float confident;
	public int area;
}

public class VehiclePlate
{
	public string text;
	public string alphanumeric;
	public float scoreText;
	public float scoreQuad;
	public int area;
	public Rectangle rect;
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
