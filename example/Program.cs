/*
 * Runs three round trips through Dumper, each writing a value to a file and reading it back: a Car
 * object as XML, a list of lines as text, and a byte array as binary. Each result is printed to
 * the console. The files go into the folder given as the first argument, or into the system temp
 * folder when no argument is given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Framework.Utils.Serialization;

namespace Framework.Example
{
    public class Car
    {
        public string Name;
        public int Speed;
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            var folder = args.Length > 0 ? args[0] : Path.GetTempPath();

            var xmlFile = Path.Combine(folder, "car.xml");
            Dumper.SaveObjectToXML(new Car { Name = "roadster", Speed = 120 }, xmlFile);
            var car = Dumper.LoadObjectFromXML<Car>(xmlFile);
            Console.WriteLine("object: " + car.Name + " " + car.Speed);

            var linesFile = Path.Combine(folder, "lines.txt");
            Dumper.WriteStringList(new List<string> { "start", "lap", "finish" }, linesFile);
            Console.WriteLine("lines: " + string.Join(", ", Dumper.ReadToStringList(linesFile)));

            var bytesFile = Path.Combine(folder, "bytes.bin");
            Dumper.WriteByteArray(new byte[] { 1, 2, 3 }, bytesFile);
            Console.WriteLine("bytes: " + string.Join(", ", Dumper.ReadByteArray(bytesFile)));
        }
    }
}
