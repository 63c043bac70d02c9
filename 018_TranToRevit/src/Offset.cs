namespace TranToRevit
{
    /// <summary>A model's displacement in the file's units (mm): its plan offset and its base height.</summary>
    public class Offset
    {
        public Offset(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; private set; }

        public double Y { get; private set; }

        public double Z { get; private set; }
    }
}
