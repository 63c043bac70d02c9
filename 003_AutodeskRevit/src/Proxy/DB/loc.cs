/*
 * Describes a sweep profile either as nested curve loops or as a profile family symbol placed with
 * x and y offsets, an angle and a flip flag.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Structure;

namespace Autodesk.Revit.Proxy.DB
{
    class SweepProfileProxy : APIObjectProxy
    {
        /// <summary>
        /// Passes null to the base, so profile proxies carry no native object of their own; both
        /// subclass constructors reach this one implicitly.
        /// </summary>
        internal unsafe SweepProfileProxy() : base(null)
        {
        }
    }


    class CurveLoopsProfileProxy : SweepProfileProxy
    {
        internal CurveLoopsProfileProxy(Autodesk.Revit.Proxy.DB.CurveArrArrayProxy curveLoops)
        {
            m_profile = curveLoops;
        }

        private Autodesk.Revit.Proxy.DB.CurveArrArrayProxy m_profile;
    }


    class FamilySymbolProfileProxy : SweepProfileProxy
    {
        internal FamilySymbolProfileProxy(Autodesk.Revit.Proxy.DB.FamilySymbolProxy familySymbol, double xOffset, double yOffset, double angle, [MarshalAs(UnmanagedType.U1)] bool isFlipped)
        {
            // Offsets, angle and flip flag are stored exactly as given, with no range or
            // finiteness check.
            m_profile = familySymbol; m_xOffset = xOffset; m_yOffset = yOffset;
            m_angle = angle; m_isFlipped = isFlipped;
        }

        private Autodesk.Revit.Proxy.DB.FamilySymbolProxy m_profile; private double m_xOffset;
        private double m_yOffset;
        private double m_angle;
        private bool m_isFlipped;
    }

}
