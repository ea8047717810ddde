using System.Windows.Forms;

namespace ZALREDOR
{
    // 材料在库移动：由 issue 6 完成
    public class PLP3100 : Form
    {
    }
}
