using System.Net;
using System.Net.Sockets;

namespace TorneNia
{
    //获得本机一个未被使用的UDP端口
    public class GetAvailablePort
    {
        public int GetFirstAvailablePort()
        {
            using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                socket.Bind(new IPEndPoint(IPAddress.Any, 0));
                return ((IPEndPoint)socket.LocalEndPoint).Port;
            }
        }
    }
}
