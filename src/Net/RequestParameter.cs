/*
 * Collects query pairs in insertion order, with each key and value percent-escaped. For example,
 * Add("i", 3) then Add("n", "a b") gives i=3&n=a%20b.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 请求参数
/// </summary>
public class RequestParameter
{
    private readonly List<string> pairs = new List<string>();

    public void Add(string key, object value)
    {
        pairs.Add(Uri.EscapeDataString(key) + "=" + Uri.EscapeDataString(Convert.ToString(value)));
    }

    public override string ToString()
    {
        return string.Join("&", pairs.ToArray());
    }
}
