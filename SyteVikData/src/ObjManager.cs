using System;
using System.Collections.Generic;

namespace SyteVik.Data
{
    /// <summary>
    /// Registry of type ids, used to tag records in streams of mixed types. Registering is
    /// repeatable and never fails: the first type registered under an id keeps it, and the first
    /// id registered for a type keeps it.
    /// </summary>
    public static class ObjManager
    {
        private static readonly object Lock = new object();
        private static readonly Dictionary<int, Type> Types = new Dictionary<int, Type>();
        private static readonly Dictionary<Type, int> Ids = new Dictionary<Type, int>();

        public static void Registe(int typeId, Type type)
        {
            RegisteEx(typeId, type);
        }

        public static void RegisteEx(int typeId, Type type)
        {
            lock (Lock)
            {
                if (!Types.ContainsKey(typeId))
                    Types.Add(typeId, type);
                if (!Ids.ContainsKey(type))
                    Ids.Add(type, typeId);
            }
        }

        /// <summary>The id registered for type; an unregistered type throws.</summary>
        public static int GetTypeId(Type type)
        {
            lock (Lock)
            {
                int id;
                if (Ids.TryGetValue(type, out id))
                    return id;
            }
            throw new InvalidOperationException("No type id is registered for " + type.FullName);
        }

        /// <summary>A new object of the DataPacket type registered under typeId.</summary>
        public static DataPacket CreateDataPacket(int typeId)
        {
            Type type;
            lock (Lock)
            {
                if (!Types.TryGetValue(typeId, out type))
                    throw new InvalidOperationException("No type is registered under id " + typeId);
            }
            if (!typeof(DataPacket).IsAssignableFrom(type))
                throw new InvalidOperationException(type.FullName + " (id " + typeId + ") is not a DataPacket");
            return (DataPacket)Activator.CreateInstance(type);
        }
    }
}
