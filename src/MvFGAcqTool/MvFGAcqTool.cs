/*
 * Acquires single frames from a frame-grabber camera through the MvFGCtrlC.NET SDK and publishes
 * them as a VisionPro tool's output image. The SDK objects form a chain held in fields, from
 * system to interface to device to stream, and they are opened in that order. InternalRun lists
 * interfaces, opens the chosen one, lists its devices, opens the chosen device, starts grabbing,
 * then sends AcquisitionStart and calls GetOneFrame. GetOneFrame converts the frame to Mono8 or
 * BGR8 if needed, copies it into a reused Bitmap and wraps that as a grey or colour Cog image.
 * Closing runs the chain in reverse.
 */
using Cognex.VisionPro;
using Cognex.VisionPro.Implementation;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using MvFGCtrlC.NET;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;


namespace MvFGAcqTool
{
    /// <summary>
    /// These attributes register the tool's editor and its single InputImage and OutputImage
    /// terminals. CogToolBase drives the tool by calling InternalRun and the two record methods
    /// below.
    /// </summary>
    [Serializable]
    [DesignerCategory("")]
    [Editor(typeof(MvFGAcqToolEditV2), typeof(Control))]
    [CogDefaultToolInputTerminal(0, "InputImage", "InputImage")]
    [CogDefaultToolOutputTerminal(0, "OutputImage", "OutputImage")]
    public class MvFGAcqTool : CogToolBase
    {
        /// <summary>
        /// The same interface-type value is passed when enumerating interfaces and when releasing
        /// the transport layer in the finalizer. Keeping it in one field makes both calls use it.
        /// </summary>
        private uint SUPPORT_INTERFACE_TYPE = 31;

        /// <summary>
        /// These tool-defined return codes are used when a precondition fails before any SDK call
        /// is made. The unchecked cast is needed because these values do not fit a signed int.
        /// </summary>
        private const int ErrorNotInitialized = unchecked((int)0x80190002);
        private const int ErrorUnknownPixelFormat = unchecked((int)0x80190003);
        private const int ErrorInvalidIndex = unchecked((int)0x80190017);


        /// <summary>
        /// This is the root of the SDK object chain. It is created here and created again in
        /// InternalRun if it is null. The interface, device and stream fields stay null until
        /// opened and are set back to null on close, so their null checks also serve as open-state
        /// checks.
        /// </summary>
        private CSystem _cSystem = new CSystem();
        private CInterface _cInterface;
        private CDevice _cDevice;
        private CStream _cStream;

        #region images
        /// <summary>
        /// Index of the interface to open. CloseInterface sets it, and DeviceIndex, to -1, and
        /// InternalRun opens hardware only when the value is zero or more.
        /// </summary>
        [CogSerializationOptionsAttributeMine(CogSerializationOptionsConstantsMine.InterfaceIndex)]
        private int _InterfaceIndex;

        [CogSerializationOptionsAttributeMine(CogSerializationOptionsConstantsMine.DeviceIndex)]
        private int _DeviceIndex;


        /// <summary>
        /// Holds the latest frame. GetOneFrame nulls both image fields and then sets only the one
        /// that matches _IsColor.
        /// </summary>
        [CogSerializationOptionsAttributeMine(CogSerializationOptionsConstantsMine.InputImagesGray8)]
        private CogImage8Grey _InputImageGrey8;


        [CogSerializationOptionsAttributeMine(CogSerializationOptionsConstantsMine.InputImageRgb24)]
        private CogImage24PlanarColor _InputImageRgb24;


        /// <summary>
        /// Result of the last run. It is either the same object as the current input image or, with
        /// CopyTwice, an independent copy of it.
        /// </summary>
        [CogSerializationOptionsAttributeMine(CogSerializationOptionsConstantsMine.OutputImages)]
        private ICogImage _OutputImage;
        #endregion

        #region grab
        /// <summary>
        /// Unmanaged frame buffers announced to the stream in StartGrabbing. They stay allocated
        /// after StopGrabbing and are freed only when StartGrabbing runs again.
        /// </summary>
        private List<IntPtr> _ptrBufferList = new List<IntPtr>();
        /// <summary>
        /// Target of pixel conversion. The tool owns its buffer, which only ever grows and is freed
        /// in the finalizer.
        /// </summary>
        private MV_FG_OUTPUT_IMAGE_INFO _stOutputImg = new MV_FG_OUTPUT_IMAGE_INFO();

        /// <summary>
        /// Set by GetOneFrame from each frame's pixel type. InternalRun and both record methods
        /// read it to pick the colour or grey image.
        /// </summary>
        private bool _IsColor = false;

        //Bitmap use for show
        private Bitmap _bitmap = null;


        /// <summary>
        /// Copies count raw bytes between unmanaged addresses. GetOneFrame calls it once per image
        /// row.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CopyMemory")]
        public static extern void CopyMemory(IntPtr dest, IntPtr src, uint count);
        #endregion

        #region flag
        /// <summary>
        /// Open-state flags that the open and close methods keep up to date. IsGrabbing decides
        /// whether InternalRun calls StartGrabbing.
        /// </summary>
        private bool _IsInterfaceOpened = false;
        private bool _IsDevOpened = false;
        private bool _IsGrabbing = false;

        /// <summary>
        /// Plain accessors with no side effects. Changing an index does not reopen hardware; the
        /// new value takes effect only when InternalRun finds the interface or device not yet open.
        /// </summary>
        public int InterfaceIndex { get { return _InterfaceIndex; } set { _InterfaceIndex = value; } }

        public int DeviceIndex { get { return _DeviceIndex; } set { _DeviceIndex = value; } }

        public bool IsInterfaceOpened
        {
            get { return _IsInterfaceOpened; }
        }

        public bool IsDevOpened
        {
            get { return _IsDevOpened; }
        }

        public bool IsGrabbing
        {
            get { return _IsGrabbing; }
        }
        #endregion 
        /// <summary>
        /// No hardware is opened here; the first InternalRun opens it.
        /// </summary>
        public MvFGAcqTool() : base()
        {
            DebugInfo("MvFGAcqTool()");
        }

        /// <summary>
        /// Copies images and settings but not SDK handles, so the clone has its own fresh CSystem
        /// and opens its own interface and device on its first run. The grey input is deep-copied.
        /// If the source's output was that same grey object, the clone's output points at its own
        /// copy so the two stay one object; otherwise the output reference is shared with the
        /// source.
        /// </summary>
        public MvFGAcqTool(MvFGAcqTool otherTool) : base(otherTool)
        {
            DebugInfo("MvFGAcqTool(MvFGAcqTool otherTool)");

            if (otherTool._InputImageGrey8 != null)
            {
                _InputImageGrey8 = otherTool._InputImageGrey8.Copy();
            }

            if (otherTool._OutputImage != null)
            {
                if (ReferenceEquals(otherTool._InputImageGrey8, otherTool._OutputImage))
                {
                    _OutputImage = _InputImageGrey8;
                }
                else
                {
                    _OutputImage = otherTool._OutputImage;
                }
            }

            if (otherTool._InputImageRgb24 != null)
            {
                _InputImageRgb24 = otherTool._InputImageRgb24.Copy(CogImageCopyModeConstants.CopyPixels);
            }

            _CopyTwice = otherTool._CopyTwice;
            _InterfaceIndex = otherTool._InterfaceIndex;
            _DeviceIndex = otherTool._DeviceIndex;
            _IsColor = otherTool._IsColor;
        }

        /// <summary>
        /// Restores only the two indices, which are stored as strings. int.Parse throws
        /// FormatException if either text is not an integer. Images and the other settings are not
        /// read here.
        /// </summary>
        private MvFGAcqTool(SerializationInfo info, StreamingContext context) : base(info, context)
        {

            _InterfaceIndex = int.Parse(info.GetString("_InterfaceIndex"));
            _DeviceIndex = int.Parse(info.GetString("_DeviceIndex"));

            DebugInfo("MvFGAcqTool SerializationInfo info{0}, context{1}", info.ToString(), context.ToString());
        }

        /// <summary>
        /// The framework calls this to duplicate the tool; it delegates to the copy constructor.
        /// </summary>
        protected override object Clone()
        {
            return new MvFGAcqTool(this);
        }

        /// <summary>
        /// Shuts the SDK chain down when the tool is collected. The interface is closed first, and
        /// through it the device and stream. Then the conversion buffer is freed and the transport
        /// layer resource held by the system object is released.
        /// </summary>
        ~MvFGAcqTool()
        {
            DebugInfo("~MvFGAcqTool");
            CloseInterface();

            if (_stOutputImg.pImageBuf != IntPtr.Zero)
            {
                CSystem.MV_MEM_Free(_stOutputImg.pImageBuf);
                _stOutputImg.pImageBuf = IntPtr.Zero;
            }
            _cSystem.ReleaseTLayerResource(SUPPORT_INTERFACE_TYPE);
        }

        /// <summary>
        /// Closes the device and interface before base disposal. The conversion buffer and
        /// transport layer are left for the finalizer to release.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DebugInfo("MvFGAcqTool Dispose(bool disposing)");
            CloseInterface();
            base.Dispose(disposing);
        }

        #region Output
        public ICogImage OutputImage
        {
            get { return _OutputImage; }
        }
        #endregion

        #region Duplicate image? 
        private bool _CopyTwice = false;
        /// <summary>
        /// Change flags are distinct powers of two so they can be combined; SfNextSf is the next
        /// free bit for derived classes.
        /// </summary>
        public const long SfCopyTwice = 32;
        public const long SfInputImage = 64;
        public const long SfInputImageRgb24 = 128;
        public const long SfOutputImage = 256;
        public const long SfOutputImageGray8 = 512;
        public const long SfOutputImageRgb24 = 1024;
        protected const long SfNextSf = 2048;

        public bool CopyTwice
        {
            get { return _CopyTwice; }
            set
            {
                // A change event is raised only when the value really differs, so assigning the
                // same value twice fires nothing.
                if (_CopyTwice != value)
                {
                    _CopyTwice = value;
                    OnChanged(SfCopyTwice);
                }
            }
        }
        #endregion

        #region camera params
        // Get or set camera ExposureTime
        public double ExposureTime
        {
            // Reads the ExposureTime node from the device on every get. With no device open it
            // returns 0 from the default struct.
            get
            {
                MV_FG_FLOATVALUE stFloatValue = new MV_FG_FLOATVALUE();
                if (_cDevice != null)
                {
                    CParam cParam = new CParam(_cDevice);
                    cParam.GetFloatValue("ExposureTime", ref stFloatValue);
                }
                return stFloatValue.fCurValue;

            }
            set
            {
                if (_cDevice != null)
                {
                    CParam cParam = new CParam(_cDevice);
                    // The double is narrowed to float for the SDK call. The result code is only
                    // logged, not returned to the caller.
                    int nRet = cParam.SetFloatValue("ExposureTime", System.Convert.ToSingle(value));
                    DebugInfo("ExposureTime nRet: {0}, nValue: {1}", nRet.ToString("X"), value.ToString());
                }
            }
        }

        // Get or set camera auto exposure
        public bool AutoExposure
        {
            get
            {
                MV_FG_ENUMVALUE stEnumValue = new MV_FG_ENUMVALUE();
                if (_cDevice != null)
                {
                    CParam cParam = new CParam(_cDevice);
                    cParam.GetEnumValue("ExposureAuto", ref stEnumValue);
                }

                // Any nonzero ExposureAuto entry counts as enabled, so every mode other than off
                // reads as true. With no device the struct stays 0 and the getter returns false.
                if (stEnumValue.nCurValue == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                // true: on; false: off

                if (_cDevice != null)
                {
                    CParam cParam = new CParam(_cDevice);
                    // true maps to continuous auto exposure and false to off; no other mode can be
                    // set through this property.
                    if (value)
                    {
                        int nRet = cParam.SetEnumValue("ExposureAuto", (uint)(MV_FG_EXPOSUREAUTO_ENTRY.MV_FG_EXPOSUREAUTO_CONTINUOUS));
                        DebugInfo("ExposureAuto nRet: {0}, nValue: {1}", nRet.ToString("X"), (uint)(MV_FG_EXPOSUREAUTO_ENTRY.MV_FG_EXPOSUREAUTO_CONTINUOUS));
                    }
                    else
                    {
                        int nRet = cParam.SetEnumValue("ExposureAuto", (uint)(MV_FG_EXPOSUREAUTO_ENTRY.MV_FG_EXPOSUREAUTO_OFF));
                        DebugInfo("ExposureAuto nRet: {0}, nValue: {1}", nRet.ToString("X"), (uint)(MV_FG_EXPOSUREAUTO_ENTRY.MV_FG_EXPOSUREAUTO_OFF));
                    }
                }
            }
        }

        // Get or set camera AnalogGain
        public double AnalogGain
        {
            // Uses the device node named Gain. As with ExposureTime, it returns 0 when no device
            // is open.
            get
            {
                MV_FG_FLOATVALUE stFloatValue = new MV_FG_FLOATVALUE();
                if (_cDevice != null)
                {
                    CParam cParam = new CParam(_cDevice);
                    cParam.GetFloatValue("Gain", ref stFloatValue);
                }
                return stFloatValue.fCurValue;

            }
            set
            {
                if (_cDevice != null)
                {
                    CParam cParam = new CParam(_cDevice);
                    int nRet = cParam.SetFloatValue("Gain", System.Convert.ToSingle(value));
                    DebugInfo("Gain nRet: {0}, nValue: {1}", nRet.ToString("X"), value.ToString());
                }
            }
        }
        public bool TriggerMode
        {
            get
            {
                MV_FG_ENUMVALUE stEnumValue = new MV_FG_ENUMVALUE();
                if (_cDevice != null)
                {
                    CParam cParam = new CParam(_cDevice);
                    cParam.GetEnumValue("TriggerMode", ref stEnumValue);
                }

                // Convert.ToBoolean maps any nonzero entry value to true.
                return System.Convert.ToBoolean(stEnumValue.nCurValue);

            }
            set
            {
                if (_cDevice != null)
                {
                    CParam cParam = new CParam(_cDevice);
                    // Convert.ToUInt32 turns true into 1 and false into 0, which are the entry
                    // values written to TriggerMode.
                    int nRet = cParam.SetEnumValue("TriggerMode", System.Convert.ToUInt32(value));
                    DebugInfo("TriggerMode nRet: {0}, nValue: {1}", nRet.ToString("X"), value.ToString());
                }
            }
        }
        /// <summary>
        /// Returns the whole enum struct so callers can see the current entry. With no device it is
        /// the zeroed default.
        /// </summary>
        public MV_FG_ENUMVALUE TriggerSource
        {
            get
            {
                MV_FG_ENUMVALUE stEnumValue = new MV_FG_ENUMVALUE();
                if (_cDevice != null)
                {
                    CParam cParam = new CParam(_cDevice);
                    cParam.GetEnumValue("TriggerSource", ref stEnumValue);
                }

                return stEnumValue;

            }
            set
            {
                if (_cDevice != null)
                {
                    CParam cParam = new CParam(_cDevice);
                    // Only nCurValue of the assigned struct is written; the setter ignores its
                    // other fields.
                    int nRet = cParam.SetEnumValue("TriggerSource", value.nCurValue);
                    DebugInfo("TriggerSource nRet: {0}, nValue: {1}", nRet.ToString("X"), value.nCurValue);
                }
            }
        }
        public MV_FG_ENUMVALUE TriggerActivation
        {
            get
            {
                MV_FG_ENUMVALUE stEnumValue = new MV_FG_ENUMVALUE();
                if (_cDevice != null)
                {
                    CParam cParam = new CParam(_cDevice);
                    cParam.GetEnumValue("TriggerActivation", ref stEnumValue);
                }

                return stEnumValue;

            }
            set
            {
                if (_cDevice != null)
                {
                    CParam cParam = new CParam(_cDevice);
                    // As with TriggerSource, only the entry value of the assigned struct reaches
                    // the device.
                    int nRet = cParam.SetEnumValue("TriggerActivation", value.nCurValue);
                    DebugInfo("TriggerActivation nRet: {0}, nValue: {1}", nRet.ToString("X"), value.nCurValue);
                }
            }
        }

        /// <summary>
        /// Write-only property. The assigned number is ignored, and every assignment executes the
        /// TriggerSoftware command once.
        /// </summary>
        public int TriggerSoftware
        {
            set
            {
                if (_cDevice != null)
                {
                    CParam cParam = new CParam(_cDevice);
                    int nRet = cParam.SetCommandValue("TriggerSoftware");
                    DebugInfo("TriggerSoftware nRet: {0}", nRet.ToString("X"));
                }
            }
        }
        #endregion


        /// <summary>
        /// Opens whatever part of the chain is missing, then grabs one frame. The interface block
        /// refreshes both the interface list and the device list before any device is opened. The
        /// device block is separate, so a run with an interface already open but no device still
        /// opens one. Failures before a frame is taken return Error; a failed frame returns
        /// Warning.
        /// </summary>
        protected override CogToolResultConstants InternalRun(ref string message)
        {
            DebugInfo("MvFGAcqTool InternalRun");

            int nRet = 0;


            if (_InterfaceIndex >= 0 && _cInterface == null)
            {
                if (_cSystem == null)
                {
                    _cSystem = new CSystem();
                }

                // Open interface
                List<MV_FG_INTERFACE_INFO> InterfaceList = new List<MV_FG_INTERFACE_INFO>();
                nRet = UpdateInterface(ref InterfaceList);
                if (nRet != CErrorDefine.MV_FG_OK)
                {
                    message = "UpdateInterface failed. ErrorCode:" + nRet.ToString("X");
                    return CogToolResultConstants.Error;
                }

                nRet = OpenInterface(_InterfaceIndex);
                if (nRet != CErrorDefine.MV_FG_OK)
                {
                    message = "OpenInterface failed. ErrorCode:" + nRet.ToString("X");
                    return CogToolResultConstants.Error;
                }

                // Open device
                List<MV_FG_DEVICE_INFO> DeviceList = new List<MV_FG_DEVICE_INFO>();
                nRet = UpdateDevice(ref DeviceList);
                if (nRet != CErrorDefine.MV_FG_OK)
                {
                    message = "UpdateDevice failed. ErrorCode:" + nRet.ToString("X");
                    return CogToolResultConstants.Error;
                }
            }

            if (_DeviceIndex >= 0 && _cDevice == null)
            {
                nRet = OpenDevice(_DeviceIndex);
                if (nRet != CErrorDefine.MV_FG_OK)
                {
                    message = "OpenDevice failed. ErrorCode:" + nRet.ToString("X");
                    return CogToolResultConstants.Error;
                }
            }

            // Grabbing is started once and left running across runs, so later runs go straight to
            // the acquisition command.
            if (_cDevice != null && !_IsGrabbing)
            {
                nRet = StartGrabbing();
                if (nRet != CErrorDefine.MV_FG_OK)
                {
                    message = "StartGrabbing failed. ErrorCode:" + nRet.ToString("X");
                    return CogToolResultConstants.Error;
                }
            }

            // This branch is reached when the indices are -1, as after CloseInterface, because
            // both open blocks above are then skipped.
            if (_cDevice == null)
            {
                message = "Please select a device first";
                return CogToolResultConstants.Error;
            }

            // StartGrabbing puts the camera in single-frame acquisition mode, so each run sends
            // AcquisitionStart to request one new frame. The command's result is not checked.
            CParam cParam = new CParam(_cDevice);
            cParam.SetCommandValue("AcquisitionStart");
            nRet = GetOneFrame();

            // Warning rather than Error: the hardware stays open and the previous images are kept,
            // so the next run can try again.
            if (nRet != CErrorDefine.MV_FG_OK)
            {
                message = "Get Image error. nRet:" + nRet.ToString("X");
                return CogToolResultConstants.Warning;

            }

            // A successful GetOneFrame has just built the image that matches _IsColor, so the
            // chosen field is not null here.
            if (_IsColor)
                _OutputImage = _InputImageRgb24;
            else
                _OutputImage = _InputImageGrey8;

            // With CopyTwice the output becomes a separate copy, so downstream tools that modify
            // it leave the stored input image untouched.
            if (_CopyTwice)
            {
                if (_IsColor)
                {
                    _OutputImage = _InputImageRgb24.Copy(CogImageCopyModeConstants.CopyPixels);
                }
                else
                {
                    _OutputImage = _InputImageGrey8.Copy();
                }
                DebugInfo("CopyTwice");
                message = "Copied twice!";
            }

            // 258 is SfOutputImage (256) plus 2. The bits do not overlap, so the sum equals a
            // bitwise OR of the two flags.
            OnChanged(SfOutputImage + 2);

            return CogToolResultConstants.Accept;
        }


        /// <summary>
        /// Publishes the latest acquired image as the InputImage sub-record, picking colour or grey
        /// by _IsColor. The enable mask is not consulted.
        /// </summary>
        protected override void InternalCreateCurrentRecord(ICogRecord newRecord, int currentRecordEnable)
        {
            if (_IsColor)
            {
                newRecord.SubRecords.Add(new CogRecord("InputImage", typeof(ICogImage),
                                  CogRecordUsageConstants.ToolUserData, false,
                                  _InputImageRgb24, "InputImage"));
            }
            else
            {
                newRecord.SubRecords.Add(new CogRecord("InputImage", typeof(ICogImage),
                                  CogRecordUsageConstants.ToolUserData, false,
                                  _InputImageGrey8, "InputImage"));
            }


        }

        /// <summary>
        /// The OutputImage record is built from the input image field, which is the same object as
        /// _OutputImage unless CopyTwice made a copy.
        /// </summary>
        protected override void InternalCreateLastRunRecord(ICogRecord newRecord, int lastRunRecordEnable, int lastRunRecordDiagEnable)
        {

            if (_IsColor)
            {
                newRecord.SubRecords.Add(new CogRecord("OutputImage", typeof(ICogImage),
                                                  CogRecordUsageConstants.Result, false,
                                                  _InputImageRgb24, "OutputImage"));
            }
            else
            {
                newRecord.SubRecords.Add(new CogRecord("OutputImage", typeof(ICogImage),
                                                  CogRecordUsageConstants.Result, false,
                                                  _InputImageGrey8, "OutputImage"));
            }
        }

        #region Camera Control Interface

        /// <summary>
        /// Update interface list
        /// </summary>
        /// <param name="InterfaceList">list</param>
        /// <returns>
        /// MV_FG_OK if succeed
        /// ERROR_CODE if failed
        /// </returns>
        public int UpdateInterface(ref List<MV_FG_INTERFACE_INFO> InterfaceList)
        {
            // The list is cleared first, so the caller gets an empty list on any failure. Entries
            // whose info cannot be read are skipped, so the list can be shorter than the SDK
            // count. A list position therefore need not equal the SDK index passed to
            // OpenInterface.
            InterfaceList.Clear();
            int nRet = CErrorDefine.MV_FG_OK;
            bool bChanged = false;
            uint nInterfaceNum = 0;

            nRet = _cSystem.UpdateInterfaceList(SUPPORT_INTERFACE_TYPE, ref bChanged);
            if (CErrorDefine.MV_FG_OK != nRet)
            {
                return nRet;
            }

            nRet = _cSystem.GetNumInterfaces(ref nInterfaceNum);
            if (CErrorDefine.MV_FG_OK != nRet)
            {
                // Unlike the other failures, this one also shows a modal message box, which blocks
                // the calling thread until it is dismissed.
                MessageBox.Show("MV_FG_GetNumInterfaces error, ErrorCode:" + nRet.ToString("X"));
                return nRet;
            }

            MV_FG_INTERFACE_INFO stInterfaceInfo = new MV_FG_INTERFACE_INFO();
            for (uint i = 0; i < nInterfaceNum; i++)
            {
                nRet = _cSystem.GetInterfaceInfo(i, ref stInterfaceInfo);
                if (CErrorDefine.MV_FG_OK == nRet)
                {
                    InterfaceList.Add(stInterfaceInfo);
                }
            }

            return CErrorDefine.MV_FG_OK;
        }

        /// <summary>
        /// Open interface
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns>
        /// MV_FG_OK if succeed
        /// ERROR_CODE if failed
        /// </returns>
        public int OpenInterface(int nIndex)
        {
            // A negative index is rejected here, which keeps Convert.ToUInt32 below from throwing
            // OverflowException.
            if (nIndex < 0)
            {
                return ErrorInvalidIndex;
            }

            if (_cInterface != null)
            {
                _cInterface.CloseInterface();
                _cInterface = null;
            }

            // Any interface already held has been closed above. The index and open flag are stored
            // only when this open succeeds.
            int nRet = _cSystem.OpenInterface(System.Convert.ToUInt32(nIndex), out _cInterface);
            if (CErrorDefine.MV_FG_OK == nRet)
            {
                _IsInterfaceOpened = true;
                _InterfaceIndex = nIndex;
            }

            return nRet;
        }

        /// <summary>
        /// Close interface
        /// </summary>
        /// <returns>
        /// MV_FG_OK if succeed
        /// ERROR_CODE if failed
        /// </returns>
        /// 
        public int CloseInterface()
        {
            // Close device if opened
            if (IsDevOpened)
            {
                // The device, and through CloseDevice its stream, is closed before the interface
                // it belongs to.
                CloseDevice();
            }

            // Close interface
            if (_cInterface != null)
            {
                _cInterface.CloseInterface();
                _cInterface = null;
            }

            // Both indices are reset to -1, so a later InternalRun opens nothing until new indices
            // are assigned. The method always returns MV_FG_OK.
            _IsInterfaceOpened = false;
            _InterfaceIndex = -1;
            _DeviceIndex = -1;



            return CErrorDefine.MV_FG_OK;
        }

        /// <summary>
        /// Update device list
        /// </summary>
        /// <param name="DeviceList">list</param>
        /// <returns>
        /// MV_FG_OK if succeed
        /// ERROR_CODE if failed
        /// </returns>
        /// 
        public int UpdateDevice(ref List<MV_FG_DEVICE_INFO> DeviceList)
        {
            // Needs an open interface; without one it returns ErrorNotInitialized with the list
            // already cleared. As with interfaces, entries whose info cannot be read are skipped.
            DeviceList.Clear();

            // Check if interface is created
            if (_cInterface == null)
            {
                return ErrorNotInitialized;
            }

            int nRet = CErrorDefine.MV_FG_OK;
            bool bChanged = false;
            uint nDevNum = 0;


            nRet = _cInterface.UpdateDeviceList(ref bChanged);
            if (CErrorDefine.MV_FG_OK != nRet)
            {
                return nRet;
            }

            nRet = _cInterface.GetNumDevices(ref nDevNum);
            if (CErrorDefine.MV_FG_OK != nRet)
            {
                return nRet;
            }

            MV_FG_DEVICE_INFO stDevInfo = new MV_FG_DEVICE_INFO();
            for (uint i = 0; i < nDevNum; i++)
            {
                nRet = _cInterface.GetDeviceInfo(i, ref stDevInfo);
                if (CErrorDefine.MV_FG_OK == nRet)
                {
                    DeviceList.Add(stDevInfo);
                }
            }

            return CErrorDefine.MV_FG_OK;
        }

        /// <summary>
        /// Open device
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns>
        /// MV_FG_OK if succeed
        /// ERROR_CODE if failed
        /// </returns>
        /// 
        public int OpenDevice(int nIndex)
        {

            // The held device is closed before the interface is checked. There is no negative
            // check here, so a negative index makes Convert.ToUInt32 throw OverflowException;
            // InternalRun only passes zero or more.
            if (_cDevice != null)
            {
                _cDevice.CloseDevice();
                _cDevice = null;
            }

            // Check if interface is created
            if (_cInterface == null)
            {//互锁
                return ErrorNotInitialized;
            }

            int nRet = _cInterface.OpenDevice(System.Convert.ToUInt32(nIndex), out _cDevice);
            if (CErrorDefine.MV_FG_OK == nRet)
            {
                _IsDevOpened = true;
                _DeviceIndex = nIndex;
            }

            return nRet;

        }

        /// <summary>
        /// Start grabbing
        /// </summary>
        /// <returns>
        /// MV_FG_OK if succeed
        /// ERROR_CODE if failed
        /// </returns>
        /// 
        public int StartGrabbing()
        {
            // Opens stream 0 and sizes the buffers from the payload size. It announces up to five
            // buffers, queues them all for input, switches the camera to single-frame acquisition
            // and starts the stream. Any failure closes the stream and clears _IsGrabbing, so the
            // next run starts again from scratch.
            int nRet = CErrorDefine.MV_FG_OK;

            // A stream left over from an earlier start is closed before a new one is opened.
            if (_cStream != null)
            {
                _cStream.CloseStream();
                _cStream = null;
            }

            // Check if device is created
            if (_cDevice == null)
            {
                return ErrorNotInitialized;
            }

            uint nStreamCount = 0;
            nRet = _cDevice.GetNumStreams(ref nStreamCount);
            if (CErrorDefine.MV_FG_OK == nRet)
            {
                nRet = _cDevice.OpenStream(0, out _cStream);
                if (CErrorDefine.MV_FG_OK == nRet)
                {
                    // Set announced buffer
                    uint nPayloadSize = 0;
                    nRet = _cStream.GetPayloadSize(ref nPayloadSize);
                    if (CErrorDefine.MV_FG_OK == nRet)
                    {
                        // Buffers from the previous start are freed here, after the old stream was
                        // closed above.
                        for (int i = 0; i < _ptrBufferList.Count; i++)
                        {
                            if (_ptrBufferList[i] != IntPtr.Zero)
                            {
                                CSystem.MV_MEM_Free(_ptrBufferList[i]);
                                _ptrBufferList[i] = IntPtr.Zero;
                            }
                        }
                        _ptrBufferList.Clear();

                        // Five buffers form the frame pool that GetOneFrame cycles through. If an
                        // allocation returns zero, the loop stops with nRet still OK and grabbing
                        // starts with fewer buffers. A failed announce stops the loop with an
                        // error instead.
                        for (uint i = 0; i < 5; i++)
                        {
                            IntPtr ptrBuffer = CSystem.MV_MEM_Alloc(nPayloadSize, 64);
                            if (ptrBuffer == IntPtr.Zero)
                            {
                                break;
                            }

                            // The buffer is added to the list before it is announced, so it is
                            // freed on the next start even if the announce fails.
                            _ptrBufferList.Add(ptrBuffer);

                            CBuffer cBufferTmp = null;
                            nRet = _cStream.AnnounceBuffer(ptrBuffer, nPayloadSize, IntPtr.Zero, out cBufferTmp);
                            if (CErrorDefine.MV_FG_OK != nRet)
                            {
                                break;
                            }
                        }

                        // Flush queue
                        if (CErrorDefine.MV_FG_OK == nRet)
                        {
                            // Moves every announced buffer into the input queue so the stream has
                            // buffers to fill.
                            nRet = _cStream.FlushQueue(MV_FG_BUFFER_QUEUE_TYPE.MV_FG_BUFFER_QUEUE_ALL_TO_INPUT);
                            if (CErrorDefine.MV_FG_OK == nRet)
                            {
                                // _IsGrabbing is set before StartAcquisition; if that call fails,
                                // the block at the end resets it.
                                _IsGrabbing = true;

                                // Enable acquisition
                                CParam cParam = new CParam(_cDevice);
                                // Single-frame mode is why InternalRun sends AcquisitionStart
                                // before each frame.
                                cParam.SetEnumValue("AcquisitionMode", (uint)MV_FG_ACQUISITION_MODE_ENTRY.MV_FG_ACQUISITION_MODE_SINGLE);

                                nRet = _cStream.StartAcquisition();
                            }
                        }
                    }
                }
            }

            if (CErrorDefine.MV_FG_OK != nRet)
            {
                if (_cStream != null)
                {
                    _cStream.CloseStream();
                    _cStream = null;
                }

                _IsGrabbing = false;
            }

            return nRet;
        }

        /// <summary>
        /// Stop grabbing
        /// </summary>
        /// <returns>
        /// MV_FG_OK if succeed
        /// ERROR_CODE if failed
        /// </returns>
        /// 
        public int StopGrabbing()
        {
            // Stop grabbing
            if (_cStream != null)
            {
                // Acquisition is stopped before the stream is closed, and the method always
                // reports success. The announced buffers in _ptrBufferList stay allocated until
                // the next StartGrabbing.
                _cStream.StopAcquisition();
                _cStream.CloseStream();
                _cStream = null;
            }

            _IsGrabbing = false;

            return CErrorDefine.MV_FG_OK;
        }

        /// <summary>
        /// Close device
        /// </summary>
        /// <returns>
        /// MV_FG_OK if succeed
        /// ERROR_CODE if failed
        /// </returns>
        /// 
        public int CloseDevice()
        {
            // Stop grabbing
            if (IsGrabbing)
            {
                // The stream is stopped before the device it belongs to is closed. CloseDevice
                // always returns MV_FG_OK.
                StopGrabbing();
            }

            if (_cDevice != null)
            {
                _cDevice.CloseDevice();
                _cDevice = null;
            }

            _IsDevOpened = false;

            return CErrorDefine.MV_FG_OK;
        }

        /// <summary>
        /// Set camera to be trigger or contiune mode
        /// </summary>
        /// <param name="bIsContinue"></param>
        /// <returns>
        /// MV_FG_OK if successed
        /// ERROR_CODE if failed
        /// </returns>
        /// 
        public int SetContinueMode(bool bIsContinue)
        {
            // Check if device is created
            if (_cDevice == null)
            {
                return ErrorNotInitialized;
            }

            // Continuous mode is started immediately with AcquisitionStart. Single-frame mode only
            // changes the mode and leaves InternalRun to start each frame. Both branches set the
            // entry by its string name, while StartGrabbing sets the same node by number.
            CParam cParam = new CParam(_cDevice);
            if (bIsContinue)
            {
                int nRet = cParam.SetEnumValueByString("AcquisitionMode", "Continuous");
                if (CErrorDefine.MV_FG_OK == nRet)
                {
                    cParam.SetCommandValue("AcquisitionStart");
                    return CErrorDefine.MV_FG_OK;
                }
                else
                {
                    return nRet;
                }
            }
            else
            {
                return cParam.SetEnumValueByString("AcquisitionMode", "SingleFrame");
            }
        }

        /// <summary>
        /// Moves all buffers back to the input queue, as StartGrabbing does after announcing them.
        /// An open stream is required.
        /// </summary>
        public int ClearImageBuffer()
        {
            if (_cStream == null)
            {
                return ErrorNotInitialized;
            }

            return _cStream.FlushQueue(MV_FG_BUFFER_QUEUE_TYPE.MV_FG_BUFFER_QUEUE_ALL_TO_INPUT);
        }

        /// <summary>
        /// Waits for one filled buffer, converts it if needed, copies it row by row into _bitmap
        /// and builds a Cog image from that bitmap. Once a buffer has been obtained, it is queued
        /// back at the end whatever happens, so the pool does not run dry. Returns the first
        /// failing SDK code, ErrorUnknownPixelFormat or MV_FG_OK.
        /// </summary>
        public int GetOneFrame()
        {
            int nRet = CErrorDefine.MV_FG_OK;
            CBuffer cBuffer = null;
            MV_FG_BUFFER_INFO stBufferInfo = new MV_FG_BUFFER_INFO();


            if (_cStream == null)
            {
                return ErrorNotInitialized;
            }

            Stopwatch sw = new Stopwatch();
            sw.Start();
            // The second argument is the wait limit passed to the SDK. The stopwatch logs how long
            // the wait took and, after its restart, how long conversion took.
            nRet = _cStream.GetImageBuffer(out cBuffer, 1000);
            if (CErrorDefine.MV_FG_OK == nRet)
            {

                nRet = cBuffer.GetBufferInfo(ref stBufferInfo);
                DebugInfo("MV_FG_GetBufferInfo, nRet: " + nRet.ToString() + ", Width[" + stBufferInfo.nWidth 
                    + "], Height[" + stBufferInfo.nHeight + "], PixelType[" + stBufferInfo.enPixelType.ToString("X") 
                    + "], nFrameID[" + stBufferInfo.nFrameID.ToString() + "]. cost: " + sw.ElapsedMilliseconds.ToString());
                sw.Restart();
                if (CErrorDefine.MV_FG_OK == nRet)
                {
                    bool bConvert = true;
                    bool bImageReady = true;
                    System.Drawing.Imaging.PixelFormat enImgPixelType = new System.Drawing.Imaging.PixelFormat();
                    uint nImageBufLen = 0;

                    // The pixel type decides both conversion and buffer size. RGB8 is tested
                    // before the general colour list and Mono8 before the general mono list. RGB8
                    // is still converted to BGR8, while Mono8 is the only type copied straight
                    // from the SDK buffer. Example: a 1920x1080 Bayer frame needs 1920*1080*3 =
                    // 6,220,800 bytes, and a 1920x1080 Mono12 frame needs 2,073,600.
                    if (MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_RGB8 == stBufferInfo.enPixelType)
                    {
                        nImageBufLen = stBufferInfo.nWidth * stBufferInfo.nHeight * 3;
                        _IsColor = true;
                        enImgPixelType = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
                    }
                    else if (MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_Mono8 == stBufferInfo.enPixelType)
                    {
                        bConvert = false;
                        _IsColor = false;
                        enImgPixelType = System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
                    }
                    else if (IsColorPixelFormat(stBufferInfo.enPixelType))
                    {
                        nImageBufLen = stBufferInfo.nWidth * stBufferInfo.nHeight * 3;
                        _IsColor = true;
                        enImgPixelType = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
                    }
                    else if (IsMonoPixelFormat(stBufferInfo.enPixelType))
                    {
                        nImageBufLen = stBufferInfo.nWidth * stBufferInfo.nHeight;
                        _IsColor = false;
                        enImgPixelType = System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
                    }
                    else
                    {
                        // An unknown type leaves both images unchanged, but the buffer is still
                        // queued back below.
                        nRet = ErrorUnknownPixelFormat;
                        bImageReady = false;
                    }

                    if (bImageReady && bConvert)
                    {
                        // The conversion buffer only grows. A frame no larger than the last
                        // allocation reuses it, and a larger one frees it and allocates again. A
                        // size of 0 means nothing has been allocated yet, so there is nothing to
                        // free.
                        if (_stOutputImg.nImageBufSize < nImageBufLen)
                        {
                            if (_stOutputImg.nImageBufSize != 0)
                            {
                                CSystem.MV_MEM_Free(_stOutputImg.pImageBuf);
                                _stOutputImg.pImageBuf = IntPtr.Zero;
                            }
                            _stOutputImg.pImageBuf = CSystem.MV_MEM_Alloc(nImageBufLen, 128);
                            _stOutputImg.nImageBufSize = nImageBufLen;
                        }

                        CImageProcess cImageProcess = new CImageProcess(_cStream);
                        if (cImageProcess == null)
                        {
                            bImageReady = false;
                        }
                        else
                        {
                            MV_FG_CONVERT_PIXEL_INFO stConvertPixelInfo = new MV_FG_CONVERT_PIXEL_INFO();
                            MV_FG_INPUT_IMAGE_INFO stInputImageInfo = new MV_FG_INPUT_IMAGE_INFO();
                            stInputImageInfo.nWidth = stBufferInfo.nWidth;
                            stInputImageInfo.nHeight = stBufferInfo.nHeight;
                            stInputImageInfo.enPixelType = stBufferInfo.enPixelType;
                            stInputImageInfo.pImageBuf = stBufferInfo.pBuffer;
                            stInputImageInfo.nImageBufLen = stBufferInfo.nFilledSize;
                            _stOutputImg.nWidth = stBufferInfo.nWidth;
                            _stOutputImg.nHeight = stBufferInfo.nHeight;
                            // Colour is converted to BGR8 because a 24bpp GDI+ bitmap stores each
                            // pixel's bytes in blue, green, red order. Mono becomes Mono8 to match
                            // the 8bpp indexed bitmap.
                            _stOutputImg.enPixelType = _IsColor ? MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BGR8 : MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_Mono8;
                            stConvertPixelInfo.stInputImageInfo = stInputImageInfo;
                            stConvertPixelInfo.stOutputImageInfo = _stOutputImg;
                            stConvertPixelInfo.enCfaMethod = default(MV_FG_CFA_METHOD);
                            nRet = cImageProcess.ConvertPixelType(ref stConvertPixelInfo);
                            if (CErrorDefine.MV_FG_OK == nRet)
                            {
                                // The converter reports the bytes it actually wrote, and that
                                // length, not the allocated size, drives the row copy.
                                _stOutputImg.nImageBufLen = stConvertPixelInfo.stOutputImageInfo.nImageBufLen;
                            }
                            else
                            {
                                bImageReady = false;
                            }
                        }
                    }

                    if (bImageReady)
                    {
                        // Mono8 frames are copied directly from the SDK buffer, so the copy must
                        // happen before QueueBuffer hands the buffer back.
                        IntPtr ptrCopyBuffer = bConvert ? _stOutputImg.pImageBuf : stBufferInfo.pBuffer;
                        uint nCopyBufLen = bConvert ? _stOutputImg.nImageBufLen : stBufferInfo.nFilledSize;

                        // The bitmap is reused across frames and recreated only when the width,
                        // height or pixel format changes.
                        if (_bitmap != null)
                        {
                            if (_bitmap.Width != stBufferInfo.nWidth
                                || _bitmap.Height != stBufferInfo.nHeight
                                || _bitmap.PixelFormat != enImgPixelType)
                            {
                                _bitmap.Dispose();
                                _bitmap = null;
                            }
                        }

                        if (_bitmap == null)
                        {
                            _bitmap = new Bitmap((int)stBufferInfo.nWidth, (int)stBufferInfo.nHeight, enImgPixelType);

                            // An 8bpp indexed bitmap needs a palette. Setting entry i to grey
                            // (i,i,i) makes each pixel value show as its intensity.
                            if (enImgPixelType == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                            {
                                System.Drawing.Imaging.ColorPalette cp = _bitmap.Palette;
                                for (int i = 0; i < cp.Entries.Length; i++)
                                {
                                    cp.Entries[i] = System.Drawing.Color.FromArgb(i, i, i);
                                }
                                _bitmap.Palette = cp;
                            }
                        }

                        Rectangle Rect = new Rectangle(0, 0, (int)stBufferInfo.nWidth, (int)stBufferInfo.nHeight);
                        BitmapData bmpData = _bitmap.LockBits(Rect, ImageLockMode.ReadWrite, _bitmap.PixelFormat);  //将byte型[]转换为bitmap图片 
                        // Source rows are tightly packed, while bitmap rows follow Stride.
                        // Example: a mono frame 1001 pixels wide gives nRowLen 1001 against a
                        // Stride of 1004, and a colour frame 1001 wide gives 3003 against 3004.
                        // Copying row by row at each stride skips the padding.
                        uint nRowLen = nCopyBufLen / stBufferInfo.nHeight;
                        for (int nRow = 0; nRow < bmpData.Height; nRow++)
                        {
                            // bitmap rows are padded to a multiple of four bytes
                            CopyMemory(bmpData.Scan0 + nRow * bmpData.Stride, ptrCopyBuffer + nRow * (int)nRowLen, nRowLen);
                        }
                        _bitmap.UnlockBits(bmpData);

                        // Both image fields are dropped before one is rebuilt, so the field that
                        // does not match _IsColor ends up null. GC.Collect then reclaims the
                        // previous frame's images.
                        _InputImageGrey8 = null;
                        _InputImageRgb24 = null;
                        GC.Collect();
                        if (_IsColor)
                        {
                            _InputImageRgb24 = new CogImage24PlanarColor(_bitmap);

                        }
                        else
                        {
                            _InputImageGrey8 = new CogImage8Grey(_bitmap);
                        }
                        DebugInfo("Convert to {0} cost: {1}", _bitmap.PixelFormat.ToString(), sw.ElapsedMilliseconds.ToString());

                        // 65 is SfInputImage (64) plus 1. It is raised after every image that is
                        // built successfully.
                        OnChanged(SfInputImage + 1);
                    }
                }
            }

            // The buffer is queued back on every path where one was obtained, including conversion
            // failures. The result of queueing is only logged.
            if (cBuffer != null)
            {
                int nQueueRet = cBuffer.QueueBuffer();
                DebugInfo("MV_FG_QueueBuffer " + nQueueRet.ToString());

            }
            return nRet;

        }


        /// <summary>
        /// Check if the interface is monopixelformat.
        /// </summary>
        /// <param name="enType"></param>
        /// <returns>
        /// True if succeed
        /// False if failed
        /// </returns>
        private bool IsMonoPixelFormat(MV_FG_PIXEL_TYPE enType)
        {

            // Matches the mono types that GetOneFrame converts to Mono8; any other type, colour
            // included, returns false.
            switch (enType)
            {
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_Mono8:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_Mono10:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_Mono10_Packed:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_Mono12:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_Mono12_Packed:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_Mono16:
                    return true;

                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Check if the interface is colorpixelformat.
        /// </summary>
        /// <param name="enType"></param>
        /// <returns>
        /// True if succeed
        /// False if failed
        /// </returns>
        private bool IsColorPixelFormat(MV_FG_PIXEL_TYPE enType)
        {
            // Covers the Bayer, RGB/BGR, packed RGBA/BGRA and YUV 4:2:2 types, all of which
            // GetOneFrame converts to BGR8.
            switch (enType)
            {
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerBG8:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerGB8:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerGR8:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerRG8:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerBG10:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerBG10_Packed:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerGB10:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerGB10_Packed:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerGR10:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerGR10_Packed:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerRG10:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerRG10_Packed:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerBG12:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerBG12_Packed:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerGB12:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerGB12_Packed:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerGR12:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerGR12_Packed:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerRG12:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerRG12_Packed:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerGR16:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerRG16:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerGB16:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BayerBG16:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_RGB8:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BGR8:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_RGBA8_Packed:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_BGRA8_Packed:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_YUV8UYVY:
                case MV_FG_PIXEL_TYPE.MV_FG_PIXEL_TYPE_YUV422_YUYV_Packed:
                    return true;

                default:
                    break;
            }
            return false;
        }


        /// <summary>
        /// Check if the interface is hbpixelFormat.
        /// </summary>
        /// <param name="enType"></param>
        /// <returns>
        /// True if succeed
        /// False if failed
        /// </returns>
        private bool IsHBPixelFormat(MV_FG_PIXEL_TYPE enType)
        {
            // Looks only at the top four bits of the pixel-type value. Shifting right by 28 leaves
            // just those bits: 0x81080001 >> 28 = 0x8 returns true, while 0x01080001 >> 28 = 0x0
            // returns false.
            if ((uint)enType >> 28 == 0x8)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region Debug
        /// <summary>
        /// Every diagnostic call in the class goes through this one method, so logging for the
        /// whole tool is controlled here.
        /// </summary>
        private void DebugInfo(string strInfo, params object[] args)
        {
            strInfo = "[MvFGAcqTool]" + strInfo;
        }
        #endregion
    }
}
