using System;

namespace Cognex.VisionPro
{
    /// <summary>
    /// Attribute object used to specify serialization options for CogSerializableAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class CogSerializationOptionsAttributeMine : Attribute
    {
        /// <summary>
        /// Constructor for CogSerializationOptionsAttribute.
        /// </summary>
        /// <param name="optionBit">
        /// The serialization option that this attribute represents.
        /// </param>
        public CogSerializationOptionsAttributeMine(CogSerializationOptionsConstantsMine optionBit)
        {
            // The value is stored as given, without validation, so an undeclared
            // CogSerializationOptionsConstantsMine value passed in is kept unchanged and read back
            // later through OptionBitMine.
            OptionBitMine = optionBit;
        }

        /// <summary>
        /// The option that this CogSerializationOptionsAttribute represents.
        /// </summary>
        public CogSerializationOptionsConstantsMine OptionBitMine;
    }
}
