/*
 * Lets a user pick and configure a frame grabber and camera for an MvFGAcqTool through the
 * MvFGCtrlC.NET SDK, inside a VisionPro tool edit control. The steps run in order: enumerate
 * interfaces, open one, enumerate its devices, then open a device, which also starts grabbing.
 * After that the user can set exposure, gain and trigger settings, or grab continuously on a
 * worker thread. Interface and device info flows from Subject into InterfaceList and DeviceList,
 * then into combo boxes, and each combo's SelectedIndex goes back to Subject as the open index.
 * Almost every handler ends with EnableControl, which reads the open state from Subject and
 * decides which controls are usable.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Cognex.VisionPro;
using System.ComponentModel;
using MvFGCtrlC.NET;

namespace MvFGAcqTool
{
    /// <summary>
    /// A control for editing the properties of a MvFGAcqTool tool
    ///
    /// </summary>
    [ToolboxItem(true)]
    public class MvFGAcqToolEditV2 : CogToolEditControlBaseV2
    {
        // device transport layer types
        private const uint DevTypeGev = 1;
        /// <summary>
        /// Compared with MV_FG_DEVICE_INFO.nDevType in DisplayDevices. A device type that matches
        /// none of these still gets a combo entry, with an empty label, so combo positions stay
        /// aligned with DeviceList.
        /// </summary>
        private const uint DevTypeCml = 3;
        private const uint DevTypeCxp = 4;

        // interface transport layer types
        private const uint IfTypeGev = 1;
        /// <summary>
        /// Compared with nTLayerType in DisplayInterface. These values differ from the device
        /// constants (CXP is 4 for devices but 8 for interfaces), so the two sets cannot be
        /// swapped.
        /// </summary>
        private const uint IfTypeCml = 4;
        private const uint IfTypeCxp = 8;
        private const uint IfTypeXof = 16;

        /// <summary>
        /// Filled by Subject.UpdateInterface through ref. Its order must match
        /// comboBoxInterfaceList, because the combo's SelectedIndex is what OpenInterface receives.
        /// </summary>
        List<MV_FG_INTERFACE_INFO> InterfaceList = new List<MV_FG_INTERFACE_INFO>();
        /// <summary>
        /// Filled by Subject.UpdateDevice and cleared when the interface closes. Its order must
        /// match cbDeviceList, because OpenDevice receives the combo's SelectedIndex.
        /// </summary>
        List<MV_FG_DEVICE_INFO> DeviceList = new List<MV_FG_DEVICE_INFO>();
        /// <summary>
        /// Create a new instance of the CogMvFGAcq tool edit control.
        /// </summary>
        public MvFGAcqToolEditV2()
            : base(false)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            tbbElectric.Visible = false;
        }


        /// <summary>
        /// Get/Set the Tool whose state is being edited by this edit control.
        /// The Subject property identifies the MvFGAcqTool whose
        /// properties are currently being edited by this edit control.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new MvFGAcqTool Subject
        {
            get
            {
                // The as-cast gives null when no subject is set or the subject is another tool
                // type, which is why nearly every handler checks for null first.
                return GetSubject() as MvFGAcqTool;
            }
            set
            {
                // Calling SetSubject will result in a call to the 
                // InitializeFromSubject.
                SetSubject(value);
            }
        }


        /// <summary>
        /// Update the control from the edit subject.
        /// </summary>
        protected override void InitializeFromSubject()
        {
            // SetupSettingsTab runs before the null check, so with no subject the copy checkbox is
            // still reset (disabled and unchecked).
            base.InitializeFromSubject();

            // set data into control
            SetupSettingsTab();


            if (Subject == null)
            {
                return;
            }

            // enum interface list
            Subject.UpdateInterface(ref InterfaceList);
            if (InterfaceList.Count > 0)
            {
                DisplayInterface();
            }

            // enum device list
            Subject.UpdateDevice(ref DeviceList);
            if (DeviceList.Count > 0)
            {
                DisplayDevices();
            }

            // show seleted device info
            if (Subject.IsDevOpened)
            {
                // show trigger source list and select current value
                cbTriggerSource.Items.Clear();
                // strSymbolicArray holds the display names and nSupportValueArray the matching
                // numeric values at the same index. For example, with nSupportedNum 2 and
                // nCurValue equal to nSupportValueArray[1], the second entry is selected. If
                // nothing matches, the selection stays empty after Clear. Setting SelectedIndex
                // raises cbTriggerSource_SelectedIndexChanged, which can write the source back and
                // rebuild the activation list before the lines below fill it again.
                MV_FG_ENUMVALUE stEnumValue = Subject.TriggerSource;
                if (stEnumValue.nSupportedNum > 0)
                {
                    for (int i = 0; i < stEnumValue.nSupportedNum; ++i)
                    {
                        cbTriggerSource.Items.Add(stEnumValue.strSymbolicArray[i].strInfo);

                        // select current value
                        if (stEnumValue.nCurValue == stEnumValue.nSupportValueArray[i])
                        {
                            cbTriggerSource.SelectedIndex = i;
                        }
                    }
                }

                // show trigger activation list and select current value
                cbTriggerActivation.Items.Clear();
                stEnumValue = Subject.TriggerActivation;
                if (stEnumValue.nSupportedNum > 0)
                {
                    for (int i = 0; i < stEnumValue.nSupportedNum; ++i)
                    {
                        cbTriggerActivation.Items.Add(stEnumValue.strSymbolicArray[i].strInfo);

                        // select current value
                        if (stEnumValue.nCurValue == stEnumValue.nSupportValueArray[i])
                        {
                            cbTriggerActivation.SelectedIndex = i;
                        }
                    }
                }
            }

            // Runs last so that enabled states, radio buttons and text boxes reflect the device
            // state read above.
            EnableControl();
        }


        /// <summary>
        /// Update the edit subject if values in the control change.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">The event data.</param>
        protected override void SubjectValuesChanged(
            object sender,
            CogChangedEventArgs e)
        {
            base.SubjectValuesChanged(sender, e);

            // Only changes that carry the CopyTwice state bit refresh the checkbox. Other changes
            // are left to the base class.
            if ((e.StateFlags & MvFGAcqTool.SfCopyTwice) != 0)
            {
                SetupSettingsTab();
            }
        }

        /// <summary>
        /// Update control when the Subject's InUse state changes.
        /// </summary>
        /// <remarks>
        /// This method should disable the controls when the Subject is in-use.
        /// </remarks>
        protected override void SubjectInUseChanged()
        {
            base.SubjectInUseChanged();
            // bEnable becomes true only when a subject exists and is not in use.
            bool bEnable = false;
            if (Subject != null)
            {
                if (!SubjectInUse)
                {
                    bEnable = true;
                }
                EnableControl();
            }

            // This runs after EnableControl, so here the in-use state, not the device-open rule in
            // EnableControl, decides the checkbox's final Enabled value.
            chkCopyTwice.Enabled = bEnable;
        }


        #region Settings Tab

        /// <summary>
        /// Set up the controls on the Settings tab.
        /// </summary>
        private void SetupSettingsTab()
        {
            AssertSafe();

            // The checkbox is enabled only when a subject exists, and checked only when its
            // CopyTwice is true. A missing subject gives disabled and unchecked.
            bool enableControls = false;
            if (Subject != null)
            {
                enableControls = true;
            }

            // copyTwice
            chkCopyTwice.Enabled = enableControls;
            bool bValues = false;
            if (Subject != null && Subject.CopyTwice == true)
            {
                bValues = true;
            }
            chkCopyTwice.Checked = bValues;
        }

        /// <summary>
        /// Setting Checked in SetupSettingsTab also raises this handler. It then writes back the
        /// same value the subject already holds, unless the subject is in use.
        /// </summary>
        private void chkCopyTwice_CheckedChanged(object sender, EventArgs e)
        {
            if (Subject == null)
                return;

            // If we get this event and the control is not enabled, 
            // then this event resulted from the subject state changing
            // and we want to ignore it.
            if (SubjectInUse)
                return;

            Subject.CopyTwice = chkCopyTwice.Checked;
        }
        #endregion //Settings Tab
        // 添加设备
        private void DisplayDevices()
        {
            if (Subject == null)
            {
                return;
            }

            // Add devices to list
            foreach (MV_FG_DEVICE_INFO stDevInfo in DeviceList)
            {
                // An unrecognised nDevType leaves str empty, but it is still added so combo index
                // i keeps referring to DeviceList[i].
                string str = "";
                if (stDevInfo.nDevType == DevTypeGev)
                {
                    // ByteToStruct gets the GEV info block from DevInfo and the target struct
                    // type, and its result is cast to that struct. nDevType decides which block is
                    // read.
                    MV_GEV_DEVICE_INFO gevInfo = (MV_GEV_DEVICE_INFO)CAdditional.ByteToStruct(stDevInfo.DevInfo.stGEVDevInfo, typeof(MV_GEV_DEVICE_INFO));

                    str = str + "GevDev:" + gevInfo.chModelName + "[" + gevInfo.chSerialNumber + "]";
                }
                else if (stDevInfo.nDevType == DevTypeCxp)
                {
                    MV_CXP_DEVICE_INFO cxpInfo = (MV_CXP_DEVICE_INFO)CAdditional.ByteToStruct(stDevInfo.DevInfo.stCXPDevInfo, typeof(MV_CXP_DEVICE_INFO));

                    str = str + "CXPDev:" + cxpInfo.chModelName + "[" + cxpInfo.chSerialNumber + "]";
                }
                else if (stDevInfo.nDevType == DevTypeCml)
                {
                    MV_CML_DEVICE_INFO cmlInfo = (MV_CML_DEVICE_INFO)CAdditional.ByteToStruct(stDevInfo.DevInfo.stCMLDevInfo, typeof(MV_CML_DEVICE_INFO));

                    str = str + "CMLDev:" + cmlInfo.chModelName + "[" + cmlInfo.chSerialNumber + "]";
                }

                cbDeviceList.Items.Add(str);
            }

            // select current options
            if (Subject.IsDevOpened)
            {
                int nSelIndex = Subject.DeviceIndex;
                if (nSelIndex >= 0 && nSelIndex < cbDeviceList.Items.Count)
                {
                    cbDeviceList.SelectedIndex = nSelIndex;
                }
            }
            else
            {
                cbDeviceList.SelectedIndex = 0;
            }

            EnableControl();
        }


        private void bnEnum_Click(object sender, EventArgs e)
        {
            // The combo is emptied before the null check, so it clears even when no subject is
            // set.
            cbDeviceList.Items.Clear();
            if (Subject==null)
                return;
            // Update device list
            int nRet = Subject.UpdateDevice(ref DeviceList);
            if (nRet != CErrorDefine.MV_FG_OK)
            {
                // ToString("X") shows the SDK error code in hexadecimal.
                MessageBox.Show("UpdateDevice error, ErrorCode:" + nRet.ToString("X"));
                return;
            }

            if (DeviceList.Count == 0)
            {
                MessageBox.Show("Find No Device");
                return;
            }

            DisplayDevices();
        }

        /// <summary>
        /// Opening and grabbing form one step: if either OpenDevice or StartGrabbing fails, the
        /// device is closed when it reports open. A failed StartGrabbing therefore does not leave
        /// the device open without grabbing.
        /// </summary>
        private void bnOpen_Click(object sender, EventArgs e)
        {
            if (cbDeviceList.SelectedIndex == -1|| Subject == null)
            {
                return;
            }

            if (Subject == null)
            {
                return;
            }

            int nRet = 0;

            // open device
            nRet = Subject.OpenDevice(cbDeviceList.SelectedIndex);
            if (nRet != CErrorDefine.MV_FG_OK)
            {
                MessageBox.Show("OpenDevice failed, nRet:" + nRet.ToString("X"));
            }
            else
            {
                // Start Grabbing
                nRet = Subject.StartGrabbing();
                if (nRet != CErrorDefine.MV_FG_OK)
                    MessageBox.Show("StartGrabbing failed, nRet:" + nRet.ToString("X"));
            }

            // failed, close
            if (nRet != CErrorDefine.MV_FG_OK)
            {
                if (Subject.IsDevOpened)
                {
                    Subject.CloseDevice();
                }
                return;
            }

            // show trigger source list and select current value
            cbTriggerSource.Items.Clear();
            MV_FG_ENUMVALUE stEnumValue = Subject.TriggerSource;
            // There is no count guard here. A zero nSupportedNum simply leaves the list empty.
            // Selection follows the same index pairing as in InitializeFromSubject.
            for (int i = 0; i < stEnumValue.nSupportedNum; ++i)
            {
                cbTriggerSource.Items.Add(stEnumValue.strSymbolicArray[i].strInfo);

                // select current value
                if (stEnumValue.nCurValue == stEnumValue.nSupportValueArray[i])
                {
                    cbTriggerSource.SelectedIndex = i;
                }
            }

            // show trigger activation list and select current value
            cbTriggerActivation.Items.Clear();
            stEnumValue = Subject.TriggerActivation;
            for (int i = 0; i < stEnumValue.nSupportedNum; ++i)
            {
                cbTriggerActivation.Items.Add(stEnumValue.strSymbolicArray[i].strInfo);

                // select current value
                if (stEnumValue.nCurValue == stEnumValue.nSupportValueArray[i])
                {
                    cbTriggerActivation.SelectedIndex = i;
                }
            }

            EnableControl();
        }


        /// <summary>
        /// The integer slider value (0 to 25 from the designer settings) is written as gain, then
        /// read back from Subject and shown with two decimals. The text therefore shows what the
        /// tool reports: slider 12 gives "12.00" if the tool keeps the value unchanged.
        /// </summary>
        private void trackBarGain_Scroll(object sender, EventArgs e)
        {
            Subject.AnalogGain = trackBarGain.Value;
            textBoxGain.Text = Subject.AnalogGain.ToString("0.00");
        }

        /// <summary>
        /// CheckedChanged fires for both checking and unchecking, so the Checked test acts only on
        /// the button that became checked. When EnableControl sets Checked from Subject, this
        /// writes the same mode back and calls EnableControl again. The nested pass finds nothing
        /// changed, so it stops there.
        /// </summary>
        private void bnTriggerModeOn_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonTriggerOn.Checked && Subject != null)
            {
                Subject.TriggerMode = true;
                EnableControl();
            }
        }

        private void bnTriggerModeOff_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonTriggerOff.Checked && Subject != null)
            {
                Subject.TriggerMode = false;
                EnableControl();
            }
        }

        /// <summary>
        /// Writes 1 to TriggerSoftware to fire one software trigger. EnableControl enables this
        /// button only when the selected trigger source reads exactly "Software".
        /// </summary>
        private void TiggerSoftware_Click(object sender, EventArgs e)
        {
            if (Subject != null)
            {
                Subject.TriggerSoftware = 1;
            }
        }

        /// <summary>
        /// Finds the entry whose name equals the combo text, copies its numeric value into
        /// nCurValue, and writes the whole struct back to Subject. The combos are DropDownList, so
        /// Text is always an item name or empty.
        /// </summary>
        private void cbTriggerSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioButtonTriggerOn.Checked && Subject != null)
            {
                // select current value according text
                MV_FG_ENUMVALUE stEnumValue = Subject.TriggerSource;
                for (uint i = 0; i < stEnumValue.nSupportedNum; ++i)
                {
                    if (stEnumValue.strSymbolicArray[i].strInfo == cbTriggerSource.Text)
                    {
                        stEnumValue.nCurValue = stEnumValue.nSupportValueArray[i];
                        Subject.TriggerSource = stEnumValue;
                    }
                }

                // clear trigger activation while reset trigger source
                cbTriggerActivation.Items.Clear();
                // The activation list is rebuilt from a fresh read taken after the source was
                // written, and no entry is selected here. EnableControl then selects the entry
                // matching strCurSymbolic.
                cbTriggerActivation.ResetText();

                // show trigger activation list
                stEnumValue = Subject.TriggerActivation;
                for (int i = 0; i < stEnumValue.nSupportedNum; ++i)
                {
                    cbTriggerActivation.Items.Add(stEnumValue.strSymbolicArray[i].strInfo);
                }

                EnableControl();
            }
        }

        private void tbrButtons_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
        }

        //控制按钮
        private void EnableControl()
        {
            // Acts as the UI's state machine. Interface controls are usable only while the
            // interface is closed. Device selection and open are usable only while the interface
            // is open and the device is closed. Parameter groups and device close need an open
            // device. For example, with the interface open and the device closed, cbDeviceList,
            // bnEnumDevice and bnOpenDevice are enabled, while groupBox1, groupBox3, bnCloseDevice
            // and both continuous-grab buttons are disabled.
            if (Subject == null)
            {
                return;
            }

            comboBoxInterfaceList.Enabled = !Subject.IsInterfaceOpened;
            bnEnumInterface.Enabled = !Subject.IsInterfaceOpened;
            // Opening an interface also needs at least one enumerated interface in the list.
            bnOpenInterface.Enabled = (InterfaceList.Count > 0) && (!Subject.IsInterfaceOpened);
            bnCloseInterface.Enabled = Subject.IsInterfaceOpened;

            cbDeviceList.Enabled = Subject.IsInterfaceOpened && (!Subject.IsDevOpened);
            bnEnumDevice.Enabled = Subject.IsInterfaceOpened && (!Subject.IsDevOpened);
            chkCopyTwice.Enabled = Subject.IsDevOpened;

            groupBox1.Enabled = Subject.IsDevOpened;
            groupBox3.Enabled = Subject.IsDevOpened;
            bnOpenDevice.Enabled = (Subject.IsInterfaceOpened) && (!Subject.IsDevOpened);
            bnCloseDevice.Enabled = Subject.IsDevOpened;

            // The two continuous-grab buttons are mutually exclusive and follow bIsContinue. With
            // a device open, exactly one of them is enabled.
            btnContinueGrabOn.Enabled = Subject.IsDevOpened && (!bIsContinue);
            btnContinueGrabOff.Enabled = Subject.IsDevOpened && bIsContinue;

            // Pushes the subject's current values into the controls. Assigning Checked can raise
            // the radio handlers, which write the same values back to Subject and re-enter this
            // method. The nested pass finds the controls already matching.
            if (Subject.IsDevOpened)
            {
                radioButtonExposureAuto.Checked = Subject.AutoExposure;
                radioButtonExposureManul.Checked = !Subject.AutoExposure;
                tbExposure.Text = Subject.ExposureTime.ToString();
                tbExposure.Enabled = !radioButtonExposureAuto.Checked;
                textBoxGain.Text = Subject.AnalogGain.ToString();

                radioButtonTriggerOn.Checked = Subject.TriggerMode;
                radioButtonTriggerOff.Checked = !Subject.TriggerMode;

                cbTriggerSource.Enabled = Subject.TriggerMode;
                cbTriggerActivation.Enabled = Subject.TriggerMode;

                // With trigger mode on, the source combo is re-synced only when its text differs
                // from the device's current symbol. FindString does a prefix match and returns -1
                // when nothing matches, which clears the selection.
                if (radioButtonTriggerOn.Checked)
                {
                    MV_FG_ENUMVALUE stEnumValue = Subject.TriggerSource;
                    if (cbTriggerSource.Items != null && cbTriggerSource.Items.Count > 0 &&
                        cbTriggerSource.Text != stEnumValue.strCurSymbolic)
                    {
                        // Changing SelectedIndex here raises cbTriggerSource_SelectedIndexChanged,
                        // which rebuilds the activation list. That is why activation is synced
                        // after the source, not before.
                        cbTriggerSource.SelectedIndex = cbTriggerSource.FindString(stEnumValue.strCurSymbolic);
                    }

                    // Only an exact "Software" selection enables the software trigger button. Any
                    // other source, or no selection, disables it.
                    if (cbTriggerSource.SelectedItem != null && cbTriggerSource.SelectedItem.ToString() == "Software")
                    {
                        btnTiggerSoftware.Enabled = true;
                    }
                    else
                    {
                        btnTiggerSoftware.Enabled = false;
                    }

                    stEnumValue = Subject.TriggerActivation;
                    if (cbTriggerActivation.Items != null && cbTriggerActivation.Items.Count > 0 &&
                        cbTriggerActivation.Text != stEnumValue.strCurSymbolic)
                    {
                        cbTriggerActivation.SelectedIndex = cbTriggerActivation.FindString(stEnumValue.strCurSymbolic);
                    }
                }
                else
                {
                    btnTiggerSoftware.Enabled = false;
                }
            }
        }

        

        /// <summary>
        /// Exposure is applied when focus leaves the box. Text that float.TryParse (current
        /// culture) rejects is ignored, and the box keeps showing it until EnableControl next
        /// rewrites it.
        /// </summary>
        private void tbExposure_Leave(object sender, EventArgs e)
        {
            float fExposure;
            if (float.TryParse(tbExposure.Text, out fExposure))
            {
                Subject.ExposureTime = fExposure;
            }
        }

        /// <summary>
        /// Turning auto exposure on locks the exposure box, because the device then sets the value
        /// itself. The manual handler below reverses this.
        /// </summary>
        private void radioButtonExposureAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonExposureAuto.Checked && Subject != null)
            {
                Subject.AutoExposure = true;
                tbExposure.Enabled = false;
                EnableControl();
            }
        }

        private void radioButtonExposureManul_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonExposureManul.Checked && Subject != null)
            {
                Subject.AutoExposure = false;
                tbExposure.Enabled = true;
                EnableControl();
            }
        }

        
        /// <summary>
        /// Continuous mode is set on the subject first. Any earlier grab thread is aborted before a
        /// new one starts, so at most one thread is running.
        /// </summary>
        private void btnContinueGrabOn_Click(object sender, EventArgs e)
        {
            // Set continue mode
            if (Subject != null)
            {
                Subject.SetContinueMode(true);
            }

            // stop the previous grab thread
            if (continueGrabThread != null)
            {
                continueGrabThread.Abort();
                continueGrabThread = null;
            }

            //Begin to grab
            bIsContinue = true;
            // bIsContinue must be true before Start, because the loop checks it first and would
            // otherwise exit at once.
            continueGrabThread = new Thread(ContinueGetFrame);
            continueGrabThread.Start();
            EnableControl();
        }

        //连续采集线程的方法
        public void ContinueGetFrame()
        {
            while (bIsContinue && Subject != null && Subject.IsGrabbing) // 如果while中的boolean变量为真，则循环
            {
                Subject.GetOneFrame();
            }
        }
        /// <summary>
        /// The flag is cleared before Join. The thread finishes its current GetOneFrame, sees false
        /// and exits. Joining first would wait forever. With no thread running, this only switches
        /// continuous mode off and clears the image buffer.
        /// </summary>
        private void btnContinueGrabOff_Click(object sender, EventArgs e)
        {
            // Stop
            bIsContinue = false;
            if (continueGrabThread != null)
            {
                continueGrabThread.Join();
                continueGrabThread = null;
            }

            // Set continue mode
            if (Subject != null)
            {
                Subject.SetContinueMode(false);
                Subject.ClearImageBuffer();
            }

            EnableControl();
        }
        //关闭
        private void bnClose_Click(object sender, EventArgs e)
        {
            btnContinueGrabOff_Click(sender, e);
            if (Subject == null)
            {
                return;
            }

            // close device
            Subject.CloseDevice();
            EnableControl();
        }

        // 添加接口
        private void DisplayInterface()
        {
            if (Subject == null)
                return;
            // Add interface to list
            foreach (MV_FG_INTERFACE_INFO stInterfaceInfo in InterfaceList)
            {
                string strIF = "";
                //Display the interface information by interface type
                if (stInterfaceInfo.nTLayerType == IfTypeGev)//Gev interface information
                {
                    MV_GEV_INTERFACE_INFO gevInfo = (MV_GEV_INTERFACE_INFO)CAdditional.ByteToStruct(stInterfaceInfo.SpecialInfo.stGevIfInfo, typeof(MV_GEV_INTERFACE_INFO));

                    strIF += "GevIF:" + gevInfo.chInterfaceID;
                }
                else if (stInterfaceInfo.nTLayerType == IfTypeCxp)//Cxp interface information
                {
                    MV_CXP_INTERFACE_INFO cxpInfo = (MV_CXP_INTERFACE_INFO)CAdditional.ByteToStruct(stInterfaceInfo.SpecialInfo.stCXPIfInfo, typeof(MV_CXP_INTERFACE_INFO));

                    strIF += "CXPIF:" + cxpInfo.chInterfaceID;
                }
                else if (stInterfaceInfo.nTLayerType == IfTypeCml)//Cml interface information
                {
                    MV_CML_INTERFACE_INFO cmlInfo = (MV_CML_INTERFACE_INFO)CAdditional.ByteToStruct(stInterfaceInfo.SpecialInfo.stCMLIfInfo, typeof(MV_CML_INTERFACE_INFO));

                    strIF += "CMLIF:" + cmlInfo.chInterfaceID;
                }
                else if (stInterfaceInfo.nTLayerType == IfTypeXof)//Xof interface information
                {
                    MV_XoF_INTERFACE_INFO xofInfo = (MV_XoF_INTERFACE_INFO)CAdditional.ByteToStruct(stInterfaceInfo.SpecialInfo.stXoFIfInfo, typeof(MV_XoF_INTERFACE_INFO));

                    strIF += "XofIF:" + xofInfo.chInterfaceID;
                }

                comboBoxInterfaceList.Items.Add(strIF);
            }

            //Select current interface
            if (Subject.IsInterfaceOpened)
            {
                // With an interface open, the stored InterfaceIndex is selected if it is in range.
                // Otherwise the first entry is selected. The only callers run with a non-empty
                // InterfaceList.
                int nSelIndex = Subject.InterfaceIndex;
                if (nSelIndex >= 0 && nSelIndex < comboBoxInterfaceList.Items.Count)
                {
                    comboBoxInterfaceList.SelectedIndex = nSelIndex;
                }
            }
            else
            {
                comboBoxInterfaceList.SelectedIndex = 0;
            }
            EnableControl();
        }
        /// <summary>
        /// This is the only handler that creates a subject when none is set. Assigning Subject goes
        /// through SetSubject, which the setter's comment says leads to InitializeFromSubject.
        /// </summary>
        private void bnEnumInterface_Click(object sender, EventArgs e)
        {
            comboBoxInterfaceList.Items.Clear();
            if (Subject == null)
            {
                Subject = new MvFGAcqTool();
            }

            int nRet = Subject.UpdateInterface(ref InterfaceList);
            if (nRet != CErrorDefine.MV_FG_OK)
            {
                MessageBox.Show("UpdateInterface error, ErrorCode:" + nRet.ToString("X"));
                return;
            }

            if (InterfaceList.Count == 0)
            {
                MessageBox.Show("Find No interface");
                return;
            }

            // Display interface information in list
            DisplayInterface();
        }

        /// <summary>
        /// The combo index is passed directly as the interface index, which relies on the combo and
        /// InterfaceList being in the same order.
        /// </summary>
        private void bnOpenInterface_Click(object sender, EventArgs e)
        {
            if (Subject == null)
            {
                return;
            }

            if (comboBoxInterfaceList.SelectedIndex < 0)
            {
                return;
            }

            // 开启图像采集卡
            int nRet = Subject.OpenInterface(comboBoxInterfaceList.SelectedIndex);
            if (nRet != CErrorDefine.MV_FG_OK)
            {
                MessageBox.Show("OpenInterface error, ErrorCode:" + nRet.ToString("X"));
                return;
            }
            EnableControl();
        }

        /// <summary>
        /// An open device is closed first through bnClose_Click, which also stops continuous
        /// grabbing, so the interface is closed only after the device.
        /// </summary>
        private void bnCloseInterface_Click(object sender, EventArgs e)
        {
            if (Subject == null)
            {
                return;
            }

            // 采集开启，先关闭好才能关闭采集卡
            if (Subject.IsDevOpened)
            {
                bnClose_Click(sender, e);
            }

            // Close
            int nRet = Subject.CloseInterface();
            // On failure the method returns before clearing, so DeviceList and the device combo
            // keep their entries.
            if (nRet != CErrorDefine.MV_FG_OK)
            {
                MessageBox.Show("CloseInterface error, ErrorCode:" + nRet.ToString("X"));
                return;
            }

            // Devices were enumerated on the interface that is now closed, so both the stored list
            // and the combo are emptied.
            DeviceList.Clear();
            cbDeviceList.Items.Clear();

            EnableControl();
        }

        /// <summary>
        /// Uses the same name-to-value lookup as the trigger source handler and writes the updated
        /// struct back. Unlike the source handler, it does not rebuild any other list.
        /// </summary>
        private void cbTriggerActivation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioButtonTriggerOn.Checked && Subject != null)
            {
                // select current value according text
                MV_FG_ENUMVALUE stEnumValue = Subject.TriggerActivation;
                for (uint i = 0; i < stEnumValue.nSupportedNum; ++i)
                {
                    if (stEnumValue.strSymbolicArray[i].strInfo == cbTriggerActivation.Text)
                    {
                        stEnumValue.nCurValue = stEnumValue.nSupportValueArray[i];
                        Subject.TriggerActivation = stEnumValue;
                    }
                }
                EnableControl();
            }
        }

        /// <summary>
        /// A valid entry becomes the gain as typed, and the slider follows as an integer clamped to
        /// its range. For example, "30.6" rounds to 31 and is clamped to 25. "12.5" becomes 12,
        /// because Convert.ToInt32 rounds halves to even.
        /// </summary>
        private void textBoxGain_Leave(object sender, EventArgs e)
        {
            float a;
            if (!float.TryParse(textBoxGain.Text, out a))
            {
                return;
            }
            Subject.AnalogGain = a;
            trackBarGain.Value = Math.Max(trackBarGain.Minimum, Math.Min(trackBarGain.Maximum, Convert.ToInt32(a)));
        }



        /// <summary>
        /// Written on the UI thread and read by ContinueGetFrame on the worker thread. It is the
        /// only signal that stops the grab loop.
        /// </summary>
        private bool bIsContinue = false;
        /// <summary>
        /// Holds the current worker, if any. btnContinueGrabOn replaces it and btnContinueGrabOff
        /// joins it and sets it to null.
        /// </summary>
        private Thread continueGrabThread;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkCopyTwice;
        private System.Windows.Forms.RadioButton radioButtonTriggerOff;
        private System.Windows.Forms.RadioButton radioButtonTriggerOn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TrackBar trackBarGain;
        private System.Windows.Forms.Label labelGain;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbExposure;
        private System.Windows.Forms.Label labelExpusure;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButtonExposureManul;
        private System.Windows.Forms.RadioButton radioButtonExposureAuto;
        private System.Windows.Forms.Button bnOpenDevice;
        private System.Windows.Forms.Button bnEnumDevice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbDeviceList;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnTiggerSoftware;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbTriggerSource;
        private System.Windows.Forms.ComboBox cbTriggerActivation;
        private System.Windows.Forms.Button btnContinueGrabOn;
        private System.Windows.Forms.Button btnContinueGrabOff;
        private System.Windows.Forms.Button bnCloseDevice;
        private System.Windows.Forms.Label labelInterfaceList;
        private System.Windows.Forms.ComboBox comboBoxInterfaceList;
        private System.Windows.Forms.GroupBox groupBoxDevice;
        private System.Windows.Forms.GroupBox groupBoxInterface;
        private System.Windows.Forms.Button bnEnumInterface;
        private System.Windows.Forms.Button bnOpenInterface;
        private System.Windows.Forms.Button bnCloseInterface;
        private System.Windows.Forms.TextBox textBoxGain;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Clearing the flag lets a running grab loop exit at its next check. Continuous mode
            // on the subject is switched off before the components are disposed.
            bIsContinue = false;
            if (Subject != null)
            {
                Subject.SetContinueMode(false);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Builds the layout from resources and wires each handler above to its control. It also
        /// sets the gain slider's Maximum to 25 and makes the three combos DropDownList, so their
        /// Text always comes from the item list.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MvFGAcqToolEditV2));
            this.chkCopyTwice = new System.Windows.Forms.CheckBox();
            this.radioButtonTriggerOff = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggerOn = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxGain = new System.Windows.Forms.TextBox();
            this.trackBarGain = new System.Windows.Forms.TrackBar();
            this.labelGain = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbExposure = new System.Windows.Forms.TextBox();
            this.labelExpusure = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButtonExposureManul = new System.Windows.Forms.RadioButton();
            this.radioButtonExposureAuto = new System.Windows.Forms.RadioButton();
            this.bnOpenDevice = new System.Windows.Forms.Button();
            this.bnEnumDevice = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDeviceList = new System.Windows.Forms.ComboBox();
            this.btnTiggerSoftware = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbTriggerActivation = new System.Windows.Forms.ComboBox();
            this.cbTriggerSource = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnContinueGrabOn = new System.Windows.Forms.Button();
            this.btnContinueGrabOff = new System.Windows.Forms.Button();
            this.bnCloseDevice = new System.Windows.Forms.Button();
            this.labelInterfaceList = new System.Windows.Forms.Label();
            this.comboBoxInterfaceList = new System.Windows.Forms.ComboBox();
            this.groupBoxDevice = new System.Windows.Forms.GroupBox();
            this.groupBoxInterface = new System.Windows.Forms.GroupBox();
            this.bnEnumInterface = new System.Windows.Forms.Button();
            this.bnOpenInterface = new System.Windows.Forms.Button();
            this.bnCloseInterface = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sbpIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpStatusCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpStatusMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpProcessingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpTotalTime)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tpgSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBoxDevice.SuspendLayout();
            this.groupBoxInterface.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // sbrStatus
            // 
            resources.ApplyResources(this.sbrStatus, "sbrStatus");
            this.mToolTips.SetToolTip(this.sbrStatus, resources.GetString("sbrStatus.ToolTip"));
            // 
            // tbrButtons
            // 
            resources.ApplyResources(this.tbrButtons, "tbrButtons");
            this.mToolTips.SetToolTip(this.tbrButtons, resources.GetString("tbrButtons.ToolTip"));
            this.tbrButtons.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrButtons_ButtonClick);
            // 
            // sbpIcon
            // 
            resources.ApplyResources(this.sbpIcon, "sbpIcon");
            // 
            // sbpStatusCode
            // 
            resources.ApplyResources(this.sbpStatusCode, "sbpStatusCode");
            // 
            // sbpStatusMessage
            // 
            resources.ApplyResources(this.sbpStatusMessage, "sbpStatusMessage");
            // 
            // imlButtons
            // 
            this.imlButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlButtons.ImageStream")));
            this.imlButtons.Images.SetKeyName(0, "");
            this.imlButtons.Images.SetKeyName(1, "");
            this.imlButtons.Images.SetKeyName(2, "");
            this.imlButtons.Images.SetKeyName(3, "");
            this.imlButtons.Images.SetKeyName(4, "");
            this.imlButtons.Images.SetKeyName(5, "");
            this.imlButtons.Images.SetKeyName(6, "");
            this.imlButtons.Images.SetKeyName(7, "");
            this.imlButtons.Images.SetKeyName(8, "");
            this.imlButtons.Images.SetKeyName(9, "");
            this.imlButtons.Images.SetKeyName(10, "");
            // 
            // tbbRun
            // 
            resources.ApplyResources(this.tbbRun, "tbbRun");
            // 
            // tbbElectric
            // 
            resources.ApplyResources(this.tbbElectric, "tbbElectric");
            // 
            // tbbLocalDisplay
            // 
            resources.ApplyResources(this.tbbLocalDisplay, "tbbLocalDisplay");
            // 
            // tbbFloatingDisplay
            // 
            resources.ApplyResources(this.tbbFloatingDisplay, "tbbFloatingDisplay");
            // 
            // tbbSep1
            // 
            resources.ApplyResources(this.tbbSep1, "tbbSep1");
            // 
            // tbbOpen
            // 
            resources.ApplyResources(this.tbbOpen, "tbbOpen");
            // 
            // tbbSave
            // 
            resources.ApplyResources(this.tbbSave, "tbbSave");
            // 
            // tbbSaveAs
            // 
            resources.ApplyResources(this.tbbSaveAs, "tbbSaveAs");
            // 
            // tbbReset
            // 
            resources.ApplyResources(this.tbbReset, "tbbReset");
            // 
            // tbbSep2
            // 
            resources.ApplyResources(this.tbbSep2, "tbbSep2");
            // 
            // tbbFloatingResults
            // 
            resources.ApplyResources(this.tbbFloatingResults, "tbbFloatingResults");
            // 
            // tbbSep3
            // 
            resources.ApplyResources(this.tbbSep3, "tbbSep3");
            // 
            // tbbToolTips
            // 
            resources.ApplyResources(this.tbbToolTips, "tbbToolTips");
            // 
            // tbbHelp
            // 
            resources.ApplyResources(this.tbbHelp, "tbbHelp");
            // 
            // sbpProcessingTime
            // 
            resources.ApplyResources(this.sbpProcessingTime, "sbpProcessingTime");
            // 
            // sbpTotalTime
            // 
            resources.ApplyResources(this.sbpTotalTime, "sbpTotalTime");
            // 
            // mCogRecordsDisplay
            // 
            resources.ApplyResources(this.mCogRecordsDisplay, "mCogRecordsDisplay");
            this.mToolTips.SetToolTip(this.mCogRecordsDisplay, resources.GetString("mCogRecordsDisplay.ToolTip"));
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.mToolTips.SetToolTip(this.tabControl, resources.GetString("tabControl.ToolTip"));
            // 
            // tpgSettings
            // 
            resources.ApplyResources(this.tpgSettings, "tpgSettings");
            this.tpgSettings.Controls.Add(this.groupBoxInterface);
            this.tpgSettings.Controls.Add(this.groupBoxDevice);
            this.tpgSettings.Controls.Add(this.groupBox3);
            this.tpgSettings.Controls.Add(this.groupBox1);
            this.tpgSettings.Controls.Add(this.labelInterfaceList);
            this.tpgSettings.Controls.Add(this.label1);
            this.tpgSettings.Controls.Add(this.comboBoxInterfaceList);
            this.tpgSettings.Controls.Add(this.cbDeviceList);
            this.tpgSettings.Controls.Add(this.chkCopyTwice);
            this.mToolTips.SetToolTip(this.tpgSettings, resources.GetString("tpgSettings.ToolTip"));
            // 
            // lblControlState
            // 
            resources.ApplyResources(this.lblControlState, "lblControlState");
            this.mToolTips.SetToolTip(this.lblControlState, resources.GetString("lblControlState.ToolTip"));
            // 
            // mainSplitContainer
            // 
            resources.ApplyResources(this.mainSplitContainer, "mainSplitContainer");
            // 
            // mainSplitContainer.Panel1
            // 
            resources.ApplyResources(this.mainSplitContainer.Panel1, "mainSplitContainer.Panel1");
            this.mToolTips.SetToolTip(this.mainSplitContainer.Panel1, resources.GetString("mainSplitContainer.Panel1.ToolTip"));
            // 
            // mainSplitContainer.Panel2
            // 
            resources.ApplyResources(this.mainSplitContainer.Panel2, "mainSplitContainer.Panel2");
            this.mToolTips.SetToolTip(this.mainSplitContainer.Panel2, resources.GetString("mainSplitContainer.Panel2.ToolTip"));
            this.mToolTips.SetToolTip(this.mainSplitContainer, resources.GetString("mainSplitContainer.ToolTip"));
            // 
            // chkCopyTwice
            // 
            resources.ApplyResources(this.chkCopyTwice, "chkCopyTwice");
            this.chkCopyTwice.Name = "chkCopyTwice";
            this.mToolTips.SetToolTip(this.chkCopyTwice, resources.GetString("chkCopyTwice.ToolTip"));
            this.chkCopyTwice.UseVisualStyleBackColor = true;
            this.chkCopyTwice.CheckedChanged += new System.EventHandler(this.chkCopyTwice_CheckedChanged);
            // 
            // radioButtonTriggerOff
            // 
            resources.ApplyResources(this.radioButtonTriggerOff, "radioButtonTriggerOff");
            this.radioButtonTriggerOff.Name = "radioButtonTriggerOff";
            this.radioButtonTriggerOff.TabStop = true;
            this.mToolTips.SetToolTip(this.radioButtonTriggerOff, resources.GetString("radioButtonTriggerOff.ToolTip"));
            this.radioButtonTriggerOff.UseVisualStyleBackColor = true;
            this.radioButtonTriggerOff.CheckedChanged += new System.EventHandler(this.bnTriggerModeOff_CheckedChanged);
            // 
            // radioButtonTriggerOn
            // 
            resources.ApplyResources(this.radioButtonTriggerOn, "radioButtonTriggerOn");
            this.radioButtonTriggerOn.Name = "radioButtonTriggerOn";
            this.radioButtonTriggerOn.TabStop = true;
            this.mToolTips.SetToolTip(this.radioButtonTriggerOn, resources.GetString("radioButtonTriggerOn.ToolTip"));
            this.radioButtonTriggerOn.UseVisualStyleBackColor = true;
            this.radioButtonTriggerOn.CheckedChanged += new System.EventHandler(this.bnTriggerModeOn_CheckedChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.textBoxGain);
            this.groupBox1.Controls.Add(this.trackBarGain);
            this.groupBox1.Controls.Add(this.labelGain);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tbExposure);
            this.groupBox1.Controls.Add(this.labelExpusure);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.radioButtonExposureManul);
            this.groupBox1.Controls.Add(this.radioButtonExposureAuto);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.mToolTips.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // textBoxGain
            // 
            resources.ApplyResources(this.textBoxGain, "textBoxGain");
            this.textBoxGain.Name = "textBoxGain";
            this.mToolTips.SetToolTip(this.textBoxGain, resources.GetString("textBoxGain.ToolTip"));
            this.textBoxGain.Leave += new System.EventHandler(this.textBoxGain_Leave);
            // 
            // trackBarGain
            // 
            resources.ApplyResources(this.trackBarGain, "trackBarGain");
            this.trackBarGain.Maximum = 25;
            this.trackBarGain.Name = "trackBarGain";
            this.mToolTips.SetToolTip(this.trackBarGain, resources.GetString("trackBarGain.ToolTip"));
            this.trackBarGain.Scroll += new System.EventHandler(this.trackBarGain_Scroll);
            // 
            // labelGain
            // 
            resources.ApplyResources(this.labelGain, "labelGain");
            this.labelGain.Name = "labelGain";
            this.mToolTips.SetToolTip(this.labelGain, resources.GetString("labelGain.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.mToolTips.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // tbExposure
            // 
            resources.ApplyResources(this.tbExposure, "tbExposure");
            this.tbExposure.Name = "tbExposure";
            this.mToolTips.SetToolTip(this.tbExposure, resources.GetString("tbExposure.ToolTip"));
            this.tbExposure.Leave += new System.EventHandler(this.tbExposure_Leave);
            // 
            // labelExpusure
            // 
            resources.ApplyResources(this.labelExpusure, "labelExpusure");
            this.labelExpusure.Name = "labelExpusure";
            this.mToolTips.SetToolTip(this.labelExpusure, resources.GetString("labelExpusure.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.mToolTips.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // radioButtonExposureManul
            // 
            resources.ApplyResources(this.radioButtonExposureManul, "radioButtonExposureManul");
            this.radioButtonExposureManul.Name = "radioButtonExposureManul";
            this.radioButtonExposureManul.TabStop = true;
            this.mToolTips.SetToolTip(this.radioButtonExposureManul, resources.GetString("radioButtonExposureManul.ToolTip"));
            this.radioButtonExposureManul.UseVisualStyleBackColor = true;
            this.radioButtonExposureManul.CheckedChanged += new System.EventHandler(this.radioButtonExposureManul_CheckedChanged);
            // 
            // radioButtonExposureAuto
            // 
            resources.ApplyResources(this.radioButtonExposureAuto, "radioButtonExposureAuto");
            this.radioButtonExposureAuto.Name = "radioButtonExposureAuto";
            this.radioButtonExposureAuto.TabStop = true;
            this.mToolTips.SetToolTip(this.radioButtonExposureAuto, resources.GetString("radioButtonExposureAuto.ToolTip"));
            this.radioButtonExposureAuto.UseVisualStyleBackColor = true;
            this.radioButtonExposureAuto.CheckedChanged += new System.EventHandler(this.radioButtonExposureAuto_CheckedChanged);
            // 
            // bnOpenDevice
            // 
            resources.ApplyResources(this.bnOpenDevice, "bnOpenDevice");
            this.bnOpenDevice.Name = "bnOpenDevice";
            this.mToolTips.SetToolTip(this.bnOpenDevice, resources.GetString("bnOpenDevice.ToolTip"));
            this.bnOpenDevice.UseVisualStyleBackColor = true;
            this.bnOpenDevice.Click += new System.EventHandler(this.bnOpen_Click);
            // 
            // bnEnumDevice
            // 
            resources.ApplyResources(this.bnEnumDevice, "bnEnumDevice");
            this.bnEnumDevice.Name = "bnEnumDevice";
            this.mToolTips.SetToolTip(this.bnEnumDevice, resources.GetString("bnEnumDevice.ToolTip"));
            this.bnEnumDevice.UseVisualStyleBackColor = true;
            this.bnEnumDevice.Click += new System.EventHandler(this.bnEnum_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.mToolTips.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // cbDeviceList
            // 
            resources.ApplyResources(this.cbDeviceList, "cbDeviceList");
            this.cbDeviceList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviceList.FormattingEnabled = true;
            this.cbDeviceList.Name = "cbDeviceList";
            this.mToolTips.SetToolTip(this.cbDeviceList, resources.GetString("cbDeviceList.ToolTip"));
            // 
            // btnTiggerSoftware
            // 
            resources.ApplyResources(this.btnTiggerSoftware, "btnTiggerSoftware");
            this.btnTiggerSoftware.Name = "btnTiggerSoftware";
            this.mToolTips.SetToolTip(this.btnTiggerSoftware, resources.GetString("btnTiggerSoftware.ToolTip"));
            this.btnTiggerSoftware.UseVisualStyleBackColor = true;
            this.btnTiggerSoftware.Click += new System.EventHandler(this.TiggerSoftware_Click);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.btnTiggerSoftware);
            this.groupBox3.Controls.Add(this.cbTriggerActivation);
            this.groupBox3.Controls.Add(this.radioButtonTriggerOn);
            this.groupBox3.Controls.Add(this.cbTriggerSource);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.radioButtonTriggerOff);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.mToolTips.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // cbTriggerActivation
            // 
            resources.ApplyResources(this.cbTriggerActivation, "cbTriggerActivation");
            this.cbTriggerActivation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTriggerActivation.FormattingEnabled = true;
            this.cbTriggerActivation.Name = "cbTriggerActivation";
            this.mToolTips.SetToolTip(this.cbTriggerActivation, resources.GetString("cbTriggerActivation.ToolTip"));
            this.cbTriggerActivation.SelectedIndexChanged += new System.EventHandler(this.cbTriggerActivation_SelectedIndexChanged);
            // 
            // cbTriggerSource
            // 
            resources.ApplyResources(this.cbTriggerSource, "cbTriggerSource");
            this.cbTriggerSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTriggerSource.FormattingEnabled = true;
            this.cbTriggerSource.Name = "cbTriggerSource";
            this.mToolTips.SetToolTip(this.cbTriggerSource, resources.GetString("cbTriggerSource.ToolTip"));
            this.cbTriggerSource.SelectedIndexChanged += new System.EventHandler(this.cbTriggerSource_SelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.mToolTips.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.mToolTips.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // btnContinueGrabOn
            // 
            resources.ApplyResources(this.btnContinueGrabOn, "btnContinueGrabOn");
            this.btnContinueGrabOn.Name = "btnContinueGrabOn";
            this.mToolTips.SetToolTip(this.btnContinueGrabOn, resources.GetString("btnContinueGrabOn.ToolTip"));
            this.btnContinueGrabOn.UseVisualStyleBackColor = true;
            this.btnContinueGrabOn.Click += new System.EventHandler(this.btnContinueGrabOn_Click);
            // 
            // btnContinueGrabOff
            // 
            resources.ApplyResources(this.btnContinueGrabOff, "btnContinueGrabOff");
            this.btnContinueGrabOff.Name = "btnContinueGrabOff";
            this.mToolTips.SetToolTip(this.btnContinueGrabOff, resources.GetString("btnContinueGrabOff.ToolTip"));
            this.btnContinueGrabOff.UseVisualStyleBackColor = true;
            this.btnContinueGrabOff.Click += new System.EventHandler(this.btnContinueGrabOff_Click);
            // 
            // bnCloseDevice
            // 
            resources.ApplyResources(this.bnCloseDevice, "bnCloseDevice");
            this.bnCloseDevice.Name = "bnCloseDevice";
            this.mToolTips.SetToolTip(this.bnCloseDevice, resources.GetString("bnCloseDevice.ToolTip"));
            this.bnCloseDevice.UseVisualStyleBackColor = true;
            this.bnCloseDevice.Click += new System.EventHandler(this.bnClose_Click);
            // 
            // labelInterfaceList
            // 
            resources.ApplyResources(this.labelInterfaceList, "labelInterfaceList");
            this.labelInterfaceList.Name = "labelInterfaceList";
            this.mToolTips.SetToolTip(this.labelInterfaceList, resources.GetString("labelInterfaceList.ToolTip"));
            // 
            // comboBoxInterfaceList
            // 
            resources.ApplyResources(this.comboBoxInterfaceList, "comboBoxInterfaceList");
            this.comboBoxInterfaceList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInterfaceList.FormattingEnabled = true;
            this.comboBoxInterfaceList.Name = "comboBoxInterfaceList";
            this.mToolTips.SetToolTip(this.comboBoxInterfaceList, resources.GetString("comboBoxInterfaceList.ToolTip"));
            // 
            // groupBoxDevice
            // 
            resources.ApplyResources(this.groupBoxDevice, "groupBoxDevice");
            this.groupBoxDevice.Controls.Add(this.btnContinueGrabOn);
            this.groupBoxDevice.Controls.Add(this.bnOpenDevice);
            this.groupBoxDevice.Controls.Add(this.btnContinueGrabOff);
            this.groupBoxDevice.Controls.Add(this.bnCloseDevice);
            this.groupBoxDevice.Controls.Add(this.bnEnumDevice);
            this.groupBoxDevice.Name = "groupBoxDevice";
            this.groupBoxDevice.TabStop = false;
            this.mToolTips.SetToolTip(this.groupBoxDevice, resources.GetString("groupBoxDevice.ToolTip"));
            // 
            // groupBoxInterface
            // 
            resources.ApplyResources(this.groupBoxInterface, "groupBoxInterface");
            this.groupBoxInterface.Controls.Add(this.bnEnumInterface);
            this.groupBoxInterface.Controls.Add(this.bnOpenInterface);
            this.groupBoxInterface.Controls.Add(this.bnCloseInterface);
            this.groupBoxInterface.Name = "groupBoxInterface";
            this.groupBoxInterface.TabStop = false;
            this.mToolTips.SetToolTip(this.groupBoxInterface, resources.GetString("groupBoxInterface.ToolTip"));
            // 
            // bnEnumInterface
            // 
            resources.ApplyResources(this.bnEnumInterface, "bnEnumInterface");
            this.bnEnumInterface.Name = "bnEnumInterface";
            this.mToolTips.SetToolTip(this.bnEnumInterface, resources.GetString("bnEnumInterface.ToolTip"));
            this.bnEnumInterface.UseVisualStyleBackColor = true;
            this.bnEnumInterface.Click += new System.EventHandler(this.bnEnumInterface_Click);
            // 
            // bnOpenInterface
            // 
            resources.ApplyResources(this.bnOpenInterface, "bnOpenInterface");
            this.bnOpenInterface.Name = "bnOpenInterface";
            this.mToolTips.SetToolTip(this.bnOpenInterface, resources.GetString("bnOpenInterface.ToolTip"));
            this.bnOpenInterface.UseVisualStyleBackColor = true;
            this.bnOpenInterface.Click += new System.EventHandler(this.bnOpenInterface_Click);
            // 
            // bnCloseInterface
            // 
            resources.ApplyResources(this.bnCloseInterface, "bnCloseInterface");
            this.bnCloseInterface.Name = "bnCloseInterface";
            this.mToolTips.SetToolTip(this.bnCloseInterface, resources.GetString("bnCloseInterface.ToolTip"));
            this.bnCloseInterface.UseVisualStyleBackColor = true;
            this.bnCloseInterface.Click += new System.EventHandler(this.bnCloseInterface_Click);
            // 
            // MvFGAcqToolEditV2
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MvFGAcqToolEditV2";
            this.mToolTips.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.sbpIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpStatusCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpStatusMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpProcessingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpTotalTime)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tpgSettings.ResumeLayout(false);
            this.tpgSettings.PerformLayout();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBoxDevice.ResumeLayout(false);
            this.groupBoxInterface.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
