// The start of the game scripts: it does the engine's part and no more. It starts the game server's stand-in
// at RequestHelper's server address, builds the scene, then reads clicks from standard input, one a line,
// "<object> <method>" (as an NGUI button sends its message), plays a frame after each and prints the screen.
using System;
using UnityEngine;

class Program
{
    static void Main()
    {
        GameServer.Start(RequestHelper.ServerUrl);
        Scene scene = Scene.Build();
        Engine.Frame();
        scene.Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] click = line.Split(' ');
            GameObject target = GameObject.Find(click[0]);
            if (target == null || click.Length < 2)
            {
                Console.WriteLine("no shown object " + click[0]);
                continue;
            }
            Console.WriteLine("> " + line);
            target.SendMessage(click[1]);
            Engine.Frame();
            scene.Print();
        }
    }
}
