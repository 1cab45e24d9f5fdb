using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a clean engine, empty PlayerPrefs in a file of its own, the statics that
// outlive scenes at their start values, and what the scripts print kept in Output.
public abstract class GameTest : IDisposable
{
	static readonly string prefsPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".prefs");
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	TcpListener server;

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefsPath);
		Host.Reset();
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
		GLOBALS.totalCoins = 100;
		GLOBALS.playerMode = GLOBALS.currentMapName = GLOBALS.teamPlayMapName = null;
		GLOBALS.isPlayerDie = GLOBALS.isBannerAdRunning = false;
		GLOBALS.spawnCounter = GLOBALS.playerDieMenuCounter = GLOBALS.killedEnemyCounter = GLOBALS.killedEnemyCoins = 0;
		MultiplayerModeDetector.multiplayerMode = false;
		PlayerDieMenuStartBoolLogic.playerDieMenuIs = false;
		vp_TimeUtility.m_Paused = false;
		Offline();
	}

	// No script threw along the way.
	public void Dispose()
	{
		Console.SetOut(console);
		server?.Stop();
		File.Delete(prefsPath);
		Assert.Empty(Host.errors);
	}

	protected string Output { get { return output.ToString(); } }

	protected int Count(string text)
	{
		return (Output.Length - Output.Replace(text, "").Length) / text.Length;
	}

	// Loads a level as the game does, with the example's scenes, and runs the frame that starts it.
	protected void Load(int level)
	{
		Scenes.Register();
		Application.LoadLevel(level);
		Host.Step(2);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	// How many copies of the prefab stand active in the scene.
	protected static int Clones(string name) { return Host.ActiveObjects().FindAll(go => go.name == name + "(Clone)").Count; }

	protected static GameObject Obj(string name, float x = 0f, float z = 0f, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(x, 0f, z);
		return go;
	}

	protected static GameObject Hidden(string name)
	{
		GameObject go = Obj(name);
		go.SetActive(false);
		return go;
	}

	protected static SphereCollider Zone(string name, float x, float z, string tag = "Untagged")
	{
		SphereCollider zone = Obj(name, x, z, tag).AddComponent<SphereCollider>();
		zone.isTrigger = true;
		return zone;
	}

	protected static void Walk(GameObject walker, float x, float z)
	{
		walker.transform.position = new Vector3(x, 0f, z);
		Host.Step();
	}

	// The internet check's proxy is a closed port on this machine.
	protected static void Offline()
	{
		var closed = new TcpListener(IPAddress.Loopback, 0);
		closed.Start();
		int port = ((IPEndPoint)closed.LocalEndpoint).Port;
		closed.Stop();
		WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
	}

	// The internet check's proxy is a small listener on this machine that answers each request.
	protected void Online()
	{
		server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
		TcpListener listening = server;
		Task.Run(async () =>
		{
			for (int i = 0; i < 20; i++)
				using (TcpClient client = await listening.AcceptTcpClientAsync())
				{
					NetworkStream stream = client.GetStream();
					await stream.ReadAtLeastAsync(new byte[4096], 1, false);
					byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
					await stream.WriteAsync(reply);
				}
		});
	}
}
