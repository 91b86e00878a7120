/*
 * Checks several device calls through the connected main window's NetHandle. Each config reader
 * must return the same bytes that were just written with SetDeviceCfg under its own type number.
 * Logout must clear the live-view play port, the system info text must carry the device class and
 * type labels, and a door-group query given a name must return only that group. Every test runs on
 * the UI thread through Ui.Run, gets a connected form from Open and closes it at the end.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using sdk.cs.netmanager;
using Xunit;

namespace facet.Tests
{
    /// <summary>The device classes' calls that the first commit got wrong, as a caller uses them after login.</summary>
    public class SlipTests
    {
        /// <summary>
        /// Each row pairs the name of a NetHandle reader with the type number passed to
        /// SetDeviceCfg, so the reader must fetch the block stored under exactly that number.
        /// </summary>
        [Theory]
        [InlineData("config_DoorConfigOpentips", 104u)]
        [InlineData("config_DoorConfigOpenSignal", 106u)]
        [InlineData("config_doorConfigOpenTime", 107u)]
        [InlineData("config_doorConfigStrengerTips", 108u)]
        [InlineData("config_IntelliRuleFaceRecognize", 56u)]
        [InlineData("config_GetTemperatureMonitor", 58u)]
        [InlineData("config_WieGandParam", 64u)]
        [InlineData("config_doorCfgScControlTimeSections", 97u)]
        [InlineData("config_doorCfgScGlobalTimeSections", 98u)]
        [InlineData("config_doorCfgScAlarmTamer", 99u)]
        [InlineData("config_GB28181Param", 36u)]
        [InlineData("config_Onvif", 37u)]
        [InlineData("config_DevPreiIoParam", 65u)]
        public void ConfigReaderReadsTheConfigOfItsOwnType(string reader, uint type)
        {
            Ui.Run(() =>
            {
                FaceMainForm form = Open();
                // Single keeps the one public method of that name with exactly one parameter, and
                // throws (failing the row) if there is none or more than one.
                MethodInfo read = typeof(NetHandle).GetMethods().Single(m => m.Name == reader && m.GetParameters().Length == 1);
                // The reader takes its struct by reference, so the parameter type is a by-ref type
                // and GetElementType yields the struct type to size and create.
                Type config = read.GetParameters()[0].ParameterType.GetElementType();
                int size = Marshal.SizeOf(config);
                IntPtr buffer = Marshal.AllocHGlobal(size);
                try
                {
                    // Every byte is the type number, e.g. 104 fills the whole block with 104, so a
                    // reader that fetched another type's block would not compare equal.
                    Marshal.Copy(Enumerable.Repeat((byte)type, size).ToArray(), 0, buffer, size);
                    Assert.True(form.m_netHandle.SetDeviceCfg(type, 0, buffer, (uint)size));
                    // Reflection writes the by-ref argument back into the array, which is why the
                    // struct is read from args[0] after Invoke.
                    object[] args = { Activator.CreateInstance(config) };
                    Assert.True((bool)read.Invoke(form.m_netHandle, args));
                    // Both sides are compared as marshalled bytes, so every field counts, and the
                    // written buffer goes through the same struct layout as the reader's result.
                    Assert.Equal(Bytes(Marshal.PtrToStructure(buffer, config)), Bytes(args[0]));
                }
                finally
                {
                    // Unmanaged memory is not collected, so it is freed in finally even when an
                    // assertion has thrown.
                    Marshal.FreeHGlobal(buffer);
                }
                form.Close();
            });
        }

        [Fact]
        public void LogoutLeavesTheLiveViewWithoutAPort()
        {
            Ui.Run(() =>
            {
                FaceMainForm form = Open();
                Task<bool> started = form.startRealPlayByAsynchronous();
                // WaitFor pumps this thread's messages while waiting, and Result is read only once
                // the task has completed; a 10 s timeout or a false result fails the test.
                Assert.True(Ui.WaitFor(() => started.IsCompleted) && started.Result);
                // A nonzero port shows the live view took one, which gives the zero after Logout
                // its meaning.
                Assert.NotEqual(0, form.m_netHandle.playPort_realplay);
                form.m_netHandle.Logout();
                Assert.Equal(0, form.m_netHandle.playPort_realplay);
                form.Close();
            });
        }

        [Fact]
        public void SystemInfoLabelsTheDeviceClassAndType()
        {
            Ui.Run(() =>
            {
                FaceMainForm form = Open();
                // The two labels must appear next to each other, in this order and with CRLF
                // endings, anywhere inside the text.
                Assert.Contains("Device Catogery: AccessControl\r\nDevice Type: SI-FT100\r\n", form.m_netHandle.GetSysInfo());
                form.Close();
            });
        }

        [Fact]
        public void DoorGroupsWithAConditionAreOnlyTheNamedGroup()
        {
            Ui.Run(() =>
            {
                FaceMainForm form = Open();
                CDoorPersonOperate door = new CDoorPersonOperate(form.m_netHandle);
                // Two groups exist so the filtered query has one to leave out.
                Assert.True(door.AddDoorGroup(0, "slip group A"));
                Assert.True(door.AddDoorGroup(0, "slip group B"));
                STU_DOOR_CFG_GROUP[] groups = null;
                int count = 0;
                // True plus a name asks for matching groups only; the array and count come back by
                // reference, and only the first count entries are compared.
                Assert.True(door.GetDoorGroups(0, true, "slip group B", ref groups, ref count));
                Assert.Equal(new[] { "slip group B" }, groups.Take(count).Select(g => g.szName));
                // The groups are removed again so they do not stay on the device; the removal
                // results are not checked.
                door.RemoveDoorGroup(0, "slip group A");
                door.RemoveDoorGroup(0, "slip group B");
                form.Close();
            });
        }

        /// <summary>
        /// Showing the form starts the connection; the test fails if m_devConnected is not set
        /// within WaitFor's default 10 s.
        /// </summary>
        static FaceMainForm Open()
        {
            FaceMainForm form = new FaceMainForm();
            form.Show();
            Assert.True(Ui.WaitFor(() => form.m_devConnected));
            return form;
        }

        /// <summary>
        /// The size comes from the struct's type, the same measure used when the buffer was
        /// written, so both byte arrays have equal length.
        /// </summary>
        static byte[] Bytes(object structure)
        {
            int size = Marshal.SizeOf(structure.GetType());
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                // False because the buffer is freshly allocated and holds no earlier structure to
                // release.
                Marshal.StructureToPtr(structure, buffer, false);
                byte[] bytes = new byte[size];
                Marshal.Copy(buffer, bytes, 0, size);
                return bytes;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
    }
}
