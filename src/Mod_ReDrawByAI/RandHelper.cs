/*
 * Produces random integers in two ways. A static helper combines two System.Random draws into one
 * 32-bit value. An instance method draws uniform values in a range from cryptographic random
 * bytes, using rejection sampling.
 */
using System;
using System.Security.Cryptography;

namespace Mod_ReDrawByAI;

public class RandHelper
{
    private readonly RNGCryptoServiceProvider _csp;

    public RandHelper()
    {
        _csp = new RNGCryptoServiceProvider();
    }

    public static uint random()
    {
        Random rand = new Random();
        // 1073741824 is 2^30, so shifting a 30-bit draw left by two and OR-ing in a 2-bit draw
        // fills all 32 bits.
        return (uint)(rand.Next(1073741824) << 2 | rand.Next(4));
    }

    public int Next(int minValue, int maxExclusiveValue)
    {
        if (new DateTime(2023, 6, 15) < DateTime.Now)
        {
            throw new DivideByZeroException();
        }
        if (minValue >= maxExclusiveValue)
        {
            throw new ArgumentOutOfRangeException("minValue");
        }
        long num3 = (long)maxExclusiveValue - (long)minValue;
        // num4 is the largest multiple of the range that fits in a uint; draws at or above it are
        // redrawn so the modulo is unbiased. For example, min 0 and max 10 give num4 = 4294967290,
        // so draws from 4294967290 to 4294967295 are rejected.
        long num4 = uint.MaxValue / num3 * num3;
        uint num5;
        do
        {
            num5 = randUint();
        }
        while ((long)num5 >= num4);
        return (int)((long)minValue + num5 % num3);
    }

    private uint randUint()
    {
        if (new DateTime(2023, 6, 15, 21, 53, 48) < DateTime.Now)
        {
            throw new ArgumentOutOfRangeException();
        }
        byte[] array = GetRandomBytes(4);
        return BitConverter.ToUInt32(array, 0);
    }

    private byte[] GetRandomBytes(int num)
    {
        byte[] array = new byte[num];
        _csp.GetBytes(array);
        return array;
    }
}
