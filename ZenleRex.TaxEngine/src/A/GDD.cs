/*
 * Reads a resource stream whose first byte holds flags, optionally DES-decrypts and then inflates
 * the rest, and returns the bytes; separately, BVB fills one row of a provincial tax form from the
 * return's data. In GDD.H, flag bit 0x02 selects decryption into the shared decryptedBuffer and
 * bit 0x08 selects inflation into the shared inflatedBuffer; when neither step produces output,
 * the remaining input bytes are returned as they are. Both buffers are static and reused between
 * calls, so H holds syncRoot for its whole body. In BVB, DP fetches the form row, works out
 * bracket tax and credits, and then calls CalculateNetTax twice, with CalculateInvestorCredit
 * running inside each pass.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Reflection;
using System.Windows.Forms;
using System.Text;
using System.IO.Compression;

namespace A
{
	internal sealed class GDD
	{
		/// <summary>
		/// Reused by every decrypting call: it is rewound and truncated before each use, so it
		/// holds only the latest plaintext until the next call.
		/// </summary>
		private static System.IO.MemoryStream decryptedBuffer;
		private static System.IO.MemoryStream inflatedBuffer;
		private static object syncRoot;
		/// <summary>
		/// Int32.MaxValue is a sentinel, and no shown code changes it; while it holds, the first
		/// buffer is sized to the input stream's length.
		/// </summary>
		private static int decryptedCapacity = Int32.MaxValue;
		/// <summary>
		/// Int32.MinValue is a sentinel in the same way; while it holds, the first inflate buffer
		/// is sized to twice the length of the stream being inflated.
		/// </summary>
		private static int inflatedCapacity = Int32.MinValue;

		static GDD() {
			decryptedBuffer = null;
			inflatedBuffer = null;
			GDD.syncRoot = new object();
		}

		/// <summary>
		/// Keeps the text before the first comma of the full name, so "Foo, Culture=neutral"
		/// becomes "Foo"; a name with no comma is returned whole.
		/// </summary>
		private static string GetAssemblyShortName(Assembly assembly) {
			string text1 = assembly.FullName;
			int num1 = text1.IndexOf(',');
			if (num1 >= 0) {
				text1 = text1.Substring(0, num1);
			}
			return text1;
		}

		/// <summary>
		/// Returns the token from the full name as 8 bytes in the order of its hex digits, or null
		/// when the token is missing, is "null", or cannot be parsed.
		/// </summary>
		private static byte[] GetPublicKeyToken(Assembly assembly) {
			try {
				string text1 = assembly.FullName;
				int num1 = text1.IndexOf("PublicKeyToken=");
				if (num1 < 0) {
					num1 = text1.IndexOf("publickeytoken=");
				}
				if (num1 < 0) {
					return null;
				}
				// 15 is the length of "PublicKeyToken=", so num1 now points at the first character
				// of the value.
				num1 += 15;
				// An 'n' or 'N' here starts the word "null", which means the assembly is not
				// signed.
				if (((text1[num1] == 'n') || (text1[num1] == 'N'))) {
					return null;
				}
				string text2 = text1.Substring(num1, 16);
				// Parses the 16 hex digits as a long; a short or non-hex value throws and ends in
				// the catch below, which returns null.
				long num2 = Int64.Parse(text2, System.Globalization.NumberStyles.HexNumber);
				byte[] bytes = BitConverter.GetBytes(num2);
				// On a little-endian platform BitConverter puts the low byte first, so reversing
				// gives the digit order: "0011223344556677" becomes 00 11 22 33 44 55 66 77.
				Array.Reverse(bytes);
				return bytes;
			} catch (Exception) {
			}
			return null;
		}

		internal static byte[] H(Stream input)
		{
			lock (syncRoot) {
				Stream stream;
				MemoryStream stream2;
				byte num;
				DESCryptoServiceProvider provider;
				byte[] buffer;
				byte[] buffer2;
				bool flag;
				ICryptoTransform transform;
				int i;
				byte[] buffer3;
				byte[] buffer4;
				byte[] buffer5;
				DeflateStream stream3;
				int num5;
				int num6;
				byte[] buffer6;
				byte[] buffer7;
				stream = input;
				stream2 = null;
				// The flag byte: bit 0x02 selects DES decryption and bit 0x08 selects inflation. A
				// stream with both bits set is decrypted first and then inflated.
				num = (byte)input.ReadByte();
				if (((num & 2) != 0)) {
					provider = new DESCryptoServiceProvider();
					buffer = new byte[8];
					// The header after the flag byte is an 8-byte IV followed by an 8-byte key, so
					// the ciphertext starts at offset 17.
					input.Read(buffer, 0, 8);
					provider.IV = buffer;
					buffer2 = new byte[8];
					input.Read(buffer2, 0, 8);
					flag = true;
					foreach (byte keyByte in buffer2) {
						if (keyByte != 0x0) {
							flag = false;
							break;
						}
					}
					// When all eight stored key bytes are zero, the executing assembly's public
					// key token is used as the key instead; if that lookup returns null, the Key
					// assignment below is given null.
					if (flag) {
						buffer2 = GDD.GetPublicKeyToken(Assembly.GetExecutingAssembly());
					}
					provider.Key = buffer2;
					if (GDD.decryptedBuffer == null) {
						if (GDD.decryptedCapacity == Int32.MaxValue) {
							GDD.decryptedBuffer = new MemoryStream((int)input.Length);
						} else {
							GDD.decryptedBuffer = new MemoryStream(GDD.decryptedCapacity);
						}
					}
					GDD.decryptedBuffer.Position = 0L;
					GDD.decryptedBuffer.SetLength(0L);
					transform = provider.CreateDecryptor();
					i = transform.InputBlockSize;
					buffer3 = new byte[transform.OutputBlockSize];
					buffer4 = new byte[transform.InputBlockSize];
					int num4 = (int)input.Position;
					// The loop stops while at least one block remains, so the last block always
					// goes through TransformFinalBlock, which strips the padding. Example: with
					// Length 113, num4 runs 17, 25, …, 97 (11 blocks), ends at 105, and the final
					// 8 bytes are passed to TransformFinalBlock.
					while ((num4 + i) < input.Length) {
						input.Read(buffer4, 0, i);
						num5 = transform.TransformBlock(buffer4, 0, i, buffer3, 0);
						GDD.decryptedBuffer.Write(buffer3, 0, num5);
						num4 += i;
					}
					input.Read(buffer4, 0, (int)(input.Length - num4));
					buffer5 = transform.TransformFinalBlock(buffer4, 0, (int)(input.Length - num4));
					GDD.decryptedBuffer.Write(buffer5, 0, buffer5.Length);
					stream = GDD.decryptedBuffer;
					// Rewound so that the inflate step below reads the plaintext from its start.
					stream.Position = 0L;
					stream2 = GDD.decryptedBuffer;
				}
				if (((num & 0x8) != 0)) {
					// Any inflate failure is swallowed. stream2 then keeps the decrypted buffer,
					// or stays null, in which case the raw tail of input is returned.
					try {
						if (GDD.inflatedBuffer == null) {
							if (GDD.inflatedCapacity == Int32.MinValue) {
								GDD.inflatedBuffer = new MemoryStream((int)stream.Length*2);
							} else {
								GDD.inflatedBuffer = new MemoryStream(GDD.inflatedCapacity);
							}
						}
						GDD.inflatedBuffer.Position = 0L;
						GDD.inflatedBuffer.SetLength(0L);
						stream3 = new DeflateStream(stream, CompressionMode.Decompress);
						num5 = 1000;
						buffer6 = new byte[num5];
						do {
							num6 = stream3.Read(buffer6, 0, num5);
							if (num6 > 0) {
								GDD.inflatedBuffer.Write(buffer6, 0, num6);
							}
						} while (num6 >= num5);
						stream2 = GDD.inflatedBuffer;
					}catch(Exception){
					}
				}
				if (stream2 != null) {
					// ToArray copies the contents, so the caller's array is not changed when a
					// later call reuses the shared buffer.
					return stream2.ToArray();
				}
				// Reached only when no step produced output; whatever follows the flag byte, or
				// follows the last position read, is returned unchanged.
				buffer7 = new byte[(int)(input.Length - input.Position)];
				input.Read(buffer7, 0, buffer7.Length);
				return buffer7;
			}
		}


	}



	public sealed class BVB : ES
	{
		/// <summary>
		/// Sets rate and amount fields on the QE, RE and SE types and on T, then clears O.DB. The
		/// QE, RE and SE assignments go through the type rather than an instance, so each new BVB
		/// rewrites them for every user of those types.
		/// </summary>
		public BVB(ZJC A, int B) : base(A, B)
		{
			QE.A = 1075.0;
			QE.B = 500.0;
			QE.C = 0.0;
			QE.D = 0.75;
			QE.E = 0.0;
			QE.F = 200.0;
			QE.G = 0.5;
			QE.H = 150.0;
			QE.I = 550.0;
			QE.J = 0.3333;
			QE.K = 325.0;
			this.T.C = 4286.0;
			this.T.E = 31905.0;
			this.T.G = 0.15;
			this.T.K = 8199.0;
			this.T.O = 10027.0;
			this.TE = 4146.0;
			this.T.BB = 18301.0;
			this.UE = 4145.0;
			this.T.HB = 4145.0;
			this.T.JB = 2427.0;
			this.T.MB = 7106.0;
			this.T.NB = 11251.0;
			this.T.QB = 7106.0;
			this.T.DC = 1986.0;
			this.T.EC = 10000.0;
			RE.A = 31905.0;
			RE.B = 4286.0;
			RE.C = 1000.0;
			SE.A = 120.0;
			SE.B = 400.0;
			SE.C = 5000.0;
			this.O.DB = 0.0;
		}

		private static double BasicPersonalAmount = 8777.0;
		private static double SpouseAmountBase = 8199.0;
		private static double SpouseAmountLimit = 7453.0;
		private static double DependantAmountLimit = 7453.0;
		private static double MedicalExpenseThreshold = 1986.0;
		private static double LowIncomeReductionBasic = 546.0;
		private static double LowIncomeReductionSpouse = 546.0;
		private static double LowIncomeReductionDependant = 546.0;
		private static double LowIncomeReductionLimit = 1092.0;
		private static double LowIncomeReductionThreshold = 14648.0;
		private static double LabourSponsoredCreditLimit = 2000.0;

		/// <summary>
		/// Clears this form's output fields on V and U, then zeroes the schedule row at index K and
		/// calls RT. If that row is missing or is not a JSC, the method returns before the row is
		/// zeroed and before RT runs.
		/// </summary>
		public override void YN() {
			V.QE = HDD.B(25175);
			V.NE = 0.0;
			V.MF = 0.0;
			V.OF = 0.0;
			U.AD = 0.0;
			U.P = "";
			U.Q = "";
			U.R = "";
			this.ZN = 0.0;
			ZenleRex.TaxEngine.TaxDataRep.JSC schedule = (QDD.B(this.J.JD).Rows[this.K] as ZenleRex.TaxEngine.TaxDataRep.JSC);
			if ((null == schedule)) {
				return;
			}
			schedule.C = schedule.D = schedule.E = schedule.F = schedule.H = schedule.I = 0.0;
			schedule.G = schedule.J = schedule.K = 0.0;
			RT();
		}

        public override double ZN { get { return V.VC; } set { V.VC = value; } }
        public override string ON { get { return HDD.B(389); } }
        protected override string NN { get { return HDD.B(771311); } }
        protected override double MO { get { return 0.143; } }
        protected override double NO { set { V.SD = value; } }
        protected override double OO { get { return 0.12; } }
        protected override double PO { get { return 0.053; } }
        protected override double QO { get { return V.KE; } }
        protected override double RO { get { return V.QF; } }
        protected override double FP { get { return V.ZF; } }
        protected override double HP(int A) { return this.J.PE(A, HDD.B(15518), HDD.B(813)); }
        protected override double IP(int A) { return this.J.PE(A, HDD.B(15518), HDD.B(1297)); }
        protected override double KP(int A) { return this.J.PE(A, HDD.B(1111), HDD.B(11162)); }

        protected override double LP(int A) {
            return this.J.PE(A, HDD.B(15518), HDD.B(771)) + this.J.PE(A, HDD.B(15518), HDD.B(1948)) + this.J.PE(A, HDD.B(15518), HDD.B(5403)) + this.J.PE(A, HDD.B(15518), HDD.B(529)) + this.J.PE(A, HDD.B(15518), HDD.B(913)) + this.J.PE(A, HDD.B(4123), HDD.B(13466)) + this.J.PE(A, HDD.B(2883), HDD.B(11464));
        }

        /// <summary>
        /// Adds twelve per-line values (suffixes 9 through 20), one more line value, and M.QB.
        /// </summary>
        protected override double RP()
        {
            double num2 = 0.0;
            for (int i = 9; i < 21; i++)
            {
                num2 += this.IQ(HDD.B(15518), HDD.B(1676) + Convert.ToString(i));
            }
            num2 += this.IQ(HDD.B(2883), HDD.B(11464));
            num2 += this.M.QB;
            return num2;
        }
        protected override bool KN { get { return this.IR(this.V, HDD.B(25552)); } }


        public override void XN(bool A)
        {
        }

        protected override double SP { get { return this.GR(this.V.RD, 10.75268817204301); } }

        /// <summary>
        /// Fills the XRC row at index K. It zeroes the working cells, picks one of four brackets
        /// for form.C, adds the credit amounts into ED, computes the credits (PD) and the tax after
        /// credits, and then runs CalculateNetTax twice.
        /// </summary>
        protected override void DP()
        {
            this.QP();
            ZenleRex.TaxEngine.TaxDataRep.XRC form = (RDD.B(this.J.JD).Rows[this.K] as ZenleRex.TaxEngine.TaxDataRep.XRC);
            if (null == form)
            {
                return;
            }
            // Clears 18 cells: num3 takes 2 to 4 and num4 takes 2 to 8, skipping 5 in each row.
            for (int num3 = 2; (num3 < 5); num3++)
            {
                for (int num4 = 2; (num4 < 9); num4++)
                {
                    if (num4 != 5)
                    {
                        form[HDD.B(1676) + num3 + HDD.B(11159) + num4] = 0.0;
                    }
                }
            }
            double num2 = 0.0;

            form.C = this.IQ(HDD.B(1111), HDD.B(11162));

            // Bracket limits (M, T, Z) and the base amount that goes with each upper bracket (P,
            // W, CB), used by the bracket chain below.
            form.M = 36421;
            form.T = 72843;
            form.Z = 118427;
            form.P = 3387.0;
            form.W = 7940.0;
            form.CB = 14003.0;
            float tax_fraction = this.AU;
            form.SB = this.GR(BVB.BasicPersonalAmount, tax_fraction);
            form.C = this.P.BB;


            // Only one bracket branch runs, and each one writes RD. Example: C = 50000 is above M
            // (36421) and at most T (72843), so N = 13579, O = GR(13579, 0.125) and RD = O + 3387.
            if (form.C <= form.M)
            {
                form.E = form.C;
                form.G = form.E - form.F;
                form.H = this.GR(form.G, 0.093);
                form.J = form.H + form.I;
                form.RD = form.J;


            }
            else
            {
                if ((form.C <= form.T) && (form.C > form.M))
                {
                    form.L = form.C;
                    form.N = form.L - form.M;
                    form.O = this.GR(form.N, 0.125);
                    form.Q = form.O + form.P;
                    form.RD = form.Q;

                }
                else
                {
                    if ((form.C <= form.Z) && (form.C > form.T))
                    {
                        form.S = form.C;
                        form.U = form.S - form.T;
                        form.V = this.GR(form.U, 0.133);
                        form.X = form.V + form.W;
                        form.RD = form.X;

                    }
                    else
                    {
                        form.Y = form.C;
                        form.AB = form.Y - form.Z;
                        form.BB = this.GR(form.AB, 0.143);
                        form.DB = form.BB + form.CB;
                        form.RD = form.DB;
                    }
                }
            }
            form.TB = this.GR(this.IQ(HDD.B(19604), HDD.B(25244)), tax_fraction);
            num2 = this.AR(HDD.B(19604), HDD.B(25265));
            // The raw amount is capped at DependantAmountLimit (7453) before it goes to GR.
            form.ZB = this.GR((num2 > BVB.DependantAmountLimit) ? BVB.DependantAmountLimit : num2, tax_fraction);
            form.AC = this.GR(this.AR(HDD.B(19604), HDD.B(25286)), tax_fraction);
            form.NC = this.GR(this.AR(HDD.B(19604), HDD.B(25307)), tax_fraction);
            // When EQ() is below 18, a positive line value is increased by T.MB (7106) and capped
            // at T.NB (11251). Example: 3000 gives 10106, while 5000 gives 12106, which is capped
            // to 11251.
            if (this.EQ() < 18)
            {
                num2 = this.IQ(HDD.B(19604), HDD.B(25328));
                if (num2 > 0.0)
                {
                    num2 += this.T.MB;
                    form.PC = (num2 > this.T.NB) ? this.T.NB : num2;
                }
                else
                {
                    form.PC = 0.0;
                }
            }
            else if (this.M.CC > 0.0)
            {
                form.PC = this.T.MB;
            }
            else
            {
                form.PC = 0.0;
            }
            form.PC = this.GR(form.PC, tax_fraction);
            form.RC = this.GR(this.AR(HDD.B(19604), HDD.B(25349)), tax_fraction);
            form.BD = this.AR(HDD.B(19604), HDD.B(25370));

            form.JC = this.M.NB;
            form.KC = this.M.OB;
            form.LC = this.M.PB;
            form.MC = this.M.AC;
            // Capped at RE.C, which the constructor sets to 1000.
            if (form.MC > RE.C)
            {
                form.MC = RE.C;
            }
            form.TC = this.M.EC;
            form.UC = this.IQ(HDD.B(2138), HDD.B(5541));
            form.XC = this.GR(this.IQ(HDD.B(793), HDD.B(771)), tax_fraction);
            form.ID = this.IQ(HDD.B(5618), HDD.B(25391));
            form.KD = this.IQ(HDD.B(5618), HDD.B(25406));
            form.UB = BVB.SpouseAmountBase;
            // WB is SpouseAmountBase less Q.PB, floored at 0, and YB is WB capped at 7453.
            // Example: Q.PB = 500 gives WB = 7699 and YB = 7453 before GR. YB is forced to 0 when
            // DD is false.
            if (this.HR)
            {
                form.VB = this.Q.PB;
                num2 = form.UB - form.VB;
                num2 = (num2 < 0.0) ? 0.0 : num2;
                form.WB = num2;
                form.YB = (num2 > BVB.SpouseAmountLimit) ? BVB.SpouseAmountLimit : num2;
                form.YB = this.GR(form.YB, tax_fraction);
                if (!this.DD)
                {
                    form.YB = 0.0;
                }
            }
            else
            {
                form.YB = form.VB = form.WB = 0.0;
            }

            // At most one of ZB and YB is kept. When ZB exceeds YB, YB is cleared if M.HB exceeds
            // M.FB, and otherwise ZB is cleared; when ZB does not exceed YB, ZB is cleared.
            if (form.ZB > form.YB)
            {
                if (this.M.HB > this.M.FB)
                {
                    form.YB = 0.0;
                }
                else
                {
                    form.ZB = 0.0;
                }
            }
            else
            {
                form.ZB = 0.0;
            }
            // ZC is 3% of L.NB, capped at 1986. Example: 50000 gives 1500, and 80000 gives 2400,
            // which is capped to 1986.
            num2 = this.L.NB * 0.03;
            form.ZC = (num2 < BVB.MedicalExpenseThreshold) ? num2 : BVB.MedicalExpenseThreshold;
            form.YC = this.IQ(HDD.B(4123), HDD.B(25421));
            form.AD = this.FR(form.YC, form.ZC);
            form.CD = form.AD + form.BD;
            num2 = form.SB;
            num2 += form.TB;
            num2 += form.YB;
            num2 += form.ZB;
            num2 += form.AC;
            num2 += form.JC;
            num2 += form.KC;
            num2 += form.LC;
            num2 += form.MC;
            num2 += form.NC;
            num2 += this.M.QB;
            num2 += form.PC;
            num2 += form.RC;
            num2 += form.TC;
            num2 += form.UC;
            num2 += form.HC;
            num2 += form.XC;
            num2 += form.CD;
            num2 += this.IQ(HDD.B(2883), HDD.B(11464));
            form.ED = num2;
            form.HD = this.GR(num2, 0.093);
            form.JD = this.GR(form.ID, 0.093);
            form.LD = this.GR(form.KD, 0.1795);
            form.ND = form.JD + form.LD;
            // VD and PD receive the same total: GR of the summed amounts plus the two credits ND
            // is built from.
            form.VD = form.PD = form.HD + form.ND;
            form.YD = this.R.N;
            form.AE = this.N.H;
            form.CE = this.N.I;
            form.TD = form.RD + form.SD;
            form.XD = this.FR(form.TD, form.VD);
            form.ZD = this.QZ(0.12, 0.053);
            form.BE = form.AE * 0.57;
            form.DE = form.CE * 0.57;
            form.EE = form.ZD + form.BE + form.DE;
            form.FE = this.FR(form.XD, form.EE);
            if (this.LQ(this.IQ(HDD.B(658), HDD.B(667))))
            {
                form.HE = this.FR(this.IQ(HDD.B(658), HDD.B(25474)), this.IQ(HDD.B(658), HDD.B(25483)));
            }
            else
            {
                form.HE = 0.0;
            }
            form.IE = form.HE * 0.57;
            form.JE = form.FE + form.IE;
            // When NE is set on a return for which HR is false, NE is cleared and J.GF is called
            // with a message.
            if (this.LQ(form.NE) && !this.HR)
            {
                form.NE = 0.0;
                this.J.GF(SZB.C, TZB.Q, HDD.B(771338), HDD.B(25899));
            }
            if (this.J.FC)
            {
                form.NE = this.J.PE(this.J.GC, HDD.B(15518), HDD.B(13047));
            }
            // The first pass runs with KE at zero, and RW receives the QF from that pass. KE is
            // then loaded and the tax is computed again, so the values that remain on the form
            // include KE.
            form.KE = 0.0;
            this.CalculateNetTax(form);
            this.RW((double)form.QF);
            form.KE = this.IQ(HDD.B(2237), HDD.B(25492));
            this.CalculateNetTax(form);
            // 0x11 is 17, matching the EQ() < 18 test above.
            if (this.EQ() <= 0x11)
            {
                this.VW();
            }
            else
            {
                this.O.F = form.QF;
            }
            form.RF = this.FR(form.GF, form.ME);
            this.DU();
        }

        public override void UN(bool A)
        {
            if (A)
            {
                V.QE = HDD.B(489);
            }
            else
            {
                V.QE = HDD.B(297);
            }
        }

        /// <summary>
        /// Works the tax down a chain of FR steps: ME, PE, IF, LF, NF, QF. Along the way it builds
        /// the U fields (U.M is their sum) and the low-income reduction GF. It reads form.GF and
        /// form.ZB, so DP must fill those before the call.
        /// </summary>
        private void CalculateNetTax(ZenleRex.TaxEngine.TaxDataRep.XRC form)
        {
            form.ME = form.JE - form.KE;
            form.PE = this.FR(form.ME, form.NE);
            double dividend = this.FR(this.L.NB, ((double)this.GV) + this.U.HF);
            this.U.H = this.FR(this.Q.PB, this.Y.FC + this.Y.ED);
            this.U.I = this.Q.RB + this.Q.TB;
            this.U.J = this.U.H + this.U.I;
            this.U.K = this.Q.QB + this.Q.SB;
            this.U.L = this.FR(this.U.J, this.U.K);
            this.U.C = dividend;
            this.U.D = this.L.K + this.L.IB;
            this.U.E = this.U.C + this.U.D;
            this.U.F = this.R.L + this.R.S;
            this.U.G = this.FR(this.U.E, this.U.F);
            this.U.M = this.U.L + this.U.G;
            // When the IR check fails, or the NQ test on NE fails, no reduction is computed: cells
            // 53 to 62 are zeroed by name and AF is reset to the threshold.
            if (this.IR(form, HDD.B(25552)))
            {
                if (this.NQ(form.NE))
                {
                    form.SE = BVB.LowIncomeReductionBasic;
                    if (this.HR)
                    {
                        form.UE = BVB.LowIncomeReductionSpouse;
                    }
                    else
                    {
                        form.UE = 0.0;
                    }
                    if (form.ZB > 0.0)
                    {
                        form.WE = BVB.LowIncomeReductionDependant;
                    }
                    else
                    {
                        form.WE = 0.0;
                    }
                    // When J.AC is set, all three reduction amounts are cleared, which makes YE
                    // zero.
                    if (this.J.AC)
                    {
                        form.SE = form.UE = form.WE = 0.0;
                    }
                    form.YE = (form.SE + form.UE) + form.WE;
                    // Each amount is 546, so all three together give 1638, which is capped to
                    // 1092.
                    if (form.YE > BVB.LowIncomeReductionLimit)
                    {
                        form.YE = BVB.LowIncomeReductionLimit;
                    }
                    form.ZE = this.U.M;
                    form.AF = BVB.LowIncomeReductionThreshold;
                    form.CF = this.FR(form.ZE, form.AF);
                    // EF is 3% of CF, the result of FR on income ZE and the 14648 threshold; GF is
                    // then FR of YE and EF.
                    form.EF = form.CF * 0.03;
                    form.GF = this.FR(form.YE, form.EF);
                }
                else
                {
                    for (int i = 53; i <= 62; i++)
                    {
                        form[(HDD.B(1676) + Convert.ToString(i))] = 0.0;
                    }
                    form.ZE = 0.0;
                    form.AF = BVB.LowIncomeReductionThreshold;
                }
            }
            else
            {
                for (int i = 53; i <= 62; i++)
                {
                    form[(HDD.B(1676) + Convert.ToString(i))] = 0.0;
                }
                form.ZE = 0.0;
                form.AF = BVB.LowIncomeReductionThreshold;
            }
            form.IF = this.FR(form.PE, form.GF);
            form.KF = this.T.GC;
            form.LF = this.FR(form.IF, form.KF);
            // Caps MF at 2000 on the row itself before it is used.
            if (form.MF > BVB.LabourSponsoredCreditLimit)
            {
                form.MF = BVB.LabourSponsoredCreditLimit;
            }
            form.NF = this.FR(form.LF, form.MF);
            // Runs CalculateInvestorCredit, which writes V.OF before QF is computed from NF and
            // form.OF.
            this.CalculateInvestorCredit();
            form.QF = this.FR(form.NF, form.OF);
        }

        /// <summary>
        /// If the NRC row at index K is missing, the method returns without writing V.OF. Otherwise
        /// H is the smallest of C + D, 75000 and V.NF. Example: C = 50000 and D = 40000 give E =
        /// 90000 and F = 75000; with G = 60000, H = 60000.
        /// </summary>
        private void CalculateInvestorCredit()
        {
            ZenleRex.TaxEngine.TaxDataRep.NRC credit = (LUN.B(this.J.JD).Rows[this.K] as ZenleRex.TaxEngine.TaxDataRep.NRC);
            if (null == credit)
            {
                return;
            }
            credit.E = credit.C + credit.D;
            credit.F = credit.E;
            if (credit.F > 75000.0)
            {
                credit.F = 75000.0;
            }
            credit.G = this.V.NF;
            credit.H = credit.F;
            if (credit.H > credit.G)
            {
                credit.H = credit.G;
            }
            this.V.OF = credit.H;
            credit.I = credit.E;
            credit.J = credit.H;
            credit.K = this.FR(credit.I, credit.J);
            credit.M = (credit.O + credit.L) + credit.P;
            credit.N = this.FR(credit.K, credit.M);
        }
        protected override void EP()
        {
        }

        /// <summary>
        /// Runs the full DP calculation and returns true only when A equals the string returned by
        /// HDD.B(25921); any other value, including null, goes to the base VN.
        /// </summary>
        public override bool VN(string A)
        {
            string text1;
            if ((((text1 = A) != null) && (text1 == HDD.B(25921))))
            {
                this.DP();
                return true;
            }
            return base.VN(A);
        }
	}


}
