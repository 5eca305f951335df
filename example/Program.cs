using System;

// The console host: each line is a button's name, or "type N text" for name field N. After each
// line the frames run until nothing waits or moves, and the screen is printed.
var host = new Host();
Console.WriteLine(host.Screen());
string line;
while (!host.quit && (line = Console.ReadLine()) != null)
{
    line = line.Trim();
    if (line.Length == 0)
        continue;
    string said = host.Input(line);
    if (said != null)
        Console.WriteLine(said);
    host.Run();
    Console.WriteLine(host.Screen());
}
