/*
 * Checks the name generator through its assembly's entry point and directly. The entry point runs
 * with Console.Out swapped for a buffer that finally restores; the output must start with the male
 * heading, and each half split at the female heading must hold exactly 100 tabs.
 */
using System;
using System.IO;
using System.Linq;
using NameGenerator;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class NameGeneratorTests
{
    [Fact]
    public void MainPrintsHundredMaleAndHundredFemaleNames()
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try { typeof(NameHelper).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }); }
        finally { Console.SetOut(console); }
        string[] parts = output.ToString().Split("100个女性名字");
        Assert.StartsWith("100个男性名字", parts[0]);
        Assert.All(parts, part => Assert.Equal(100, part.Count(c => c == '\t')));
    }

    [Fact]
    public void MaleAndFemaleNamesDifferAndNeverRepeat()
    {
        var male = NameHelper.GetNames(true, 300);
        var female = NameHelper.GetNames(false, 300);
        Assert.Equal(600, male.Union(female).Count());
        Assert.All(male.Concat(female), name => Assert.InRange(name.Length, 2, 3));
    }
}
