/// <summary>
/// Decodes data in place and returns the same array: each byte is XOR'd with key[1], a byte chained
/// from the previous input byte, and a linear congruential keystream.
/// </summary>
internal static class ByteDecryptor
{
	public static byte[] ApplyKeystream(byte[] key, byte[] data)
	{
		byte b = key[1];
		int num = data.Length;
		byte b2 = (byte)((num + 11) ^ ((int)b + 7));
		uint num2 = ((uint)key[0] | (uint)((uint)key[2] << 8)) + ((uint)b2 << 3);
		int num3 = 0;
		for (int i = 0; i < num; i++)
		{
			if ((i & 1) == 0)
			{
				num2 = num2 * 214013u + 2531011u;
				num3 = (int)(num2 >> 16);
			}
			byte b3 = (byte)num3;
			num3 >>= 8;
			byte b4 = data[i];
			data[i] = (byte)((int)b4 ^ (int)b ^ (int)(b2 + 3) ^ (int)b3);
			b2 = b4;
		}
		return data;
	}
}
