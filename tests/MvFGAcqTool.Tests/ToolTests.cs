/*
 * Drives MvFGAcqTool directly through its public calls, each of which returns 0 on success. The
 * calls must come in order: UpdateInterface, OpenInterface, UpdateDevice, OpenDevice,
 * StartGrabbing. OpenCamera performs that chain and is shared with the edit control tests. The
 * tests check list contents, camera parameters, trigger and continuous modes, and pixel patterns
 * of grey and colour frames. They also check the input and output records, saving and loading with
 * BinaryFormatter, cloning, the serialization option bits, and the error codes for calls made out
 * of order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using Cognex.VisionPro;
using MvFGCtrlC.NET;
using Xunit;

namespace MvFGAcqTool.Tests
{
    // Drives the tool as the host and its edit control do
    public class ToolTests
    {
        /// <summary>
        /// Codes expected when a call comes before the interface it needs is open, and when an
        /// index is out of range.
        /// </summary>
        private const int ErrorNotInitialized = unchecked((int)0x80190002);
        private const int ErrorInvalidIndex = unchecked((int)0x80190017);

        // Lists and opens an interface and a camera, then starts grabbing, as the edit control does
        internal static MvFGAcqTool OpenCamera(int nInterface, int nDevice)
        {
            MvFGAcqTool tool = new MvFGAcqTool();
            List<MV_FG_INTERFACE_INFO> interfaces = new List<MV_FG_INTERFACE_INFO>();
            List<MV_FG_DEVICE_INFO> devices = new List<MV_FG_DEVICE_INFO>();
            Assert.Equal(0, tool.UpdateInterface(ref interfaces));
            Assert.Equal(0, tool.OpenInterface(nInterface));
            Assert.Equal(0, tool.UpdateDevice(ref devices));
            Assert.Equal(0, tool.OpenDevice(nDevice));
            Assert.Equal(0, tool.StartGrabbing());
            return tool;
        }

        /// <summary>
        /// Finds the sub-record with the given key, asserts that it exists, and returns its content
        /// as an image.
        /// </summary>
        private static ICogImage RecordImage(ICogRecord record, string key)
        {
            ICogRecord subRecord = record.SubRecords.Find(r => r.RecordKey == key);
            Assert.NotNull(subRecord);
            return (ICogImage)subRecord.Content;
        }

        /// <summary>
        /// Copies the image to a Bitmap, disposed after the read, and returns the green channel at
        /// one pixel. Grey levels are compared through it.
        /// </summary>
        private static int Grey(ICogImage image, int x, int y)
        {
            using (Bitmap bitmap = image.ToBitmap())
            {
                return bitmap.GetPixel(x, y).G;
            }
        }

        [Fact]
        public void InterfacesAreListedAndClosingOneClosesItsDevice()
        {
            MvFGAcqTool tool = new MvFGAcqTool();
            List<MV_FG_INTERFACE_INFO> interfaces = new List<MV_FG_INTERFACE_INFO>();
            Assert.Equal(0, tool.UpdateInterface(ref interfaces));
            // The three interfaces are listed in this order with these layer type values.
            Assert.Equal(new uint[] { 8, 1, 16 }, interfaces.ConvertAll(i => i.nTLayerType));

            tool = OpenCamera(0, 0);
            Assert.True(tool.IsInterfaceOpened && tool.IsDevOpened && tool.IsGrabbing);
            // Closing the interface also clears the open-camera and grabbing flags.
            Assert.Equal(0, tool.CloseInterface());
            Assert.False(tool.IsInterfaceOpened || tool.IsDevOpened || tool.IsGrabbing);

            // With nothing open, a run fails with this message instead of grabbing.
            tool.Run();
            Assert.Equal(CogToolResultConstants.Error, tool.RunResult);
            Assert.Equal("Please select a device first", tool.RunMessage);
        }

        [Fact]
        public void DevicesAreListedOnTheOpenInterfaceAndOneGrabs()
        {
            MvFGAcqTool tool = new MvFGAcqTool();
            List<MV_FG_INTERFACE_INFO> interfaces = new List<MV_FG_INTERFACE_INFO>();
            List<MV_FG_DEVICE_INFO> devices = new List<MV_FG_DEVICE_INFO>();
            tool.UpdateInterface(ref interfaces);
            Assert.Equal(0, tool.OpenInterface(1));
            Assert.Equal(0, tool.UpdateDevice(ref devices));
            Assert.Equal(2, devices.Count);
            Assert.Equal(1u, devices[0].nDevType);
            // The raw GEV bytes of the second camera are converted to their struct to read its
            // model name.
            MV_GEV_DEVICE_INFO stGev = (MV_GEV_DEVICE_INFO)CAdditional.ByteToStruct(devices[1].DevInfo.stGEVDevInfo, typeof(MV_GEV_DEVICE_INFO));
            Assert.False(string.IsNullOrEmpty(stGev.chModelName));

            // not grabbing, as a failed StartGrabbing leaves the camera: the run starts grabbing
            Assert.Equal(0, tool.OpenDevice(1));
            // The camera was opened without StartGrabbing, so this run has to start grabbing
            // itself.
            tool.Run();
            Assert.Equal(CogToolResultConstants.Accept, tool.RunResult);
            Assert.NotNull(tool.OutputImage);
        }

        [Fact]
        public void ExposureAutoExposureAndGainAreWrittenToTheCamera()
        {
            MvFGAcqTool tool = OpenCamera(0, 0);
            // Exposure and gain are set before auto exposure is switched on and off; they still
            // read back unchanged afterwards.
            tool.ExposureTime = 20000;
            tool.AnalogGain = 7;
            tool.AutoExposure = true;
            Assert.True(tool.AutoExposure);
            tool.AutoExposure = false;
            Assert.False(tool.AutoExposure);
            Assert.Equal(20000, tool.ExposureTime);
            Assert.Equal(7, tool.AnalogGain);
        }

        [Fact]
        public void WithASoftwareTriggerARunWaitsForTheTrigger()
        {
            MvFGAcqTool tool = OpenCamera(0, 0);
            tool.TriggerMode = true;
            MV_FG_ENUMVALUE stSource = tool.TriggerSource;
            // The symbolic names and supported values are parallel arrays, so the index of
            // "Software" selects its value. If the name were missing, FindIndex gives -1 and the
            // indexing throws.
            int nSoftware = System.Array.FindIndex(stSource.strSymbolicArray, s => s.strInfo == "Software");
            stSource.nCurValue = stSource.nSupportValueArray[nSoftware];
            tool.TriggerSource = stSource;
            Assert.True(tool.TriggerMode);
            Assert.Equal("Software", tool.TriggerSource.strCurSymbolic);

            // With no trigger sent, a run yields a Warning with a "Get Image error" message rather
            // than an Error.
            tool.Run();
            Assert.Equal(CogToolResultConstants.Warning, tool.RunResult);
            Assert.StartsWith("Get Image error", tool.RunMessage);

            // Sending the software trigger lets the next run get a frame.
            tool.TriggerSoftware = 1;
            tool.Run();
            Assert.Equal(CogToolResultConstants.Accept, tool.RunResult);
        }

        [Fact]
        public void ContinuousModeGivesSuccessiveDifferentFrames()
        {
            MvFGAcqTool tool = OpenCamera(1, 0);
            Assert.Equal(0, tool.SetContinueMode(true));
            int[] firstPixels = new int[3];
            for (int i = 0; i < firstPixels.Length; i++)
            {
                Assert.Equal(0, tool.GetOneFrame());
                firstPixels[i] = Grey(RecordImage(tool.CreateCurrentRecord(), "InputImage"), 0, 0);
            }
            // Three frames in a row give three different origin values, so each frame is a new
            // one.
            Assert.Equal(3, new HashSet<int>(firstPixels).Count);

            Assert.Equal(0, tool.SetContinueMode(false));
            // Once continuous mode is off and the buffer is cleared, no frame is waiting and
            // GetOneFrame returns nonzero.
            Assert.Equal(0, tool.ClearImageBuffer());
            Assert.NotEqual(0, tool.GetOneFrame());
        }

        [Fact]
        public void RunGivesGreyForTheMonoCameraAndColourForTheColourCamera()
        {
            MvFGAcqTool tool = OpenCamera(0, 0);
            tool.Run();
            CogImage8Grey grey = Assert.IsType<CogImage8Grey>(tool.OutputImage);
            Assert.Equal(640, grey.Width);
            Assert.Equal(480, grey.Height);
            // the mono camera sends (x + y + frame) mod 256
            int nOrigin = Grey(grey, 0, 0);
            // Worked example: if the origin reads 254, pixel (3, 2) must read (254 + 5) % 256 = 3.
            Assert.Equal((nOrigin + 3 + 2) % 256, Grey(grey, 3, 2));

            tool = OpenCamera(1, 1);
            tool.Run();
            CogImage24PlanarColor colour = Assert.IsType<CogImage24PlanarColor>(tool.OutputImage);
            // the colour camera sends R = x + frame, G = y, B = 255 - x, per 2 x 2 cell
            using (Bitmap bitmap = colour.ToBitmap())
            {
                // Row 101 shares row 100's G. Columns 1 and 7 lie in cells starting at 0 and 6, so
                // their R values differ by 6. B is 255 - 7 = 248.
                Color stPixel = bitmap.GetPixel(7, 101);
                Assert.Equal(100, stPixel.G);
                Assert.Equal(255 - 7, stPixel.B);
                Assert.Equal((bitmap.GetPixel(1, 101).R + 6) % 256, stPixel.R);
            }

            // the fibre card's cameras are 642 wide, so bitmap rows are padded; its colour camera sends RGB8
            tool = OpenCamera(2, 0);
            tool.Run();
            grey = Assert.IsType<CogImage8Grey>(tool.OutputImage);
            Assert.Equal((Grey(grey, 0, 0) + 100) % 256, Grey(grey, 0, 100));
            // 641 + 479 = 1120, and 1120 % 256 = 96. So an origin of 0 gives 96 at the last pixel,
            // which checks that row padding is skipped in the copy.
            Assert.Equal((Grey(grey, 0, 0) + 641 + 479) % 256, Grey(grey, 641, 479));
            tool = OpenCamera(2, 1);
            tool.Run();
            colour = Assert.IsType<CogImage24PlanarColor>(tool.OutputImage);
            using (Bitmap bitmap = colour.ToBitmap())
            {
                // Here G is 101 and R differs from column 0 by 7, so this camera's pattern follows
                // each pixel rather than 2 x 2 cells.
                Color stPixel = bitmap.GetPixel(7, 101);
                Assert.Equal(101, stPixel.G);
                Assert.Equal(255 - 7, stPixel.B);
                Assert.Equal((bitmap.GetPixel(0, 101).R + 7) % 256, stPixel.R);
            }
        }

        [Fact]
        public void CopyTwiceOutputsACopy()
        {
            // Camera 1 on interface 0 is colour. The output must be a separate image object with
            // the same pixel at (5, 5).
            MvFGAcqTool tool = OpenCamera(0, 1);
            tool.CopyTwice = true;
            tool.Run();
            Assert.Equal(CogToolResultConstants.Accept, tool.RunResult);
            Assert.Equal("Copied twice!", tool.RunMessage);
            ICogImage input = RecordImage(tool.CreateCurrentRecord(), "InputImage");
            Assert.IsType<CogImage24PlanarColor>(tool.OutputImage);
            Assert.NotSame(input, tool.OutputImage);
            Assert.Equal(Grey(input, 5, 5), Grey(tool.OutputImage, 5, 5));
        }

        [Fact]
        public void RecordsHoldTheInputAndOutputImages()
        {
            MvFGAcqTool tool = OpenCamera(0, 0);
            tool.Run();
            // The output image itself is stored as the last run's output and as the current input,
            // not copied.
            Assert.Same(tool.OutputImage, RecordImage(tool.CreateLastRunRecord(), "OutputImage"));
            Assert.Same(tool.OutputImage, RecordImage(tool.CreateCurrentRecord(), "InputImage"));
        }

        [Fact]
        public void AMonoFrameAfterAColourFrameIsGrey()
        {
            MvFGAcqTool tool = OpenCamera(0, 1);
            tool.Run();
            Assert.IsType<CogImage24PlanarColor>(tool.OutputImage);
            // Switching cameras takes a close, an open and StartGrabbing; the output type then
            // follows the new camera.
            Assert.Equal(0, tool.CloseDevice());
            Assert.Equal(0, tool.OpenDevice(0));
            Assert.Equal(0, tool.StartGrabbing());
            tool.Run();
            Assert.IsType<CogImage8Grey>(tool.OutputImage);
        }

        private static MvFGAcqTool SaveAndLoad(MvFGAcqTool tool)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, tool);
                // The stream is rewound so that deserializing reads from the start of what was
                // written.
                stream.Position = 0;
                return (MvFGAcqTool)formatter.Deserialize(stream);
            }
        }

        [Fact]
        public void ASavedToolOpensItsCameraAndGrabsWhenRun()
        {
            MvFGAcqTool tool = OpenCamera(1, 0);
            MvFGAcqTool loaded = SaveAndLoad(tool);
            // The loaded tool keeps its interface index and reopens the camera when run.
            Assert.Equal(1, loaded.InterfaceIndex);
            loaded.Run();
            Assert.Equal(CogToolResultConstants.Accept, loaded.RunResult);
            Assert.IsType<CogImage8Grey>(loaded.OutputImage);
            Assert.True(loaded.IsGrabbing);

            tool.CloseInterface();
            // Saved after its interface was closed, the tool has no camera to open and the run
            // fails.
            loaded = SaveAndLoad(tool);
            loaded.Run();
            Assert.Equal(CogToolResultConstants.Error, loaded.RunResult);
            Assert.Equal("Please select a device first", loaded.RunMessage);
        }

        [Fact]
        public void ACopyOfAToolGrabsFromItsCameraAndKeepsItsColourImage()
        {
            MvFGAcqTool tool = OpenCamera(1, 1);
            tool.Run();
            // The clone keeps the colour input image of the last run and grabs from the same
            // interface.
            MvFGAcqTool copy = (MvFGAcqTool)((ICloneable)tool).Clone();
            Assert.IsType<CogImage24PlanarColor>(RecordImage(copy.CreateCurrentRecord(), "InputImage"));
            copy.Run();
            Assert.Equal(CogToolResultConstants.Accept, copy.RunResult);
            Assert.Equal(1, copy.InterfaceIndex);
            Assert.IsType<CogImage24PlanarColor>(copy.OutputImage);
        }

        [Fact]
        public void EachSavedFieldHasItsOwnOptionBitWithinAll()
        {
            List<int> bits = new List<int>();
            foreach (FieldInfo field in typeof(MvFGAcqTool).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                foreach (CogSerializationOptionsAttributeMine option in field.GetCustomAttributes(typeof(CogSerializationOptionsAttributeMine), false))
                {
                    int nBit = (int)option.OptionBitMine;
                    // Each bit must share no set bit with the bits seen before it, and must lie
                    // within All. Five fields carry the attribute.
                    Assert.True(bits.TrueForAll(b => (b & nBit) == 0), field.Name + " shares a bit");
                    Assert.Equal(nBit, (int)CogSerializationOptionsConstantsMine.All & nBit);
                    bits.Add(nBit);
                }
            }
            Assert.Equal(5, bits.Count);
        }

        [Fact]
        public void CallsOutOfOrderReturnErrors()
        {
            MvFGAcqTool tool = new MvFGAcqTool();
            List<MV_FG_DEVICE_INFO> devices = new List<MV_FG_DEVICE_INFO>();
            // On a fresh tool, -1 is rejected as an index, and every later step reports that no
            // interface is open.
            Assert.Equal(ErrorInvalidIndex, tool.OpenInterface(-1));
            Assert.Equal(ErrorNotInitialized, tool.UpdateDevice(ref devices));
            Assert.Equal(ErrorNotInitialized, tool.OpenDevice(0));
            Assert.Equal(ErrorNotInitialized, tool.StartGrabbing());
            Assert.Equal(ErrorNotInitialized, tool.SetContinueMode(true));
            Assert.Equal(ErrorNotInitialized, tool.ClearImageBuffer());
            Assert.Equal(ErrorNotInitialized, tool.GetOneFrame());
        }
    }
}
