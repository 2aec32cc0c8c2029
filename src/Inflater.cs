/*
 * Decompresses a block-structured, Huffman-coded bit stream into plain bytes. Inflate pulls output
 * through InflaterCore.Read in 81920-byte pieces. InflaterCore reads each block header, then
 * either copies a stored block's raw bytes or decodes symbols into literals and back-references.
 * Back-references are resolved against OutputWindow, a ring buffer of recent output. BitInput
 * supplies bits least-significant first and keeps a running bit count. The current block and any
 * unfinished match live in fields, so both can be split across several Read calls and resumed.
 */
using System;
using System.IO;

internal sealed class Inflater
{
    public static void Inflate(Stream input, Stream output)
    {
        byte[] buffer = new byte[81920];
        InflaterCore core = new InflaterCore(input);
        int read;
        // Read returns fewer than requested only after the final block is used up, so a zero here
        // means nothing more follows.
        while ((read = core.Read(buffer, 0, buffer.Length)) > 0)
        {
            output.Write(buffer, 0, read);
        }
    }

    public sealed class InflaterCore
    {
        private const int StoredBlock = 13;
        private const int FixedBlock = 2;
        private const int DynamicBlock = 14;
        private const int StoredLengthKey = 40814;
        private const int EndOfBlockSymbol = 256;
        private const int LastLengthSymbol = 285;

        private BitInput input;
        private HuffmanTables tables;
        /// <summary>
        /// Set from the first header bit; the next header request then returns false, which Read
        /// turns into finished.
        /// </summary>
        private bool isFinalBlock;
        private int storedRemaining;
        private long blockStartBit;
        private long bitPosition;
        private bool finished;
        private int copyRemaining;
        /// <summary>
        /// True once the end-of-block symbol has been decoded. Stored blocks set it at once because
        /// they end by byte count, not by a symbol.
        /// </summary>
        private bool blockDone;
        /// <summary>
        /// Every output byte, whether literal, stored or copied, is also written here so later
        /// back-references can read it.
        /// </summary>
        private OutputWindow window = new OutputWindow(32769);
        /// <summary>
        /// -1 means no block is open, so Read parses a new header before decoding.
        /// </summary>
        private int blockType = -1;
        /// <summary>
        /// Together with copyRemaining, this describes a back-reference that was cut off when the
        /// caller's buffer filled; the next ReadFromBlock resumes it.
        /// </summary>
        private int copyDistance = -1;

        public InflaterCore(Stream stream)
        {
            input = new BitInput(stream);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            if (count == 0 || finished)
            {
                return 0;
            }

            int total = 0;
            while (total < count)
            {
                // A false return from the header reader ends the stream.
                while (blockType < 0 && !finished)
                {
                    finished = !ReadBlockHeader();
                }
                if (finished)
                {
                    break;
                }

                // A zero result means the open block gave nothing more, so it is closed and the
                // next pass reads a header. A block that ended after giving some bytes is closed
                // on the following call.
                int read = ReadFromBlock(buffer, offset + total, count - total);
                if (read > 0)
                {
                    total += read;
                }
                else
                {
                    blockType = -1;
                }
            }
            return total;
        }

        private bool ReadBlockHeader()
        {
            if (isFinalBlock)
            {
                return false;
            }

            blockStartBit = input.totalBitsRead;
            // The header is one final-block flag bit followed by a 4-bit block type.
            isFinalBlock = input.ReadBits(1) > 0;
            blockType = input.ReadBits(4);

            if (blockType == StoredBlock)
            {
                // Unread bits of the current byte are dropped so the length field starts on a byte
                // boundary.
                input.AlignToByte();
                storedRemaining = input.ReadBits(16) ^ StoredLengthKey;
                tables = null;
                // With blockDone set the Huffman branch is skipped, leaving storedRemaining alone
                // to drive the block.
                blockDone = true;
            }
            else if (blockType == FixedBlock)
            {
                storedRemaining = 0;
                tables = DeflateTables.FixedTables;
                blockDone = false;
            }
            else if (blockType == DynamicBlock)
            {
                HuffmanCode[] literalCodes;
                HuffmanCode[] distanceCodes;
                ReadDynamicCodes(input, out literalCodes, out distanceCodes);
                storedRemaining = 0;
                tables = DeflateTables.BuildTables(literalCodes, distanceCodes);
                blockDone = false;
            }

            bitPosition = input.totalBitsRead;
            return true;
        }

        private int ReadFromBlock(byte[] buffer, int offset, int count)
        {
            int start = offset;

            if (blockType == StoredBlock)
            {
                if (storedRemaining > 0)
                {
                    // Bypassing the bit buffer works here because the 16-bit length read after
                    // alignment leaves it empty. The stream may return fewer bytes than asked, and
                    // the rest follow on later calls.
                    int length = input.ReadBytes(buffer, offset, Math.Min(count, storedRemaining));
                    // Stored bytes enter the window too, since a later block may refer back into
                    // them.
                    window.WriteBytes(buffer, offset, length);
                    storedRemaining -= length;
                    count -= length;
                    offset += length;
                }
            }
            else if (!blockDone)
            {
                // A match cut short by the previous call is finished before any new symbol is
                // decoded.
                if (copyRemaining > 0)
                {
                    CopyMatch(buffer, ref offset, ref count);
                }

                while (count > 0)
                {
                    int symbol = DecodeSymbol(input, tables.LiteralTree);
                    // Recording end-of-block here makes later calls return 0 without reading more
                    // bits.
                    blockDone = symbol == EndOfBlockSymbol;
                    if (blockDone)
                    {
                        break;
                    }

                    // Symbols below 256 are literal bytes. Symbols 257 to 285 are lengths, each
                    // followed by extra length bits, a distance symbol and its extra bits.
                    if (symbol < EndOfBlockSymbol)
                    {
                        buffer[offset++] = (byte)symbol;
                        window.WriteByte((byte)symbol);
                        count--;
                    }
                    else if (symbol <= LastLengthSymbol)
                    {
                        int length = DecodeLength(input, symbol);
                        int distance = DecodeDistance(input, tables.DistanceTree);
                        copyDistance = distance;
                        copyRemaining = length;
                        // If count is smaller than the length, only part is emitted and the rest
                        // stays in copyRemaining.
                        CopyMatch(buffer, ref offset, ref count);
                    }
                }
            }

            bitPosition = input.totalBitsRead;
            return offset - start;
        }

        /// <summary>
        /// Emits up to count bytes of the pending match into buffer and the window, advancing
        /// offset and reducing count. When distance is shorter than length, the source overlaps the
        /// bytes being produced, so only distance bytes are fetched and then repeated. For example,
        /// distance 3 and length 7 after ...xyz gives xyzxyzx. Each repetition is also written to
        /// the window, which keeps its position in step with the output so a resumed match reads
        /// the right bytes.
        /// </summary>
        private void CopyMatch(byte[] buffer, ref int offset, ref int count)
        {
            int length = Math.Min(copyRemaining, count);
            byte[] chunk = window.GetRecentBytes(copyDistance, Math.Min(length, copyDistance));
            count = count - length;
            copyRemaining -= length;

            while (length > chunk.Length)
            {
                Array.Copy(chunk, 0, buffer, offset, chunk.Length);
                offset = offset + chunk.Length;
                length -= chunk.Length;
                window.WriteBytes(chunk, 0, chunk.Length);
            }

            Array.Copy(chunk, 0, buffer, offset, length);
            offset = offset + length;
            window.WriteBytes(chunk, 0, length);
        }

        /// <summary>
        /// Decodes and discards up to count bytes in 1024-byte pieces. It returns true when all
        /// were skipped and false if the stream ended first; a count of zero or less returns true
        /// without reading.
        /// </summary>
        public bool Skip(int count)
        {
            byte[] buffer = new byte[1024];
            while (count > 0)
            {
                int read;
                if ((read = Read(buffer, 0, Math.Min(1024, count))) <= 0)
                {
                    break;
                }
                count -= read;
            }
            return count <= 0;
        }

        /// <summary>
        /// Decodes and discards output until Read reports the end of the final block.
        /// </summary>
        public void Drain()
        {
            byte[] buffer = new byte[1024];
            while (Read(buffer, 0, 1024) > 0)
            {
            }
        }

        /// <summary>
        /// A 1 bit follows One, a 0 bit follows Zero. Stops at a node whose IsLeaf is set.
        /// </summary>
        private static int DecodeSymbol(BitInput bits, HuffmanNode node)
        {
            while (node != null && !node.IsLeaf)
            {
                node = bits.ReadBits(1) > 0 ? node.One : node.Zero;
            }
            return node.Symbol;
        }

        /// <summary>
        /// The length table gives a base and an extra-bit count for the symbol, and the extra bits
        /// are added to the base as an unsigned offset.
        /// </summary>
        private static int DecodeLength(BitInput bits, int symbol)
        {
            int baseLength;
            int extraBits;
            DeflateTables.GetLengthBase(symbol, out baseLength, out extraBits);
            if (extraBits > 0)
            {
                return baseLength + bits.ReadBits(extraBits);
            }
            return baseLength;
        }

        private static int DecodeDistance(BitInput bits, HuffmanNode tree)
        {
            int symbol = DecodeSymbol(bits, tree);
            // The distance symbol indexes two parallel tables, one of bases and one of extra-bit
            // counts.
            int baseDistance = DeflateTables.DistanceBase[symbol];
            int extraBits = DeflateTables.DistanceExtraBits[symbol];
            if (extraBits <= 0)
            {
                return baseDistance;
            }
            return baseDistance + bits.ReadBits(extraBits);
        }

        private void ReadDynamicCodes(BitInput bits, out HuffmanCode[] literalCodes, out HuffmanCode[] distanceCodes)
        {
            // Each count is a fixed offset plus a small field, so all-ones fields give 288
            // literal/length codes, 32 distance codes and 19 code-length codes.
            int literalCount = bits.ReadBits(5) + 257;
            int distanceCount = bits.ReadBits(5) + 1;
            int codeLengthCount = bits.ReadBits(4) + 4;
            int[] order = DeflateTables.CodeLengthOrder;
            int[] codeLengthLengths = new int[19];
            for (int i = 0; i < codeLengthCount; i++)
            {
                // Lengths arrive in the permuted CodeLengthOrder. Entries that are not sent stay
                // 0, so those symbols get no code.
                codeLengthLengths[order[i]] = bits.ReadBits(3);
            }

            HuffmanNode codeLengthTree = DeflateTables.BuildTree(DeflateTables.CodesFromLengths(codeLengthLengths));
            // Literal and distance lengths are read as one run, so a repeat code may cross from
            // the last literal lengths into the distance lengths.
            int[] lengths = ReadCodeLengths(bits, codeLengthTree, literalCount + distanceCount);

            literalCodes = new HuffmanCode[literalCount];
            for (int i = 0; i < literalCount; i++)
            {
                literalCodes[i].Length = lengths[i];
            }
            DeflateTables.AssignCodes(literalCodes);

            distanceCodes = new HuffmanCode[distanceCount];
            for (int i = 0; i < distanceCount; i++)
            {
                distanceCodes[i].Length = lengths[i + literalCount];
            }
            DeflateTables.AssignCodes(distanceCodes);
        }

        /// <summary>
        /// Symbols 0 to 15 are lengths taken as they are. Symbol 16 copies the previous length 3 to
        /// 6 times. Symbols 17 and 18 leave 3 to 10 and 11 to 138 entries at zero, relying on the
        /// new array already being zeroed. A multi-entry code advances i by one less than its run
        /// because the loop's i++ covers the last entry. For example, at i = 5, symbol 17 with
        /// extra bits 2 covers entries 5 to 9 and resumes at 10.
        /// </summary>
        private static int[] ReadCodeLengths(BitInput bits, HuffmanNode tree, int count)
        {
            int[] lengths = new int[count];
            for (int i = 0; i < count; i++)
            {
                int symbol = DecodeSymbol(bits, tree);
                if (symbol < 16)
                {
                    lengths[i] = symbol;
                }
                else if (symbol == 16)
                {
                    int repeat = bits.ReadBits(2) + 3;
                    for (int j = 0; j < repeat; j++)
                    {
                        lengths[i + j] = lengths[i - 1];
                    }
                    i += repeat - 1;
                }
                else if (symbol == 17)
                {
                    int zeros = bits.ReadBits(3) + 3;
                    i += zeros - 1;
                }
                else if (symbol == 18)
                {
                    int zeros = bits.ReadBits(7) + 11;
                    i += zeros - 1;
                }
            }
            return lengths;
        }
    }

    /// <summary>
    /// Fewer than 8 unread bits stay buffered between calls, so AlignToByte can drop them and land
    /// exactly on the next stream byte.
    /// </summary>
    private sealed class BitInput
    {
        private uint bitBuffer;
        private int bitOffset;
        private int bitCount;
        private Stream stream;
        /// <summary>
        /// Counts every bit consumed, including bits dropped by AlignToByte and bytes taken by
        /// ReadBytes.
        /// </summary>
        internal long totalBitsRead;

        internal BitInput(Stream stream)
        {
            this.stream = stream;
        }

        internal int ReadBits(int count)
        {
            totalBitsRead += count;
            // needed is the shortfall, and whole bytes are loaded above the buffered bits until it
            // is covered. For example, 3 buffered bits and count 13 load two bytes.
            for (int needed = count - (bitCount - bitOffset); needed > 0; needed -= 8)
            {
                // ReadByte returns -1 at the end of the stream, and the checked conversion then
                // throws OverflowException instead of loading bits.
                bitBuffer |= checked((uint)stream.ReadByte()) << bitCount;
                bitCount += 8;
            }

            // The mask keeps the low count bits; count 4 gives 0xF.
            int value = (int)(bitBuffer >> bitOffset) & ((1 << count) - 1);
            bitOffset += count;
            if (bitCount == bitOffset)
            {
                bitOffset = 0;
                bitCount = 0;
                bitBuffer = 0u;
                return value;
            }
            // Consumed bits are shifted out so that bytes added at bitCount stay within the 32-bit
            // buffer.
            if (bitOffset >= 8)
            {
                bitBuffer >>= bitOffset;
                bitCount -= bitOffset;
                bitOffset = 0;
            }
            return value;
        }

        internal void AlignToByte()
        {
            if (bitCount != bitOffset)
            {
                totalBitsRead += bitCount - bitOffset;
            }
            bitOffset = 0;
            bitCount = 0;
            bitBuffer = 0u;
        }

        /// <summary>
        /// Reads straight from the stream, bypassing the bit buffer, so it only follows
        /// AlignToByte. The counter advances by the bytes actually returned, and that count,
        /// which may be fewer than asked for, is the result.
        /// </summary>
        internal int ReadBytes(byte[] buffer, int offset, int count)
        {
            int read = stream.Read(buffer, offset, count);
            totalBitsRead += read << 3;
            return read;
        }
    }

    /// <summary>
    /// Ring buffer of recent output. position is the next write slot and also the point from which
    /// distances are measured backwards.
    /// </summary>
    private sealed class OutputWindow
    {
        private byte[] buffer;
        private int position;
        internal int windowSize;
        /// <summary>
        /// Counts every byte ever written and is not capped at the window size.
        /// </summary>
        internal long totalWritten;

        internal OutputWindow(int size)
        {
            windowSize = size;
            buffer = new byte[size];
        }

        internal void WriteByte(byte value)
        {
            buffer[position++] = value;
            if (position >= windowSize)
            {
                position = 0;
            }
            totalWritten++;
        }

        internal void WriteBytes(byte[] data, int offset, int count)
        {
            totalWritten += count;

            // A write at least as large as the window keeps only its last windowSize bytes, which
            // fill the buffer from slot 0.
            if (count >= windowSize)
            {
                Array.Copy(data, offset + count - windowSize, buffer, 0, windowSize);
                position = 0;
                return;
            }

            // The write wraps around. With windowSize 32769, position 32760 and count 20, 9 bytes
            // go at the end, 11 go at the start, and position becomes 11.
            if (position + count > windowSize)
            {
                int firstPart = windowSize - position;
                int secondPart = position + count - windowSize;
                Array.Copy(data, offset, buffer, position, firstPart);
                Array.Copy(data, offset + firstPart, buffer, 0, secondPart);
                position = secondPart;
                return;
            }

            Array.Copy(data, offset, buffer, position, count);
            position += count;
            if (position == windowSize)
            {
                position = 0;
            }
        }

        /// <summary>
        /// Returns length bytes starting distance bytes back from position. With windowSize 32769,
        /// position 10, distance 20 and length 15, wrapped is 10, so slots 32759 to 32768 are
        /// copied and then slots 0 to 4.
        /// </summary>
        internal byte[] GetRecentBytes(int distance, int length)
        {
            byte[] result = new byte[length];
            if (position >= distance)
            {
                Array.Copy(buffer, position - distance, result, 0, length);
                return result;
            }

            int wrapped = distance - position;
            if (wrapped >= length)
            {
                Array.Copy(buffer, windowSize - wrapped, result, 0, length);
                return result;
            }

            Array.Copy(buffer, windowSize - wrapped, result, 0, wrapped);
            Array.Copy(buffer, 0, result, wrapped, length - wrapped);
            return result;
        }
    }
}
