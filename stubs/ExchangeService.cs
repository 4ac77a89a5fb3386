// Stand-in for Microsoft.Exchange.WebServices, which is not served here: fenbeTia uses ExchangeService
// only as a property type.
namespace Microsoft.Exchange.WebServices.Data
{
    public class ExchangeService
    {
    }
}
