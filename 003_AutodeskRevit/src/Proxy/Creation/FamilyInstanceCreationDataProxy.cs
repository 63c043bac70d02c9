/*
 * Collects the inputs for placing one family instance: each constructor fills the subset of fields
 * its placement style needs and stamps m_ctorIndex with a distinct value from 1 to 9, so code
 * reading the internal fields can tell which subset is meaningful. Fields a constructor does not
 * set keep their default null, and the structural type is fixed to non-structural for the face and
 * adaptive-point forms. Only those three forms validate their arguments; the others store what
 * they are given. Axis and RotateAngle can be set afterwards on any form, with the angle starting
 * at 0.0.
 */
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB.Structure;
namespace Autodesk.Revit.Proxy.Creation
{
    class FamilyInstanceCreationDataProxy
    {
        /// <summary>
        /// Adaptive-point form, index 9. The list is stored by reference, so later changes the
        /// caller makes to it are seen through m_adaptivePoints; an empty list passes the null
        /// check.
        /// </summary>
        public FamilyInstanceCreationDataProxy(FamilySymbolProxy symbol, IList<XYZProxy> adaptivePoints)
        {
            m_location = null;
            m_symbol = symbol;
            m_structuralType = StructuralTypeProxy.NonStructural;
            m_curve = null; m_level = null; m_host = null;
            m_adaptivePoints = adaptivePoints; m_ctorIndex = 9;
            m_axis = null;
            m_rotateAngle = 0.0;
            
            // Each failed check throws with the offending parameter's name, so the caller receives
            // no object.
            if (null == symbol)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("Source\\APIFamilyInstanceCreationDataProxy.cpp", 135, "Autodesk::Revit::Proxy::Creation::FamilyInstanceCreationDataProxy::FamilyInstanceCreationDataProxy"), "symbol");
            }
            
            if (null == m_adaptivePoints)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("Source\\APIFamilyInstanceCreationDataProxy.cpp", 137, "Autodesk::Revit::Proxy::Creation::FamilyInstanceCreationDataProxy::FamilyInstanceCreationDataProxy"), "adaptivePoints");
            }

        }

        /// <summary>
        /// Face-and-line form, index 8: the line is kept in m_curve while m_location, m_level,
        /// m_host and m_referenceDirection stay null.
        /// </summary>
        public FamilyInstanceCreationDataProxy(FaceProxy face, LineProxy position, FamilySymbolProxy symbol)
        {
            m_location = null;
            m_symbol = symbol;
            m_structuralType = StructuralTypeProxy.NonStructural;
            m_curve = position; m_level = null; m_host = null;
            m_referenceDirection = null; m_face = face; m_ctorIndex = 8;
            m_axis = null;
            m_rotateAngle = 0.0;
            if (null == face)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("Source\\APIFamilyInstanceCreationDataProxy.cpp", 116, "Autodesk::Revit::Proxy::Creation::FamilyInstanceCreationDataProxy::FamilyInstanceCreationDataProxy"), "face");
            }
            
            if (null == position)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("Source\\APIFamilyInstanceCreationDataProxy.cpp", 118, "Autodesk::Revit::Proxy::Creation::FamilyInstanceCreationDataProxy::FamilyInstanceCreationDataProxy"), "position");
            }
            
            
            if (null == symbol)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("Source\\APIFamilyInstanceCreationDataProxy.cpp", 120, "Autodesk::Revit::Proxy::Creation::FamilyInstanceCreationDataProxy::FamilyInstanceCreationDataProxy"), "symbol");
            }

            // Checked only after face is known to be non-null, since reading face.Reference on a
            // null face would throw a NullReferenceException instead of the argument exception. A
            // face without a reference is reported as an ArgumentException rather than a
            // null-argument one.
            if (null == face.Reference)
            {
                throw new ArgumentExceptionProxy(new FunctionIdProxy("Source\\APIFamilyInstanceCreationDataProxy.cpp", 122, "Autodesk::Revit::Proxy::Creation::FamilyInstanceCreationDataProxy::FamilyInstanceCreationDataProxy"), "The Reference of the input face is null.  If the face was obtained from Element.Geometry, make sure to turn on the option 'ComputeReferences'.", "face");
            }
            
            
        }

        /// <summary>
        /// Face, point and direction form, index 7; all four arguments are required and the face
        /// must carry a reference.
        /// </summary>
        public FamilyInstanceCreationDataProxy(FaceProxy face, XYZProxy location, XYZProxy referenceDirection, FamilySymbolProxy symbol)
        {
            m_location = location;
            m_symbol = symbol;
            m_structuralType = StructuralTypeProxy.NonStructural;
            m_curve = null; m_level = null; m_host = null;
            m_referenceDirection = referenceDirection; m_face = face; m_ctorIndex = 7;
            m_axis = null;
            m_rotateAngle = 0.0;
            if (null == face)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("Source\\APIFamilyInstanceCreationDataProxy.cpp", 87, "Autodesk::Revit::Proxy::Creation::FamilyInstanceCreationDataProxy::FamilyInstanceCreationDataProxy"), "face");
            }
            
            if (null == location)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("Source\\APIFamilyInstanceCreationDataProxy.cpp", 89, "Autodesk::Revit::Proxy::Creation::FamilyInstanceCreationDataProxy::FamilyInstanceCreationDataProxy"), "location");
            }
            
            
            if (null == referenceDirection)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("Source\\APIFamilyInstanceCreationDataProxy.cpp", 91, "Autodesk::Revit::Proxy::Creation::FamilyInstanceCreationDataProxy::FamilyInstanceCreationDataProxy"), "referenceDirection");
            }
            
            if (null == symbol)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("Source\\APIFamilyInstanceCreationDataProxy.cpp", 93, "Autodesk::Revit::Proxy::Creation::FamilyInstanceCreationDataProxy::FamilyInstanceCreationDataProxy"), "symbol");
            }
            
            // Same ordering as the face-and-line form: the reference is read only once face has
            // passed its null check.
            if (null == face.Reference)
            {
                throw new ArgumentExceptionProxy(new FunctionIdProxy("Source\\APIFamilyInstanceCreationDataProxy.cpp", 95, "Autodesk::Revit::Proxy::Creation::FamilyInstanceCreationDataProxy::FamilyInstanceCreationDataProxy"), "The Reference of the input face is null.  If the face was obtained from Element.Geometry, make sure to turn on the option 'ComputeReferences'.", "face");
            }


        }

        /// <summary>
        /// Index 6: point, symbol, reference direction, host and a caller-chosen structural type;
        /// m_curve, m_level and m_face keep their default null and no argument is checked.
        /// </summary>
        public FamilyInstanceCreationDataProxy(XYZProxy location, FamilySymbolProxy symbol, XYZProxy referenceDirection, ElementProxy host, StructuralTypeProxy structuralType)
        {
            m_location = location;
            m_symbol = symbol;
            m_structuralType = structuralType;
            m_host = host; m_referenceDirection = referenceDirection;
            m_ctorIndex = 6;
            m_rotateAngle = 0.0;
        }


        
        /// <summary>
        /// Index 5 adds a level to the point-and-host form.
        /// </summary>
        public FamilyInstanceCreationDataProxy(XYZProxy location, FamilySymbolProxy symbol, ElementProxy host, LevelProxy level, StructuralTypeProxy structuralType)
        {
            m_location = location;
            m_symbol = symbol;
            m_structuralType = structuralType;
            m_level = level; m_host = host; m_ctorIndex = 5;
            m_rotateAngle = 0.0;
        }

        /// <summary>
        /// Index 4: point and host, no level.
        /// </summary>
        public FamilyInstanceCreationDataProxy(XYZProxy location, FamilySymbolProxy symbol, ElementProxy host, StructuralTypeProxy structuralType)
        {
            m_location = location;
            m_symbol = symbol;
            m_structuralType = structuralType;
            m_host = host; m_ctorIndex = 4;
            m_rotateAngle = 0.0;
        }

        /// <summary>
        /// Index 3: point and level, no host.
        /// </summary>
        public FamilyInstanceCreationDataProxy(XYZProxy location, FamilySymbolProxy symbol, LevelProxy level, StructuralTypeProxy structuralType)
        {
            m_location = location;
            m_symbol = symbol;
            m_structuralType = structuralType;
            m_level = level; m_ctorIndex = 3;
            m_rotateAngle = 0.0;
        }

        /// <summary>
        /// Index 2 is the only form besides the face-and-line one that fills m_curve; m_location
        /// stays null here.
        /// </summary>
        public FamilyInstanceCreationDataProxy(CurveProxy curve, FamilySymbolProxy symbol, LevelProxy level, StructuralTypeProxy structuralType)
        {
            m_symbol = symbol;
            m_structuralType = structuralType;
            m_curve = curve; m_level = level; m_ctorIndex = 2;
            m_rotateAngle = 0.0;
        }

        /// <summary>
        /// Index 1: just a point, symbol and structural type, with every other input left null.
        /// </summary>
        public FamilyInstanceCreationDataProxy(XYZProxy location, FamilySymbolProxy symbol, StructuralTypeProxy structuralType)
        {
            m_location = location;
            m_symbol = symbol;
            m_structuralType = structuralType;

            m_ctorIndex = 1;
            m_rotateAngle = 0.0;
        }

        /// <summary>
        /// Starts as null in every form and changes only through this setter.
        /// </summary>
        public LineProxy Axis
        {
            get { return m_axis; }
            set { m_axis = value; }
        }

        public double RotateAngle
        {
            get { return m_rotateAngle; }
            set
            {
                // A zero result from _finite means NaN or an infinity, following the C runtime
                // convention; those are rejected and the field keeps its previous value, while any
                // finite angle, zero or negative included, is stored unchanged. For example 1.5708
                // is kept as is, but double.NaN throws.
                if (Module1._finite(value) == 0)
                {
                    throw new ArgumentExceptionProxy(new FunctionIdProxy("Source\\APIFamilyInstanceCreationDataProxy.cpp", 152, "Autodesk::Revit::Proxy::Creation::FamilyInstanceCreationDataProxy::RotateAngle::set"), "Value is not a finite number.", "value");
                }
                

                m_rotateAngle = value;
            }

        }

        internal XYZProxy m_location; internal FamilySymbolProxy m_symbol;

        internal StructuralTypeProxy m_structuralType;
        internal CurveProxy m_curve; internal LevelProxy m_level;

        internal ElementProxy m_host; internal XYZProxy m_referenceDirection;

        internal FaceProxy m_face; internal IList<XYZProxy> m_adaptivePoints;
        /// <summary>
        /// Distinct per constructor, from 1 for the point-only form to 9 for the adaptive-point
        /// form.
        /// </summary>
        internal int m_ctorIndex;

        private LineProxy m_axis;

        private double m_rotateAngle;

    }
}
