using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The example, loaded anew for each test so that the engine and the game's static state start empty.
/// </summary>
public class Game : AssemblyLoadContext
{
    private readonly Assembly example;

    private bool built;

    public Game()
    {
        example = LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, "example.dll"));
    }

    protected override Assembly Load(AssemblyName name)
    {
        return name.Name == "Game" ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, "Game.dll")) : null;
    }

    public Type Type(string name)
    {
        return LoadFromAssemblyName(new AssemblyName("Game")).GetType(name);
    }

    public object Call(string type, string method, params object[] args)
    {
        return Type(type).GetMethod(method).Invoke(null, args);
    }

    public string Run(params string[] lines)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Type program = example.GetType("Program");
            if (!built)
            {
                built = true;
                program.GetMethod("Build").Invoke(null, null);
            }

            foreach (string line in lines)
            {
                program.GetMethod("Do").Invoke(null, new object[] { line });
            }
        }
        finally
        {
            Console.SetOut(console);
        }

        return output.ToString();
    }
}
