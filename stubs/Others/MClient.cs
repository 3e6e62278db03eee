// Stand-in for MClient, the market-data client library: the callback object a shell registers so
// that modules can tell it the session is ending. The stand-in holds no connection to close.
namespace MClient
{
    public class MClientCallback
    {
        public void disconnected()
        {
        }
    }
}
