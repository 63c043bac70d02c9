/*
 * Packs an RGBA color into one int and lets it pass between byte channels, plain ints, JSON and a
 * binary stream. The implicit conversions let ByteColor and int stand in for each other, and every
 * serializer reads or writes only that single int.
 */
using System.IO;
using SyteVik.Data;
using Newtonsoft.Json;

namespace SyteVik.Graph
{
    public struct ByteColor : IJsonSerializer
    {
        public int Color;
        public ByteColor(byte R, byte G, byte B, byte A)
        {
            // Red sits in the low byte and alpha in the high byte, so R=1, G=2, B=3, A=4 gives
            // 0x04030201. An alpha of 128 or more sets the sign bit, which makes Color negative.
            Color = A << 24 | B << 16 | G << 8 | R;
        }

        public ByteColor(int v)
        {
            Color = v;
        }

        public void Clear()
        {
            Color = 0;
        }

        public static implicit operator int(ByteColor c)
        {
            return c.Color;
        }

        public static implicit operator ByteColor(int c)
        {
            return new ByteColor(c);
        }

        public object JsonDecode(JsonReader reader)
        {
            // ReadAsInt32 moves to the next token. Value throws if that token is null, so a JSON
            // null cannot be decoded. The returned object is a boxed copy of this struct.
            this.Color = reader.ReadAsInt32().Value;
            return this;
        }

        public void JsonEncode(JsonWriter writer)
        {
            writer.WriteValue(Color);
        }

        public void LoadFromStream(System.IO.Stream stream)
        {
            BinSerial.ReadFromStream(stream, out Color);
        }

        public void SaveToStream(System.IO.Stream stream)
        {
            BinSerial.WriteToStream(stream, Color);
        }
    }
}
