using System;

namespace SyteVik.Service
{
    /// <summary>Names the interface under which a service is published.</summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public sealed class PublishNameAttribute : Attribute
    {
        public PublishNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>Marks a published method; paramName names a parameter sent as a packet.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class PublishMethodAttribute : Attribute
    {
        public PublishMethodAttribute()
        {
        }

        public PublishMethodAttribute(string paramName)
        {
        }
    }
}

namespace SyteVik.Enterprise.Appication
{
    /// <summary>Marker of an application service interface.</summary>
    public interface IApplication
    {
    }
}
