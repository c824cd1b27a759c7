/*
 * Turns integer ids into strings stored encoded in a manifest resource of this assembly, and
 * caches the results. The static constructor classifies the frame that triggered it into flags and
 * callerSalt. The first ResolveString call opens the resource, reads a key header and the public
 * key token, and folds callerSalt with KeyDeriver.ComputeKey into seed, which later calls reuse.
 * Each id is mapped to a stream offset. The record there either redirects to another id or holds
 * an optional key, a length-and-flags word and a payload, which ByteDecryptor, an optional token
 * mask, optional Decompress and a text decoding turn into the string. All of this runs under the
 * cache lock, and at a set cache count the stream and keys are dropped.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

internal static class StringResolver
{
	/// <summary>
	/// Record key length used when no shared key is given. A value of -1 means each record stores
	/// its own length.
	/// </summary>
	private static short fixedKeyLength;
	private static byte[] publicKeyToken;
	private static StringResolver.ResourceReader reader;
	private static StringResolver.StringCache cache;
	/// <summary>
	/// Derived once from callerSalt and ComputeKey; it scrambles record offsets and record keys.
	/// </summary>
	private static int seed;
	/// <summary>
	/// Filled by the static constructor, then read and zeroed by the first resource setup.
	/// </summary>
	private static int callerSalt;
	/// <summary>
	/// Accumulates XORs during setup, is then masked, and is later compared with constants to pick
	/// output paths.
	/// </summary>
	private static int state;
	private static StringResolver.ProtectionFlags flags;
	/// <summary>
	/// A single key used for every record when the header's first field is non-zero.
	/// </summary>
	private static byte[] sharedKey;

	[MethodImpl(MethodImplOptions.NoInlining)]
	static StringResolver()
	{
		int num = -1491374786;
		int num2 = -85868472 - num;
		StringResolver.cache = new StringResolver.StringCache(-1398085721 + num - num2);
		int depth = 1;
		// StackTrace(1) skips this constructor, so frame 0 is the code whose use of the type ran
		// it.
		StackTrace stackTrace = new StackTrace(depth, false);
		depth--;
		StackFrame stackFrame = stackTrace.GetFrame(depth);
		int num3 = ~-(-~~-~-~(-1464479066 - num ^ num2)) ^ -~~-~-~-~((num ^ -435120099) - num2);
		MethodBase methodBase = stackFrame == null ? null : stackFrame.GetMethod();
		if (stackFrame != null)
		{
			num3 ^= -~~-~-~-~(num + -228311115 + num2);
		}
		Type type = (methodBase == null) ? null : methodBase.DeclaringType;
		// Exactly one branch runs. Each sets one flag bit and mixes a different constant into the
		// salt.
		if (type == typeof(RuntimeMethodHandle))
		{
			StringResolver.flags |= StringResolver.ProtectionFlags.ReflectionCaller;
			num3 ^= (-186828017 ^ num) - num2 + depth;
		}
		else if (type == null)
		{
			num3 ^= -~-~-~~-~(1398057343 - num ^ num2);
			StringResolver.flags |= StringResolver.ProtectionFlags.NullCaller;
		}
		else if (type.Assembly != typeof(StringResolver).Assembly)
		{
			num3 ^= (-638867251 ^ num) - num2;
			StringResolver.flags |= StringResolver.ProtectionFlags.ForeignCaller;
		}
		else
		{
			StringResolver.flags |= StringResolver.ProtectionFlags.OwnCaller;
			num3 ^= -~~-~-(-~-~~(85885912 + num ^ num2)) - depth;
		}
		StringResolver.callerSalt = num3 + StringResolver.callerSalt;
	}

	/// <summary>
	/// Back-reference decoder. A control byte is read before every eight items and tested from bit
	/// 0 upward: a set bit means a two-byte reference and a clear bit means one literal byte.
	/// Decoding stops when target is full or a reference points before its start.
	/// </summary>
	private static void Decompress(byte[] source, int sourcePos, byte[] target)
	{
		int num = 0;
		int i = 0;
		int num2 = 128;
		int num3 = target.Length;
		while (num < num3)
		{
			if ((num2 <<= 1) == 256)
			{
				num2 = 1;
				i = (int)source[sourcePos++];
			}
			if ((i & num2) != 0)
			{
				// Length is the first byte shifted right by 2, plus 3 (3 to 66). Distance is the
				// low 10 bits of the big-endian pair, so bytes 0x08 0x05 give length 5 and
				// distance 5.
				int num4 = ((int)source[sourcePos] >> 2) + 3;
				int num5 = ((int)source[sourcePos] << 8 | (int)source[sourcePos + 1]) & 1023;
				sourcePos += 2;
				int from = num - num5;
				if (from < 0)
				{
					return;
				}
				// The copy goes forward one byte at a time, so a distance shorter than the length
				// repeats recent output.
				while ((num4 = num4 - 1) >= 0 && num < num3)
				{
					target[num++] = target[from++];
				}
			}
			else
			{
				target[num++] = source[sourcePos++];
			}
		}
	}

	/// <summary>
	/// Returns the cached string for id or decodes it, following redirect records. The loop exits
	/// holding the final record's key and its length-and-flags word.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string ResolveString(int id)
	{
		int num = 366052375;
		int num2 = 109594939 - num;
		lock (StringResolver.cache)
		{
			int num8;
			byte[] array3;
			int num11;
			while (true)
			{
				// Redirected ids are checked in the cache too, so a redirect chain stops at any
				// cached link.
				string text2 = StringResolver.cache.GetValue(id);
				if (text2 != null)
				{
					return text2;
				}
				if (StringResolver.reader == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					StringResolver.state |= num ^ -444607567 ^ num2;
					StringBuilder stringBuilder = new StringBuilder();
					int num3 = 427873999 + num + num2;
					// The resource name is built two UTF-16 chars per int, from its low and high
					// 16-bit halves.
					stringBuilder.Append((char)(num3 >> 16)).Append((char)num3);
					num3 = 646998331 - num - num2;
					stringBuilder.Append((char)num3).Append((char)(num3 >> 16));
					num3 = 427873995 + num + num2;
					stringBuilder.Append((char)num3).Append((char)(num3 >> 16));
					num3 = -427595458 - num ^ num2;
					stringBuilder.Append((char)num3).Append((char)(num3 >> 16));
					num3 = -85106412 + num - num2;
					stringBuilder.Append((char)num3).Append((char)(num3 >> 16));
					num3 = 1159978747 - num + num2;
					stringBuilder.Append((char)num3).Append((char)(num3 >> 16));
					Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(stringBuilder.ToString());
					int num4 = 1;
					StackTrace stackTrace = new StackTrace(num4, false);
					StringResolver.state ^= (-446211459 ^ num) - num2 | num4;
					num4--;
					StackFrame stackFrame = stackTrace.GetFrame(num4);
					MethodBase methodBase = (stackFrame == null) ? null : stackFrame.GetMethod();
					StringResolver.state ^= num4 + (-622509683 + num ^ num2);
					Type type = (methodBase == null) ? null : methodBase.DeclaringType;
					if (stackFrame == null)
					{
						StringResolver.state ^= (num ^ 446502808) + num2;
					}
					bool flag = type == typeof(RuntimeMethodHandle);
					StringResolver.state ^= -622509651 + num - num2;
					if (!flag)
					{
						flag = (type == null);
						if (flag)
						{
							StringResolver.state ^= 109519310 - num ^ num2;
						}
					}
					// stackTrace is never null here, so 32 is XOR'd in exactly when the caller was
					// RuntimeMethodHandle or unknown.
					if (flag == (stackTrace != null))
					{
						StringResolver.state ^= 32;
					}
					StringResolver.state ^= (446222421 ^ num) + num2 | num4 + 1;
					StringResolver.reader = new StringResolver.ResourceReader(manifestResourceStream);
					// Zero means a per-record key length follows; any other value is the byte
					// count of a shared key.
					short num5 = (short)(StringResolver.reader.ReadInt16() ^ (short)(-~-~~-~-(-~~(109615537 - num - num2))));
					if (num5 == 0)
					{
						StringResolver.fixedKeyLength = (short)(StringResolver.reader.ReadInt16() ^ (short)~-(-~~-~-~-~(num ^ 446233175 ^ num2)));
					}
					else
					{
						StringResolver.sharedKey = StringResolver.reader.ReadBytes((int)num5);
					}
					AssemblyName assemblyName;
					try
					{
						assemblyName = executingAssembly.GetName();
					}
					catch
					{
						assemblyName = new AssemblyName(executingAssembly.FullName);
					}
					StringResolver.publicKeyToken = assemblyName.GetPublicKeyToken();
					if (StringResolver.publicKeyToken != null && StringResolver.publicKeyToken.Length == 0)
					{
						StringResolver.publicKeyToken = null;
					}
					// callerSalt is zeroed once read, so it feeds only the first setup.
					int num6 = StringResolver.callerSalt;
					num6 ^= 1097151940 - num + num2;
					StringResolver.callerSalt = 0;
					long num7 = KeyDeriver.ComputeKey();
					num6 ^= (int)(uint)num7;
					num6 ^= -361068622 + num - num2;
					num6 ^= -12351903 - num ^ num2;
					num6 ^= -~~-(-~-~~-~((num ^ 1700126554) + num2));
					StringResolver.state = (StringResolver.state & (-378030529 + num ^ num2) ^ 622516599 - num + num2);
					StringResolver.seed = num6;
					// If the constructor set no flag bit under this mask, state is forced to a
					// fixed value, which steers the later comparisons.
					if (((int)StringResolver.flags & -~~-(-~-~~(-109594946 + num ^ num2))) == 0)
					{
						StringResolver.state = 109638901 - num - num2;
					}
					num8 = num6;
				}
				else
				{
					num8 = StringResolver.seed;
				}
				// In this state a fixed three-character string is returned and the resource is not
				// read.
				if (StringResolver.state == -109550977 + num + num2)
				{
					char[] array = new char[3];
					array[0] = (char)(109595027 - num ^ num2);
					array[1] = '0';
					array[2] = (char)(-109594851 + num + num2);
					return new string(array);
				}
				// The offset mixes id, seed and constants, so record positions depend on seed.
				int num9 = id ^ (-667723208 - num ^ num2) ^ num8;
				num9 ^= 416100840 + num - num2;
				StringResolver.reader.GetStream().Position = (long)num9;
				if (StringResolver.sharedKey != null)
				{
					array3 = StringResolver.sharedKey;
				}
				else
				{
					short num10;
					if (StringResolver.fixedKeyLength == -1)
					{
						num10 = (short)(StringResolver.reader.ReadInt16() ^ (num ^ 446265888) + num2 ^ num9);
					}
					else
					{
						num10 = StringResolver.fixedKeyLength;
					}
					if (num10 == 0)
					{
						array3 = null;
					}
					else
					{
						array3 = StringResolver.reader.ReadBytes((int)num10);
						// Record keys are unmasked with seed bytes cycling from low to high, so
						// key byte 5 uses bits 8 to 15 of seed.
						for (int i = 0; i != array3.Length; i++)
						{
							array3[i] ^= (byte)(StringResolver.seed >> ((3 & i) << 3));
						}
					}
				}
				// The decoded header word is either a redirect marker or the payload length plus
				// three flag bits.
				num11 = StringResolver.reader.ReadInt32() ^ num9 ^ -~-~~-(-~~(num + 1472683596 - num2)) ^ num8;
				if (num11 != (446217933 ^ num | num2))
				{
					break;
				}
				byte[] array2 = StringResolver.reader.ReadBytes(4);
				id = num + 2090178951 + num2 ^ num8;
				// The next id takes bytes 1, 3, 0 and 2 from most to least significant, XOR'd with
				// a negated value tied to seed.
				id = ((int)array2[2] | (int)array2[3] << 16 | (int)array2[0] << 8 | (int)array2[1] << 24) ^ -id;
			}
			// flag2 skips caching, flag3 marks a compressed payload, and flag4 means one byte per
			// char. The mask that follows leaves only the length.
			bool flag2 = (num11 & num + 451232013 - num2) != 0;
			bool flag3 = (num11 & (983088843 ^ num) + num2) != 0;
			bool flag4 = (num11 & (-2037888709 - num ^ num2)) != 0;
			num11 &= 354074354 - num ^ num2;
			byte[] array4 = ByteDecryptor.ApplyKeystream(array3, StringResolver.reader.ReadBytes(num11));
			// Each byte j is XOR'd with token byte j & 7 rotated left by 3, so 0x81 becomes 0x0C.
			if ((StringResolver.publicKeyToken != null) != (StringResolver.state != (num ^ -450967107) - num2))
			{
				int j = 0;
				while (j < num11)
				{
					byte b = StringResolver.publicKeyToken[j & 7];
					b = (byte)((int)b << 3 | (int)b >> 5);
					array4[j] = (byte)((int)array4[j] ^ (int)b);
					j++;
				}
			}
			int num12 = StringResolver.state - 12;
			byte[] array5;
			int num13;
			if (!flag3)
			{
				num13 = num11;
				array5 = array4;
			}
			else
			{
				// A compressed payload starts with the output length, bytes 1, 0, 3 and 2 from
				// most significant; the data follows at offset 4.
				num13 = ((int)array4[2] | (int)array4[0] << 16 | (int)array4[3] << 8 | (int)array4[1] << 24);
				array5 = new byte[num13];
				StringResolver.Decompress(array4, 4, array5);
			}
			string text;
			// With flag4 and a matching num12, each byte widens to one char. Otherwise the bytes
			// are decoded as UTF-16 little-endian.
			if (flag4 && num12 == 624117613 - num + num2)
			{
				char[] array6 = new char[num13];
				for (int k = 0; k < num13; k++)
				{
					array6[k] = (char)array5[k];
				}
				text = new string(array6);
			}
			else
			{
				text = Encoding.Unicode.GetString(array5, 0, array5.Length);
			}
			num12 += -622509684 + num - num2 + (3 & num12) << 5;
			// When num12 does not match, the text is replaced by num14 formatted with a
			// one-character format string.
			if (num12 != (num ^ 447764321) + num2)
			{
				int num14 = id + num11 ^ (num + -622392507 ^ num2) ^ num12 & (num ^ 446217214) + num2;
				StringBuilder stringBuilder2 = new StringBuilder();
				int num15 = -622509723 + num - num2;
				stringBuilder2.Append((char)(byte)num15);
				text = num14.ToString(stringBuilder2.ToString());
			}
			// Only cacheable strings are interned and stored; uncached ones are decoded again on
			// every call.
			if (!flag2)
			{
				text = String.Intern(text);
				StringResolver.cache.SetValue(id, text);
				// At a set entry count the reader and keys are released, and a later cache miss
				// reruns setup because reader is null.
				if (StringResolver.cache.GetCount() == (num ^ 446216352) + num2)
				{
					StringResolver.reader.CloseStream();
					StringResolver.reader = null;
					StringResolver.publicKeyToken = null;
					StringResolver.sharedKey = null;
				}
			}
			return text;
		}
	}

	/// <summary>
	/// Records how the static constructor's triggering frame was classified. The values are
	/// distinct bits, so they combine with |.
	/// </summary>
	internal enum ProtectionFlags
	{
		NullCaller = 1,
		ForeignCaller = 2,
		ReflectionCaller = 4,
		OwnCaller = 16
	}

	/// <summary>
	/// Reads little-endian integers and byte runs from the resource stream, using a 4-byte buffer
	/// for integers.
	/// </summary>
	private sealed class ResourceReader
	{
		private Stream stream;
		private byte[] buffer;

		public ResourceReader(Stream stream)
		{
			this.stream = stream;
			this.buffer = new byte[4];
		}

		public Stream GetStream()
		{
			return this.stream;
		}

		public short ReadInt16()
		{
			this.FillBuffer(2);
			return (short)((int)this.buffer[0] | (int)this.buffer[1] << 8);
		}

		public int ReadInt32()
		{
			this.FillBuffer(4);
			return (int)this.buffer[0] | (int)this.buffer[1] << 8 | (int)this.buffer[2] << 16 | (int)this.buffer[3] << 24;
		}

		private void ThrowEndOfStream()
		{
			throw new EndOfStreamException();
		}

		/// <summary>
		/// A count of 1 uses ReadByte. Larger counts loop because Read may return fewer bytes than
		/// asked, and a return of 0 throws EndOfStreamException.
		/// </summary>
		private void FillBuffer(int count)
		{
			int num = 0;
			int num2 = 0;
			if (count == 1)
			{
				num2 = this.stream.ReadByte();
				if (num2 == -1)
				{
					this.ThrowEndOfStream();
				}
				this.buffer[0] = (byte)num2;
				return;
			}
			do
			{
				num2 = this.stream.Read(this.buffer, num, count - num);
				if (num2 == 0)
				{
					this.ThrowEndOfStream();
				}
				num += num2;
			}
			while (num < count);
		}

		/// <summary>
		/// The fields are nulled before the stream is closed, so this reader cannot reuse it.
		/// </summary>
		public void CloseStream()
		{
			Stream stream = this.stream;
			this.stream = null;
			if (stream != null)
			{
				stream.Close();
			}
			this.buffer = null;
		}

		/// <summary>
		/// Unlike FillBuffer, reaching the end returns a shorter array instead of throwing. A
		/// negative size throws.
		/// </summary>
		public byte[] ReadBytes(int size)
		{
			if (size < 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			byte[] array = new byte[size];
			int num = 0;
			do
			{
				int num2 = this.stream.Read(array, num, size);
				if (num2 == 0)
				{
					break;
				}
				num += num2;
				size -= num2;
			}
			while (size > 0);
			if (num != array.Length)
			{
				byte[] array2 = new byte[num];
				Buffer.BlockCopy(array, 0, array2, 0, num);
				array = array2;
			}
			return array;
		}
	}

	/// <summary>
	/// Open-addressing table from int to string with linear probing and a power-of-two size. A
	/// key's home slot is key &amp; (length - 1), and an empty slot has a null Value.
	/// </summary>
	[DefaultMember("Item")]
	internal sealed class StringCache
	{
		private StringResolver.StringCache.CacheEntry[] entries;

		private int count;

		public StringCache()
		{
			this.entries = new StringResolver.StringCache.CacheEntry[16];
		}

		/// <summary>
		/// The size is the smallest power of two that is at least 16 and at least twice capacity,
		/// so 20 gives 64. If doubling overflows, the size falls back to 16.
		/// </summary>
		public StringCache(int capacity)
		{
			int num = 16;
			capacity <<= 1;
			while (num < capacity && num > 0)
			{
				num <<= 1;
			}
			if (num < 0)
			{
				num = 16;
			}
			this.entries = new StringResolver.StringCache.CacheEntry[num];
		}

		public int GetCount()
		{
			return this.count;
		}

		/// <summary>
		/// Rehashes into twice as many slots and recounts the entries. It does nothing if doubling
		/// would overflow.
		/// </summary>
		private void Grow()
		{
			StringResolver.StringCache.CacheEntry[] array = this.entries;
			int num = array.Length;
			int num2 = num * 2;
			if (num2 <= 0)
			{
				return;
			}
			StringResolver.StringCache.CacheEntry[] array2 = new StringResolver.StringCache.CacheEntry[num2];
			int num3 = 0;
			for (int i = 0; i < num; i++)
			{
				string value = array[i].Value;
				if (value != null)
				{
					int key = array[i].Key;
					int num4 = key & num2 - 1;
					while (array2[num4].Value != null)
					{
						num4++;
						if (num4 >= num2)
						{
							num4 = 0;
						}
					}
					array2[num4].Value = value;
					array2[num4].Key = key;
					num3++;
				}
			}
			this.entries = array2;
			this.count = num3;
		}

		/// <summary>
		/// Probing stops at the key or at an empty slot. Empty slots have Key 0, so looking up 0
		/// there returns null, the same as a miss.
		/// </summary>
		public string GetValue(int key)
		{
			StringResolver.StringCache.CacheEntry[] array = this.entries;
			int num = array.Length;
			int num2 = key & num - 1;
			string value = null;
			for (;;)
			{
				if (array[num2].Key == key)
				{
					value = array[num2].Value;
					break;
				}
				if (array[num2].Value == null)
				{
					break;
				}
				num2++;
				if (num2 >= num)
				{
					num2 = 0;
				}
			}
			return value;
		}

		/// <summary>
		/// Overwrites an existing key or fills the first empty slot. The table grows once it is
		/// more than half full, which keeps an empty slot for probes to stop on.
		/// </summary>
		public void SetValue(int key, string str)
		{
			StringResolver.StringCache.CacheEntry[] array = this.entries;
			int num = array.Length;
			int num2 = num >> 1;
			int num3 = key & num - 1;
			for (;;)
			{
				int existing = array[num3].Key;
				bool flag = array[num3].Value == null;
				if (existing == key || flag)
				{
					array[num3].Value = str;
					if (flag)
					{
						array[num3].Key = key;
						this.count++;
						if (this.count > num2)
						{
							this.Grow();
						}
					}
					return;
				}
				num3++;
				if (num3 >= num)
				{
					num3 = 0;
				}
			}
		}

		internal struct CacheEntry
		{
			public int Key;

			public string Value;
		}
	}
}
