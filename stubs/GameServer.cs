// Stand-in for the game server, not the real one: an HTTP listener on this machine that keeps one player in
// memory and answers the client's "User/buy?i=N" and "User/d" in JSON. The example and the tests start it.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

public class GameServer
{
    private static readonly Dictionary<int, int> items = new Dictionary<int, int> { [2] = 600, [3] = 1500, [4] = 2200, [10] = 3000, [6] = 0, [7] = 1000, [8] = 10, [9] = 1500 };
    private readonly HttpListener listener = new HttpListener();
    public int Coin;
    private int balls = 1;
    private bool sendNew, sendMysterious;

    public static GameServer Start(string url)
    {
        GameServer server = new GameServer();
        server.listener.Prefixes.Add(url);
        server.listener.Start();
        new Thread(server.Serve) { IsBackground = true }.Start();
        return server;
    }

    private void Serve()
    {
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            byte[] body = Encoding.UTF8.GetBytes(Answer(context.Request.Url.AbsolutePath, context.Request.QueryString["i"]));
            context.Response.OutputStream.Write(body);
            context.Response.Close();
        }
    }

    private string Answer(string path, string i)
    {
        if (path == "/User/d")
        {
            return JsonSerializer.Serialize(new { Code = 0, List = Enumerable.Range(1, balls).Select(id => new
            {
                Speed = 10 * id, BallId = id, Level = 1, LockLevel = id, Accurate = 10 * id,
                NextIntensifyCoin = 100 * id, Status = id == 1 ? 1 : 0, MaxAccurate = 100, MaxSpeed = 100
            }) });
        }
        if (path != "/User/buy" || !int.TryParse(i, out int index) || !items.ContainsKey(index))
        {
            return "{\"Code\":1}";
        }
        bool pack = index >= 7 && index <= 9;
        Coin += items[index];
        balls += pack ? 1 : 0;
        sendNew |= index == 7;
        sendMysterious |= index == 6 || index == 8;
        return JsonSerializer.Serialize(new { Code = 0, SumCoin = Coin, IsRequesBall = pack, IsSendNew = sendNew, IsSendMysterious = sendMysterious });
    }
}
