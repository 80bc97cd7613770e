/*
 * Gives the license kinds with fixed numbers, which are serialized as enum members.
 */
using System.Runtime.Serialization;

namespace PelsaVel.Autodesk.Apps.Licensing.Client.Data
{
    [DataContract]
    public enum LicenseType
    {
        /// <summary>
        /// The order matters: HasActivationLicense selects values at or below Perpetual.
        /// </summary>
        [EnumMember]
        Subscription = 0,

        [EnumMember]
        Perpetual = 1,

        [EnumMember]
        Trial = 2,

        [EnumMember]
        Undefined = 3,
    }
}
