using System;
using System.Globalization;
using SyteVik.GjModel;

namespace Examples
{
    /// <summary>
    /// gjmodel &lt;expression&gt; &lt;floor height&gt; &lt;floor bottom&gt;: the height GrpElement.CalcHeight gives
    /// for the expression on a floor with those values.
    /// </summary>
    internal static class GjModelExample
    {
        public static int Run(string[] args)
        {
            double height, bottom;
            if (args.Length < 4
                || !double.TryParse(args[2], NumberStyles.Float, CultureInfo.InvariantCulture, out height)
                || !double.TryParse(args[3], NumberStyles.Float, CultureInfo.InvariantCulture, out bottom))
            {
                Console.Error.WriteLine("usage: Examples.exe gjmodel <expression> <floor height> <floor bottom>");
                return 1;
            }
            var floor = new FloorInfo { CenterGap = height, BaseGap = bottom };
            Console.WriteLine(new GrpElement().CalcHeight(args[1], floor).ToString(CultureInfo.InvariantCulture));
            return 0;
        }
    }
}
