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
        try
        {
            typeof(NameHelper).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        }
        finally
        {
            Console.SetOut(console);
        }
        string[] parts = output.ToString().Split("100个女性名字");
        Assert.Contains("100个男性名字", parts[0]);
        Assert.Equal(100, parts[0].Split('\t', StringSplitOptions.RemoveEmptyEntries).Length - 1);
        Assert.Equal(100, parts[1].Split('\t', StringSplitOptions.RemoveEmptyEntries).Length - 1);
    }

    [Fact]
    public void MaleAndFemaleNamesDifferAndNeverRepeat()
    {
        var male = NameHelper.GetNames(true, 300);
        var female = NameHelper.GetNames(false, 300);
        Assert.Equal(300, male.Distinct().Count());
        Assert.Equal(300, female.Distinct().Count());
        Assert.Empty(male.Intersect(female));
        Assert.All(male.Concat(female), name => Assert.InRange(name.Length, 2, 3));
    }
}
