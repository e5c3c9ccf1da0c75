// Stand-in for the YDB update installer (maj_ydb.exe), served by stubs/server.py: it installs nothing.
// When YDB starts it, it says so on its output and in maj_ydb.log, in the folder it was started in.
using System;
using System.IO;

class MajYdb
{
	static void Main()
	{
		string message = "maj_ydb: installeur de remplacement lancé dans " + Environment.CurrentDirectory + ", rien n'est installé";
		Console.WriteLine(message);
		File.WriteAllText("maj_ydb.log", message + "\n");
	}
}
