/*
 * Console entry point that requests 100 male-labelled and 100 female-labelled names from
 * NameHelper and prints each group, tab-separated, under its own header.
 */
using System;
using System.Collections.Generic;

namespace NameGenerator
{
    class Program
    {
        static void Main(string[] args)
        {
            // The boolean is the only argument that differs between the two requests.
            List<string> nameListMale = NameHelper.GetNames(true, 100);
            List<string> nameListFemale = NameHelper.GetNames(false, 100);
            Console.WriteLine("100个男性名字\n");
            foreach (string name in nameListMale)
            {
                Console.Write("{0}\t", name);
            }

            Console.WriteLine("\n100个女性名字\n");
            foreach (string name in nameListFemale)
            {
                Console.Write("{0}\t", name);
            }
            Console.WriteLine("\n");

            System("pause");
        }

        private static void System(string p)
        {
        }
    }
}
