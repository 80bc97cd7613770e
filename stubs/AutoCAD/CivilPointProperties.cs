// Stand-in for what the Civil 3D .NET API (AeccDbMgd) gives of a COGO point besides its place:
// its raw (field) description and the values of the drawing's user-defined point properties
// (CivilDocument.PointUDPs; the string kind, UDPString).
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.ApplicationServices
{
    public sealed partial class CivilDocument
    {
        public UDPCollection PointUDPs { get; } = new UDPCollection();
    }
}

namespace Autodesk.Civil.DatabaseServices
{
    public abstract class UDP
    {
        public string Name { get; internal set; }
    }

    public sealed class UDPString : UDP
    {
    }

    public sealed class UDPCollection
    {
        private readonly List<UDP> _udps = new List<UDP>();

        /// <summary>The properties of that name (names repeat in Civil 3D, name and GUID do not).</summary>
        public UDP[] this[string name] => _udps.Where(udp => udp.Name == name).ToArray();

        /// <summary>Stand-in only: Civil 3D makes a property through a classification's CreateUDP.</summary>
        public UDPString Add(string name)
        {
            var udp = new UDPString { Name = name };
            _udps.Add(udp);
            return udp;
        }
    }

    public partial class CogoPoint
    {
        private readonly Dictionary<UDPString, string> _udpValues = new Dictionary<UDPString, string>();

        public string RawDescription { get; set; } = string.Empty;

        /// <summary>A value never set throws, as in Civil 3D for a property without default.</summary>
        public string GetUDPValue(UDPString udp) => _udpValues.TryGetValue(udp, out var value)
            ? value
            : throw new InvalidOperationException("The user-defined property " + udp.Name + " has no value.");

        public void SetUDPValue(UDPString udp, string value) => _udpValues[udp] = value;
    }
}
