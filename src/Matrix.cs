/*
 * Reads QuickTime transformation matrices of nine big-endian 32-bit fixed-point values. The third
 * row is read as 2.30 and the other rows as 16.16. Each value is held as an integer part plus a
 * 16-bit fraction.
 */
using System;
using System.IO;

namespace RenameMe {
	public class Matrix {
		//0x00010000 0 0
		//0 0x00010000 0
		//0 0 0x40000000
		public FixedNumber[,] Val = new FixedNumber[3,3];

		public Matrix(BinaryReader br) {
			for (int r = 0; r < 3; r++) {
				for (int c = 0; c < 3; c++) {
					// The third row uses 2 integer bits, e.g. 0x40000000 reads as 1.0.
					int intBits = r == 2 ? 2 : 16;
					this.Val[r, c] = new FixedNumber(br, intBits);
				}
			}
		}

		public override string ToString() {
			return "Matrix: " + this.Val[0, 0].FloatValue.ToString()+ ", " + this.Val[0, 1].FloatValue.ToString()+ ", " + this.Val[0, 2].FloatValue.ToString()+ ", "
				   + this.Val[1, 0].FloatValue.ToString()+ ", " + this.Val[1, 1].FloatValue.ToString()+ ", " + this.Val[1, 2].FloatValue.ToString()+ ", "
				   + this.Val[2, 0].FloatValue.ToString()+ ", " + this.Val[2, 1].FloatValue.ToString()+ ", " + this.Val[2, 2].FloatValue.ToString();
		}
	}

	public class FixedNumber {
		public int Int;
		public uint Dec;
		public FixedNumber(BinaryReader br, int intBits) {
			byte[] buf = br.ReadBytes(4);
			// The bytes are reversed so BitConverter, on a little-endian machine, sees the stored
			// big-endian value.
			byte[] bytes = new byte[] {buf[3], buf[2], buf[1], buf[0]};
			switch (intBits) {
				case 2:
					uint u =  BitConverter.ToUInt32(bytes, 0);
					Dec = (u << 2) >> 16; // 30ビットの小数部を上位16ビットで持つ
					// The top two bits form a two's-complement integer: 00→0, 01→1, 10→−2, 11→−1.
					switch ((buf[0] & 0b11000000) >> 6) {
						case 0: Int = 0; break; // 0 or 1.63323115e-315
						case 1: Int = 1; break; // ?
						case 2: Int = -2; break;
						case 3: Int = -1; break;
					}
					break;
				case 16:
					// The high 16 bits are the signed integer part and the low 16 bits the
					// fraction, e.g. 0x00018000 gives Int 1, Dec 32768.
					Int = BitConverter.ToInt16(bytes, 2);
					Dec =  BitConverter.ToUInt16(bytes, 0);
					break;
				default:
					throw new Exception("intBitsは2,16のいずれかのみ有効: " + intBits.ToString());
			}
		}

		/// <summary>
		/// 浮動小数点値を返す
		/// </summary>
		public float FloatValue {
			// Int plus Dec/65536, e.g. Int 1 and Dec 32768 give 1.5; Int −1 and Dec 32768 give
			// −0.5.
			get {return this.Int + (float)this.Dec / 65536; }
		}
	}
}
