/*
 * Runs one public static method of SirelemeClass, chosen by name on the command line, and prints
 * what it returns.
 */
using System;

namespace BriroNia
{
    public class Example
    {
        public static void Main(string[] args)
        {
            object[] arguments = { args[1], args[2], Enum.Parse<SirelemeClass.Algorithm>(args[3]), Enum.Parse<SirelemeClass.EncodingType>(args[4]) };
            Console.WriteLine(typeof(SirelemeClass).GetMethod(args[0]).Invoke(null, arguments));
        }
    }
}
