/*
 * Checks the state the consent check reaches for a given HTTP answer. Each test serves that answer
 * from an HttpListener on a free loopback port, or points at a port with no listener. CheckConsent
 * builds a game aimed at the URL and runs frames until the static result changes or something is
 * logged. The Host collection keeps these tests apart from other tests that share Host's static
 * scene.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>
/// The consent check that MainScript starts, against a listener on this machine.
/// </summary>
[Collection("Host")]
public class ConsentTests
{
	/// <summary>
	/// Binding port 0 lets the system pick a free port. Stopping the listener frees it, so the port
	/// is usually still unused when read back.
	/// </summary>
	private static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	/// <summary>An address on this machine where nothing listens.</summary>
	internal static string RefusedUrl() => "http://127.0.0.1:" + FreePort() + "/ipgeo";

	/// <summary>Starts a game that asks url, and runs frames until the check has an answer or has logged its error.</summary>
	private static GDPRScript.State CheckConsent(string url)
	{
		// isApplicable is static, so it is reset here; otherwise an earlier test's answer would
		// end the wait at once.
		GDPRScript.isApplicable = GDPRScript.State.Null;
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		// A failed check only logs, so console output is captured. Any logged text ends the wait.
		Console.SetOut(log);
		try
		{
			Host.Clear();
			Scenes.Game(MODE_TYPE.MATRIX, GAME_MODE.EIGHT_BALL, url);
			Stopwatch watch = Stopwatch.StartNew();
			// The wait is capped at 10 seconds of real time; the assert below reports a check that
			// never finished.
			while (GDPRScript.isApplicable == GDPRScript.State.Null && log.ToString().Length == 0 && watch.Elapsed.TotalSeconds < 10)
			{
				Host.RunFrames(1);
				Thread.Sleep(1);
			}
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.True(GDPRScript.isApplicable != GDPRScript.State.Null || log.ToString().Length > 0, "the check never finished");
		return GDPRScript.isApplicable;
	}

	[Theory]
	[InlineData(200, "{\"ip\":\"1.2.3.4\",\"continent_code\":\"EU\",\"country_code2\":\"DE\"}", GDPRScript.State.True)]
	[InlineData(200, "{\"ip\":\"1.2.3.4\",\"country_code2\":\"IN\"}", GDPRScript.State.False)]
	[InlineData(500, "{\"country_code2\":\"DE\"}", GDPRScript.State.Null)]
	public void ConsentFollowsTheAnswer(int status, string body, GDPRScript.State expected)
	{
		// Each test gets its own port, and the listener answers exactly one request with the given
		// status and body.
		string prefix = "http://127.0.0.1:" + FreePort() + "/";
		using (HttpListener listener = new HttpListener())
		{
			listener.Prefixes.Add(prefix);
			listener.Start();
			Task serving = listener.GetContextAsync().ContinueWith(request =>
			{
				HttpListenerResponse response = request.Result.Response;
				response.StatusCode = status;
				byte[] bytes = Encoding.UTF8.GetBytes(body);
				response.OutputStream.Write(bytes, 0, bytes.Length);
				response.Close();
			});
			Assert.Equal(expected, CheckConsent(prefix + "ipgeo"));
			// Confirms the game's request actually reached this listener.
			Assert.True(serving.IsCompletedSuccessfully);
		}
	}

	[Fact]
	public void ConsentStaysNullWhenTheConnectionIsRefused()
	{
		// With nothing listening, the request fails and the state stays Null.
		Assert.Equal(GDPRScript.State.Null, CheckConsent(RefusedUrl()));
	}
}
