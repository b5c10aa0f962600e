/*
 * Shows the edit control on a form, attached to a tool or to none, and drives it the way a user
 * would. Its private buttons, combo boxes and grab thread are reached by reflection. Buttons are
 * clicked in the order the control needs: list the interfaces, open one, list the cameras, select
 * one and open it. Each test then checks the control's enabled states and list contents, and the
 * tool's grabbing state and run result.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Cognex.VisionPro;
using Xunit;

namespace MvFGAcqTool.Tests
{
    // The edit control in a window, as the host shows it (needs a display: run under xvfb-run)
    public class EditControlTests
    {
        /// <summary>
        /// Reads a private instance field of the control by name. A wrong name makes GetField
        /// return null, so GetValue throws; a wrong T makes the cast throw.
        /// </summary>
        private static T Field<T>(MvFGAcqToolEditV2 control, string name)
        {
            return (T)typeof(MvFGAcqToolEditV2).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        private static Form Show(MvFGAcqToolEditV2 control, MvFGAcqTool tool)
        {
            // The control is docked and added before Subject is set, and DoEvents pumps pending
            // messages after Show, so the control is laid out before any click.
            Form form = new Form();
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            control.Subject = tool;
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ItsButtonsOpenAnInterfaceAndACamera()
        {
            MvFGAcqToolEditV2 control = new MvFGAcqToolEditV2();
            using (Form form = Show(control, new MvFGAcqTool()))
            {
                Field<Button>(control, "bnEnumInterface").PerformClick();
                ComboBox interfaces = Field<ComboBox>(control, "comboBoxInterfaceList");
                // Three interfaces, the same three that ToolTests lists by layer type.
                Assert.Equal(3, interfaces.Items.Count);
                Assert.StartsWith("CXPIF:", (string)interfaces.Items[0]);

                Field<Button>(control, "bnOpenInterface").PerformClick();
                Assert.False(interfaces.Enabled);
                Assert.True(Field<Button>(control, "bnCloseInterface").Enabled);

                Field<Button>(control, "bnEnumDevice").PerformClick();
                ComboBox devices = Field<ComboBox>(control, "cbDeviceList");
                // Two cameras on the opened interface; index 1 is then selected so that camera is
                // the one opened.
                Assert.Equal(2, devices.Items.Count);
                Assert.StartsWith("CXPDev:", (string)devices.Items[1]);
                devices.SelectedIndex = 1;
                Field<Button>(control, "bnOpenDevice").PerformClick();

                // Opening a camera through the control leaves the tool grabbing.
                Assert.True(control.Subject.IsGrabbing);
                Assert.False(devices.Enabled);
                Assert.True(Field<GroupBox>(control, "groupBox1").Enabled);
                Assert.True(Field<Button>(control, "btnContinueGrabOn").Enabled);
                Assert.Contains("Software", Field<ComboBox>(control, "cbTriggerSource").Items.Cast<string>());
            }
        }

        [Fact]
        public void CamerasOfAnUnlistedTypeAreListedWithoutNames()
        {
            MvFGAcqToolEditV2 control = new MvFGAcqToolEditV2();
            using (Form form = Show(control, new MvFGAcqTool()))
            {
                Field<Button>(control, "bnEnumInterface").PerformClick();
                // Interface 2 is opened; both of its cameras appear as empty strings, one row per
                // camera.
                Field<ComboBox>(control, "comboBoxInterfaceList").SelectedIndex = 2;
                Field<Button>(control, "bnOpenInterface").PerformClick();
                Field<Button>(control, "bnEnumDevice").PerformClick();
                Assert.Equal(new object[] { "", "" }, Field<ComboBox>(control, "cbDeviceList").Items.Cast<object>());
            }
        }

        [Fact]
        public void AttachedToAToolItSelectsTheOpenInterface()
        {
            MvFGAcqTool tool = ToolTests.OpenCamera(1, 1);
            MvFGAcqToolEditV2 control = new MvFGAcqToolEditV2();
            using (Form form = Show(control, tool))
            {
                // The tool was opened on interface 1, camera 1, so both lists come up with index 1
                // selected.
                Assert.Equal(1, Field<ComboBox>(control, "comboBoxInterfaceList").SelectedIndex);
                Assert.Equal(1, Field<ComboBox>(control, "cbDeviceList").SelectedIndex);
            }
        }

        // Continuous grab is ended by its off button, or by closing the camera and opening it again
        [Fact]
        public void ContinuousGrabOffLeavesTheToolRunning()
        {
            MvFGAcqTool tool = ToolTests.OpenCamera(0, 1);
            MvFGAcqToolEditV2 control = new MvFGAcqToolEditV2();
            using (Form form = Show(control, tool))
            {
                // There are 24 rounds, and the wait grows with each pair: 5 + 3 * (i / 2) waits of
                // 10 ms. That gives about 50 ms for rounds 0 and 1 and about 380 ms for rounds 22
                // and 23. Even rounds stop the grab with the off button; odd rounds close and
                // reopen the camera.
                for (int i = 0; i < 24; i++)
                {
                    Field<Button>(control, "btnContinueGrabOn").PerformClick();
                    for (int t = 0; t < 5 + 3 * (i / 2); t++)
                    {
                        Thread.Sleep(10);
                        Application.DoEvents();
                    }
                    if (i % 2 == 0)
                    {
                        Field<Button>(control, "btnContinueGrabOff").PerformClick();
                    }
                    else
                    {
                        // The thread is read before the close click, so the check applies to the
                        // thread that ran this round.
                        Thread grab = Field<Thread>(control, "continueGrabThread");
                        Field<Button>(control, "bnCloseDevice").PerformClick();
                        Assert.False(grab.IsAlive);
                        Field<Button>(control, "bnOpenDevice").PerformClick();
                    }
                    // After either way of stopping, a direct run must still be accepted.
                    tool.Run();
                    Assert.Equal(CogToolResultConstants.Accept, tool.RunResult);
                }
            }
        }

        [Fact]
        public void ContinuousGrabWithoutAToolGrabsNothing()
        {
            // Records any exception that reaches the AppDomain unhandled while the control, with
            // no Subject, starts and stops a continuous grab.
            object unhandled = null;
            UnhandledExceptionEventHandler onUnhandled = (sender, e) => unhandled = e.ExceptionObject;
            AppDomain.CurrentDomain.UnhandledException += onUnhandled;
            MvFGAcqToolEditV2 control = new MvFGAcqToolEditV2();
            using (Form form = Show(control, null))
            {
                Field<Button>(control, "btnContinueGrabOn").PerformClick();
                Thread.Sleep(100);
                Field<Button>(control, "btnContinueGrabOff").PerformClick();
            }
            AppDomain.CurrentDomain.UnhandledException -= onUnhandled;
            Assert.Null(unhandled);
        }
    }
}
