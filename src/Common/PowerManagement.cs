namespace ZALREDOR.Common
{
    /// <summary>
    /// 电源管理（SysVariable.MyPowerManager 的类型）
    /// </summary>
    public class PowerManagement
    {
    }
}
