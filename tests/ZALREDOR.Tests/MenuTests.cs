using System.Windows.Forms;
using Xunit;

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
                Assert.Equal("", Ui.Find<Label>(menu, "lblName").Text);
                Assert.False(Ui.Find<Button>(menu, "BTN_PLP3010").Enabled);
                Assert.False(Ui.Find<Button>(menu, "BTN_PLP3115").Enabled);
            });
        }
    }
}
