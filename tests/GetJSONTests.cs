/*
 * Runs GetJSON against a local HttpListener on a free loopback port. A request to
 * getInfoFromApp.php gets the network list, any other path gets the ad list, and the path and
 * query of each request are recorded. One test starts with the server down, then loads a scene
 * with the server up and expects both requests exactly once. The other test checks that banners
 * and interstitials cycle through their pages.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GetJSONTests
{
	const string Redes = "{\"numRedes\": 2, \"redes\": {\"0\": \"Admob\", \"1\": \"Facebook\"}}";
	const string Publi = "{\"numBanners\": 2, \"numInters\": 3, \"cascadaBanner\": {\"4\": \"1:0\"}, \"cascadaInter\": {\"4\": \"2:0:1\"},"
		+ " \"banners\": {\"0\": \"b0.html\", \"1\": \"b1.html\"}, \"inters\": {\"0\": \"i0.html\", \"1\": \"i1.html\", \"2\": \"i2.html\"}}";

	readonly List<string> requests = new List<string>();
	readonly int port;

	public GetJSONTests()
	{
		// Port 0 lets the system pick a free port, and the listener is stopped at once so that
		// HttpListener can bind that port.
		TcpListener free = new TcpListener( IPAddress.Loopback, 0 );
		free.Start();
		port = ( (IPEndPoint)free.LocalEndpoint ).Port;
		free.Stop();
	}

	HttpListener Serve()
	{
		HttpListener server = new HttpListener();
		server.Prefixes.Add( "http://127.0.0.1:" + port + "/" );
		server.Start();
		Task.Run( () =>
		{
			while( true )
			{
				HttpListenerContext context = server.GetContext();
				requests.Add( context.Request.Url.PathAndQuery );
				byte[] body = Encoding.UTF8.GetBytes( context.Request.Url.AbsolutePath.EndsWith( "getInfoFromApp.php" ) ? Redes : Publi );
				context.Response.OutputStream.Write( body );
				context.Response.Close();
			}
		} );
		return server;
	}

	GetJSON StartGetJSON()
	{
		GetJSON.instance = null;
		GetJSON publi = new GameObject( "Publi" ).AddComponent<GetJSON>();
		publi.URL_BASE = "http://127.0.0.1:" + port + "/publi/";
		for( int i = 0; i < 3; i++ )
			Engine.RunFrame();
		return publi;
	}

	[Fact]
	public void StartReadsNetworksAndCascadesAndASceneChangeRetriesWhileTheServerIsDown()
	{
		GetJSON publi = StartGetJSON();
		// With no server yet, the fetch text is empty, so there is no network count and no
		// cascade.
		Assert.Equal( 0, publi.getNumRedes() );
		Assert.Null( publi.getCascadaBanner() );

		using HttpListener server = Serve();
		SceneManager.LoadScene( "Juego" );
		for( int i = 0; i < 3; i++ )
			Engine.RunFrame();

		// The names array is longer than the two networks listed, and the slots after them stay
		// null.
		Assert.Equal( new[] { "Admob", "Facebook", null, null, null }, publi.getRedesNombres() );
		Assert.Equal( 2, publi.getNumRedes() );
		// The cascades come from the colon-separated strings in the reply, so "1:0" becomes 1, 0.
		Assert.Equal( new[] { 1, 0 }, publi.getCascadaBanner() );
		Assert.Equal( new[] { 2, 0, 1 }, publi.getCascadaInter() );
		string query = "?AndroidAppID=" + CommonADS.ANDROIDAppID + "&AndroidAppVersion=" + CommonADS.ANDROIDAppVersion;
		Assert.Equal( new[] { "/publi/getInfoFromApp.php" + query, "/publi/getPubli.php" + query }, requests );

		SceneManager.LoadScene( "Menu" );
		Engine.RunFrame();
		// Once the data has loaded, a further scene change makes no new request.
		Assert.Equal( 2, requests.Count );
	}

	[Fact]
	public void BannersAndInterstitialsRotateBackToTheFirstPage()
	{
		using HttpListener server = Serve();
		GetJSON publi = StartGetJSON();
		string htmls = publi.URL_BASE + "htmls/";

		// With two banners, the third call wraps back to b0; each page is prefixed with URL_BASE
		// plus htmls/.
		Assert.Equal( new[] { htmls + "b0.html", htmls + "b1.html", htmls + "b0.html" }, new[] { publi.getBanner(), publi.getBanner(), publi.getBanner() } );
		Assert.Equal( new[] { htmls + "i0.html", htmls + "i1.html", htmls + "i2.html", htmls + "i0.html" },
			new[] { publi.getInterstitial(), publi.getInterstitial(), publi.getInterstitial(), publi.getInterstitial() } );
	}
}
