/*
 * Writes and reads single fields on a stream, with no type tags and no field names. The reader
 * therefore only works if it asks for exactly the types the writer wrote, in the same order.
 * Numbers go through BitConverter on both sides. Strings, byte arrays, double arrays and string
 * arrays carry an int32 length prefix. All typed reads go through the private Read, and all byte
 * reads go through Take.
 */
using System;
using System.IO;
using System.Text;

namespace SyteVik.Data
{
    /// <summary>
    /// Positional, unframed binary field codec (little-endian). bool and byte take one byte,
    /// ushort two, int four, double eight. A string is an int32 count of UTF-8 bytes followed by
    /// the bytes, an array an int32 element count followed by the elements; -1 marks null. An
    /// IBinSerial writes itself with no framing. Reads must mirror writes.
    /// </summary>
    public static class BinSerial
    {
        public static void WriteToStream(Stream stream, string val)
        {
            // A null string is written as a count of -1 with no bytes, which lets the reader tell
            // null apart from a string with content.
            if (val == null)
            {
                WriteToStream(stream, -1);
                return;
            }
            // The count is the number of UTF-8 bytes, not characters. For example, "abc" writes
            // the count 3 and then 3 bytes, 7 bytes in all.
            byte[] bytes = Encoding.UTF8.GetBytes(val);
            WriteToStream(stream, bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }

        public static void WriteToStream(Stream stream, bool val)
        {
            stream.WriteByte(val ? (byte)1 : (byte)0);
        }

        public static void WriteToStream(Stream stream, byte val)
        {
            stream.WriteByte(val);
        }

        public static void WriteToStream(Stream stream, ushort val)
        {
            // BitConverter gives the machine's byte order. The reader also uses BitConverter, so
            // both ends must run with the same order.
            Put(stream, BitConverter.GetBytes(val));
        }

        public static void WriteToStream(Stream stream, int val)
        {
            Put(stream, BitConverter.GetBytes(val));
        }

        public static void WriteToStream(Stream stream, double val)
        {
            Put(stream, BitConverter.GetBytes(val));
        }

        public static void WriteToStream(Stream stream, byte[] val)
        {
            WriteToStream(stream, val == null ? -1 : val.Length);
            if (val != null)
                stream.Write(val, 0, val.Length);
        }

        public static void WriteToStream(Stream stream, double[] val)
        {
            // Each element is written with the double overload, 8 bytes apiece. So [1.0, 2.0]
            // takes 4 + 16 = 20 bytes.
            WriteToStream(stream, val == null ? -1 : val.Length);
            if (val != null)
                foreach (double d in val)
                    WriteToStream(stream, d);
        }

        public static void WriteToStream(Stream stream, string[] val)
        {
            WriteToStream(stream, val == null ? -1 : val.Length);
            if (val != null)
                foreach (string s in val)
                    WriteToStream(stream, s);
        }

        public static void WriteToStream(Stream stream, IBinSerial val)
        {
            // Unlike strings and arrays, an object has no null marker, so null cannot be written
            // and is rejected here.
            if (val == null)
                throw new ArgumentNullException("val");
            val.SaveToStream(stream);
        }

        public static void ReadFromStream(Stream stream, out string val)
        {
            val = (string)Read(stream, typeof(string));
        }

        public static void ReadFromStream(Stream stream, out bool val)
        {
            val = (bool)Read(stream, typeof(bool));
        }

        public static void ReadFromStream(Stream stream, out byte val)
        {
            val = (byte)Read(stream, typeof(byte));
        }

        public static void ReadFromStream(Stream stream, out ushort val)
        {
            val = (ushort)Read(stream, typeof(ushort));
        }

        public static void ReadFromStream(Stream stream, out int val)
        {
            val = (int)Read(stream, typeof(int));
        }

        public static void ReadFromStream(Stream stream, out double val)
        {
            val = (double)Read(stream, typeof(double));
        }

        /// <summary>
        /// The by-ref reader: T is string, bool, byte, ushort, int, double or an array of byte,
        /// double or string.
        /// </summary>
        public static void ReadFromStream<T>(Stream stream, ref T val)
        {
            // This accepts the same types as Read. Any other T throws NotSupportedException.
            val = (T)Read(stream, typeof(T));
        }

        /// <summary>Fills an existing object in place.</summary>
        public static void ReadFromStream(Stream stream, IBinSerial val)
        {
            // The object reads its own fields, so it must read exactly what its SaveToStream
            // wrote.
            val.LoadFromStream(stream);
        }

        private static object Read(Stream stream, Type type)
        {
            if (type == typeof(bool))
                return Take(stream, 1)[0] != 0;
            if (type == typeof(byte))
                return Take(stream, 1)[0];
            if (type == typeof(ushort))
                return BitConverter.ToUInt16(Take(stream, 2), 0);
            if (type == typeof(double))
                return BitConverter.ToDouble(Take(stream, 8), 0);
            // An unsupported scalar type is rejected here, before any byte is consumed.
            if (type != typeof(int) && type != typeof(string) && !type.IsArray)
                throw new NotSupportedException("BinSerial cannot read " + type.Name);
            // Int, string and array share this 4-byte read. For an int it is the value itself, so
            // a negative int is returned as it is and never turned into null.
            int count = BitConverter.ToInt32(Take(stream, 4), 0);
            if (type == typeof(int))
                return count;
            // A negative count makes a string or an array read back as null. This applies to any
            // negative count, not only -1.
            if (count < 0)
                return null;
            if (type == typeof(string))
                return Encoding.UTF8.GetString(Take(stream, count));
            if (type == typeof(byte[]))
                return Take(stream, count);
            Type element = type.GetElementType();
            // Arrays of types other than double and string are rejected only after the 4-byte
            // count has been consumed, so the stream position has already moved.
            if (element != typeof(double) && element != typeof(string))
                throw new NotSupportedException("BinSerial cannot read " + type.Name);
            Array array = Array.CreateInstance(element, count);
            // Elements are read recursively, so each string element reads its own prefix and can
            // come back null.
            for (int i = 0; i < count; i++)
                array.SetValue(Read(stream, element), i);
            return array;
        }

        private static void Put(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }

        private static byte[] Take(Stream stream, int count)
        {
            byte[] buf = new byte[count];
            int done = 0;
            // Stream.Read may return fewer bytes than asked for, so the loop keeps reading until
            // count bytes are in. A return of 0 means the stream ended early and raises
            // EndOfStreamException. A count of 0 returns an empty array without reading.
            while (done < count)
            {
                int n = stream.Read(buf, done, count - done);
                if (n <= 0)
                    throw new EndOfStreamException();
                done += n;
            }
            return buf;
        }
    }
}
