// Stand-in for the game's score server: on http://localhost:80/ it answers POST /check_scores.php
// with the table of the text file named on its command line ("name score" a line), best score
// first, as entries "name>score" joined by '<'.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

public static class ScoreServer
{
	static void Main(string[] args)
	{
		Start(args[0]);
		Console.WriteLine("Score server on http://localhost:80/ with " + args[0]);
		Thread.Sleep(Timeout.Infinite);
	}

	// Listens until the listener returned is stopped.
	public static HttpListener Start(string file)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://localhost:80/");
		listener.Start();
		new Thread(() => {
			while (true)
			{
				HttpListenerContext context;
				// Stop ends the wait with this exception, while IsListening may still be true.
				try { context = listener.GetContext(); }
				catch (HttpListenerException) { return; }
				Answer(context, file);
			}
		}) { IsBackground = true }.Start();
		return listener;
	}

	static void Answer(HttpListenerContext context, string file)
	{
		// Read the body, else HttpListener on Linux holds the thread for about a second.
		new StreamReader(context.Request.InputStream).ReadToEnd();
		if (context.Request.HttpMethod == "POST" && context.Request.Url.AbsolutePath == "/check_scores.php")
		{
			string table = string.Join("<", File.ReadAllLines(file)
				.Select(line => line.Trim()).Where(line => line != "")
				.Select(line => line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
				.Select(words => (name: string.Join(" ", words.SkipLast(1)), score: int.Parse(words[^1])))
				.OrderByDescending(row => row.score).Select(row => row.name + ">" + row.score));
			byte[] body = Encoding.UTF8.GetBytes(table);
			context.Response.OutputStream.Write(body, 0, body.Length);
		}
		else
		{
			context.Response.StatusCode = 404;
		}
		context.Response.Close();
	}
}
