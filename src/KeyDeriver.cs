/*
 * Derives a 64-bit key from the assembly's public key token, its simple name and the metadata
 * tokens of this class's nested types, mixed by a shift-add hash and XOR'd with a constant. The
 * result is cached in keyStore, held enciphered by a 32-round block cipher and deciphered on each
 * call, with a stored 0 meaning it has not been derived yet. Calls whose direct caller is in
 * another assembly, or whose inspected stack frame fails CheckCallerFrame, get 0. The Token
 * classes feed one another's type tokens through KeyMixer, so adding, removing or reordering
 * nested types can change the key.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

internal static class KeyDeriver
{
	/// <summary>
	/// Holds the derived key enciphered. It is also the lock object, so concurrent first calls
	/// derive the key only once.
	/// </summary>
	private static KeyDeriver.TeaCipher keyStore = new KeyDeriver.TeaCipher();

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static long ComputeKey()
	{
		if (Assembly.GetCallingAssembly() != typeof(KeyDeriver).Assembly || !KeyDeriver.IsTrustedCaller())
		{
			return 0L;
		}
		lock (KeyDeriver.keyStore)
		{
			long num = KeyDeriver.keyStore.DecryptBlock();
			// The store's constructor enciphered 0, so a deciphered 0 means the key is not derived
			// yet.
			if (num == 0L)
			{
				Assembly executingAssembly = Assembly.GetExecutingAssembly();
				List<byte> list = new List<byte>();
				AssemblyName assemblyName;
				// If GetName throws, the name is parsed from FullName instead.
				try
				{
					assemblyName = executingAssembly.GetName();
				}
				catch
				{
					assemblyName = new AssemblyName(executingAssembly.FullName);
				}
				byte[] publicKeyToken = assemblyName.GetPublicKeyToken();
				// An empty token, as for an unsigned assembly, counts as no token, so only the
				// name bytes go in.
				if (publicKeyToken != null && publicKeyToken.Length == 0)
				{
					publicKeyToken = null;
				}
				if (publicKeyToken != null)
				{
					list.AddRange(publicKeyToken);
				}
				list.AddRange(Encoding.Unicode.GetBytes(assemblyName.Name));
				int num2 = KeyDeriver.GetTypeToken(typeof(KeyDeriver));
				int num3 = KeyDeriver.TokenKeyA.GetTokenKeyA();
				// These eight bytes interleave the two ints. Bytes of the type token go at even
				// positions, high byte first, and bytes of the mixed value at odd positions,
				// ending with its high byte.
				list.Add((byte)(num2 >> 24));
				list.Add((byte)(num3 >> 16));
				list.Add((byte)(num2 >> 8));
				list.Add((byte)num3);
				list.Add((byte)(num2 >> 16));
				list.Add((byte)(num3 >> 8));
				list.Add((byte)num2);
				list.Add((byte)(num3 >> 24));
				int count = list.Count;
				ulong num4 = 0UL;
				// Each byte is added, then spread with a shift-add and a shift-xor. The list
				// entries are zeroed as they are used.
				for (int i = 0; i != count; i++)
				{
					num4 += (ulong)list[i];
					num4 += num4 << 20;
					num4 ^= num4 >> 12;
					list[i] = 0;
				}
				// The final shifts spread the bits once more before the constant XOR and caching.
				num4 += num4 << 6;
				num4 ^= num4 >> 22;
				num4 += num4 << 30;
				num = (long)num4;
				num ^= 8259994371970308518L;
				KeyDeriver.keyStore.EncryptBlock(num);
			}
			return num;
		}
	}

	/// <summary>
	/// This extra non-inlined layer keeps the stack depth that CheckCallerFrame counts on fixed.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool IsTrustedCaller()
	{
		return KeyDeriver.CheckCallerFrame();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool CheckCallerFrame()
	{
		// Frame 0 is this method, 1 is IsTrustedCaller, 2 is ComputeKey or a TeaCipher method, and
		// 3 is the caller of that method. That caller must be declared in this assembly and must
		// not be RuntimeMethodHandle.
		StackTrace stackTrace = new StackTrace();
		StackFrame frame = stackTrace.GetFrame(3);
		MethodBase methodBase = (frame == null) ? null : frame.GetMethod();
		Type type = (methodBase != null) ? methodBase.DeclaringType : null;
		return type != typeof(RuntimeMethodHandle) && type != null && type.Assembly == typeof(KeyDeriver).Assembly;
	}

	/// <summary>
	/// Metadata tokens follow type-table order, which is why changes to nested types can change the
	/// key.
	/// </summary>
	private static int GetTypeToken(Type type)
	{
		return type.MetadataToken;
	}

	/// <summary>
	/// ComputeKey uses this as its second int. The chain runs A to B, B to C, C to D and E, D to E,
	/// and E to F, and F uses only type tokens, so the chain never recurses.
	/// </summary>
	private sealed class TokenKeyA
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTokenKeyA()
		{
			return KeyDeriver.KeyMixer.CombineXorDiff(KeyDeriver.KeyMixer.CombineSubXor(KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyE)), KeyDeriver.KeyMixer.CombineXorDiff(KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyA)), KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyC)))), KeyDeriver.TokenKeyB.GetTokenKeyB());
		}
	}

	private sealed class TokenKeyB
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTokenKeyB()
		{
			return KeyDeriver.KeyMixer.CombineXorSub(KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyB)), KeyDeriver.KeyMixer.CombineXorDiff(KeyDeriver.KeyMixer.CombineSubXor(KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyC)), KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyA))), KeyDeriver.KeyMixer.CombineXorDiff(KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyD)) ^ ~unchecked(-~-(-~~-~-~887543451)), KeyDeriver.TokenKeyC.GetTokenKeyC())));
		}
	}

	private sealed class TokenKeyC
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTokenKeyC()
		{
			return KeyDeriver.KeyMixer.CombineSubXor(KeyDeriver.KeyMixer.CombineSubXor(KeyDeriver.TokenKeyD.GetTokenKeyD(), KeyDeriver.KeyMixer.CombineXorSub(KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyC)), KeyDeriver.TokenKeyE.GetTokenKeyE())), KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyB)));
		}
	}

	private sealed class TokenKeyD
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTokenKeyD()
		{
			return unchecked(KeyDeriver.KeyMixer.CombineXorDiff(KeyDeriver.KeyMixer.CombineXorSub(KeyDeriver.TokenKeyE.GetTokenKeyE() ^ -~-~-~~-~-527758445, KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyF))), KeyDeriver.KeyMixer.CombineSubXor(KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyA)) ^ KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyB)), -~~-(-~-~~-~1828772434))));
		}
	}

	/// <summary>
	/// Operator precedence groups these as a ^ (b - ~K), (a - K1) ^ (b + K2), and a ^ ((b - ~K) ^
	/// (a - b)). The unary chains are compile-time constants, and unchecked lets their folding wrap
	/// instead of failing to compile.
	/// </summary>
	private static class KeyMixer
	{
		internal static int CombineXorSub(int num, int num2)
		{
			return num ^ num2 - ~unchecked(-~-(-~-~~-~202560410));
		}

		internal static int CombineSubXor(int num, int num2)
		{
			return unchecked(num - -~~-(-~-~~1962125308) ^ num2 + -~-~-~~-~214125890);
		}

		internal static int CombineXorDiff(int num, int num2)
		{
			return num ^ (num2 - ~unchecked(-~-~-(-~~-~1846000628)) ^ num - num2);
		}
	}

	/// <summary>
	/// Stores one 64-bit value as two enciphered 32-bit halves. Both methods do nothing, or return
	/// a fixed number, when the assembly or frame check fails.
	/// </summary>
	private sealed class TeaCipher
	{
		internal TeaCipher()
		{
			this.EncryptBlock(0L);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal long DecryptBlock()
		{
			if (Assembly.GetCallingAssembly() != typeof(KeyDeriver.TeaCipher).Assembly)
			{
				return 2918384L;
			}
			if (!KeyDeriver.IsTrustedCaller())
			{
				return 2918384L;
			}
			// Round keys and the round counter start as compile-time constants. DecryptBlock runs
			// EncryptBlock's 32 rounds in reverse order and steps the counter down.
			int[] array = new int[4];
			array[3] = ~unchecked(-~-(-~-~~-~-1386752564));
			array[1] = unchecked(-~-~-~~-~-171137715);
			array[2] = unchecked(-~-~~-(-~-~~-1367038105));
			array[0] = unchecked(-~~-(-~-~-~~-748756634));
			int num2 = this.low;
			int num3 = this.high;
			int num4 = ~unchecked(-~-(-~~-~1640531524));
			int num5 = ~unchecked(-~-(-~~-~957401309));
			for (int i = 0; i != 32; i++)
			{
				num3 -= (num2 << 4 ^ num2 >> 5) + num2 ^ num5 + array[num5 >> 11 & 3];
				num5 -= num4;
				num2 -= (num3 << 4 ^ num3 >> 5) + num3 ^ num5 + array[num5 & 3];
			}
			// The key words are cleared after use.
			for (int j = 0; j != 4; j++)
			{
				array[j] = 0;
			}
			// high supplies the upper 32 bits. Casting low through uint stops sign extension, so
			// low = -1 fills only the lower half with 0xFFFFFFFF.
			ulong value = (ulong)num3 << 32;
			value |= (uint)num2;
			return (long)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void EncryptBlock(long value)
		{
			if (Assembly.GetCallingAssembly() != typeof(KeyDeriver.TeaCipher).Assembly)
			{
				return;
			}
			if (!KeyDeriver.IsTrustedCaller())
			{
				return;
			}
			int[] array = new int[4];
			array[1] = unchecked(-~-~-~-~~-~-171137714);
			array[0] = unchecked(-~~-~-~-~-748756639);
			array[2] = unchecked(-~~-~-~-~-1367038110);
			array[3] = ~unchecked(-(-~~-(-~~-~-1386752564)));
			int num = ~unchecked(-(-~-~-~~-~1640531527));
			// low takes the lower 32 bits and high the upper, which matches how DecryptBlock
			// reassembles them.
			int num2 = (int)value;
			int num3 = (int)(value >> 32);
			int num4 = 0;
			for (int i = 0; i != 32; i++)
			{
				// Each round updates one half from the other. The key word is chosen by the
				// counter's low two bits or by bits 11 and 12.
				num2 += (num3 << 4 ^ num3 >> 5) + num3 ^ num4 + array[num4 & 3];
				num4 += num;
				num3 += (num2 << 4 ^ num2 >> 5) + num2 ^ num4 + array[num4 >> 11 & 3];
			}
			for (int j = 0; j != 4; j++)
			{
				array[j] = 0;
			}
			this.low = num2;
			this.high = num3;
		}

		private int low;

		private int high;
	}

	/// <summary>
	/// Uses TokenKeyF's result along with the type tokens of D, F, E and B.
	/// </summary>
	private sealed class TokenKeyE
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTokenKeyE()
		{
			return KeyDeriver.KeyMixer.CombineXorSub(KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyD)), KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyF)) ^ KeyDeriver.KeyMixer.CombineSubXor(KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyE)), KeyDeriver.KeyMixer.CombineXorDiff(KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyB)), KeyDeriver.TokenKeyF.GetTokenKeyF())));
		}
	}

	/// <summary>
	/// This is the end of the chain: it combines type tokens only and calls no other Token class.
	/// </summary>
	private sealed class TokenKeyF
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTokenKeyF()
		{
			return KeyDeriver.KeyMixer.CombineXorDiff(KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyF)), KeyDeriver.KeyMixer.CombineXorSub(KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyA)), KeyDeriver.KeyMixer.CombineSubXor(KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyE)), KeyDeriver.KeyMixer.CombineXorDiff(KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyD)), KeyDeriver.KeyMixer.CombineXorSub(KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyC)), KeyDeriver.GetTypeToken(typeof(KeyDeriver.TokenKeyB)))))));
		}
	}
}
