/*
 * Declares a COM-visible flags enumeration whose power-of-two values can be combined bitwise to
 * pick serialization options.
 */
namespace Cognex.VisionPro
{
    using System.Runtime.InteropServices;

        [Guid("5CFFE8A0-9C3C-4a17-9EA7-C09579D80B8E"), ComVisible(true), System.FlagsAttribute()]
        public enum CogSerializationOptionsConstantsMine
        {

            Minimum = 0x0,

            Results = 1,

            InterfaceIndex = 2,

            DeviceIndex = 4,

            InputImagesGray8 = 8,

            InputImageRgb24 = 16,

            OutputImages = 512,

            ToolBlockTerminalImages = 1024,

            /// <summary>
            /// 1823 is 1+2+4+8+16+256+512+1024, so it sets every member above plus bit 256 but
            /// leaves ExcludeDataBindings (2048) clear.
            /// </summary>
            All = 1823,

            ExcludeDataBindings = 2048,
        }

}
