// Stand-in for the Hikrobot frame grabber SDK MvFGCtrlC.NET and the hardware behind it.
// It simulates one fixed set of hardware in code: a CoaXPress card and a GigE Vision card,
// each with a 640 x 480 mono camera (Mono8) and a colour camera (BayerRG8), and a
// CoaXPress-over-Fibre card with a 642 x 480 mono camera (Mono8) and colour camera (RGB8).
// Frames are computed from pixel position and frame number; no real device is touched.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace MvFGCtrlC.NET
{
    public static class CAdditional
    {
        public static object ByteToStruct(byte[] bytes, Type type)
        {
            GCHandle hBytes = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure(hBytes.AddrOfPinnedObject(), type);
            }
            finally
            {
                hBytes.Free();
            }
        }

        internal static byte[] StructToByte(object stInfo)
        {
            byte[] bytes = new byte[Marshal.SizeOf(stInfo)];
            GCHandle hBytes = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(stInfo, hBytes.AddrOfPinnedObject(), false);
            }
            finally
            {
                hBytes.Free();
            }
            return bytes;
        }
    }

    public class CSystem
    {
        // transport layer types of the simulated cards, in the order they are found
        private const uint IfTypeGev = 1;
        internal const uint IfTypeCxp = 8;
        internal const uint IfTypeXof = 16;
        private static readonly uint[] s_nCardTypes = { IfTypeCxp, IfTypeGev, IfTypeXof };

        private List<MV_FG_INTERFACE_INFO> _interfaceList = new List<MV_FG_INTERFACE_INFO>();

        public int UpdateInterfaceList(uint nTLayerType, ref bool bChanged)
        {
            List<MV_FG_INTERFACE_INFO> list = new List<MV_FG_INTERFACE_INFO>();
            foreach (uint nType in s_nCardTypes)
            {
                if ((nType & nTLayerType) == 0)
                {
                    continue;
                }

                MV_FG_INTERFACE_INFO stInfo = new MV_FG_INTERFACE_INFO();
                stInfo.nTLayerType = nType;
                if (nType == IfTypeCxp)
                {
                    MV_CXP_INTERFACE_INFO stCxp = new MV_CXP_INTERFACE_INFO();
                    stCxp.chInterfaceID = "CXP-SIM-0";
                    stInfo.SpecialInfo.stCXPIfInfo = CAdditional.StructToByte(stCxp);
                }
                else if (nType == IfTypeGev)
                {
                    MV_GEV_INTERFACE_INFO stGev = new MV_GEV_INTERFACE_INFO();
                    stGev.chInterfaceID = "GEV-SIM-1";
                    stInfo.SpecialInfo.stGevIfInfo = CAdditional.StructToByte(stGev);
                }
                else
                {
                    MV_XoF_INTERFACE_INFO stXof = new MV_XoF_INTERFACE_INFO();
                    stXof.chInterfaceID = "XOF-SIM-2";
                    stInfo.SpecialInfo.stXoFIfInfo = CAdditional.StructToByte(stXof);
                }
                list.Add(stInfo);
            }

            bChanged = list.Count != _interfaceList.Count;
            _interfaceList = list;
            return CErrorDefine.MV_FG_OK;
        }

        public int GetNumInterfaces(ref uint nNum)
        {
            nNum = (uint)_interfaceList.Count;
            return CErrorDefine.MV_FG_OK;
        }

        public int GetInterfaceInfo(uint nIndex, ref MV_FG_INTERFACE_INFO stInfo)
        {
            if (nIndex >= _interfaceList.Count)
            {
                return CErrorDefine.MV_FG_ERR_INVALID_PARAMETER;
            }
            stInfo = _interfaceList[(int)nIndex];
            return CErrorDefine.MV_FG_OK;
        }

        public int OpenInterface(uint nIndex, out CInterface cInterface)
        {
            cInterface = null;
            if (nIndex >= _interfaceList.Count)
            {
                return CErrorDefine.MV_FG_ERR_INVALID_PARAMETER;
            }
            cInterface = new CInterface(_interfaceList[(int)nIndex].nTLayerType);
            return CErrorDefine.MV_FG_OK;
        }

        /// <summary>
        /// Returns success without releasing anything in this stub. In the SDK, this call frees the
        /// resources held for the given transport layer type.
        /// </summary>
        public int ReleaseTLayerResource(uint nTLayerType)
        {
            return CErrorDefine.MV_FG_OK;
        }

        /// <summary>
        /// The alignment argument is ignored, so the block has only whatever alignment AllocHGlobal
        /// gives. The SDK's call aligns the buffer to nAlignment.
        /// </summary>
        public static IntPtr MV_MEM_Alloc(uint nSize, uint nAlignment)
        {
            return Marshal.AllocHGlobal((int)nSize);
        }

        public static void MV_MEM_Free(IntPtr pBuffer)
        {
            Marshal.FreeHGlobal(pBuffer);
        }
    }

    public class CInterface
    {
        private readonly uint _nTLayerType;
        private uint _nDevNum = 0;

        internal CInterface(uint nTLayerType)
        {
            _nTLayerType = nTLayerType;
        }

        public int UpdateDeviceList(ref bool bChanged)
        {
            bChanged = _nDevNum == 0;
            _nDevNum = 2;
            return CErrorDefine.MV_FG_OK;
        }

        public int GetNumDevices(ref uint nNum)
        {
            nNum = _nDevNum;
            return CErrorDefine.MV_FG_OK;
        }

        // device 0 is the mono camera, device 1 the colour camera
        public int GetDeviceInfo(uint nIndex, ref MV_FG_DEVICE_INFO stInfo)
        {
            if (nIndex >= _nDevNum)
            {
                return CErrorDefine.MV_FG_ERR_INVALID_PARAMETER;
            }

            string strModel = nIndex == 0 ? "MV-SIM-M" : "MV-SIM-C";
            string strSerial = (_nTLayerType == CSystem.IfTypeCxp ? "CXP" : "GEV") + "0000" + nIndex;
            stInfo = new MV_FG_DEVICE_INFO();
            if (_nTLayerType == CSystem.IfTypeXof)
            {
                // a fibre camera (device type 5): its own device information is not simulated
                stInfo.nDevType = 5;
            }
            else if (_nTLayerType == CSystem.IfTypeCxp)
            {
                MV_CXP_DEVICE_INFO stCxp = new MV_CXP_DEVICE_INFO();
                stCxp.chModelName = strModel;
                stCxp.chSerialNumber = strSerial;
                stInfo.nDevType = 4;
                stInfo.DevInfo.stCXPDevInfo = CAdditional.StructToByte(stCxp);
            }
            else
            {
                MV_GEV_DEVICE_INFO stGev = new MV_GEV_DEVICE_INFO();
                stGev.chModelName = strModel;
                stGev.chSerialNumber = strSerial;
                stInfo.nDevType = 1;
                stInfo.DevInfo.stGEVDevInfo = CAdditional.StructToByte(stGev);
            }
            return CErrorDefine.MV_FG_OK;
        }

        public int OpenDevice(uint nIndex, out CDevice cDevice)
        {
            cDevice = null;
            if (nIndex >= _nDevNum)
            {
                return CErrorDefine.MV_FG_ERR_INVALID_PARAMETER;
            }
            // the fibre card's cameras are 642 wide and its colour camera sends RGB8
            bool bFibre = _nTLayerType == CSystem.IfTypeXof;
            MV_FG_PIXEL_TYPE enColour = bFibre ? MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_RGB8 : MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerRG8;
            cDevice = new CDevice(nIndex == 0 ? MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_Mono8 : enColour, bFibre ? 642u : 640u);
            return CErrorDefine.MV_FG_OK;
        }

        public int CloseInterface()
        {
            _nDevNum = 0;
            return CErrorDefine.MV_FG_OK;
        }
    }

    // A simulated camera: its features and the commands that make it send frames
    public class CDevice
    {
        private class EnumFeature
        {
            public string[] Names;
            public uint[] Values;
            public uint Current;

            public EnumFeature(string[] names, uint[] values)
            {
                Names = names;
                Values = values;
                Current = values[0];
            }
        }

        internal readonly MV_FG_PIXEL_TYPE PixelType;
        internal readonly uint Width;
        private readonly Dictionary<string, float> _floats = new Dictionary<string, float>();
        private readonly Dictionary<string, EnumFeature> _enums = new Dictionary<string, EnumFeature>();
        private CStream _cStream;

        internal CDevice(MV_FG_PIXEL_TYPE enPixelType, uint nWidth)
        {
            PixelType = enPixelType;
            Width = nWidth;
            _floats["ExposureTime"] = 10000f;
            _floats["Gain"] = 0f;
            _enums["ExposureAuto"] = new EnumFeature(new string[] { "Off", "Continuous" }, new uint[] { 0, 2 });
            _enums["TriggerMode"] = new EnumFeature(new string[] { "Off", "On" }, new uint[] { 0, 1 });
            _enums["TriggerSource"] = new EnumFeature(new string[] { "Line0", "Line1", "Line2", "Software" }, new uint[] { 0, 1, 2, 7 });
            _enums["TriggerActivation"] = new EnumFeature(new string[] { "RisingEdge", "FallingEdge" }, new uint[] { 0, 1 });
            _enums["AcquisitionMode"] = new EnumFeature(new string[] { "SingleFrame", "Continuous" }, new uint[] { 0, 2 });
        }

        public int GetNumStreams(ref uint nNum)
        {
            nNum = 1;
            return CErrorDefine.MV_FG_OK;
        }

        public int OpenStream(uint nIndex, out CStream cStream)
        {
            cStream = null;
            if (nIndex != 0)
            {
                return CErrorDefine.MV_FG_ERR_INVALID_PARAMETER;
            }
            _cStream = cStream = new CStream(this);
            return CErrorDefine.MV_FG_OK;
        }

        public int CloseDevice()
        {
            if (_cStream != null)
            {
                _cStream.CloseStream();
            }
            return CErrorDefine.MV_FG_OK;
        }

        internal void StreamClosed(CStream cStream)
        {
            if (_cStream == cStream)
            {
                _cStream = null;
            }
        }

        internal int GetFloat(string strKey, ref float fValue)
        {
            return _floats.TryGetValue(strKey, out fValue) ? CErrorDefine.MV_FG_OK : CErrorDefine.MV_FG_ERR_INVALID_PARAMETER;
        }

        internal int SetFloat(string strKey, float fValue)
        {
            if (!_floats.ContainsKey(strKey))
            {
                return CErrorDefine.MV_FG_ERR_INVALID_PARAMETER;
            }
            _floats[strKey] = fValue;
            return CErrorDefine.MV_FG_OK;
        }

        internal int GetEnum(string strKey, ref MV_FG_ENUMVALUE stValue)
        {
            EnumFeature feature;
            if (!_enums.TryGetValue(strKey, out feature))
            {
                return CErrorDefine.MV_FG_ERR_INVALID_PARAMETER;
            }

            stValue.nCurValue = feature.Current;
            stValue.strCurSymbolic = feature.Names[Array.IndexOf(feature.Values, feature.Current)];
            stValue.nSupportedNum = (uint)feature.Values.Length;
            stValue.nSupportValueArray = (uint[])feature.Values.Clone();
            stValue.strSymbolicArray = new MV_FG_ENUM_SYMBOLIC[feature.Names.Length];
            for (int i = 0; i < feature.Names.Length; i++)
            {
                stValue.strSymbolicArray[i].strInfo = feature.Names[i];
            }
            return CErrorDefine.MV_FG_OK;
        }

        internal uint GetEnum(string strKey)
        {
            return _enums[strKey].Current;
        }

        internal int SetEnum(string strKey, uint nValue)
        {
            EnumFeature feature;
            if (!_enums.TryGetValue(strKey, out feature) || Array.IndexOf(feature.Values, nValue) < 0)
            {
                return CErrorDefine.MV_FG_ERR_INVALID_PARAMETER;
            }
            feature.Current = nValue;
            if (strKey == "AcquisitionMode" && _cStream != null)
            {
                _cStream.ModeChanged();
            }
            return CErrorDefine.MV_FG_OK;
        }

        internal int SetEnum(string strKey, string strValue)
        {
            EnumFeature feature;
            int nIndex = _enums.TryGetValue(strKey, out feature) ? Array.IndexOf(feature.Names, strValue) : -1;
            if (nIndex < 0)
            {
                return CErrorDefine.MV_FG_ERR_INVALID_PARAMETER;
            }
            return SetEnum(strKey, feature.Values[nIndex]);
        }

        internal int Execute(string strKey)
        {
            if (strKey == "AcquisitionStart")
            {
                if (_cStream != null)
                {
                    _cStream.AcquisitionStart();
                }
                return CErrorDefine.MV_FG_OK;
            }
            if (strKey == "TriggerSoftware")
            {
                // only writable while the camera waits for a software trigger
                if (GetEnum("TriggerMode") != 1 || GetEnum("TriggerSource") != 7)
                {
                    return CErrorDefine.MV_FG_ERR_ERROR;
                }
                if (_cStream != null)
                {
                    _cStream.Trigger();
                }
                return CErrorDefine.MV_FG_OK;
            }
            return CErrorDefine.MV_FG_ERR_INVALID_PARAMETER;
        }
    }

    public class CParam
    {
        private readonly CDevice _cDevice;

        public CParam(CDevice cDevice)
        {
            _cDevice = cDevice;
        }

        public int GetFloatValue(string strKey, ref MV_FG_FLOATVALUE stValue)
        {
            return _cDevice.GetFloat(strKey, ref stValue.fCurValue);
        }

        public int SetFloatValue(string strKey, float fValue)
        {
            return _cDevice.SetFloat(strKey, fValue);
        }

        public int GetEnumValue(string strKey, ref MV_FG_ENUMVALUE stValue)
        {
            return _cDevice.GetEnum(strKey, ref stValue);
        }

        public int SetEnumValue(string strKey, uint nValue)
        {
            return _cDevice.SetEnum(strKey, nValue);
        }

        public int SetEnumValueByString(string strKey, string strValue)
        {
            return _cDevice.SetEnum(strKey, strValue);
        }

        public int SetCommandValue(string strKey)
        {
            return _cDevice.Execute(strKey);
        }
    }

    // The grabber's stream of one camera: announced buffers, input and output queues
    public class CStream
    {
        internal const uint Height = 480;
        private const int FramePeriodMs = 40;

        private readonly CDevice _cDevice;
        private readonly object _sync = new object();
        private readonly List<CBuffer> _announced = new List<CBuffer>();
        private readonly Queue<CBuffer> _inputQueue = new Queue<CBuffer>();
        private readonly Queue<CBuffer> _outputQueue = new Queue<CBuffer>();
        private bool _acquiring = false;
        private bool _armed = false;
        private bool _running = false;
        private ulong _nFrameID = 0;
        private Timer _frameTimer;

        internal CStream(CDevice cDevice)
        {
            _cDevice = cDevice;
        }

        internal MV_FG_PIXEL_TYPE PixelType
        {
            get { return _cDevice.PixelType; }
        }

        internal uint Width
        {
            get { return _cDevice.Width; }
        }

        internal uint PayloadSize
        {
            get { return Width * Height * (PixelType == MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_RGB8 ? 3u : 1u); }
        }

        public int GetPayloadSize(ref uint nPayloadSize)
        {
            nPayloadSize = PayloadSize;
            return CErrorDefine.MV_FG_OK;
        }

        public int AnnounceBuffer(IntPtr pBuffer, uint nSize, IntPtr pUser, out CBuffer cBuffer)
        {
            cBuffer = null;
            if (pBuffer == IntPtr.Zero || nSize < PayloadSize)
            {
                return CErrorDefine.MV_FG_ERR_INVALID_PARAMETER;
            }
            lock (_sync)
            {
                cBuffer = new CBuffer(this, pBuffer);
                _announced.Add(cBuffer);
            }
            return CErrorDefine.MV_FG_OK;
        }

        /// <summary>
        /// The queue type is not read. Whatever is passed, both queues are emptied and every
        /// announced buffer goes back to the input queue, as the SDK does for
        /// MV_FG_BUFFER_QUEUE_ALL_TO_INPUT.
        /// </summary>
        public int FlushQueue(MV_FG_BUFFER_QUEUE_TYPE enQueueType)
        {
            lock (_sync)
            {
                _outputQueue.Clear();
                _inputQueue.Clear();
                foreach (CBuffer cBuffer in _announced)
                {
                    _inputQueue.Enqueue(cBuffer);
                }
            }
            return CErrorDefine.MV_FG_OK;
        }

        public int StartAcquisition()
        {
            lock (_sync)
            {
                _acquiring = true;
            }
            return CErrorDefine.MV_FG_OK;
        }

        public int StopAcquisition()
        {
            ModeChanged();
            lock (_sync)
            {
                _acquiring = false;
            }
            return CErrorDefine.MV_FG_OK;
        }

        public int CloseStream()
        {
            StopAcquisition();
            lock (_sync)
            {
                _announced.Clear();
                _inputQueue.Clear();
                _outputQueue.Clear();
            }
            _cDevice.StreamClosed(this);
            return CErrorDefine.MV_FG_OK;
        }

        public int GetImageBuffer(out CBuffer cBuffer, uint nTimeout)
        {
            cBuffer = null;
            lock (_sync)
            {
                DateTime deadline = DateTime.UtcNow.AddMilliseconds(nTimeout);
                while (_outputQueue.Count == 0)
                {
                    TimeSpan wait = deadline - DateTime.UtcNow;
                    if (wait <= TimeSpan.Zero)
                    {
                        return CErrorDefine.MV_FG_ERR_NO_DATA;
                    }
                    Monitor.Wait(_sync, wait);
                }
                cBuffer = _outputQueue.Dequeue();
                return CErrorDefine.MV_FG_OK;
            }
        }

        // Camera side: continuous without trigger sends a frame every FramePeriodMs, from its own thread
        private void OnFrameTimer(object state)
        {
            lock (_sync)
            {
                if (_acquiring && _running && _cDevice.GetEnum("TriggerMode") == 0)
                {
                    SendFrame();
                }
            }
        }

        private bool Continuous
        {
            get { return _cDevice.GetEnum("AcquisitionMode") == (uint)MV_FG_ACQUISITION_MODE_ENTRY.MV_FG_ACQUISITION_MODE_CONTINUOUS; }
        }

        internal void ModeChanged()
        {
            lock (_sync)
            {
                _running = false;
                _armed = false;
                if (_frameTimer != null)
                {
                    _frameTimer.Dispose();
                    _frameTimer = null;
                }
            }
        }

        internal void AcquisitionStart()
        {
            lock (_sync)
            {
                if (Continuous)
                {
                    _running = true;
                    if (_frameTimer == null)
                    {
                        _frameTimer = new Timer(OnFrameTimer, null, 0, FramePeriodMs);
                    }
                }
                else if (_cDevice.GetEnum("TriggerMode") == 0)
                {
                    SendFrame();
                }
                else
                {
                    _armed = true;
                }
            }
        }

        internal void Trigger()
        {
            lock (_sync)
            {
                if (_running || _armed)
                {
                    _armed = false;
                    SendFrame();
                }
            }
        }

        // Fills a free buffer with the next frame; without a free buffer the frame is lost
        private void SendFrame()
        {
            _nFrameID++;
            if (!_acquiring || _inputQueue.Count == 0)
            {
                return;
            }

            CBuffer cBuffer = _inputQueue.Dequeue();
            int w = (int)Width;
            int h = (int)Height;
            int f = (int)(_nFrameID & 0xFF);
            bool bBayer = PixelType == MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerRG8;
            bool bRgb = PixelType == MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_RGB8;
            byte[] pixels = new byte[PayloadSize];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int v = x + y + f;
                    if (bRgb)
                    {
                        // R = x + frame, G = y, B = 255 - x
                        pixels[(y * w + x) * 3] = (byte)(x + f);
                        pixels[(y * w + x) * 3 + 1] = (byte)y;
                        pixels[(y * w + x) * 3 + 2] = (byte)(255 - x);
                        continue;
                    }
                    if (bBayer)
                    {
                        // RG/GB mosaic of the pattern R = x + frame, G = y, B = 255 - x
                        bool bRedRow = (y & 1) == 0;
                        bool bRedCol = (x & 1) == 0;
                        v = (bRedRow && bRedCol) ? x + f : (!bRedRow && !bRedCol) ? 255 - x : y;
                    }
                    pixels[y * w + x] = (byte)v;
                }
            }
            Marshal.Copy(pixels, 0, cBuffer.Buffer, pixels.Length);
            cBuffer.FrameID = _nFrameID;
            _outputQueue.Enqueue(cBuffer);
            Monitor.PulseAll(_sync);
        }

        internal void Requeue(CBuffer cBuffer)
        {
            lock (_sync)
            {
                if (_announced.Contains(cBuffer))
                {
                    _inputQueue.Enqueue(cBuffer);
                }
            }
        }
    }

    public class CBuffer
    {
        private readonly CStream _cStream;
        internal readonly IntPtr Buffer;
        internal ulong FrameID;

        internal CBuffer(CStream cStream, IntPtr pBuffer)
        {
            _cStream = cStream;
            Buffer = pBuffer;
        }

        public int GetBufferInfo(ref MV_FG_BUFFER_INFO stInfo)
        {
            stInfo.pBuffer = Buffer;
            stInfo.nWidth = _cStream.Width;
            stInfo.nHeight = CStream.Height;
            stInfo.enPixelType = _cStream.PixelType;
            stInfo.nFilledSize = _cStream.PayloadSize;
            stInfo.nFrameID = FrameID;
            return CErrorDefine.MV_FG_OK;
        }

        public int QueueBuffer()
        {
            _cStream.Requeue(this);
            return CErrorDefine.MV_FG_OK;
        }
    }

    public class CImageProcess
    {
        public CImageProcess(CStream cStream)
        {
        }

        // Only BayerRG8 or RGB8 to BGR8: each 2 x 2 Bayer cell gives its B, mean G and R to its four pixels
        public int ConvertPixelType(ref MV_FG_CONVERT_PIXEL_INFO stConvertInfo)
        {
            MV_FG_INPUT_IMAGE_INFO stIn = stConvertInfo.stInputImageInfo;
            int w = (int)stIn.nWidth;
            int h = (int)stIn.nHeight;
            uint nNeed = (uint)(w * h * 3);
            bool bRgb = stIn.enPixelType == MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_RGB8;
            uint nInLen = bRgb ? nNeed : (uint)(w * h);
            if ((!bRgb && stIn.enPixelType != MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerRG8)
                || stConvertInfo.stOutputImageInfo.enPixelType != MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BGR8
                || stIn.nImageBufLen < nInLen || stConvertInfo.stOutputImageInfo.nImageBufSize < nNeed)
            {
                return CErrorDefine.MV_FG_ERR_INVALID_PARAMETER;
            }

            byte[] input = new byte[nInLen];
            byte[] bgr = new byte[nNeed];
            Marshal.Copy(stIn.pImageBuf, input, 0, input.Length);
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int nCell = (y & ~1) * w + (x & ~1);
                    int nOut = (y * w + x) * 3;
                    if (bRgb)
                    {
                        bgr[nOut] = input[nOut + 2];
                        bgr[nOut + 1] = input[nOut + 1];
                        bgr[nOut + 2] = input[nOut];
                        continue;
                    }
                    bgr[nOut] = input[nCell + w + 1];
                    bgr[nOut + 1] = (byte)((input[nCell + 1] + input[nCell + w]) / 2);
                    bgr[nOut + 2] = input[nCell];
                }
            }
            Marshal.Copy(bgr, 0, stConvertInfo.stOutputImageInfo.pImageBuf, bgr.Length);
            stConvertInfo.stOutputImageInfo.nImageBufLen = nNeed;
            return CErrorDefine.MV_FG_OK;
        }
    }
}
