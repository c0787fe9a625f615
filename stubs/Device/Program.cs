// Stand-in for the phone: the start of the app on this machine. It reads one command a line from
// standard input, has the Phone (the platform part) act on it, and prints the page after each.
using System;
using System.IO;
using VelvaTro.Device;

var dataFolder = Environment.GetEnvironmentVariable("VELVATRO_DEVICE_DATA");
if (string.IsNullOrEmpty(dataFolder))
{
    dataFolder = Path.Combine(Directory.GetCurrentDirectory(), "device-data");
}

var phone = new Phone(dataFolder, Console.Out);
phone.Start();
Console.WriteLine(phone.Screen());

string line;
while ((line = Console.ReadLine()) != null)
{
    Console.WriteLine();
    Console.WriteLine("> " + line);
    if (!phone.Run(line))
    {
        return;
    }

    Console.WriteLine(phone.Screen());
}

phone.Stop();
