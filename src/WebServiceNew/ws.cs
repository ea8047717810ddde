// Web 参照 WebServiceNew：与 WebService 指向同一地址 (WebService/ws.asmx)，方法相同。
namespace ZALREDOR.WebServiceNew
{
    public class ws : ZALREDOR.WebService.ws
    {
    }
}
