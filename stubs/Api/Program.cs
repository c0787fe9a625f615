// Stand-in for the company's server and web site: starts the server on --urls or http://127.0.0.1:5080.
using System;
using VelvaTro.Api;

var i = Array.IndexOf(args, "--urls");
var url = i >= 0 && i + 1 < args.Length ? args[i + 1] : "http://127.0.0.1:5080";
var server = ApiServer.Start(url);
Console.WriteLine($"API stand-in listening on {server.Address}");
server.WaitForShutdown();
