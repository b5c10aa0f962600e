// Stand-in for the Hikrobot frame grabber SDK MvFGCtrlC.NET (types).
// Only the constants, enums and structs that MvFGAcqTool calls are here;
// the values are this stand-in's own (pixel types follow the GenICam PFNC codes).
using System;
using System.Runtime.InteropServices;

namespace MvFGCtrlC.NET
{
    public static class CErrorDefine
    {
        public const int MV_FG_OK = 0;
        public const int MV_FG_ERR_ERROR = unchecked((int)0x80190001);
        public const int MV_FG_ERR_INVALID_PARAMETER = unchecked((int)0x80190004);
        public const int MV_FG_ERR_NO_DATA = unchecked((int)0x80190011);
    }

    public enum MV_FG_PIXEL_TYPE : uint
    {
        MV_FG_PIXEL_TYPE_Mono8 = 0x01080001,
        MV_FG_PIXEL_TYPE_Mono10 = 0x01100003,
        MV_FG_PIXEL_TYPE_Mono10_Packed = 0x010C0004,
        MV_FG_PIXEL_TYPE_Mono12 = 0x01100005,
        MV_FG_PIXEL_TYPE_Mono12_Packed = 0x010C0006,
        MV_FG_PIXEL_TYPE_Mono16 = 0x01100007,
        MV_FG_PIXEL_TYPE_BayerGR8 = 0x01080008,
        MV_FG_PIXEL_TYPE_BayerRG8 = 0x01080009,
        MV_FG_PIXEL_TYPE_BayerGB8 = 0x0108000A,
        MV_FG_PIXEL_TYPE_BayerBG8 = 0x0108000B,
        MV_FG_PIXEL_TYPE_BayerGR10 = 0x0110000C,
        MV_FG_PIXEL_TYPE_BayerRG10 = 0x0110000D,
        MV_FG_PIXEL_TYPE_BayerGB10 = 0x0110000E,
        MV_FG_PIXEL_TYPE_BayerBG10 = 0x0110000F,
        MV_FG_PIXEL_TYPE_BayerGR12 = 0x01100010,
        MV_FG_PIXEL_TYPE_BayerRG12 = 0x01100011,
        MV_FG_PIXEL_TYPE_BayerGB12 = 0x01100012,
        MV_FG_PIXEL_TYPE_BayerBG12 = 0x01100013,
        MV_FG_PIXEL_TYPE_RGB8 = 0x02180014,
        MV_FG_PIXEL_TYPE_BGR8 = 0x02180015,
        MV_FG_PIXEL_TYPE_RGBA8_Packed = 0x02200016,
        MV_FG_PIXEL_TYPE_BGRA8_Packed = 0x02200017,
        MV_FG_PIXEL_TYPE_YUV8UYVY = 0x0210001F,
        MV_FG_PIXEL_TYPE_BayerGR10_Packed = 0x010C0026,
        MV_FG_PIXEL_TYPE_BayerRG10_Packed = 0x010C0027,
        MV_FG_PIXEL_TYPE_BayerGB10_Packed = 0x010C0028,
        MV_FG_PIXEL_TYPE_BayerBG10_Packed = 0x010C0029,
        MV_FG_PIXEL_TYPE_BayerGR12_Packed = 0x010C002A,
        MV_FG_PIXEL_TYPE_BayerRG12_Packed = 0x010C002B,
        MV_FG_PIXEL_TYPE_BayerGB12_Packed = 0x010C002C,
        MV_FG_PIXEL_TYPE_BayerBG12_Packed = 0x010C002D,
        MV_FG_PIXEL_TYPE_BayerGR16 = 0x0110002E,
        MV_FG_PIXEL_TYPE_BayerRG16 = 0x0110002F,
        MV_FG_PIXEL_TYPE_BayerGB16 = 0x01100030,
        MV_FG_PIXEL_TYPE_BayerBG16 = 0x01100031,
        MV_FG_PIXEL_TYPE_YUV422_YUYV_Packed = 0x02100032,
    }

    public enum MV_FG_EXPOSUREAUTO_ENTRY : uint
    {
        MV_FG_EXPOSUREAUTO_OFF = 0,
        MV_FG_EXPOSUREAUTO_CONTINUOUS = 2,
    }

    public enum MV_FG_ACQUISITION_MODE_ENTRY : uint
    {
        MV_FG_ACQUISITION_MODE_SINGLE = 0,
        MV_FG_ACQUISITION_MODE_CONTINUOUS = 2,
    }

    public enum MV_FG_BUFFER_QUEUE_TYPE
    {
        MV_FG_BUFFER_QUEUE_ALL_TO_INPUT = 1,
    }

    public enum MV_FG_CFA_METHOD
    {
        MV_FG_CFA_METHOD_FAST = 0,
    }

    public struct MV_FG_FLOATVALUE
    {
        public float fCurValue;
    }

    public struct MV_FG_ENUM_SYMBOLIC
    {
        public string strInfo;
    }

    public struct MV_FG_ENUMVALUE
    {
        public uint nCurValue;
        public string strCurSymbolic;
        public uint nSupportedNum;
        public uint[] nSupportValueArray;
        public MV_FG_ENUM_SYMBOLIC[] strSymbolicArray;
    }

    // Interface information: the layer-specific part travels as a marshalled struct
    public struct MV_FG_INTERFACE_SPECIAL_INFO
    {
        public byte[] stGevIfInfo;
        public byte[] stCXPIfInfo;
        public byte[] stCMLIfInfo;
        public byte[] stXoFIfInfo;
    }

    public struct MV_FG_INTERFACE_INFO
    {
        public uint nTLayerType;
        public MV_FG_INTERFACE_SPECIAL_INFO SpecialInfo;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct MV_GEV_INTERFACE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chInterfaceID;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct MV_CXP_INTERFACE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chInterfaceID;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct MV_CML_INTERFACE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chInterfaceID;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct MV_XoF_INTERFACE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chInterfaceID;
    }

    // Device information: the layer-specific part travels as a marshalled struct
    public struct MV_FG_DEVICE_SPECIAL_INFO
    {
        public byte[] stGEVDevInfo;
        public byte[] stCXPDevInfo;
        public byte[] stCMLDevInfo;
    }

    public struct MV_FG_DEVICE_INFO
    {
        public uint nDevType;
        public MV_FG_DEVICE_SPECIAL_INFO DevInfo;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct MV_GEV_DEVICE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chModelName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chSerialNumber;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct MV_CXP_DEVICE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chModelName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chSerialNumber;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct MV_CML_DEVICE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chModelName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chSerialNumber;
    }

    public struct MV_FG_BUFFER_INFO
    {
        public IntPtr pBuffer;
        public uint nWidth;
        public uint nHeight;
        public MV_FG_PIXEL_TYPE enPixelType;
        public uint nFilledSize;
        public ulong nFrameID;
    }

    public struct MV_FG_INPUT_IMAGE_INFO
    {
        public uint nWidth;
        public uint nHeight;
        public MV_FG_PIXEL_TYPE enPixelType;
        public IntPtr pImageBuf;
        public uint nImageBufLen;
    }

    public struct MV_FG_OUTPUT_IMAGE_INFO
    {
        public uint nWidth;
        public uint nHeight;
        public MV_FG_PIXEL_TYPE enPixelType;
        public IntPtr pImageBuf;
        public uint nImageBufSize;
        public uint nImageBufLen;
    }

    public struct MV_FG_CONVERT_PIXEL_INFO
    {
        public MV_FG_INPUT_IMAGE_INFO stInputImageInfo;
        public MV_FG_OUTPUT_IMAGE_INFO stOutputImageInfo;
        public MV_FG_CFA_METHOD enCfaMethod;
    }
}
