// Stands in for the Basic4ppc runtime: the control table, bitmaps, number comparer and file streams.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;

namespace Dbasic {
	public class CHtControls : Hashtable {
		public CHtControls() : base(StringComparer.OrdinalIgnoreCase) {
		}
	}

	public class CCompareNumbers : IComparer {
		public int Compare(object x, object y) {
			return double.Parse((string)x, b4p.cul).CompareTo(double.Parse((string)y, b4p.cul));
		}
	}

	public class Other {
		public Other(b4p b4p) {
		}

		public Bitmap GetBitmapFromResource(string name) {
			return new Bitmap(typeof(b4p).Assembly.GetManifestResourceStream(name));
		}

		public Bitmap GetBitmapFromString(object image) {
			return image as Bitmap ?? new Bitmap((string)image);
		}
	}

	public interface IStream {
		void Close();
	}

	public class CStreamReader : StreamReader, IStream {
		public CStreamReader(string path, Encoding encoding) : base(path, encoding) {
		}
	}

	public class CStreamWriter : StreamWriter, IStream {
		public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding) {
		}
	}
}
