// Stand-in for the native plate engine the SOLLENEX wrapper is built on (a C++ library running a
// YOLO plate-segmentation model from ONNX weights, a plate OCR model, and the maker's licence
// check), which can't be had. Here the weights are not loaded; segmentation looks for bright,
// plate-shaped regions; OCR hands on to Debian's tesseract command (package tesseract-ocr); and
// the licence query always refuses.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace SOLLENEX;

internal struct YOLOSegmentCpp
{
	// The network's input size; the stand-in searches the image at its own size.
	public int inputWidth;
	public int inputHeight;
}

internal struct PlateOCRCpp
{
	// Names this reader's temporary PNG, so readers in use side by side never share a file.
	public int id;
}

internal unsafe struct SegBox
{
	public int x, y, width, height, area;
	public float confident;
	public fixed int corners[8];
}

internal static unsafe class Module1
{
	private static int s_lastReaderId;

	public static YOLOSegmentCpp* YOLOSeg_Create(string weightPath, string classesPath, int inputWidth, int inputHeight)
	{
		YOLOSegmentCpp* seg = (YOLOSegmentCpp*) Marshal.AllocHGlobal(sizeof(YOLOSegmentCpp));
		seg->inputWidth = inputWidth;
		seg->inputHeight = inputHeight;
		return seg;
	}

	public static void YOLOSeg_Destroy(YOLOSegmentCpp* seg) => Marshal.FreeHGlobal((IntPtr) seg);

	// There is no licence for the stand-in, so it never reports one as active.
	public static bool YOLOSeg_IsLicenseActivated(YOLOSegmentCpp* seg) => false;

	/// <summary>
	/// Otsu threshold on the grey image, then 4-connected bright regions. A region is a plate
	/// candidate when its box is plate-sized (at least 30x10, at most half the image) with a width
	/// 1 to 6 times its height, and its pixels fill the quadrilateral of its extreme points
	/// (confidence = region pixels / quad area, at least 0.5; a round blob overfills it).
	/// </summary>
	public static int YOLOSeg_Segment(YOLOSegmentCpp* seg, byte* bgr, int width, int height, int stride, SegBox* boxes, int maxBoxes)
	{
		int n = width * height;
		byte[] grey = new byte[n];
		int[] hist = new int[256];
		for (int y = 0; y < height; y++)
		{
			byte* p = bgr + (long) y * stride;
			for (int x = 0; x < width; x++, p += 3)
				hist[grey[y * width + x] = (byte) ((p[0] * 29 + p[1] * 150 + p[2] * 77) >> 8)]++;
		}
		int t = Otsu(hist, n);
		bool[] seen = new bool[n];
		int[] stack = new int[n];
		int count = 0;
		for (int start = 0; start < n && count < maxBoxes; start++)
		{
			if (seen[start] || grey[start] <= t)
				continue;
			// Flood fill, keeping the box and the extreme points along both diagonals.
			int top = 0, pixels = 0, minX = width, minY = height, maxX = -1, maxY = -1;
			int tl = start, br = start, tr = start, bl = start;
			stack[top++] = start;
			seen[start] = true;
			while (top > 0)
			{
				int i = stack[--top], x = i % width, y = i / width;
				pixels++;
				minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
				minY = Math.Min(minY, y); maxY = Math.Max(maxY, y);
				if (x + y < tl % width + tl / width) tl = i;
				if (x + y > br % width + br / width) br = i;
				if (x - y > tr % width - tr / width) tr = i;
				if (x - y < bl % width - bl / width) bl = i;
				if (x > 0) Push(i - 1);
				if (x < width - 1) Push(i + 1);
				if (y > 0) Push(i - width);
				if (y < height - 1) Push(i + width);
			}
			int w = maxX - minX + 1, h = maxY - minY + 1;
			if (w < 30 || h < 10 || w < h || w > 6 * h || w * h > n / 2)
				continue;
			int[] quad = { tl % width, tl / width, tr % width, tr / width, br % width, br / width, bl % width, bl / width };
			double quadArea = 0;
			for (int k = 0; k < 4; k++)
				quadArea += quad[k * 2] * quad[(k * 2 + 3) % 8] - quad[(k * 2 + 2) % 8] * quad[k * 2 + 1];
			double fill = pixels / Math.Max(1.0, Math.Abs(quadArea) / 2);
			if (fill < 0.5 || fill > 1.15)
				continue;
			SegBox* box = boxes + count++;
			box->x = minX; box->y = minY; box->width = w; box->height = h;
			box->area = pixels;
			box->confident = (float) Math.Min(1.0, fill);
			for (int k = 0; k < 8; k++)
				box->corners[k] = quad[k];

			void Push(int j)
			{
				if (!seen[j] && grey[j] > t)
				{
					seen[j] = true;
					stack[top++] = j;
				}
			}
		}
		return count;
	}

	private static int Otsu(int[] hist, int n)
	{
		double sum = 0, sumB = 0, best = -1;
		for (int i = 0; i < 256; i++)
			sum += i * (double) hist[i];
		int wB = 0, t = 0;
		for (int i = 0; i < 256; i++)
		{
			wB += hist[i];
			if (wB == 0 || wB == n)
				continue;
			sumB += i * (double) hist[i];
			double mB = sumB / wB, mF = (sum - sumB) / (n - wB);
			double between = (double) wB * (n - wB) * (mB - mF) * (mB - mF);
			if (between > best)
			{
				best = between;
				t = i;
			}
		}
		return t;
	}

	public static PlateOCRCpp* OCR_Create()
	{
		PlateOCRCpp* ocr = (PlateOCRCpp*) Marshal.AllocHGlobal(sizeof(PlateOCRCpp));
		ocr->id = Interlocked.Increment(ref s_lastReaderId);
		return ocr;
	}

	public static void OCR_Destroy(PlateOCRCpp* ocr) => Marshal.FreeHGlobal((IntPtr) ocr);

	/// <summary>
	/// Runs `tesseract img stdout --psm 7 tsv` (--psm 6, a block of lines, for a squarish image
	/// when multiLine is set) and writes the words read, joined by spaces, into text; score is
	/// the words' mean confidence / 100 and box (x, y, width, height) their bounding box.
	/// </summary>
	public static void OCR_Read(PlateOCRCpp* ocr, byte* bgr, int width, int height, int stride, bool multiLine, char* text, int capacity, float* score, int* box)
	{
		string png = Path.Combine(Path.GetTempPath(), $"sollenex_{Process.GetCurrentProcess().Id}_{ocr->id}.png");
		// Copied row by row: libgdiplus misreads a 24-bit Bitmap made straight over foreign memory.
		using (Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb))
		{
			BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			for (int y = 0; y < height; y++)
				Buffer.MemoryCopy(bgr + (long) y * stride, (byte*) data.Scan0 + (long) y * data.Stride, data.Stride, width * 3);
			bmp.UnlockBits(data);
			bmp.Save(png, ImageFormat.Png);
		}
		string psm = multiLine && width < 2 * height ? "6" : "7";
		ProcessStartInfo info = new ProcessStartInfo("tesseract", $"\"{png}\" stdout --psm {psm} tsv");
		info.UseShellExecute = false;
		info.RedirectStandardOutput = true;
		info.RedirectStandardError = true;
		// Readers run side by side; tesseract's OpenMP threads would otherwise spin against each other.
		info.EnvironmentVariables["OMP_THREAD_LIMIT"] = "1";
		string[] lines;
		try
		{
			using (Process process = Process.Start(info))
			{
				lines = process.StandardOutput.ReadToEnd().Split('\n');
				process.StandardError.ReadToEnd();
				process.WaitForExit();
			}
		}
		finally
		{
			File.Delete(png);
		}
		// TSV columns: level page block par line word left top width height conf text; words are level 5,
		// and a word scored 0 or below is one tesseract rejected.
		string read = "";
		double confSum = 0;
		int words = 0, x0 = int.MaxValue, y0 = int.MaxValue, x1 = 0, y1 = 0;
		foreach (string line in lines)
		{
			string[] f = line.TrimEnd('\r').Split('\t');
			if (f.Length < 12 || f[0] != "5" || f[11].Trim().Length == 0 || double.Parse(f[10], CultureInfo.InvariantCulture) <= 0)
				continue;
			int l = int.Parse(f[6]), tp = int.Parse(f[7]);
			x0 = Math.Min(x0, l); y0 = Math.Min(y0, tp);
			x1 = Math.Max(x1, l + int.Parse(f[8])); y1 = Math.Max(y1, tp + int.Parse(f[9]));
			confSum += double.Parse(f[10], CultureInfo.InvariantCulture);
			read += (words++ > 0 ? " " : "") + f[11].Trim();
		}
		if (read.Length >= capacity)
			read = read.Substring(0, capacity - 1);
		for (int i = 0; i < read.Length; i++)
			text[i] = read[i];
		text[read.Length] = '\0';
		*score = words > 0 ? (float) (confSum / words / 100.0) : 0.0f;
		box[0] = words > 0 ? x0 : 0;
		box[1] = words > 0 ? y0 : 0;
		box[2] = words > 0 ? x1 - x0 : 0;
		box[3] = words > 0 ? y1 - y0 : 0;
	}
}
