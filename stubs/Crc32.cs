// Stand-in for DamienG's Crc32 (DamienG.Security.Cryptography): a HashAlgorithm over
// System.IO.Hashing's CRC-32, whose hash bytes are big-endian ("123456789" gives cbf43926).
using System;
using System.Buffers.Binary;
using System.Security.Cryptography;

namespace DamienG.Security.Cryptography
{
    public sealed class Crc32 : HashAlgorithm
    {
        private readonly System.IO.Hashing.Crc32 crc = new System.IO.Hashing.Crc32();

        public Crc32()
        {
            HashSizeValue = 32;
        }

        public override void Initialize()
        {
            crc.Reset();
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            crc.Append(new ReadOnlySpan<byte>(array, ibStart, cbSize));
        }

        protected override byte[] HashFinal()
        {
            byte[] hash = new byte[4];
            BinaryPrimitives.WriteUInt32BigEndian(hash, crc.GetCurrentHashAsUInt32());
            return hash;
        }
    }
}
