using System;

/// <summary>
/// The start: loads the scene, prints the screen, then plays the commands read from standard input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Host.Start();
        Host.Show();

        string t_Line;
        while ((t_Line = Console.ReadLine()) != null)
        {
            Host.Run(t_Line);
        }
    }
}
