/*
 * Opens the main menu PLPH000 under different operator ids and checks the shown name and which
 * role-controlled buttons are enabled, including with the service unreachable inside Ui.Offline.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using ZALREDOR.Common;

namespace ZALREDOR.Tests
{
    public class MenuTests
    {
        // 启动：菜单显示操作员姓名，按其角色的权限启用按钮
        [Fact]
        public void StartShowsOperatorNameAndRoleButtons()
        {
            Ui.Run("U002", () =>
            {
                PLPH000 menu = Ui.Open(new PLPH000());
                Assert.Equal("李娜", Ui.Find<Label>(menu, "lblName").Text);
                // U002's role enables BTN_PLP3010 and BTN_PLP3115 but not BTN_PLP3100 or
                // BTN_PLP3135.
                Assert.True(Ui.Find<Button>(menu, "BTN_PLP3010").Enabled);
                Assert.True(Ui.Find<Button>(menu, "BTN_PLP3115").Enabled);
                Assert.False(Ui.Find<Button>(menu, "BTN_PLP3100").Enabled);
                Assert.False(Ui.Find<Button>(menu, "BTN_PLP3135").Enabled);
                Assert.Empty(Ui.Messages);
            });
        }

        // 未登记的操作员：没有权限，全部禁用
        [Fact]
        public void UnknownOperatorHasNoRights()
        {
            Ui.Run("X999", () =>
            {
                PLPH000 menu = Ui.Open(new PLPH000());
                // An id missing from the operator data yields an empty name and no enabled
                // buttons.
                Assert.Equal("", Ui.Find<Label>(menu, "lblName").Text);
                Assert.False(Ui.Find<Button>(menu, "BTN_PLP3010").Enabled);
                Assert.False(Ui.Find<Button>(menu, "BTN_PLP3115").Enabled);
                Assert.False(Ui.Find<Button>(menu, "BTN_PLP3135").Enabled);
            });
        }

        // 服务器不通：显示系统异常，权限没取到，菜单和各画面的按钮禁用
        [Fact]
        public void ServiceDownLeavesNoRights()
        {
            Ui.Run("U001", () => Ui.Offline(() =>
            {
                PLPH000 menu = Ui.Open(new PLPH000());
                // Opening the menu raises exactly one MSG_COM_012.
                Assert.Equal(new[] { SysVariable.MSG_COM_012 }, Ui.Messages);
                Assert.False(Ui.Find<Button>(menu, "BTN_PLP3010").Enabled);
                Assert.False(Ui.Find<Button>(menu, "BTN_PLP3135").Enabled);
                // Each screen is paired with its save or confirm button, and some need properties
                // set before opening. The type name is the assertion message, so a failure names
                // the screen.
                var screens = new Dictionary<Form, string>
                {
                    { new PLP4022 { ScheduleId = "S4003" }, "BTN_OK" }, { new PLP4020(), "BTN_OK" },
                    { new PLP3050(), "BTN_02" }, { new PLP3055 { ScheduleId = "S9001", OutType = "L4502" }, "BTN_02" },
                    { new PLP3115(), "BTN_OK_IN" }, { new PLP3117(), "BTN_OK_OUT" }, { new PLP3135(), "BTN_OK" },
                    { new PLP5041("P0101"), "BTN_01" }, { new PLP5051("P0103"), "BTN_01" }, { new PLP5080(), "BTN_01" }
                };
                foreach (var s in screens)
                {
                    Assert.False(Ui.Find<Button>(Ui.Open(s.Key), s.Value).Enabled, s.Key.GetType().Name);
                }
                // Screens may add further messages while offline, but every one must be
                // MSG_COM_012.
                Assert.All(Ui.Messages, m => Assert.Equal(SysVariable.MSG_COM_012, m));
            }));
        }
    }
}
