using System;

// Reads commands from standard input, one a line, until quit, the end of input or Application.Quit.
public static class Program
{
    public static void Main()
    {
        Host.Start();
        string line;
        while ((line = Console.ReadLine()) != null && Host.Execute(line))
        {
        }
    }
}
