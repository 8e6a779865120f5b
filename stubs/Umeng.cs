// Stand-in for the Umeng game analytics SDK: it only logs the events it is given.
using System;

namespace Umeng.GA
{
    public enum PaySource { 电信 }

    public enum BonusSource { Source2 = 2, Source3, Source4, Source5, Source6, Source7, Source8 }
}

public class UmengGameAnalytics
{
    public static readonly UmengGameAnalytics Instance = new UmengGameAnalytics();

    public void PayApp(double cash, Umeng.GA.PaySource source, string item, int amount, double price) =>
        Console.WriteLine($"Umeng pay: {cash} {source} {item} x{amount} {price}");

    public void BonusApp(double coin, Umeng.GA.BonusSource source) => Console.WriteLine($"Umeng bonus: {coin} {source}");
}
