namespace Cognex.VisionPro
{
    using System.Runtime.InteropServices;

        [Guid("5CFFE8A0-9C3C-4a17-9EA7-C09579D80B8E"), ComVisible(true), System.FlagsAttribute()]
        public enum CogSerializationOptionsConstantsMine
        {

            Minimum = 0x0,

            Results = 1,

            InterfaceIndex = 257,

            DeviceIndex = 258,

            InputImagesGray8 = 259,

            InputImageRgb24 = 260,

            OutputImages = 512,

            ToolBlockTerminalImages = 1024,

            All = 1793,

            ExcludeDataBindings = 2048,
        }

}
