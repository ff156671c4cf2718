/*
 * Collects constant attribute names as lowercase strings, along with int values for access
 * restriction and uint values for channels. The class is abstract and holds only constants, so it
 * cannot be instantiated directly and its members are used through the type name.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces {
    
    
    [System.Runtime.InteropServices.GuidAttribute("D4684762-C25F-42AB-88CB-E8E73B604F28")]
    public abstract class TREAttributeNames {
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public const string AttributeCreationTime = "creationtime";
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public const string AttributeAccessRestriction = "accessrestriction";
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public const string AttributeChannels = "channels";
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public const string AttributeLabel = "label";
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public const string AttributeArchive = "archive";
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public const string AttributeEncrypt = "encrypt";
        
        public const int AccessRestrictionNone = 0;
        
        public const int AccessRestrictionSealedFolder = 1;
        
        /// <summary>
        /// Each Channel constant is a distinct single bit, so channels combine with bitwise OR. For
        /// example, ChannelOne | ChannelThree is 1 | 4 = 5, and all eight channels together give
        /// 255, which fits in the low byte of the uint.
        /// </summary>
        public const uint ChannelOne = 1u;
        
        public const uint ChannelTwo = 2u;
        
        public const uint ChannelThree = 4u;
        
        public const uint ChannelFour = 8u;
        
        public const uint ChannelFive = 16u;
        
        public const uint ChannelSix = 32u;
        
        public const uint ChannelSeven = 64u;
        
        public const uint ChannelEight = 128u;
    }
}
